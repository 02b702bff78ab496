/*
 * Dialog form that collects a .xlsx template, a data source file (CSV, or when enabled .sql, .mdb,
 * .accdb or .pcm), an optional photo folder and an output target with PDF options, and exposes the
 * choices through Get methods. The constructor only stores the incoming values; fmainOpen_Load
 * copies them into the controls, attaches change handlers and then runs those handlers once so the
 * dependent lists, enabled states and colours match the starting values. Text edits, photo-count
 * and output-type changes funnel into iEnabled, which re-checks paths, copies the output box into
 * _vSaveDir or _vSaveXLS, refreshes the PDF file name and enables btOpen only when every check
 * passes. It then repaints, and the Paint handler draws red frames around required boxes that are
 * blank. A BackgroundWorker builds an ExcelApp during Load, and the completion handler enables PDF
 * output from its InitRelease result.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
namespace Report
{
	public class fMainDialog_Open : Form
	{
		#region 固定
		/// <summary>
		/// Display texts for iCsvFormat items. GetCSV_Format turns the selected text back into a
		/// code by string comparison: _1 gives 1, _2 gives 2, _10/_11/_12 give 10/11/12, and _0 or
		/// _20 give 0.
		/// </summary>
		private const string _DEF_CSV_FORMAT_0             = "ヘッダー付きCSV";
		private const string _DEF_CSV_FORMAT_1             = "ヘッダー＋型定義付きCSV";
		private const string _DEF_CSV_FORMAT_2             = "ヘッダー＋型定義付きCSV（＋システム情報）";
		private const string _DEF_SQL_FORMAT_10            = "SQL文";
		private const string _DEF_SQL_FORMAT_11            = "Accessデータベース（2000形式）";
		private const string _DEF_SQL_FORMAT_12            = "Accessデータベース（2007以降）";
		private const string _DEF_SQL_FORMAT_20            = "PC-Mapping プロジェクト";
		/// <summary>
		/// Items of iSavePDF_Option. iSavePDF_OptionIndex maps them to 0, 1 and 2 and
		/// GetSaveFilePDF adds 1, so a checked PDF box yields 1, 2 or 3 and an unchecked one yields
		/// 0.
		/// </summary>
		private const string _DEF_PDF_SAVE1             = "PDFファイルに保存";
		private const string _DEF_PDF_SAVE2             = "１ファイルに結合し、別々のPDFファイルも保存する";
		private const string _DEF_PDF_SAVE3             = "１ファイルに結合し、別々のPDFファイルは削除する";
		#endregion
		private Button iCsvDlg;
		private TextBox iCsv;
		private Button iExcelDlg;
		private TextBox iExcel;
		#region フィールド
		private Button btCancel;
		private Button btOpen;
		private Button iDirImgDlg;
		private TextBox iDirImg;
		private PictureBox lExcel;
		private PictureBox lCsv;
		private PictureBox lDirImg;
		private GroupBox gExcel;
		private GroupBox gDirImg;
		private GroupBox gCsv;
		private Label lCsvCode;
		private ComboBox iCsvCode;
		private ComboBox iCsvImgN;
		private Label lCsvImgN;
		private GroupBox gSave;
		private Label lSave;
		private Label lSaveType;
		private ComboBox iSaveType;
		private Button iSaveDlg;
		private TextBox iSave;
		private PictureBox iExtSave;
		private CheckBox iCsvImgSrc;
		private Label lCsvFormat;
		private ComboBox iCsvFormat;
		private CheckBox iSavePDF;
		private CheckBox iSettings;
		private BackgroundWorker backgroundWorker;
		private ComboBox iSavePDF_Option;
		private CheckBox iCsvSort;
		private CheckBox iExcelCellStyle;
		private GroupBox gSavePDF;
		private Label lSavePDF_OptionFName;
		private TextBox iSavePDF_OptionFName;
		private Button iCsvFormatConnection;
		#endregion
		private System.ComponentModel.IContainer components;
		private ToolTip toolTip;
		private Panel adjustPanel;
		private Panel spacer3;
		private Panel spacer2;
		private Panel spacer1;
		private LinkLabel lsupportLink;
		/// <summary>
		/// Dereferenced by Load, i_CSV_Format, iDlg_Click, iDlgSave_Click and i_TextBorder, and
		/// passed to the connection dialog, so it must be non-null before the form loads.
		/// </summary>
		private main _o = null;
		/*2010-10-01*/
		private bool   _fConfig                = false;
		/// <summary>
		/// Starting values from the constructor. Most are only copied into controls during Load;
		/// _vCSV_Format, _vDatabase, _vSaveDir, _vSaveXLS and _vSaveXLS_PDF_FNAME keep being
		/// rewritten afterwards and act as the working state that handlers and Get methods read.
		/// </summary>
		private string _vXLS                   = "";
		private bool   _vXLS_CellStyle         =  true;
		private string _vCSV                   = "";
		private string _vCSV_Code              = "";
		private int    _vCSV_Format            =  0;
		private int    _vCSV_ImgN              =  0;
		private bool   _vCSV_ImgSrc            =  true;
		private bool   _vCSV_Sort              =  true;
		private string _vIMG                   = "";
		private int    _vSaveType              =  0;
		private string _vSaveDir               = "";
		private string _vSaveXLS               = "";
		/// <summary>
		/// Never reassigned after construction; iSaveType_SelectedIndexChanged derives the PDF
		/// option index from it every time it runs.
		/// </summary>
		private int    _vSaveXLS_PDF           =  0;
		private string _vSaveXLS_PDF_FNAME     = "";
		private Hashtable _vDatabase           = null;
		/// <summary>
		/// Taken from the database table under key "_LorralinPcmAx"; while it is null the .pcm
		/// format and file filter are not offered.
		/// </summary>
		private LorralinPcmAx _oLorralinPcmAx      = null;
		/// <summary>
		/// Assigned on the worker thread by fMainOpen_Load_DoWork and set back to null on the UI
		/// thread by the completion handler; FormClosed releases it only if it is still non-null at
		/// that point.
		/// </summary>
		private ExcelApp _oExcelApp            = null;
		#region コンストラクタ
		/// <summary>
		/// Only stores arguments. The controls do not exist until InitializeComponent at the end
		/// and are filled in fMainOpen_Load; Paint and FormClosed are attached here, Load inside
		/// InitializeComponent.
		/// </summary>
		public fMainDialog_Open(main o, string title, bool fConfig, string xls, bool   xls_cell_style, string csv, string csv_code, int    csv_format, int    csv_imgn,
			bool  csv_imgsrc, bool   csv_sort, Hashtable database,   string img, int save_type, string save_dir,  string save_file, int save_file_pdf, string save_file_pdf_fname)
		{
			/* フィールドの初期化 */
			this.Text                 = title;
			this.Paint               += new PaintEventHandler(fMainDialog_Open_Paint);
			this.FormClosed          += new FormClosedEventHandler(fMainDialog_Open_FormClosed);
			_o                        = o;
			_fConfig                  = fConfig;
			_vXLS                     = xls;
			_vXLS_CellStyle           = xls_cell_style;
			_vCSV                     = csv;
			_vCSV_Code                = csv_code;
			_vCSV_Format              = csv_format;
			_vCSV_ImgN                = csv_imgn;
			// A negative photo count is raised to 0 here; an oversized one is clamped in Load
			// against the 0 to 10 item list.
			if (_vCSV_ImgN < 0) {
			_vCSV_ImgN                = 0;
			}
			_vCSV_ImgSrc              = csv_imgsrc;
			_vCSV_Sort                = csv_sort;
			_vDatabase                = database;
			/*2010-10-20 PC-Mapping*/
			if (_vDatabase != null)
			{
				// The same hashtable holds connection settings; an entry under this key is cast to
				// LorralinPcmAx.
				if (_vDatabase.Contains("_LorralinPcmAx"))
				{
					_oLorralinPcmAx     = (LorralinPcmAx)_vDatabase["_LorralinPcmAx"];
				}
			}
			_vIMG                     = img;
			_vSaveType                = save_type;
			_vSaveDir                 = save_dir;
			_vSaveXLS                 = save_file;
			_vSaveXLS_PDF             = save_file_pdf;
			_vSaveXLS_PDF_FNAME       = save_file_pdf_fname;
			InitializeComponent();
		}
		#endregion
		#region イベント
		#region fMainDialog_Open_Load            起動時の処理
		/*==============================================================================*
		 [起動時の処理]
		 *==============================================================================*/
		private void fMainOpen_Load(
			object sender,
			EventArgs e
		)
		{
			/* マルチスレッド（非同期処理）で Excel起動オブジェクト 生成 */
			this.backgroundWorker.WorkerReportsProgress      = false;
			this.backgroundWorker.WorkerSupportsCancellation = false;
			this.backgroundWorker.DoWork                    += new DoWorkEventHandler(fMainOpen_Load_DoWork);
			this.backgroundWorker.RunWorkerCompleted        += new RunWorkerCompletedEventHandler(fMainOpen_Load_RunWorkerCompleted);
			// ExcelApp is built on a worker thread while the rest of Load fills the controls; the
			// completion handler runs back on the UI thread.
			this.backgroundWorker.RunWorkerAsync();
			/* 高DPI設定 */
			if (_o.DPI()) {
				// When _o.DPI() is true, each of the four icon boxes is passed to _o.PictureBox
				// together with the size 24.
				_o.PictureBox(24, lExcel);
				_o.PictureBox(24, lCsv);
				_o.PictureBox(24, lDirImg);
				_o.PictureBox(24, iExtSave);
			}
			/* iExcel */
			this.iExcel.Text                        = _vXLS;
			this.iExcelCellStyle.Checked            = _vXLS_CellStyle;
			/* iCsv */
			this.iCsv.Text                          = _vCSV;
			#region iCsv_文字コード選択
			this.iCsvCode.Items.Add("Shift_JIS");
			this.iCsvCode.Items.Add("utf-8");
			// Case-insensitive and only for "utf-8"; any other stored code, an empty one included,
			// selects Shift_JIS at index 0.
			if (_vCSV_Code.ToLower() == "utf-8") {
			iCsvCode.SelectedIndex = 1;
			} else {
			iCsvCode.SelectedIndex = 0;
			}
			/* iCsv_フォーマット選択 [i_CSV_Format()] */
			#endregion
			#region iCsvImgN_イメージの添付数・同じイメージパス設定の使用
			/* iDirImg */
			this.iDirImg.Text                       = _vIMG;
			/* iCsvImgN_枚数 */
			for (int i = 0; i <=  10 ; i++) {
			// Items "0" to "10", so the index equals the photo count and GetCSV_ImgN can parse the
			// item text.
			this.iCsvImgN.Items.Add(i.ToString());
			}
			// An oversized count goes to the last item: a stored 15 becomes index 10.
			if (this.iCsvImgN.Items.Count - 1 < _vCSV_ImgN) {
			_vCSV_ImgN                              = this.iCsvImgN.Items.Count - 1;
			}
			this.iCsvImgN.SelectedIndex             = _vCSV_ImgN;
			/* iCsvImgSrc_設定を使用 */
			this.iCsvImgSrc.Checked                 = _vCSV_ImgSrc;
			#endregion
			#region iCsvSort
			this.iCsvSort.Checked                   = _vCSV_Sort;
			#endregion
			#region iCsvFormatConnectionの登録
			// Hidden until i_CSV_Format finds a database or .pcm source and sets it visible.
			this.iCsvFormatConnection.Visible              = false;
			#endregion
			#region iSave
			/* iSaveType = 出力方法 */
			this.iSaveType.Items.Add("別々のファイルに出力（ファイル名 = [主キー].xlsx）");
			this.iSaveType.Items.Add("１ファイルでシートに分けて出力（シート名 = [主キー]）");
			this.iSaveType.Items.Add("１ファイルで１シートに範囲を指定して繰り返し出力");
			// The stored value is used as the index directly. SelectedIndexChanged is not attached
			// yet, so nothing runs here; the item order must match Save_Type because handlers
			// compare SelectedIndex with (int)Save_Type.Files.
			this.iSaveType.SelectedIndex            = _vSaveType;
			/* iSaveType_SelectedIndexChanged */
			if (_vSaveXLS_PDF >= 1) {
			// A stored PDF value of 1 or more starts with the box checked; values 2 and 3
			// correspond to SAVE2 and SAVE3. The list is rebuilt again by the
			// iSaveType_SelectedIndexChanged call below.
			this.iSavePDF_Option.Items.Add(_DEF_PDF_SAVE2);
			this.iSavePDF_Option.Items.Add(_DEF_PDF_SAVE3);
			this.iSavePDF.Checked                   = true;
			/* compatible */int index                      = _vSaveXLS_PDF - 2;
			// Index is the stored value minus 2: 2 gives 0, 3 gives 1, and 1 gives -1, which is
			// clamped to 0.
			if (index < 0                          ) { index = 0; }
			this.iSavePDF_Option.SelectedIndex      = index;
			} else {
			// Unchecked start: a single SAVE1 item at index 0.
			this.iSavePDF_Option.Items.Add(_DEF_PDF_SAVE1);
			this.iSavePDF.Checked                   = false;
			this.iSavePDF_Option.SelectedIndex      = 0;
			}
			#endregion
			#region iSettings
			this.iSettings.Checked                  = _fConfig;
			#endregion
			#region イベント登録
			/* テキスト入力 */
			this.iDirImg.TextChanged                       += new EventHandler(i_TextChanged);
			// Handlers are attached only after the controls were filled above, so those
			// assignments ran none of them; the handlers are run by hand further down.
			this.iCsv.TextChanged                          += new EventHandler(i_TextChanged);
			this.iCsvFormat.SelectedIndexChanged           += new EventHandler(iCsvFormat_SelectedIndexChanged);
			this.iCsvFormatConnection.Click                += new EventHandler(i_CSV_Format_Connection);
			this.iCsvImgN.SelectedIndexChanged             += new EventHandler(iCsvImgN_SelectedIndexChanged);
			this.iExcel.TextChanged                        += new EventHandler(i_TextChanged);
			this.iSaveType.SelectedIndexChanged            += new EventHandler(iSaveType_SelectedIndexChanged);
			// Runs once now to set the output label, the iSave text and the PDF option list for
			// the starting output mode.
			this.iSaveType_SelectedIndexChanged(null, null);
			this.iSave.TextChanged                         += new EventHandler(i_TextChanged);
			this.iSave.KeyPress                            += new KeyPressEventHandler(iSave_KeyPress);
			this.iSavePDF.CheckedChanged                   += new EventHandler(iSavePDF_CheckedChanged);
			this.iSavePDF_Option.SelectedIndexChanged      += new EventHandler(iSavePDF_Option_SelectedIndexChanged);
			this.iSavePDF_OptionFName.KeyPress             += new KeyPressEventHandler(iSavePDF_OptionFName_KeyPress);
			this.iSavePDF_OptionFName.LostFocus            += new EventHandler(iSavePDF_OptionFName_LostFocus);
			/*CSVフォーマット*/
			imageSelectHandler(false);
			// The photo controls were just hidden. i_TextChanged on iCsv rebuilds the format list
			// and shows them again only for a .csv that has a .def beside it. Each call also ends
			// in iEnabled, and an empty data path leaves the format list unbuilt.
			i_TextChanged(iDirImg, null);
			i_TextChanged(iCsv, null);
			i_TextChanged(iExcel, null);
			i_TextChanged(iSave, null);
			/*メソッド*/
			this.iCsvImgN_SelectedIndexChanged(null, null);
			// Enables the photo folder controls to match the count, then reruns the output-type
			// logic through iSavePDF_CheckedChanged.
			this.iSavePDF_CheckedChanged(null, null);
			#endregion
			#region lsupportLink
			lsupportLink.Text = "サポートリンク";
			// The link is shown only when _o.GetSupportLink() returns text; the whole label text
			// becomes one link whose LinkData is that value.
			if (string.IsNullOrEmpty(_o.GetSupportLink())) {
			lsupportLink.Visible = false;
			} else {
			lsupportLink.Visible = true;
			lsupportLink.Links.Add(0, lsupportLink.Text.Length, _o.GetSupportLink());
			}
			#endregion
			/* iEnabled */
			iEnabled();
		}
		#region fMainOpen_Load_DoWork            Excel起動オブジェクト生成処理
		/*==============================================================================*
		 [Excel起動オブジェクト生成処理]
		 *==============================================================================*/
		private void fMainOpen_Load_DoWork(
			object sender,
			DoWorkEventArgs e
		)
		{
			// Runs on the worker thread and touches no controls; the form uses the object only in
			// the completion handler.
			_oExcelApp          = new ExcelApp();
		}
		#endregion
		#region fMainOpen_Load_RunWorkerCompleted Excel起動オブジェクト生成完了時の処理
		/*==============================================================================*
		 [Excel起動オブジェクト生成完了時の処理]
		 *==============================================================================*/
		private void fMainOpen_Load_RunWorkerCompleted(
			object sender,
			RunWorkerCompletedEventArgs e
		)
		{
			if (_oExcelApp != null)
			{
				// The InitRelease result decides whether PDF output can be chosen. The following
				// call recomputes the option list and file name for that state, and clearing the
				// reference afterwards leaves FormClosed nothing to release.
				iSavePDF.Enabled          = _oExcelApp.InitRelease();
				iSavePDF_CheckedChanged(null, null);
				// A disabled option list is reset to its first item.
				if (!iSavePDF_Option.Enabled) {
				iSavePDF_Option.SelectedIndex = 0;
				}
				_oExcelApp                = null;
			}
		}
		#endregion
		#endregion
		#region fMainDialog_Open_FormClosed      クローズ時の処理
		/*==============================================================================*
		 [クローズ時の処理]
		 *==============================================================================*/
		private void fMainDialog_Open_FormClosed(
			object sender,
			FormClosedEventArgs e
		)
		{
			// Non-null here only when the worker has created the object and the completion handler
			// has not yet cleared it.
			if (_oExcelApp != null)
			{
				_oExcelApp.Release();
			}
		}
		#endregion
		#region fMainDialog_Open_Paint           テキストボックスの枠（赤線）描写
		/*==============================================================================*
		 [テキストボックスの枠（赤線）描写]
		 *==============================================================================*/
		private void fMainDialog_Open_Paint(
			object sender,
			PaintEventArgs e
		)
		{
			// Runs on every repaint, including the Refresh at the end of iEnabled. A blank
			// template, data or output box gets a red frame; the photo folder counts as required
			// only while iDirImg is enabled.
			bool sw = true;
			/* x */
			sw = true;
			if (iExcel.Text.Trim() == "") {
				sw = false;
			}
			i_TextBorder(e, gExcel, iExcel, sw);
			/* C */
			sw = true;
			if (iCsv.Text.Trim() == "") {
				sw = false;
			}
			i_TextBorder(e, gCsv, iCsv, sw);
			/* I */
			sw = true;
			if (iDirImg.Enabled) {
			if (iDirImg.Text.Trim() == "") {
				sw = false;
			}
			}
			i_TextBorder(e, gDirImg, iDirImg, sw);
			/* S */
			sw = true;
			if (iSave.Text.Trim() == "") {
				sw = false;
			}
			i_TextBorder(e, gSave, iSave, sw);
		}
		#endregion
		#region fEntryDialog_Get_*               取得処理
		/*==============================================================================*
		 [取得関数]
		 *==============================================================================*/
		public bool GetSettings()
		{
			return iSettings.Checked;
		}
		public string GetXLS()
		{
			// Get methods read the controls live and trim text paths, so they reflect edits made
			// up to OK.
			return iExcel.Text.Trim();
		}
		public bool GetXLS_CellStyle()
		{
			return iExcelCellStyle.Checked;
		}
		public string GetCSV()
		{
			return iCsv.Text.Trim();
		}
		public string GetCSV_Code()
		{
			// Returns the item text, "Shift_JIS" or "utf-8"; Load selects one of them, so a
			// selection exists.
			return iCsvCode.SelectedItem.ToString();										/* 文字コード */
		}
		public int GetCSV_Format()
		{
			// iCsvFormat needs a selected item. Besides returning the code, this method writes
			// _vCSV_Format and enables iCsvImgN only for the two typed-CSV formats. For any other
			// format it also hides the photo controls, resets the count to 0, unchecks iCsvImgSrc
			// and empties iDirImg. Example: choosing _DEF_SQL_FORMAT_10 returns 10 and clears the
			// photo settings, while choosing _DEF_CSV_FORMAT_2 returns 2 and keeps them.
			int index               = 0;
			string value            = iCsvFormat.SelectedItem.ToString();
			bool swImg              = false;
			if (value == _DEF_CSV_FORMAT_1) {
			index                   = 1;
			swImg                   = true;
			} else if (value == _DEF_CSV_FORMAT_2) {
			index                   = 2;
			swImg                   = true;
			} else if (value == _DEF_SQL_FORMAT_10) {
			index                   = 10;
			} else if (value == _DEF_SQL_FORMAT_11) {
			index                   = 11;
			} else if (value == _DEF_SQL_FORMAT_12) {
			index                   = 12;
			}
			_vCSV_Format            = index;
			iCsvImgN.Enabled        = swImg;
			if (swImg == false) {
			/* iCsv_フォーマット_ヘッダー＋型定義付きCSV以外は "設定を使用" を false */
			imageSelectHandler(false);
			// Setting index 0 can raise iCsvImgN_SelectedIndexChanged, which disables iDirImg, its
			// browse button and iCsvImgSrc.
			iCsvImgN.SelectedIndex   = 0;
			iCsvImgSrc.Checked       = false;
			iDirImg.Text             = "";
			}
			return index;
		}
		public int GetCSV_ImgN()
		{
			int size = 0;
			try {
			// Items are the numbers 0 to 10; a missing selection throws inside the try, and the
			// method returns 0.
			size                    = int.Parse(iCsvImgN.SelectedItem.ToString());
			} catch (Exception) {
			}
			return size;
		}
		public bool GetCSV_ImgSrc()
		{
			return iCsvImgSrc.Checked;
		}
		public bool GetCSV_Sort()
		{
			return iCsvSort.Checked;
		}
		public Hashtable GetDatabase()
		{
			return _vDatabase;
		}
		public string GetIMG()
		{
			return iDirImg.Text.Trim();
		}
		public int GetSaveType()
		{
			// Raw index, matching the item order set in Load.
			return iSaveType.SelectedIndex;
		}
		public string GetSaveDir()
		{
			// Kept in step with iSave by iEnabled and iDlgSave_Click. _vSaveDir holds the folder
			// for the separate-files mode and _vSaveXLS the file for the other modes, and each
			// keeps its last value while the other mode is shown.
			return _vSaveDir;
		}
		public string GetSaveFile()
		{
			return _vSaveXLS;
		}
		public int GetSaveFilePDF()
		{
			// Examples: checked with SAVE2 gives 2, with SAVE3 gives 3, with SAVE1 gives 1;
			// unchecked gives 0 whatever is selected. The constructor's index = value - 2 reverses
			// this mapping.
			int value = iSavePDF_OptionIndex() + 1;
			if (iSavePDF.Checked == false) {
			value     = 0;
			}
			return value;
		}
		public string GetSaveFilePDF_Fname()
		{
			// Last remembered combined-PDF name, maintained by iSavePDF_OptionFNameCheck.
			return _vSaveXLS_PDF_FNAME;
		}
		#endregion
		#region i_CSV_Format                     iCsvFormat設定処理
		/*==============================================================================*
		 [iCsvFormat設定処理]
		 *==============================================================================*/
		private void i_CSV_Format(
			string fname
		)
		{
			/* をクリア */
			iCsvFormat.Items.Clear();
			/* [csv] ヘッダーつきCSV */
			bool swCsv0             = true;
			/* [csv(sql)data] 接続設定ボタンを表示 */
			bool wCsv1              = false;
			/* [csv] 接続設定できる */
			bool wConnection        = false;
			/* [csv] 文字コード設定ができる */
			bool wCsv2              = true;
			// Rebuilds iCsvFormat from the path's extension and its companion files. swCsv0 adds
			// the plain header-CSV item when nothing else matched. wCsv1 shows the connection
			// button for database sources, wConnection enables that button only if the file
			// exists, and wCsv2 enables the character-code box.
			if (fname != null && fname.Trim() != "") {
			fname                   = fname.Trim();
			/* 接続設定できる */
			if (System.IO.File.Exists(fname)) {
				wConnection         = true;
			}
			// Lower-cased before comparing, so .CSV and .csv both match.
			string ext              = System.IO.Path.GetExtension(fname).ToLower();
			/* [csv] ファイルの拡張子 .csv */
			if (ext == ".csv") {
				swCsv0              = false;
				/* ヘッダー＋型定義付きCSV */
				if (System.IO.File.Exists(fname + ".def")) {
				// The companion file is the full name plus ".def", e.g. data.csv.def. Stored codes
				// 1 and 2 become list indexes 0 and 1; any other code selects index 0.
				iCsvFormat.Items.Add(_DEF_CSV_FORMAT_1);
				iCsvFormat.Items.Add(_DEF_CSV_FORMAT_2);
				if (_vCSV_Format == 1 ||
					_vCSV_Format == 2)     {
					_vCSV_Format--;
				} else                  {
					_vCSV_Format          = 0;
				}
				/* 【設定を使用】を有効 */
				imageSelectHandler(true);
				} else {
				// Without a .def only the header-CSV item exists, so any stored code collapses to
				// 0.
				if (_vCSV_Format != 0) {
					_vCSV_Format          = 0;
				}
				/* ヘッダー付きCSV */
				iCsvFormat.Items.Add(_DEF_CSV_FORMAT_0);
				/* 【設定を使用】を無効 */
				imageSelectHandler(false);
				}
			}
			/* dataベース [sql][mdb][accdb][pcm] */
			if (_o.GetFunctionDatabase()) {
				/* [sql] ファイルの拡張子 .sql */
				if (ext == ".sql") {
				// Database sources list a single item, so the index is 0. .sql keeps the
				// character-code box enabled, while .mdb and .accdb disable it.
				swCsv0                  = false;
				_vCSV_Format            = 0;
				iCsvFormat.Items.Add(_DEF_SQL_FORMAT_10);
				wCsv1                   = true;
				wCsv2                   = true;
				/* [mdb] ファイルの拡張子 .mdb */
				} else if (ext == ".mdb") {
				swCsv0                  = false;
				_vCSV_Format            = 0;
				iCsvFormat.Items.Add(_DEF_SQL_FORMAT_11);
				wCsv1                   = true;
				wCsv2                   = false;
				/* [accdb] ファイルの拡張子 .accdb */
				} else if (ext == ".accdb") {
				swCsv0                  = false;
				_vCSV_Format            = 0;
				iCsvFormat.Items.Add(_DEF_SQL_FORMAT_12);
				wCsv1                   = true;
				wCsv2                   = false;
				}
			}
			/* [pcm] ファイルの拡張子 .pcm */
			if (_o.GetFunctionLorralinPcm()) {
			if (_oLorralinPcmAx != null) {
				// .pcm is accepted only when the function flag is on and a LorralinPcmAx object
				// was supplied.
				if (ext == ".pcm") {
				swCsv0                  = false;
				_vCSV_Format            = 0;
				iCsvFormat.Items.Add(_DEF_SQL_FORMAT_20);
				wCsv1                   = true;
				wCsv2                   = false;
				}
			}
			}
			}
			// Reached for an empty path, an unknown extension, or a database or .pcm file whose
			// feature is off. Only the header-CSV item is offered and the code box is disabled;
			// e.g. report.txt gets that single item.
			if (swCsv0) {
			wCsv2                   = false;
			_vCSV_Format            = 0;
			/* ヘッダー付きCSV */
			iCsvFormat.Items.Add(_DEF_CSV_FORMAT_0);
			}
			// The index is 0 or 1 and lies within the list built above. Once the handler is
			// attached, this raises iCsvFormat_SelectedIndexChanged, and GetCSV_Format overwrites
			// _vCSV_Format with the format code, e.g. index 1 of a typed CSV becomes 2.
			iCsvFormat.SelectedIndex               = _vCSV_Format;
			/* iCsv_フォーマット選択_設定[接続設定] */
			iCsvFormatConnection.Visible           = wCsv1;
			iCsvFormatConnection.Enabled           = wConnection;
			iCsvCode.Enabled                       = wCsv2;
		}
		#endregion
		#region i_CSV_Format_Connection          iCSVファイルのフォーマット処理
		private void i_CSV_Format_Connection(
			object sender,
			EventArgs e
		)
		{
			/* をフォーカス */
			Button oSnd              = (Button)sender;
			// The connection dialog receives the button text, the current path and the connection
			// table. Only on OK is _vDatabase replaced with its result and the OK state rechecked;
			// Cancel keeps the previous settings.
			using (fMainDialog_OpenConnection oC = new fMainDialog_OpenConnection(_o, oSnd.Text, iCsv.Text, _vDatabase)) {
				oC.StartPosition = FormStartPosition.CenterParent;
				if (oC.ShowDialog() == DialogResult.OK) {
				/* 取得 */
				_vDatabase       = oC.Get();
				/* enabled */
				iEnabled();
				}
			}
		}
		#endregion
		#region i_TextBorder                     テキストボックスの枠（赤線）処理
		private void i_TextBorder(PaintEventArgs e, GroupBox oG, TextBox oI, bool sw)
		{
			// sw true restores a normal 3D box at height 19. False removes the border and draws a
			// red rectangle on the group box where the text box sits.
			if (sw == true) {
				oI.BorderStyle      = BorderStyle.Fixed3D;
				oI.Height           = 19;
			} else {
				// Multiline is switched on briefly and the current size is pinned as MinimumSize,
				// so the height set while the border existed is kept after BorderStyle.None.
				oI.Multiline        = true;
				oI.MinimumSize      = new Size(oI.Width, oI.Height);
				oI.Size             = new Size(oI.Width, oI.Height);
				oI.Multiline        = false;
				oI.BorderStyle      = BorderStyle.None;
				/*--- 赤線描画開始 ---*/
				Graphics oGraphics  = oG.CreateGraphics();
				Pen oPen            = new Pen(Color.Red);
				int x               = 0;
				int y               = 0;
				int x2              = 0;
				int y2              = 0;
				// With DPI scaling the height grows by the ceiling of _o.dpiYScale; a scale of 1.5
				// adds 2 pixels.
				if (_o.DPI()) {
				y2                  = (int)Math.Ceiling(_o.dpiYScale);
				}
				x                   = oI.Location.X - x;
				y                   = oI.Location.Y - y;
				x2                  = oI.Width  + x2;
				y2                  = oI.Height + y2;
				Rectangle r         = new Rectangle(x, y, x2, y2);
				// Inflate adds one pixel on each side: a box at (36,20) sized 434x19 gives a frame
				// at (35,19) sized 436x21.
				r.Inflate(1, 1);
				ControlPaint.DrawBorder(oGraphics, r, Color.Red, ButtonBorderStyle.Solid);
				oPen.Dispose();
				oGraphics.Dispose();
			}
		}
		#endregion
		#region i_TextChanged                    テキストボックスの文字列入力イベント
		/*==============================================================================*
		 [テキストボックスの文字列入力イベント]
		 *==============================================================================*/
		private void i_TextChanged(
			object sender,
			EventArgs e
		)
		{
			// Shared by iExcel, iCsv, iDirImg and iSave; the box is identified by its Name. A
			// missing file (iExcel, iCsv) or folder (iDirImg) turns the text red; iSave gets its
			// colour from iEnabled instead.
			TextBox o               = (TextBox)sender;
			Color color             = Color.Black;
			string value            = o.Text.Trim();
			if (value != "") {
			if (o.Name == iExcel.Name ||
				o.Name == iCsv.Name  ) {
				/* ファイルの存在をチェック */
				if (System.IO.File.Exists(value) == false) {
				color                  = Color.Red;
				}
				/* iCsv */
				if (o.Name == iCsv.Name) {
				// Every edit of the data path rebuilds the format list, even while the file does
				// not exist.
				i_CSV_Format(value);
				}
			/* フォルダの存在をチェック */
			} else if (o.Name == iDirImg.Name) {
				if (System.IO.Directory.Exists(value) == false) {
				color                  = Color.Red;
				}
				}
			}
			if (o.Name == iExcel.Name) {
			/* iExcel_書き込みをチェック */
			string err            = "";
			// Write test: creates and removes a file named after the template plus "._" in the
			// same folder, e.g. a.xlsx is tested with a.xlsx._. A failure paints the text
			// PaleVioletRed and sets the tooltip, but iEnabled does not block on it because it
			// only checks that the file exists.
			if (color == Color.Black && System.IO.File.Exists(value)) {
				try {
						System.IO.FileStream oFile = System.IO.File.Create(value + "._");
						oFile.Close();
			} catch (Exception) {
				/* 書き込み不可 */
				color                 = Color.PaleVioletRed;
				err                   = "このフォルダには書き込み権限がないため設定ファイルを保存できません";
			} finally {
				// Runs whether or not Create succeeded, so the test file does not stay behind.
				if (System.IO.File.Exists(value + "._")) {
						System.IO.File.Delete(value + "._");
				}
			}
			}
				// An empty err clears any earlier tooltip on iExcel.
				toolTip.SetToolTip(iExcel, err);
			}
			/* 色を変更 */
			o.ForeColor             = color;
			/* iEnabled */
			iEnabled();
		}
		#endregion
		#region iCsvFormat_SelectedIndexChanged  フォーマット選択イベント
		/*==============================================================================*
		 [フォーマット選択イベント]
		 *==============================================================================*/
		private void iCsvFormat_SelectedIndexChanged(
			object sender,
			EventArgs e
		)
		{
			/* get */                    GetCSV_Format();
		}
		#endregion
		#region iCsvImgN_SelectedIndexChanged    写真枚数選択イベント
		/*==============================================================================*
		 [写真枚数選択イベント]
		 *==============================================================================*/
		private void iCsvImgN_SelectedIndexChanged(
			object sender,
			EventArgs e
		)
		{
			// The photo folder controls are usable only for a count above 0; the iEnabled call
			// then re-evaluates the folder requirement.
			bool sw = false;
			if (iCsvImgN.SelectedIndex > 0) {
			sw                      = true;
			}
			iCsvImgSrc.Enabled      = sw;
			iDirImg.Enabled         = sw;
			iDirImgDlg.Enabled      = sw;
			/* iEnabled */
			iEnabled();
		}
		#endregion
		#region iDlg_Click                       参照ボタン（単独： Excel, CSV）
		/*==============================================================================*
		 [参照ボタン（単独： Excel, CSV）]
		 *==============================================================================*/
		private void iDlg_Click(
			object sender,
			EventArgs e
		)
		{
			/* をフォーカス */
			Button oSnd              = (Button)sender;
			// The target is found by naming: the button Name must be the text box Name plus "Dlg",
			// as with iExcelDlg and iExcel.
			GroupBox o               = null;
			TextBox oI               = null;
			string fl                = "";
			// FilterIndex is 1-based; 1 is kept when no extension below matches.
			int index                = 1;
			if (oSnd.Name == iExcel.Name + "Dlg") {
			o                        = gExcel;
			oI                       = iExcel;
			fl                       = "Excel(*.xlsx)|*.xlsx";
			} else if (oSnd.Name == iCsv.Name + "Dlg") {
			o                        = gCsv;
			oI                       = iCsv;
			fl                       = "CSV(*.csv)|*.csv";
			// The filter order fixes the index values used below: csv 1, sql 2, mdb 3, accdb 4,
			// and pcm 5 after the database entries or 2 when they are absent.
			if (_o.GetFunctionDatabase()) {
				fl                   += "|SQL(*.sql)|*.sql";
				fl                   += "|Accessデータベース（2000形式）(*.mdb)|*.mdb";
				fl                   += "|Accessデータベース（2007以降）(*.accdb)|*.accdb";
			}
			/*2010-10-20 PC-Mapping*/
			if (_o.GetFunctionLorralinPcm()) {
				if (_oLorralinPcmAx != null) {
				fl                   += "|PC-Mapping プロジェクト(*.pcm)|*.pcm";
				}
			}
			/* フィルタインデックス */
			string v                 = iCsv.Text.Trim();
			if (v != "") {
				string ext           = System.IO.Path.GetExtension(iCsv.Text).ToLower();
				/* CSV */
				if (ext == ".csv") {
				index                = 1;
				}
				/* SQL */
				if (_o.GetFunctionDatabase()) {
				if (ext == ".sql") {
					index            = 2;
				/* mdb */
				} else if (ext == ".mdb") {
					index            = 3;
				/* accdb */
				} else if (ext == ".accdb") {
					index            = 4;
				}
				}
				/*2010-10-20 PC-Mapping*/
				if (_o.GetFunctionLorralinPcm()) {
					if (_oLorralinPcmAx != null) {
					if (ext == ".pcm") {
						// Example: with database functions off the filter is CSV then PCM, so .pcm
						// is entry 2.
						index            = _o.GetFunctionDatabase() ? 5 : 2;
					}
					}
				}
			}
			} else if (oSnd.Name == iDirImg.Name + "Dlg") {
			o                        = gDirImg;
			oI                       = iDirImg;
			// An empty filter selects the folder-picker branch.
			fl                       = "";
			}
			/* 対象なし */
			if (oI != null) {
			if (fl == "") {
				// _o.GetDlgType() chooses between the Windows API Code Pack picker and
				// FolderBrowserDialog. Both start from GetDirectoryName of the current text when
				// that folder exists.
				if (_o.GetDlgType()) {
				using (Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog o1 = new Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog()) {
					o1.Title        = o.Text + "を選択してください";
					o1.IsFolderPicker    = true;
					o1.InitialDirectory   = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
					string s1       = oI.Text.Trim();
					if (s1 != "") {
						try {
							// For a folder path this is its parent, so C:\a\b opens at C:\a;
							// exceptions from malformed paths are ignored.
							string s2   = System.IO.Path.GetDirectoryName(s1);
							if (System.IO.Directory.Exists(s2)) {
							o1.DefaultFileName = s2;
							}
						} catch (Exception) {
						}
					}
					if (o1.ShowDialog() == Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult.Ok) {
						// Assigning Text raises i_TextChanged, which validates the new path and
						// reruns iEnabled.
						oI.Text  = o1.FileName;
					}
				}
				} else {
				using (FolderBrowserDialog o2 = new FolderBrowserDialog()) {
					o2.Description   = o.Text + "を選択してください";
					o2.RootFolder    = System.Environment.SpecialFolder.Desktop;
					string s1        = oI.Text.Trim();
					if (s1 != "") {
						try {
							string s2    = System.IO.Path.GetDirectoryName(s1);
							if (System.IO.Directory.Exists(s2)) {
							o2.SelectedPath = s2;
							}
						} catch (Exception) {
						}
					}
					o2.ShowNewFolderButton = false;
					if (o2.ShowDialog() == DialogResult.OK) {
						oI.Text      = o2.SelectedPath;
					}
				}
				}
			} else {
				using (OpenFileDialog f = new OpenFileDialog()) {
				f.Filter           = fl;
				f.FilterIndex      = index;
				f.Title            = o.Text + "を選択";
				string v           = oI.Text.Trim();
				if (v != "") {
					try {
						string s       = System.IO.Path.GetDirectoryName(v);
						// The file dialog opens in the folder of the current file.
						if (s != "") {
						f.InitialDirectory = s;
						}
					} catch (Exception) {
					}
				}
				if (f.ShowDialog() == DialogResult.OK) {
					oI.Text        = f.FileName;
				}
				}
			}
			/* iEnabled */
			iEnabled();
			}
		}
		#endregion
		#region i_DlgSave_Click                  保存ボタン
		/*==============================================================================*
		 [保存ボタン]
		 *==============================================================================*/
		private void iDlgSave_Click(
			object sender,
			EventArgs e
		)
		{
			string idir                  = "";
			// Files mode picks a folder and stores it in both iSave and _vSaveDir; the other modes
			// pick a .xlsx name into iSave and _vSaveXLS. Setting iSave.Text raises i_TextChanged
			// and so iEnabled.
			if (this.iSaveType.SelectedIndex == (int)Save_Type.Files) {
				idir                     = this.iSave.Text.Trim();
				if (_o.GetDlgType()) {
				using (Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog o1 = new Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog()) {
					o1.Title             = this.lSave.Text + "を選択してください";
					o1.IsFolderPicker    = true;
					o1.InitialDirectory  = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
					if (idir != "") {
					try {
						if (System.IO.Directory.Exists(idir)) {
							o1.DefaultFileName = idir;
						}
					} catch (Exception) {
					}
					}
					if (o1.ShowDialog() == Microsoft.WindowsAPICodePack.Dialogs.CommonFileDialogResult.Ok) {
						this.iSave.Text= _vSaveDir = o1.FileName;
					}
				}
				} else {
				using (FolderBrowserDialog o2 = new FolderBrowserDialog()) {
					o2.Description  = this.lSave.Text + "を選択してください";
					o2.RootFolder   = System.Environment.SpecialFolder.Desktop;
					if (idir != "") {
						try {
							if (System.IO.Directory.Exists(idir)) {
							o2.SelectedPath = idir;
							}
						} catch (Exception) {
						}
					}
					// This picker allows creating a new folder, unlike the photo-folder picker.
					o2.ShowNewFolderButton = true;
					if (o2.ShowDialog() == DialogResult.OK) {
						this.iSave.Text= _vSaveDir = o2.SelectedPath;
					}
				}
				}
			} else {
				idir                     = this.iSave.Text.Trim();
				if (idir != "") {
				idir                     = System.IO.Path.GetDirectoryName(idir);
				}
				using (OpenFileDialog oFDialog = new OpenFileDialog()) {
				oFDialog.Filter        = "Excel(*.xlsx)|*.xlsx";
				oFDialog.Title         = this.lSave.Text + "を選択してください";
				if (idir != "") {
					oFDialog.InitialDirectory        = idir;
				}
				// With CheckFileExists false the user can name a workbook that does not exist yet;
				// iEnabled only requires its folder.
				oFDialog.CheckFileExists   = false;
				if (oFDialog.ShowDialog() == DialogResult.OK) {
					this.iSave.Text = _vSaveXLS = oFDialog.FileName;
				}
				}
			}
		}
		#endregion
		#region iSaveType_SelectedIndexChanged
		/*==============================================================================*
		 [iSaveType_SelectedIndexChanged]
		 *==============================================================================*/
		/*
		 * iSaveType = 出力方法 個別ファイルの場合は出力フォルダ入力、１ファイルの場合は出力ファイル入力に切替
		 * iSave     = 個別ファイルの場合は出力フォルダ入力、１ファイルの場合は出力ファイル入力
		 * iSaveDlg  = 出力
		 */
		private void iSaveType_SelectedIndexChanged(
			object sender,
			EventArgs e
		)
		{
			// Switches iSave between the output folder and the output file and restores the value
			// last kept for that mode. In Files mode the PDF list offers SAVE2 and SAVE3, enabled
			// only while iSavePDF is checked; the other modes offer only SAVE1, disabled.
			if (this.iSaveType.SelectedIndex == (int)Save_Type.Files) {
				this.lSave.Text                        = "出力フォルダ";  /* 出力方法 */
				this.iSave.Text                        = _vSaveDir;
				/*2010-11-11 変更*/
				this.iSavePDF_Option.Items.Clear();
				this.iSavePDF_Option.Items.Add(_DEF_PDF_SAVE2);
				this.iSavePDF_Option.Items.Add(_DEF_PDF_SAVE3);
				this.iSavePDF_Option.Enabled           = this.iSavePDF.Checked;
				/* compatible */int index              = _vSaveXLS_PDF - 2;
				// Uses the construction-time _vSaveXLS_PDF rather than the current selection, so
				// each run reselects the starting option; a stored 3 selects SAVE3.
				if (index < 0                        ) { index = 0; }
				this.iSavePDF_Option.SelectedIndex     = index;
			} else {
				this.lSave.Text                        = "出力ファイル";  /* 出力方法 */
				this.iSave.Text                        = _vSaveXLS;
				/*2010-11-11 変更*/
				this.iSavePDF_Option.Enabled           = false;
				this.iSavePDF_Option.Items.Clear();
				this.iSavePDF_Option.Items.Add(_DEF_PDF_SAVE1);
				this.iSavePDF_Option.SelectedIndex     = 0;
			}
			// Refreshes the PDF name box for the new option list before iEnabled rechecks the
			// whole form.
			iSavePDF_Option_SelectedIndexChanged(null, null);
			iEnabled();
		}
		#endregion
		#region iSave_KeyPress
		/*====================================================================================================*
		 [ファイル名（パス）文字入力]
		 *====================================================================================================*/
		private void iSave_KeyPress(
			object sender,
			KeyPressEventArgs e
		)
		{
			/* バックスペースキーなら入力を許可する */
			if (e.KeyChar != '\b') {
			// Drops any typed character that is an invalid path character. Backspace is exempt
			// because control characters such as backspace are in that list.
			char[] invalidFileChars     = System.IO.Path.GetInvalidPathChars();
			for (int i = 0; i <= invalidFileChars.Length - 1; ++i) {
				if (e.KeyChar == invalidFileChars[i])
				{
					e.Handled           = true;
				}
			}
			}
		}
		#endregion
		#region iSavePDF_CheckedChanged
		/*==============================================================================*
		 [iSavePDF_CheckedChanged]
		 *==============================================================================*/
		private void iSavePDF_CheckedChanged(
			object sender,
			EventArgs e
		)
		{
			// Reuses the output-type handler, which recalculates the PDF option list and its
			// enabled state from iSavePDF.Checked.
			iSaveType_SelectedIndexChanged(null, null);
		}
		#endregion
		#region iSavePDF_Option_SelectedIndexChanged
		/*==============================================================================*
		 [iSavePDF_Option_SelectedIndexChanged]
		 *==============================================================================*/
		private void iSavePDF_Option_SelectedIndexChanged(
			object sender,
			EventArgs e
		)
		{
			// Stores any user-typed name before Init rewrites the box.
			iSavePDF_OptionFNameCheck();
			iSavePDF_OptionFName_Init();
		}
		#endregion
		#region iSavePDF_OptionIndex
		private int iSavePDF_OptionIndex()
		{
			int value     = 0;
			// No selection, or an item matching none of the constants, counts as 0.
			if (iSavePDF_Option.SelectedItem != null) {
			string i      = iSavePDF_Option.SelectedItem.ToString();
			if (i == _DEF_PDF_SAVE1) {
				value     = 0;
			} else if (i == _DEF_PDF_SAVE2) {
				value     = 1;
			} else if (i == _DEF_PDF_SAVE3) {
				value     = 2;
			}
			}
			return value;
		}
		#endregion
		#region iSavePDF_OptionFName_Init
		private void iSavePDF_OptionFName_Init()
		{
			// Sets the PDF name box text and whether it is editable. Unchecked: empty and
			// disabled. Files mode with a combined option: the remembered name or "@.pdf",
			// editable. Files mode with separate PDFs: the fixed "[主キー].pdf". Other modes with the
			// option list disabled: the output file's name with .pdf, e.g. D:\out\r.xlsx gives
			// r.pdf, read-only.
			bool sw       = false;
			string value  = iSavePDF_OptionFName.Text;
			// 参照・入力した名前は常時更新
			if (value != "") {
				value     = "@.pdf";
				// This preliminary value is overwritten in most branches below and survives only
				// where the non-Files branch keeps non-empty text. A remembered name containing
				// invalid file-name characters falls back to "@.pdf".
				if (_vSaveXLS_PDF_FNAME.Trim() != "" && _vSaveXLS_PDF_FNAME.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0) {
				value     = _vSaveXLS_PDF_FNAME;
				}
			}
			if (iSavePDF.Checked == true) {
			if (iSaveType.SelectedIndex == (int)Save_Type.Files) {
			    /* 別々のファイルに出力（*.xlsx に *.pdf）*/
				int index = iSavePDF_OptionIndex();
				/* 1ファイルで結合 */
				if (index >= 1) {
				value = _vSaveXLS_PDF_FNAME.Trim();
				if (value == "") {
					value = "@.pdf";
				}
				sw   = true;
				/* 別々のファイルに出力（*.xlsx に *.pdf）*/
				} else {
				value = "[主キー].pdf";
				}
			} else {
				/* 1ファイルに出力（*.xlsx シートに *.pdf）*/
				if (iSavePDF_Option.Enabled) {
					if (value == "") {
					value = "@.pdf";
				}
				sw   = true;
				} else {
					try {
					// If GetFileNameWithoutExtension throws, the preliminary value stays in place
					// and the box remains disabled.
					value = System.IO.Path.GetFileNameWithoutExtension(iSave.Text);
					if (value != "") {
						value += ".pdf";
					}
					sw    = false;
					} catch (Exception) {
					}
				}
			}
			} else {
			sw        = false;
			value     = "";
			}
			iSavePDF_OptionFName.Text = value;
			iSavePDF_OptionFName.Enabled = sw;
		}
		#endregion
		#region iSavePDF_OptionFName_KeyPress
		/*==============================================================================*
		 [ファイル名文字入力]
		 *==============================================================================*/
		private void iSavePDF_OptionFName_KeyPress(
			object sender,
			KeyPressEventArgs e
		)
		{
			/* バックスペースキーなら入力を許可する */
			if (e.KeyChar != '\b') {
			char[] invalidFileChars     = System.IO.Path.GetInvalidFileNameChars();
			for (int i = 0; i <= invalidFileChars.Length - 1; ++i) {
				if (e.KeyChar == invalidFileChars[i])
				{
					e.Handled           = true;
				}
			}
			}
		}
		#endregion
		#region iSavePDF_OptionFName_LostFocus
		/*==============================================================================*
		 [iSavePDF_OptionFName_LostFocus]
		 *==============================================================================*/
		private void iSavePDF_OptionFName_LostFocus(
			object sender,
			EventArgs e
		)
		{
			iSavePDF_OptionFNameCheck();
		}
		#endregion
		#region iSavePDF_OptionFNameCheck
		private void iSavePDF_OptionFNameCheck()
		{
			// Takes the name to remember: the typed text, or while the box is disabled, the output
			// file's base name plus .pdf.
			string o_fname        = iSavePDF_OptionFName.Text;
			/* 入力できない場合は首、出力名にする */
			if (!iSavePDF_OptionFName.Enabled) {
			o_fname               = System.IO.Path.GetFileNameWithoutExtension(iSave.Text) + ".pdf";
			}
			// An empty name with PDF on is refilled by Init.
			if (o_fname == "") {
			if (iSavePDF.Checked) {
				iSavePDF_OptionFName_Init();
			}
			} else {
			// A missing .pdf extension is appended in the box, e.g. typed "sum" shows "sum.pdf";
			// _vSaveXLS_PDF_FNAME receives the text as it was read, here "sum".
			if (System.IO.Path.GetExtension(o_fname).ToLower() != ".pdf") {
				iSavePDF_OptionFName.Text = o_fname + ".pdf";
			}
			// The separate-files placeholder is skipped case-insensitively, so showing it does not
			// overwrite a remembered combined name.
			if (o_fname.ToLower() != "[主キー].pdf".ToLower()) {
				_vSaveXLS_PDF_FNAME   = o_fname;
			}
			}
		}
		#endregion
		#region iEnabled                         連動設定される値をOKボタンの有効／無効に連動させる
		/*==============================================================================*
		 [連動設定される値をOKボタンの有効／無効に連動させる]
		 *==============================================================================*/
		private void iEnabled()
		{
			/* 初期化 */
			bool sw               = false;
			// btOpen is enabled only when four checks all pass: sw, both template and data files
			// exist; sw1, the connection settings fit a database source; sw2, the photo folder is
			// valid where needed; sw3, the output location exists.
			string iExcel         = this.iExcel.Text.Trim();
			string iCsv           = this.iCsv.Text.Trim();
			if (iCsv            != "" &&
			    iExcel          != "") {
			if (System.IO.File.Exists(iCsv  ) &&
					System.IO.File.Exists(iExcel)) {
					sw            = true;
			}
			}
			string value          = "";
			/* 写真枚数の条件 */
			bool sw1              = true;
			bool sw2              = true;
			bool sw3              = false;
			Color color           = Color.Black;
			if (this.iSaveType.SelectedIndex == (int)Save_Type.Files) {
			// Also copies the trimmed output text into _vSaveDir or _vSaveXLS; this is how
			// GetSaveDir and GetSaveFile see typed values.
			_vSaveDir             = this.iSave.Text.Trim();
			if (_vSaveDir != "") {
				if (System.IO.Directory.Exists(_vSaveDir)) {
				sw3               = true;
				}
			}
			} else {
			_vSaveXLS             = this.iSave.Text.Trim();
			if (_vSaveXLS != "") {
				try {
					// The file's folder must exist. A bare name such as r.xlsx yields an empty
					// folder and fails; a malformed path throws and also fails.
					value            = System.IO.Path.GetDirectoryName(_vSaveXLS);
					if (value != "") {
					if (System.IO.Directory.Exists(value)) {
						sw3          = true;
					}
					}
				} catch (Exception) {
				}
			}
			}
			/* DB時の設定確認 */
			if (this.iCsvFormatConnection.Visible &&
			this.iCsvFormatConnection.Enabled ) {
			// Checked only while the connection button is shown and the data file exists. The
			// "Database" value that oCnf.DatabaseInfo reads from _vDatabase must be non-empty for
			// .sql, and for .mdb, .accdb and .pcm must equal the fixed name for that extension.
			// Otherwise the button turns red and OK stays disabled.
			main_config_args oCnf = new main_config_args();
			string ext               = System.IO.Path.GetExtension(this.iCsv.Text).ToLower();
			bool checkExt            = false;
			bool checkSql            = false;
			string checkName         = "";
			if (ext == ".sql") {
				checkExt             = true;
				checkSql             = true;
			} else if (ext == ".mdb") {
				checkExt             = true;
				checkName            = "access.mdb";
			} else if (ext == ".accdb") {
				checkExt             = true;
				checkName            = "access.accdb";
			} else {
				/*2010-10-20 PC-Mapping*/
				if (ext == ".pcm") {
				checkExt             = true;
				checkName            = "lorralin.pcm";
				}
			}
			if (checkExt) {
				checkExt             = false;
				if (checkSql) {
					if (oCnf.DatabaseInfo(_vDatabase, "Database") != "") {
					checkExt         = true;
					}
				} else {
					if (oCnf.DatabaseInfo(_vDatabase, "Database") == checkName) {
					checkExt         = true;
					}
				}
			}
			if (checkExt) {
				iCsvFormatConnection.ForeColor = Color.Black;
			} else {
				iCsvFormatConnection.ForeColor = Color.Red;
				sw1      = false;
			}
			}
			/* 写真 */
			value                 = this.iDirImg.Text;
			// With a count above 0, or with a folder typed, an enabled iDirImg must name an
			// existing folder; a disabled iDirImg never blocks. Example: count 2 with an empty
			// folder keeps OK disabled.
			if (GetCSV_ImgN() > 0) {
			sw2                   = false;
			} else {
			if (value != "") {
				sw2                   = false;
			}
			}
			if (sw2 == false) {
			if (this.iDirImg.Enabled == true) {
				/* 写真フォルダ、存在チェック */
				if (value != "") {
				if (System.IO.Directory.Exists(value))
				{                 sw2 = true;                                                                                                   }
				}
			/* enabled == false なら OKボタンを有効にする */
			} else                  {
				sw2                   = true;
			}
			}
			// A missing output location turns the iSave text red.
			if (sw3 == false) {
			color                 = Color.Red;
			}
			this.iSave.ForeColor   = color;
			/* 条件チェック */
			sw                     = sw && sw1 && sw2 && sw3;
			/* PDF */
			/*2010-11-11 変更*/                                                 iSavePDF_OptionFNameCheck();
			// Keeps the PDF name box in step with the output path just read, before the result is
			// applied and the form is repainted.
			iSavePDF_OptionFName_Init();
			/* OKボタンの有効／無効 */
			this.btOpen.Enabled    = sw;
			/*--- フォーム再描画 ---*/
			this.Refresh();
		}
		#endregion
		#region imageSelectHandler               【設定を使用】を有効にする処理
		/*==============================================================================*
		 [【画像設定】チェックボックスの使用有無処理]
		 *==============================================================================*/
		private void imageSelectHandler(bool turn) {
			// Shows or hides the photo count, the source checkbox, the photo folder group and
			// spacer2 together. The groups are docked to the top of adjustPanel, so hiding gDirImg
			// and its spacer closes the gap instead of leaving blank space.
			if (turn == true) {
			this.lCsvImgN.Visible      = true;
			this.iCsvImgN.Visible      = true;
			this.iCsvImgSrc.Visible    = true;
			this.gDirImg.Visible       = true;
			this.spacer2.Visible       = true;
			}
			else {
			this.lCsvImgN.Visible      = false;
			this.iCsvImgN.Visible      = false;
			this.iCsvImgSrc.Visible    = false;
			this.gDirImg.Visible       = false;
			this.spacer2.Visible       = false;
			}
		}
		#endregion
		#region btOpen_Click                     開くボタンクリック処理
		/*==============================================================================*
		 [開くボタンクリック処理]
		 *==============================================================================*/
		private void btOpen_Click(
			object sender,
			EventArgs e
		)
		{
			// Closes with OK; iEnabled enables btOpen only after validation passes, and the chosen
			// values are read through the Get methods.
			DialogResult             = DialogResult.OK;
			this.Close();
		}
		#endregion
		#region btCancel_Click                   キャンセルボタンクリック処理
		/*==============================================================================*
		 [キャンセルボタンクリック処理]
		 *==============================================================================*/
		private void btCancel_Click(
			object sender,
			EventArgs e
		)
		{
			DialogResult             = DialogResult.Cancel;
			this.Close();
		}
		#endregion

		private void lsupportLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			e.Link.Visited = true;
			// Opens the link data through the shell; that value comes from _o.GetSupportLink() as
			// set in Load.
			Process.Start(e.Link.LinkData.ToString());
		}

		#endregion
		#region 環境
		protected override void Dispose(bool disposing)
		{
			// components holds the ToolTip; child controls are disposed through base.Dispose.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the controls and layout. Inside adjustPanel the groups and spacers are docked Top
		/// and added bottom-first, so gExcel, added last, sits at the top and gSave at the bottom.
		/// Only Load and the browse, open, cancel and link handlers are attached here; the rest are
		/// attached in fMainOpen_Load.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.iCsvDlg = new System.Windows.Forms.Button();
			this.iCsv = new System.Windows.Forms.TextBox();
			this.iExcelDlg = new System.Windows.Forms.Button();
			this.iExcel = new System.Windows.Forms.TextBox();
			this.btOpen = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.iDirImgDlg = new System.Windows.Forms.Button();
			this.iDirImg = new System.Windows.Forms.TextBox();
			this.lExcel = new System.Windows.Forms.PictureBox();
			this.lCsv = new System.Windows.Forms.PictureBox();
			this.lDirImg = new System.Windows.Forms.PictureBox();
			this.gExcel = new System.Windows.Forms.GroupBox();
			this.iExcelCellStyle = new System.Windows.Forms.CheckBox();
			this.gCsv = new System.Windows.Forms.GroupBox();
			this.iCsvFormatConnection = new System.Windows.Forms.Button();
			this.iCsvSort = new System.Windows.Forms.CheckBox();
			this.lCsvFormat = new System.Windows.Forms.Label();
			this.iCsvFormat = new System.Windows.Forms.ComboBox();
			this.iCsvImgSrc = new System.Windows.Forms.CheckBox();
			this.iCsvImgN = new System.Windows.Forms.ComboBox();
			this.lCsvImgN = new System.Windows.Forms.Label();
			this.lCsvCode = new System.Windows.Forms.Label();
			this.iCsvCode = new System.Windows.Forms.ComboBox();
			this.gDirImg = new System.Windows.Forms.GroupBox();
			this.gSave = new System.Windows.Forms.GroupBox();
			this.gSavePDF = new System.Windows.Forms.GroupBox();
			this.lSavePDF_OptionFName = new System.Windows.Forms.Label();
			this.iSavePDF_OptionFName = new System.Windows.Forms.TextBox();
			this.iSavePDF_Option = new System.Windows.Forms.ComboBox();
			this.iSavePDF = new System.Windows.Forms.CheckBox();
			this.iExtSave = new System.Windows.Forms.PictureBox();
			this.lSave = new System.Windows.Forms.Label();
			this.lSaveType = new System.Windows.Forms.Label();
			this.iSaveType = new System.Windows.Forms.ComboBox();
			this.iSaveDlg = new System.Windows.Forms.Button();
			this.iSave = new System.Windows.Forms.TextBox();
			this.iSettings = new System.Windows.Forms.CheckBox();
			this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.toolTip = new System.Windows.Forms.ToolTip( this.components );
			this.adjustPanel = new System.Windows.Forms.Panel();
			this.spacer3 = new System.Windows.Forms.Panel();
			this.spacer2 = new System.Windows.Forms.Panel();
			this.spacer1 = new System.Windows.Forms.Panel();
			this.lsupportLink = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)( this.lExcel )).BeginInit();
			((System.ComponentModel.ISupportInitialize)( this.lCsv )).BeginInit();
			((System.ComponentModel.ISupportInitialize)( this.lDirImg )).BeginInit();
			this.gExcel.SuspendLayout();
			this.gCsv.SuspendLayout();
			this.gDirImg.SuspendLayout();
			this.gSave.SuspendLayout();
			this.gSavePDF.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)( this.iExtSave )).BeginInit();
			this.adjustPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// iCsvDlg
			// 
			this.iCsvDlg.Location = new System.Drawing.Point( 476, 19 );
			this.iCsvDlg.Name = "iCsvDlg";
			this.iCsvDlg.Size = new System.Drawing.Size( 73, 21 );
			this.iCsvDlg.TabIndex = 22;
			this.iCsvDlg.Text = "参照(&C)";
			this.iCsvDlg.UseVisualStyleBackColor = true;
			this.iCsvDlg.Click += new System.EventHandler( this.iDlg_Click );
			// 
			// iCsv
			// 
			this.iCsv.Location = new System.Drawing.Point( 36, 20 );
			this.iCsv.MaxLength = 256;
			this.iCsv.Name = "iCsv";
			this.iCsv.Size = new System.Drawing.Size( 434, 19 );
			this.iCsv.TabIndex = 21;
			// 
			// iExcelDlg
			// 
			this.iExcelDlg.Location = new System.Drawing.Point( 477, 20 );
			this.iExcelDlg.Name = "iExcelDlg";
			this.iExcelDlg.Size = new System.Drawing.Size( 73, 21 );
			this.iExcelDlg.TabIndex = 12;
			this.iExcelDlg.Text = "参照(&X)";
			this.iExcelDlg.UseVisualStyleBackColor = true;
			this.iExcelDlg.Click += new System.EventHandler( this.iDlg_Click );
			// 
			// iExcel
			// 
			this.iExcel.Location = new System.Drawing.Point( 36, 21 );
			this.iExcel.MaxLength = 256;
			this.iExcel.Name = "iExcel";
			this.iExcel.Size = new System.Drawing.Size( 435, 19 );
			this.iExcel.TabIndex = 11;
			// 
			// btOpen
			// 
			this.btOpen.Location = new System.Drawing.Point( 402, 461 );
			this.btOpen.Name = "btOpen";
			this.btOpen.Size = new System.Drawing.Size( 81, 33 );
			this.btOpen.TabIndex = 51;
			this.btOpen.Text = "開く(&O)";
			this.btOpen.UseVisualStyleBackColor = true;
			this.btOpen.Click += new System.EventHandler( this.btOpen_Click );
			// 
			// btCancel
			// 
			this.btCancel.Location = new System.Drawing.Point( 489, 461 );
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size( 81, 33 );
			this.btCancel.TabIndex = 52;
			this.btCancel.Text = "キャンセル";
			this.btCancel.UseVisualStyleBackColor = true;
			this.btCancel.Click += new System.EventHandler( this.btCancel_Click );
			// 
			// iDirImgDlg
			// 
			this.iDirImgDlg.Location = new System.Drawing.Point( 476, 19 );
			this.iDirImgDlg.Name = "iDirImgDlg";
			this.iDirImgDlg.Size = new System.Drawing.Size( 73, 21 );
			this.iDirImgDlg.TabIndex = 32;
			this.iDirImgDlg.Text = "参照(&I)";
			this.iDirImgDlg.UseVisualStyleBackColor = true;
			this.iDirImgDlg.Click += new System.EventHandler( this.iDlg_Click );
			// 
			// iDirImg
			// 
			this.iDirImg.Location = new System.Drawing.Point( 38, 20 );
			this.iDirImg.MaxLength = 256;
			this.iDirImg.Name = "iDirImg";
			this.iDirImg.Size = new System.Drawing.Size( 432, 19 );
			this.iDirImg.TabIndex = 31;
			// 
			// lExcel
			// 
			this.lExcel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.lExcel.Image = global::Report.Properties.Resources.iExtXLS;
			this.lExcel.Location = new System.Drawing.Point( 6, 18 );
			this.lExcel.Name = "lExcel";
			this.lExcel.Size = new System.Drawing.Size( 24, 24 );
			this.lExcel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.lExcel.TabIndex = 25;
			this.lExcel.TabStop = false;
			// 
			// lCsv
			// 
			this.lCsv.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.lCsv.Image = global::Report.Properties.Resources.iExtCSV;
			this.lCsv.Location = new System.Drawing.Point( 6, 18 );
			this.lCsv.Name = "lCsv";
			this.lCsv.Size = new System.Drawing.Size( 24, 24 );
			this.lCsv.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.lCsv.TabIndex = 26;
			this.lCsv.TabStop = false;
			// 
			// lDirImg
			// 
			this.lDirImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.lDirImg.Image = global::Report.Properties.Resources.iDirIMG;
			this.lDirImg.Location = new System.Drawing.Point( 6, 18 );
			this.lDirImg.Name = "lDirImg";
			this.lDirImg.Size = new System.Drawing.Size( 24, 24 );
			this.lDirImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.lDirImg.TabIndex = 27;
			this.lDirImg.TabStop = false;
			// 
			// gExcel
			// 
			this.gExcel.Controls.Add( this.iExcelCellStyle );
			this.gExcel.Controls.Add( this.lExcel );
			this.gExcel.Controls.Add( this.iExcel );
			this.gExcel.Controls.Add( this.iExcelDlg );
			this.gExcel.Dock = System.Windows.Forms.DockStyle.Top;
			this.gExcel.Location = new System.Drawing.Point( 0, 0 );
			this.gExcel.Name = "gExcel";
			this.gExcel.Size = new System.Drawing.Size( 558, 71 );
			this.gExcel.TabIndex = 10;
			this.gExcel.TabStop = false;
			this.gExcel.Text = "テンプレートファイル ... [差し込み先の帳票テンプレートを開きます]";
			// 
			// iExcelCellStyle
			// 
			this.iExcelCellStyle.AutoSize = true;
			this.iExcelCellStyle.Location = new System.Drawing.Point( 38, 46 );
			this.iExcelCellStyle.Name = "iExcelCellStyle";
			this.iExcelCellStyle.Size = new System.Drawing.Size( 153, 16 );
			this.iExcelCellStyle.TabIndex = 13;
			this.iExcelCellStyle.Text = "セル書式設定を有効にする";
			this.iExcelCellStyle.UseVisualStyleBackColor = true;
			// 
			// gCsv
			// 
			this.gCsv.Controls.Add( this.iCsvFormatConnection );
			this.gCsv.Controls.Add( this.iCsvSort );
			this.gCsv.Controls.Add( this.lCsvFormat );
			this.gCsv.Controls.Add( this.iCsvFormat );
			this.gCsv.Controls.Add( this.iCsvImgSrc );
			this.gCsv.Controls.Add( this.iCsvImgN );
			this.gCsv.Controls.Add( this.lCsvImgN );
			this.gCsv.Controls.Add( this.lCsvCode );
			this.gCsv.Controls.Add( this.iCsvCode );
			this.gCsv.Controls.Add( this.lCsv );
			this.gCsv.Controls.Add( this.iCsv );
			this.gCsv.Controls.Add( this.iCsvDlg );
			this.gCsv.Dock = System.Windows.Forms.DockStyle.Top;
			this.gCsv.Location = new System.Drawing.Point( 0, 76 );
			this.gCsv.Name = "gCsv";
			this.gCsv.Size = new System.Drawing.Size( 558, 162 );
			this.gCsv.TabIndex = 20;
			this.gCsv.TabStop = false;
			this.gCsv.Text = "データファイル ... [流し込むデータを選択します]";
			// 
			// iCsvFormatConnection
			// 
			this.iCsvFormatConnection.Location = new System.Drawing.Point( 476, 44 );
			this.iCsvFormatConnection.Name = "iCsvFormatConnection";
			this.iCsvFormatConnection.Size = new System.Drawing.Size( 73, 21 );
			this.iCsvFormatConnection.TabIndex = 23;
			this.iCsvFormatConnection.Text = "接続設定";
			this.iCsvFormatConnection.UseVisualStyleBackColor = true;
			// 
			// iCsvSort
			// 
			this.iCsvSort.AutoSize = true;
			this.iCsvSort.Location = new System.Drawing.Point( 38, 138 );
			this.iCsvSort.Name = "iCsvSort";
			this.iCsvSort.Size = new System.Drawing.Size( 112, 16 );
			this.iCsvSort.TabIndex = 28;
			this.iCsvSort.Text = "ソートを有効にする";
			this.iCsvSort.UseVisualStyleBackColor = true;
			// 
			// lCsvFormat
			// 
			this.lCsvFormat.AutoSize = true;
			this.lCsvFormat.Location = new System.Drawing.Point( 34, 48 );
			this.lCsvFormat.Name = "lCsvFormat";
			this.lCsvFormat.Size = new System.Drawing.Size( 55, 12 );
			this.lCsvFormat.TabIndex = 0;
			this.lCsvFormat.Text = "フォーマット";
			// 
			// iCsvFormat
			// 
			this.iCsvFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.iCsvFormat.FormattingEnabled = true;
			this.iCsvFormat.Location = new System.Drawing.Point( 98, 44 );
			this.iCsvFormat.Name = "iCsvFormat";
			this.iCsvFormat.Size = new System.Drawing.Size( 372, 20 );
			this.iCsvFormat.TabIndex = 24;
			// 
			// iCsvImgSrc
			// 
			this.iCsvImgSrc.AutoSize = true;
			this.iCsvImgSrc.Location = new System.Drawing.Point( 98, 116 );
			this.iCsvImgSrc.Name = "iCsvImgSrc";
			this.iCsvImgSrc.Size = new System.Drawing.Size( 218, 16 );
			this.iCsvImgSrc.TabIndex = 27;
			this.iCsvImgSrc.Text = "個別に選択した写真の設定を有効にする";
			this.iCsvImgSrc.UseVisualStyleBackColor = true;
			// 
			// iCsvImgN
			// 
			this.iCsvImgN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.iCsvImgN.FormattingEnabled = true;
			this.iCsvImgN.Location = new System.Drawing.Point( 98, 90 );
			this.iCsvImgN.Name = "iCsvImgN";
			this.iCsvImgN.Size = new System.Drawing.Size( 372, 20 );
			this.iCsvImgN.TabIndex = 26;
			// 
			// lCsvImgN
			// 
			this.lCsvImgN.AutoSize = true;
			this.lCsvImgN.Location = new System.Drawing.Point( 36, 94 );
			this.lCsvImgN.Name = "lCsvImgN";
			this.lCsvImgN.Size = new System.Drawing.Size( 53, 12 );
			this.lCsvImgN.TabIndex = 0;
			this.lCsvImgN.Text = "写真枚数";
			// 
			// lCsvCode
			// 
			this.lCsvCode.AutoSize = true;
			this.lCsvCode.Location = new System.Drawing.Point( 36, 72 );
			this.lCsvCode.Name = "lCsvCode";
			this.lCsvCode.Size = new System.Drawing.Size( 56, 12 );
			this.lCsvCode.TabIndex = 0;
			this.lCsvCode.Text = "文字コード";
			// 
			// iCsvCode
			// 
			this.iCsvCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.iCsvCode.FormattingEnabled = true;
			this.iCsvCode.Location = new System.Drawing.Point( 98, 67 );
			this.iCsvCode.Name = "iCsvCode";
			this.iCsvCode.Size = new System.Drawing.Size( 372, 20 );
			this.iCsvCode.TabIndex = 25;
			// 
			// gDirImg
			// 
			this.gDirImg.Controls.Add( this.lDirImg );
			this.gDirImg.Controls.Add( this.iDirImg );
			this.gDirImg.Controls.Add( this.iDirImgDlg );
			this.gDirImg.Dock = System.Windows.Forms.DockStyle.Top;
			this.gDirImg.Location = new System.Drawing.Point( 0, 243 );
			this.gDirImg.Name = "gDirImg";
			this.gDirImg.Size = new System.Drawing.Size( 558, 50 );
			this.gDirImg.TabIndex = 30;
			this.gDirImg.TabStop = false;
			this.gDirImg.Text = "写真フォルダ";
			// 
			// gSave
			// 
			this.gSave.Controls.Add( this.gSavePDF );
			this.gSave.Controls.Add( this.iExtSave );
			this.gSave.Controls.Add( this.lSave );
			this.gSave.Controls.Add( this.lSaveType );
			this.gSave.Controls.Add( this.iSaveType );
			this.gSave.Controls.Add( this.iSaveDlg );
			this.gSave.Controls.Add( this.iSave );
			this.gSave.Dock = System.Windows.Forms.DockStyle.Top;
			this.gSave.Location = new System.Drawing.Point( 0, 298 );
			this.gSave.Name = "gSave";
			this.gSave.Size = new System.Drawing.Size( 558, 152 );
			this.gSave.TabIndex = 40;
			this.gSave.TabStop = false;
			this.gSave.Text = "出力設定 ... [Excelへの出力形式を選択します]";
			// 
			// gSavePDF
			// 
			this.gSavePDF.Controls.Add( this.lSavePDF_OptionFName );
			this.gSavePDF.Controls.Add( this.iSavePDF_OptionFName );
			this.gSavePDF.Controls.Add( this.iSavePDF_Option );
			this.gSavePDF.Controls.Add( this.iSavePDF );
			this.gSavePDF.Location = new System.Drawing.Point( 108, 67 );
			this.gSavePDF.Name = "gSavePDF";
			this.gSavePDF.Size = new System.Drawing.Size( 442, 73 );
			this.gSavePDF.TabIndex = 48;
			this.gSavePDF.TabStop = false;
			// 
			// lSavePDF_OptionFName
			// 
			this.lSavePDF_OptionFName.AutoSize = true;
			this.lSavePDF_OptionFName.Location = new System.Drawing.Point( 33, 47 );
			this.lSavePDF_OptionFName.Name = "lSavePDF_OptionFName";
			this.lSavePDF_OptionFName.Size = new System.Drawing.Size( 51, 12 );
			this.lSavePDF_OptionFName.TabIndex = 0;
			this.lSavePDF_OptionFName.Text = "ファイル名";
			// 
			// iSavePDF_OptionFName
			// 
			this.iSavePDF_OptionFName.Location = new System.Drawing.Point( 90, 44 );
			this.iSavePDF_OptionFName.MaxLength = 256;
			this.iSavePDF_OptionFName.Name = "iSavePDF_OptionFName";
			this.iSavePDF_OptionFName.Size = new System.Drawing.Size( 273, 19 );
			this.iSavePDF_OptionFName.TabIndex = 46;
			// 
			// iSavePDF_Option
			// 
			this.iSavePDF_Option.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.iSavePDF_Option.FormattingEnabled = true;
			this.iSavePDF_Option.Location = new System.Drawing.Point( 31, 18 );
			this.iSavePDF_Option.Name = "iSavePDF_Option";
			this.iSavePDF_Option.Size = new System.Drawing.Size( 332, 20 );
			this.iSavePDF_Option.TabIndex = 45;
			// 
			// iSavePDF
			// 
			this.iSavePDF.AutoSize = true;
			this.iSavePDF.Location = new System.Drawing.Point( 10, 21 );
			this.iSavePDF.Name = "iSavePDF";
			this.iSavePDF.Size = new System.Drawing.Size( 15, 14 );
			this.iSavePDF.TabIndex = 44;
			this.iSavePDF.UseVisualStyleBackColor = true;
			// 
			// iExtSave
			// 
			this.iExtSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.iExtSave.Image = global::Report.Properties.Resources.iExtSave;
			this.iExtSave.Location = new System.Drawing.Point( 6, 18 );
			this.iExtSave.Name = "iExtSave";
			this.iExtSave.Size = new System.Drawing.Size( 24, 24 );
			this.iExtSave.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.iExtSave.TabIndex = 28;
			this.iExtSave.TabStop = false;
			// 
			// lSave
			// 
			this.lSave.AutoSize = true;
			this.lSave.Location = new System.Drawing.Point( 36, 46 );
			this.lSave.Name = "lSave";
			this.lSave.Size = new System.Drawing.Size( 29, 12 );
			this.lSave.TabIndex = 0;
			this.lSave.Text = "出力";
			// 
			// lSaveType
			// 
			this.lSaveType.AutoSize = true;
			this.lSaveType.Location = new System.Drawing.Point( 36, 23 );
			this.lSaveType.Name = "lSaveType";
			this.lSaveType.Size = new System.Drawing.Size( 53, 12 );
			this.lSaveType.TabIndex = 0;
			this.lSaveType.Text = "出力方法";
			// 
			// iSaveType
			// 
			this.iSaveType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.iSaveType.FormattingEnabled = true;
			this.iSaveType.Location = new System.Drawing.Point( 108, 18 );
			this.iSaveType.Name = "iSaveType";
			this.iSaveType.Size = new System.Drawing.Size( 363, 20 );
			this.iSaveType.TabIndex = 41;
			// 
			// iSaveDlg
			// 
			this.iSaveDlg.Location = new System.Drawing.Point( 477, 41 );
			this.iSaveDlg.Name = "iSaveDlg";
			this.iSaveDlg.Size = new System.Drawing.Size( 73, 21 );
			this.iSaveDlg.TabIndex = 43;
			this.iSaveDlg.Text = "参照(&S)";
			this.iSaveDlg.UseVisualStyleBackColor = true;
			this.iSaveDlg.Click += new System.EventHandler( this.iDlgSave_Click );
			// 
			// iSave
			// 
			this.iSave.Location = new System.Drawing.Point( 108, 42 );
			this.iSave.MaxLength = 256;
			this.iSave.Name = "iSave";
			this.iSave.Size = new System.Drawing.Size( 363, 19 );
			this.iSave.TabIndex = 42;
			// 
			// iSettings
			// 
			this.iSettings.AutoSize = true;
			this.iSettings.Location = new System.Drawing.Point( 12, 470 );
			this.iSettings.Name = "iSettings";
			this.iSettings.Size = new System.Drawing.Size( 128, 16 );
			this.iSettings.TabIndex = 50;
			this.iSettings.Text = "データ設定を保存する";
			this.iSettings.UseVisualStyleBackColor = true;
			// 
			// adjustPanel
			// 
			this.adjustPanel.Controls.Add( this.gSave );
			this.adjustPanel.Controls.Add( this.spacer3 );
			this.adjustPanel.Controls.Add( this.gDirImg );
			this.adjustPanel.Controls.Add( this.spacer2 );
			this.adjustPanel.Controls.Add( this.gCsv );
			this.adjustPanel.Controls.Add( this.spacer1 );
			this.adjustPanel.Controls.Add( this.gExcel );
			this.adjustPanel.Location = new System.Drawing.Point( 12, 5 );
			this.adjustPanel.Name = "adjustPanel";
			this.adjustPanel.Size = new System.Drawing.Size( 558, 450 );
			this.adjustPanel.TabIndex = 53;
			// 
			// spacer3
			// 
			this.spacer3.Dock = System.Windows.Forms.DockStyle.Top;
			this.spacer3.Location = new System.Drawing.Point( 0, 293 );
			this.spacer3.Name = "spacer3";
			this.spacer3.Size = new System.Drawing.Size( 558, 5 );
			this.spacer3.TabIndex = 55;
			// 
			// spacer2
			// 
			this.spacer2.Dock = System.Windows.Forms.DockStyle.Top;
			this.spacer2.Location = new System.Drawing.Point( 0, 238 );
			this.spacer2.Name = "spacer2";
			this.spacer2.Size = new System.Drawing.Size( 558, 5 );
			this.spacer2.TabIndex = 54;
			// 
			// spacer1
			// 
			this.spacer1.Dock = System.Windows.Forms.DockStyle.Top;
			this.spacer1.Location = new System.Drawing.Point( 0, 71 );
			this.spacer1.Name = "spacer1";
			this.spacer1.Size = new System.Drawing.Size( 558, 5 );
			this.spacer1.TabIndex = 29;
			// 
			// lsupportLink
			// 
			this.lsupportLink.AutoSize = true;
			this.lsupportLink.Location = new System.Drawing.Point( 172, 487 );
			this.lsupportLink.Name = "lsupportLink";
			this.lsupportLink.Size = new System.Drawing.Size( 81, 12 );
			this.lsupportLink.TabIndex = 54;
			this.lsupportLink.TabStop = true;
			this.lsupportLink.Text = "http://dummy/";
			this.lsupportLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lsupportLink_LinkClicked);
			// 
			// fMainDialog_Open
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 584, 505 );
			this.Controls.Add( this.lsupportLink );
			this.Controls.Add( this.adjustPanel );
			this.Controls.Add( this.iSettings );
			this.Controls.Add( this.btCancel );
			this.Controls.Add( this.btOpen );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fMainDialog_Open";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Load += new System.EventHandler( this.fMainOpen_Load );
			((System.ComponentModel.ISupportInitialize)( this.lExcel )).EndInit();
			((System.ComponentModel.ISupportInitialize)( this.lCsv )).EndInit();
			((System.ComponentModel.ISupportInitialize)( this.lDirImg )).EndInit();
			this.gExcel.ResumeLayout( false );
			this.gExcel.PerformLayout();
			this.gCsv.ResumeLayout( false );
			this.gCsv.PerformLayout();
			this.gDirImg.ResumeLayout( false );
			this.gDirImg.PerformLayout();
			this.gSave.ResumeLayout( false );
			this.gSave.PerformLayout();
			this.gSavePDF.ResumeLayout( false );
			this.gSavePDF.PerformLayout();
			((System.ComponentModel.ISupportInitialize)( this.iExtSave )).EndInit();
			this.adjustPanel.ResumeLayout( false );
			this.ResumeLayout( false );
			this.PerformLayout();

		}
		#endregion
	}
}
