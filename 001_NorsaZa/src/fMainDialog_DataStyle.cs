/*
 * A modal WinForms dialog that edits a Hashtable of string style settings in one of two modes. In
 * "Sheet" mode it edits the output sheet or file name, the sheets to print and a page-number cell;
 * in "Cell" mode it edits font, alignment, number format, protection, image sizing and colour
 * target. The constructor fixes the mode and the table. The Load handler asks mainConfig, based on
 * the cell type, which group boxes apply, stacks the visible ones top to bottom, fills them from
 * the table and wires the handlers. The handlers keep the controls consistent while the user
 * edits. btSave_Click writes every shown control back into the same table as strings, and Get
 * returns that table. btClear_Click empties it down to the type keys.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

//
// fMainDialog_DataStyle.cs
//    読み込んだデータの Excel スタイル設定を実行
//

namespace Report
{
	/// <summary>
	/// 読み込んだデータの Excel スタイル設定
	/// </summary>
	public class fMainDialog_DataStyle : System.Windows.Forms.Form
	{
		/// <summary>
		/// format パターン
		/// </summary>
		private string _DEF_SIZE_AUTO = "[自動]";

		/// <summary>
		/// mode
		/// </summary>
		private string _vMode = "";

		/// <summary>
		/// main クラス
		/// </summary>
		private main _o = null;

		/// <summary>
		/// スタイル
		/// </summary>
		private System.Collections.Hashtable _vStyle = null;

		/// <summary>
		/// シート名リスト
		/// </summary>
		private string[] _vSheets = null;

		/// <summary>
		/// シート位置
		/// </summary>
		private int _vSheetN = 0;

		/// <summary>
		/// 画面サイズ
		/// </summary>
		private int _wHeight = 0;

		/// <summary>
		/// シート情報フラグ
		/// </summary>
		private bool _fgSheet = false;

		/// <summary>
		/// シートページ情報フラグ
		/// </summary>
		private bool _fgSheetPage = false;

		/// <summary>
		/// フォント情報フラグ
		/// </summary>
		private bool _fgFont = false;

		/// <summary>
		/// 配置情報フラグ
		/// </summary>
		private bool _fgPosition = false;

		/// <summary>
		/// 表示形式情報フラグ
		/// </summary>
		private bool _fgFormat = false;

		/// <summary>
		/// 数値情報フラグ
		/// </summary>
		private bool _fgNumber = false;

		/// <summary>
		/// 数値詳細情報フラグ
		/// </summary>
		private bool _fgNumberTypeNumber = false;

		/// <summary>
		/// 数値小数点詳細情報フラグ
		/// </summary>
		private bool _fgNumberTypeNumberDouble = false;

		/// <summary>
		/// 日付詳細情報フラグ
		/// </summary>
		private bool _fgNumberTypeDate = false;

		/// <summary>
		/// 時刻詳細情報フラグ
		/// </summary>
		private bool _fgNumberTypeTime = false;

		/// <summary>
		/// 選択情報フラグ
		/// </summary>
		private bool _fgSelect = false;

		/// <summary>
		/// 文字列情報フラグ
		/// </summary>
		private bool _fgText = false;

		/// <summary>
		/// 保護情報フラグ
		/// </summary>
		private bool _fgProtection = false;

		/// <summary>
		/// 画像情報フラグ
		/// </summary>
		private bool _fgImage = false;

		/// <summary>
		/// カラー情報フラグ
		/// </summary>
		private bool _fgColor = false;

		/// <summary>
		/// Points at whichever template list (number, date or time) matches the selected category,
		/// or is null for any other category. Each entry is {sample shown in the list, format
		/// code}. The category handler sets it back to null at the start of every run.
		/// </summary>
		private List<string[]> _vNumber_Format = null;

		/// <summary>
		/// Category selected when the category handler last finished. When the user switches
		/// categories, it tells the handler which user-defined slot should receive the text
		/// currently in iNumber_Format.
		/// </summary>
		private string _vNumber_FormatType_Prev = "";

		/// <summary>
		/// Category names shown in iFormatType, built once in Load from the type flags. "標準" is
		/// always first, so index 0 is the fallback when the stored FormatType matches none of
		/// them.
		/// </summary>
		private List<string> _vNumber_FormatType = new List<string>();

		/// <summary>
		/// Saved iNumber_Format text for the plain "ユーザー定義" category. It is stashed when the user
		/// leaves that category and restored on return.
		/// </summary>
		private string _vNumber_FormatType_Text = "";

		/// <summary>
		/// Number templates whose code holds the {N} placeholder. iNumber_FormatText replaces {N}
		/// with a digit pattern built from the delimiter and decimal-digit controls.
		/// </summary>
		private List<string[]> _vNumber_FormatType_Number = new List<string[]>();

		/// <summary>
		/// Saved iNumber_Format text for "ユーザー定義(数値)". It works the same way as the plain
		/// user-defined slot.
		/// </summary>
		private string _vNumber_FormatType_Text_Number = "";

		/// <summary>
		/// Remembered selection in the number template list; -1 means none. Load seeds it from the
		/// stored NumberFormatList, and iNumber_FormatText updates it whenever a template is
		/// picked.
		/// </summary>
		private int _nNumber_FormatType_Number = -1;

		/// <summary>
		/// Date templates with fixed codes and no {N}, so the digit options never change them.
		/// </summary>
		private List<string[]> _vNumber_FormatType_Date = new List<string[]>();

		/// <summary>
		/// Saved iNumber_Format text for "ユーザー定義(日付)".
		/// </summary>
		private string _vNumber_FormatType_Text_Date = "";

		/// <summary>
		/// Remembered selection in the date template list; -1 means none. It is seeded and updated
		/// like the number index.
		/// </summary>
		private int _nNumber_FormatType_Date = -1;

		/// <summary>
		/// Time templates with fixed codes and no {N}.
		/// </summary>
		private List<string[]> _vNumber_FormatType_Time = new List<string[]>();

		/// <summary>
		/// Saved iNumber_Format text for "ユーザー定義(時刻)".
		/// </summary>
		private string _vNumber_FormatType_Text_Time = "";

		/// <summary>
		/// Remembered selection in the time template list; -1 means none.
		/// </summary>
		private int _nNumber_FormatType_Time = -1;

		/// <summary>
		/// Container for designer components (the tooltips). Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region "Private to integer."

		/// <summary>
		/// 整数変換
		/// </summary>
		/// <param name="v">文字シリーズ</param>
		private string _ParseInt(string v)
		{
			// Returns the input unchanged when int.Parse accepts it, and "" otherwise. Callers use
			// it as a validity test by comparing with "". For example, "12" returns "12", while
			// "1.5", "abc" and null all return "", because the thrown exception is swallowed.
			string r = "";

			try
			{
				int.Parse(v);
				r = v;
			}
			catch (System.Exception)
			{
			}

			return r;
		}

		#endregion

		#region "Private to double."

		/// <summary>
		/// 浮動小数点変換
		/// </summary>
		/// <param name="v">文字シリーズ</param>
		private string _ParseDouble(string v)
		{
			// Same validity test as _ParseInt, but with double.Parse under the current culture.
			// "10.5" comes back as "10.5", and "abc" or null comes back as "". The stored font
			// size goes through this on load and on save.
			string r = "";

			try
			{
				double.Parse(v);
				r = v;
			}
			catch (System.Exception)
			{
			}

			return r;
		}

		#endregion

		#region "Private to color."

		/// <summary>
		/// 色変換
		/// </summary>
		/// <param name="v">文字シリーズ</param>
		private Color _ParseColor(string v)
		{
			// A default Color has IsEmpty true. That empty value is returned for null or
			// unparseable input, and the font code reads it as "no colour set".
			Color r = new Color();

			if (v != null)
			{
				// 新 RGB 2000UI 対応
				try
				{
					// Accepts "R:G:B" decimal triples. For example, "255:0:128" becomes "FF" +
					// "FF" + "00" + "80" = "FFFF0080" with full alpha. A part above 255 gives
					// three hex digits, so the length check below fails and the result stays
					// empty.
					string[] vs = v.Split(':');
					if (vs.Length == 3)
					{
						string red = int.Parse(vs[0]).ToString("X2");
						string green = int.Parse(vs[1]).ToString("X2");
						string blue = int.Parse(vs[2]).ToString("X2");

						v = "FF" + red + green + blue;
					}
				}
				catch (System.Exception)
				{
				}

				// 旧データは変換 ErrorCheck
				if (v.Length == 8)
				{
					// Eight hex digits are parsed as a signed int holding ARGB, so "ffff0000"
					// gives opaque red. This is the same lowercase form that btSave_Click writes
					// with ToArgb().ToString("x"), so a saved colour reads back here.
					try
					{
						r = Color.FromArgb(int.Parse(v, System.Globalization.NumberStyles.HexNumber));
					}
					catch (System.Exception)
					{
					}
				}
			}

			return r;
		}

		#endregion

		#region "Private to Controls."

		/// <summary>
		/// Controls created in InitializeComponent. Several handlers tell controls apart by
		/// comparing Control.Name with string literals such as "iFont_Fill_Color", "iImageSizeAW"
		/// or "iNumber_FormatList". Renaming a control in the designer makes the matching branch
		/// stop running without any error.
		/// </summary>
		private TextBox iImageSizePixelW;

		private TextBox iImagePadding;

		private TextBox iImageSizePixelH;

		private Button btCancel;

		private Button btSave;

		private GroupBox gImage;

		private GroupBox gImageOption;

		private GroupBox gImageSizePixel;

		private Label lImageSizePixelH;

		private Label lImageSizePixelW;

		private CheckBox iImageOptionLock;

		private CheckBox iImageOptionPrint;

		private RadioButton iImageOptionEditAsAbsolute;

		private RadioButton iImageOptionEditAsOneCell;

		private RadioButton iImageOptionEditAsTwoCell;

		private Label lImageSizePixelH_;

		private Label lImageSizePixelW_;

		private CheckBox iImageSizeAH;

		private CheckBox iImageSizeAW;

		private Label lImagePadding_;

		private GroupBox gImageSize;

		private Label lImagePadding;

		private GroupBox gSelect;

		private TextBox iSelectOnC;

		private GroupBox gText;

		private CheckBox iTextCnvTypeComma;

		private CheckBox iTextCnvTypeLF;

		private TextBox iTextCnvC;

		private CheckBox iSelectOff;

		private CheckBox iSelectOn;

		private Label lSelectOff;

		private ComboBox iSelectOffCType;

		private TextBox iSelectOffC;

		private Label lSelectOn;

		private ComboBox iSelectOnCType;

		private Label lTextCnv;

		private CheckBox iTextCnv;

		private CheckBox iImageSizeC;

		private CheckBox iImageSizeA;

		private CheckBox iImageResize;

		private GroupBox gSheetPage;

		private TextBox iSheetPageFormat;

		private Label lSheetPageCell;

		private TextBox iSheetPageCell;

		private CheckBox iSheetPage;

		private Label lSheetPageFormat;

		private GroupBox gFormat;

		private CheckBox iNumber_Delimiter;

		private GroupBox gColor;

		private GroupBox gFont;

		private GroupBox gPosition;

		private GroupBox gProtection;

		private CheckBox iStyle_Protection_Hidden;

		private CheckBox iStyle_Protection_Locked;

		private RadioButton iFont_Bold;

		private ComboBox iFont_Size;

		private ComboBox iFont_Name;

		private PictureBox lFont;

		private NumericUpDown iPosition_Indent;

		private RadioButton iFont_Strike;

		private RadioButton iFont_Italic;

		private RadioButton iFont_Color;

		private RadioButton iFont_Fill;

		private ComboBox iFont_UnderLineType;

		private CheckBox iPosition_WrapText;

		private Label lPosition_Indent;

		private CheckBox iPosition_ShrinkToFit;

		private RadioButton iPosition_HorizontalAlignment_Distributed;

		private RadioButton iPosition_HorizontalAlignment_Right;

		private RadioButton iPosition_HorizontalAlignment_Center;

		private RadioButton iPosition_HorizontalAlignment_Left;

		private RadioButton iPosition_VerticalAlignment_Distributed;

		private RadioButton iPosition_VerticalAlignment_Bottom;

		private RadioButton iPosition_VerticalAlignment_Center;

		private RadioButton iPosition_VerticalAlignment_Top;

		private ColorDialog DlgColor;

		private RadioButton iFont_ExcelVerticalAlignmentFont_Subscript;

		private RadioButton iFont_ExcelVerticalAlignmentFont_Superscript;

		private RadioButton iFont_UnderLine;

		private RadioButton iColor_Font;

		private RadioButton iColor_Fill;

		private PictureBox iFont_Color_Color;

		private PictureBox iFont_Fill_Color;

		private Label lNumber_DecimalDigit;

		private NumericUpDown iNumber_DecimalDigit;

		private TextBox iNumber_Format;

		private ListBox iNumber_FormatList;

		private System.Windows.Forms.ToolTip toolTip;

		private ListBox iFormatType;

		private GroupBox gNumber;

		private GroupBox gNumberFormat;

		private Button btClear;

		private GroupBox gSheet;

		private TextBox iSheetName;

		private Label lSheetNameSelect;

		private GroupBox gSheetName;

		private Label lSheetNameSelect_;

		private ComboBox iSheetNameSelect;

		private GroupBox gSheetPrintPDF;

		private CheckedListBox iSheetPrintPDF;

		private Label lSheetName;

		private C1.Win.C1SuperTooltip.C1SuperTooltip c1SuperTooltip1;

		#endregion

		/// <summary>
		/// シート用：新しいダイアログを作成
		/// </summary>
		/// <param name="o">main クラス</param>
		/// <param name="title">タイトル</param>
		/// <param name="vSheets">シート名リスト</param>
		/// <param name="vSheetN">シート位置</param>
		public fMainDialog_DataStyle(main o, string title, string[] vSheets, int vSheetN)
		{
			// Sheet mode: the table comes from _o.ConfigGet() rather than from the caller. The
			// title is set before InitializeComponent, which does not touch Text. The Load handler
			// attached there fills the controls later, when the form is shown.
			_vMode = "Sheet";

			// main クラス
			_o = o;

			// スタイル
			_vStyle = _o.ConfigGet();

			// シート名リスト
			_vSheets = vSheets;

			// シート位置
			_vSheetN = vSheetN - 1;
			// vSheetN is 1-based and is converted to a 0-based list index, with anything below 1
			// clamped to 0. For example, 3 becomes 2, and 0 or -5 becomes 0. Load clamps it again
			// against the sheet list length.
			if (_vSheetN < 0)
			{
				_vSheetN = 0;
			}

			// タイトル
			this.Text = title;

			// コントロールを初期化します
			InitializeComponent();
		}

		/// <summary>
		/// セル用：新しいダイアログを作成
		/// </summary>
		/// <param name="o">main クラス</param>
		/// <param name="title">タイトル</param>
		/// <param name="style">スタイル</param>
		public fMainDialog_DataStyle(main o, string title, System.Collections.Hashtable style)
		{
			// Cell mode: edits the caller's table directly and leaves _vSheets null. Every use of
			// the sheet list is inside sheet-mode branches.
			_vMode = "Cell";

			// main クラス
			_o = o;

			// スタイル
			_vStyle = style;

			// タイトル
			this.Text = title;

			// コントロールを初期化します
			InitializeComponent();
		}

		/// <summary>
		/// ■画面の付加情報制御 for fMainDialog_DataStyle
		///   - スタイル情報取得
		///   - 設定用項目の取得
		/// </summary>
		private void fMainDialog_DataStyle_Load(object sender, EventArgs e)
		{
			// 変数の初期化
			_fgSheet = false;
			// Every group flag is cleared first, because Load can run a second time (see the
			// null-sender branch). Each run must work out the visible groups from scratch from the
			// current cell type.
			_fgSheetPage= false;
			_fgFont = false;
			_fgPosition = false;
			_fgFormat = false;
			_fgNumber = false;
			_fgNumberTypeNumber = false;
			_fgNumberTypeNumberDouble = false;
			_fgNumberTypeDate = false;
			_fgNumberTypeTime = false;
			_fgSelect = false;
			_fgText = false;
			_fgProtection = false;
			_fgImage = false;
			_fgColor = false;

			// nullの場合は初期化で開く時のオプション設定する（for load）
			if (sender == null)
			{
				// 変更後のセル情報を Hashtable にコピーします
				string cT = (string)_vStyle["type"];
				// A null sender only comes from the category handler after "写真" is chosen. That
				// handler has just set type and cell_type to the image type, and this branch keeps
				// them equal.
				string cTsrc = (string)_vStyle["type_src"];

				_vStyle["type"] = _vStyle["cell_type"] = cT;
				_vStyle["type_src"] = cTsrc;

				//
				// 初期化
				//
				_vStyle["FormatType"] = "標準";
				// Setting index 0 fires the category handler attached during the first Load. This
				// moves the format pane back to the "標準" layout to match the FormatType just
				// written.
				if (iFormatType.Items.Count > 0)
				{
					iFormatType.SelectedIndex = 0;
				}
			}

			// 画面を表示
			this.Shown += new System.EventHandler(this.fMainDialog_DataStyle_Shown);

			// 初期化
			bool fgs = true;

			// With no table at all, an empty one is created, so the key reads below get null
			// instead of throwing on the table.
			if (_vStyle == null || _vStyle["_"] != null)
			{
				if (_vStyle == null)
				{
					_vStyle = new System.Collections.Hashtable();
				}
			}

			// 表サイズ
			int size = 400;

			// オプション設定
			fgs = false;

			// シート
			if (_vMode == "Sheet")
			{
				// Sheet mode always opens, with both the sheet group and the page group.
				fgs = true;
				_fgSheet = true;
				_fgSheetPage = true;
			}

			// セル
			if (_vMode == "Cell")
			{
				// クラス
				mainConfig o = new mainConfig();

				string cT = (string)_vStyle["type"];
				// The stored type is passed through mainConfig.TypeC before any of the predicates
				// below are asked about it.
				cT = o.TypeC(cT);

				// どれかにチェックが入っていれば Type フラグを立てます
				if (o.Type(cT))
				{
					// Group visibility follows a cascade of mainConfig predicates on cT. Format
					// types enable font, position, format and protection. Select types add the
					// BOOL pane, and string types also turn on all four number subtypes plus the
					// text pane. Numeric types set _fgNumber and pick subtypes individually. Image
					// and colour are tested independently of the format cascade.
					fgs = true;

					// 基本表示形式
					if (o.TypeFormat(cT))
					{
						_fgFont = true;
						_fgPosition = true;
						_fgFormat = true;
						_fgProtection = true;

						// 選択型
						if (o.TypeFormatStringBool(cT))
						{
							// 選択項目
							_fgSelect = true;

							// 文字列型の場合は文字も処理する
							if (o.TypeFormatString(cT))
							{
								// For a string type _fgNumber can stay false. In that case the
								// "数値/日付/時刻" categories are not offered, but the subtype flags
								// still cause the four user-defined categories and "写真" to be
								// listed.
								_fgNumberTypeNumber = true;
								_fgNumberTypeNumberDouble = true;
								_fgNumberTypeDate = true;
								_fgNumberTypeTime = true;
								_fgText = true;
							}
						}

						// 数値型
						if (o.TypeFormatNumber(cT))
						{
							fgs = true;
							_fgNumber = true;

							// 数字
							if (o.TypeFormatNumberDecimal(cT))
							{
								_fgNumberTypeNumber = true;

								// 小数点
								if (o.TypeFormatNumberDecimalDigit(cT))
								{
									_fgNumberTypeNumberDouble = true;
								}
							}

							// 日付
							if (o.TypeFormatNumberDateTime(cT))
							{
								_fgNumberTypeDate = true;
							}

							// 時間
							if (o.TypeFormatNumberTime(cT))
							{
								_fgNumberTypeTime = true;
							}
						}
					}
				}

				// 画像型
				if (o.TypeFormatImg(cT))
				{
					// Image handling does not depend on o.Type(cT), so an image type opens the
					// dialog even when no format group applies.
					fgs = true;
					_fgImage = true;
				}

				// カラー型
				if (o.TypeFormatColor(cT))
				{
					fgs = true;
					_fgColor = true;
				}

				// セル表示形式の大きさがおかしいのでズレを補正（for NewForm）
				iNumber_FormatList.ItemHeight = _o.GetDPIXScale(iNumber_FormatList.ItemHeight);
			}

			// ダイアログを開くか
			if (fgs)
			{
				// 項目表示
				gSheet.Visible = _fgSheet;
				// Only groups flagged for this mode are shown. The layout code below positions
				// just those, so hidden groups take no vertical space.
				gSheetPage.Visible = _fgSheetPage;
				gFont.Visible = _fgFont;
				gPosition.Visible = _fgPosition;
				gFormat.Visible = _fgFormat;
				gProtection.Visible = _fgProtection;
				gImage.Visible = _fgImage;
				gColor.Visible = _fgColor;

				// クラス
				mainConfig o = new mainConfig();

				// 初期座標
				int w = _o.GetDPIYScale(12);
				// w and hx are a scaled 12-pixel margin, and hy is the running top coordinate.
				// Each visible group is placed at hy, and then hy advances by its height plus the
				// gap. If the scale returns 12, gSheet (212 high) sits at 12 and gSheetPage at 12
				// + 212 + 12 = 236.
				int hx = _o.GetDPIYScale(12);
				int hy = hx;
				int wx = w;

				// シート情報
				if (_vMode == "Sheet")
				{
					// 左右のサイズ
					size = gSheet.Width;

					// リセットは非表示に
					btClear.Visible = false;

					// 設定
					o.Keys(_vStyle);

					// 座標
					gSheet.Top = hy;
					gSheet.Left = wx;
					hy += gSheet.Height + hx;

					// 座標
					gSheetPage.Top = hy;
					gSheetPage.Left = wx;
					hy += gSheetPage.Height + hx;

					// シート情報
					if (_fgSheet)
					{
						// シート・ファイル名
						if (_o.GetSaveType() == (int)Save_Type.Files)
						{
							// The save type decides whether the name is a file name or a sheet
							// name. The same test picks the character filter in
							// iSheetName_KeyPress and the hint in iSheetName_MouseClick.
							gSheetName.Text = "ファイル名";
						}
						else
						{
							gSheetName.Text = "シート名";
						}

						// 選択に挿入できる項目を追加
						iSheetNameSelect.Items.Clear();
						iSheetPrintPDF.Items.Clear();
						// The blank first item is the idle state. Choosing a column appends
						// "{column}" to the name, and the handler then snaps the combo back to
						// this blank entry. The column names come from _o.DataGet().
						iSheetNameSelect.Items.Add("");
						System.Data.DataTable dt = _o.DataGet();
						for (int i = 0; i < dt.Columns.Count; i++)
						{
							iSheetNameSelect.Items.Add(dt.Columns[i].ColumnName);
						}

						// テキスト
						iSheetName.Text = (string)_vStyle["SheetName"];

						// 挿入
						this.iSheetNameSelect.SelectedIndexChanged += new EventHandler(iSheetNameSelect_SelectedIndexChanged);
						this.iSheetName.KeyPress += new KeyPressEventHandler(this.iSheetName_KeyPress);
						this.iSheetName.MouseClick += new MouseEventHandler(this.iSheetName_MouseClick);

						// 印刷するシート
						List<int> vSheetPrintPDF = o.GetSheetPrintPDF((string)_vStyle["SheetPrintPDF"]);
						// Every sheet is listed. An empty stored list means all sheets are
						// printed, so every box is checked. Otherwise the stored numbers are
						// 1-based, as btSave_Click writes them with i + 1, and each one is shifted
						// down by one to check its item.
						for (int i = 0; i < _vSheets.Length; i++)
						{
							iSheetPrintPDF.Items.Add(_vSheets[i]);

							// count 0 の場合は全て check
							if (vSheetPrintPDF.Count == 0)
							{
								iSheetPrintPDF.SetItemChecked(i, true);
							}
						}

						// シートのチェック設定する検証
						for (int i = 0; i < vSheetPrintPDF.Count; i++)
						{
							// index 調整
							this.iSheetPrintPDF.SetItemChecked(vSheetPrintPDF[i] - 1, true);
						}

						// 今作成されたシートは check 固定
						if (_vSheetN > _vSheets.Length - 1)
						{
							// If the current sheet index is past the end of the list, the first
							// sheet is used instead. The current sheet is then checked regardless
							// of what was stored.
							_vSheetN = 0;
						}

						// シートのチェック設定する検証
						this.iSheetPrintPDF.SetItemChecked(_vSheetN, true);

						// 印刷可否
						if (_o.GetSaveFilePDF() >= 1)
						{
							// The print list is editable only when GetSaveFilePDF() is at least 1.
							// MouseUp re-checks the current sheet after every click, so the user
							// cannot leave it unchecked.
							this.iSheetPrintPDF.Enabled = true;

							// pdf の場合は必須にする
							this.iSheetPrintPDF.MouseUp += new MouseEventHandler(this.iSheetPrintPDF_MouseUp);
						}
						else
						{
							// Disabled list: the checks set above are still saved by btSave_Click.
							this.iSheetPrintPDF.Enabled = false;
						}
					}

					// シートページ情報
					if (_fgSheetPage)
					{
						// Handlers are attached before the stored values are applied. Checking
						// iSheetPage here fires CheckedChanged, which enables the cell and format
						// boxes.
						this.iSheetPage.CheckedChanged += new EventHandler(this.iSheetPage_CheckedChanged);
						this.iSheetPageCell.KeyPress += new KeyPressEventHandler(this.iSheetPageCell_KeyPress);

						// Only "1" turns page numbering on; any other value leaves the designer's
						// unchecked state.
						if ((string)_vStyle["SheetPage"] == "1")
						{
							iSheetPage.Checked = true;
						}
						if ((string)_vStyle["SheetPageCell"] != "")
						{
							// A non-empty stored cell name replaces the empty default; the text
							// box forces upper case and a maximum of 4 characters.
							this.iSheetPageCell.Text = (string)_vStyle["SheetPageCell"];
						}
						if ((string)_vStyle["SheetPageFormat"] != "")
						{
							// A non-empty stored format replaces the designer default "{n}／{m}
							// ページ".
							this.iSheetPageFormat.Text = (string)_vStyle["SheetPageFormat"];
						}
						// Called directly because CheckedChanged does not fire when the box stays
						// unchecked. This keeps Enabled on the two boxes in line with the checkbox
						// on every path.
						this.iSheetPage_CheckedChanged(null, null);
					}
				}

				// セル情報
				if (_vMode == "Cell")
				{
					// 左右のサイズ
					size = gFont.Width;

					// 設定
					o.KeysStyle(_vStyle);

					// フォント
					if (_fgFont)
					{
						// 座標
						gFont.Top = hy;
						// Cell layout uses the same running-top scheme as sheet mode, starting
						// from the same margin.
						gFont.Left = wx;
						hy += gFont.Height + hx;

						// フォント
						FontFamily[] fonts = FontFamily.Families; // システムにインストールされているフォント
						// Every installed font family is listed. ni tracks the item index so the
						// family whose name exactly equals the stored FontName becomes the
						// selection. With no match nothing is selected, and btSave_Click then
						// saves a name only if the typed text is one of these families.
						int ni = 0;
						foreach (FontFamily ff in fonts)
						{
							this.iFont_Name.Items.Add(ff.Name);

							if (ff.Name == (string)_vStyle["FontName"])
							{
								iFont_Name.SelectedIndex = ni;
							}

							ni++;
						}

						// フォントサイズ
						this.iFont_Size.Items.Add("6");
						// Preset sizes. A stored size that equals a preset string is selected by
						// index. Any other value goes into the editable text through _ParseDouble,
						// so "10.5" shows as "10.5" and a non-number shows as empty.
						this.iFont_Size.Items.Add("8");
						this.iFont_Size.Items.Add("9");
						this.iFont_Size.Items.Add("10");
						this.iFont_Size.Items.Add("11");
						this.iFont_Size.Items.Add("12");
						this.iFont_Size.Items.Add("14");
						this.iFont_Size.Items.Add("16");
						this.iFont_Size.Items.Add("18");
						this.iFont_Size.Items.Add("20");
						this.iFont_Size.Items.Add("22");
						this.iFont_Size.Items.Add("24");
						this.iFont_Size.Items.Add("26");
						this.iFont_Size.Items.Add("28");
						this.iFont_Size.Items.Add("36");
						this.iFont_Size.Items.Add("42");
						this.iFont_Size.Items.Add("72");
						if ((string)_vStyle["FontSize"] != "")
						{
							// 固定値ではない場合は値をそのまま入れる
							if (this.iFont_Size.Items.Contains(_vStyle["FontSize"]))
							{
								// The Contains test above compares objects; this loop finds the
								// matching index by string so SelectedIndex can be set.
								for (int i = 0; i < this.iFont_Size.Items.Count; i++)
								{
									if (this.iFont_Size.Items[i].ToString() == (string)_vStyle["FontSize"])
									{
										this.iFont_Size.SelectedIndex = i;
										break;
									}
								}
							}
							else
							{
								this.iFont_Size.Text = _ParseDouble((string)_vStyle["FontSize"]);
							}
						}

						// フォント下線型
						this.iFont_UnderLineType.Items.Add("下線");
						// The underline type defaults to the first entry. A stored FontUnderLine
						// must equal one of these four labels exactly, because btSave_Click stores
						// the label text itself.
						this.iFont_UnderLineType.Items.Add("二重下線");
						this.iFont_UnderLineType.Items.Add("下線（会計）");
						this.iFont_UnderLineType.Items.Add("二重下線（会計）");
						this.iFont_UnderLineType.SelectedIndex = 0;

						// 下線の種類
						bool ok = false;
						if (this.iFont_UnderLineType.Items.Contains((string)_vStyle["FontUnderLine"]))
						{
							for (int i = 0; i < this.iFont_UnderLineType.Items.Count; i++)
							{
								if (this.iFont_UnderLineType.Items[i].ToString() == (string)_vStyle["FontUnderLine"])
								{
									this.iFont_UnderLineType.SelectedIndex = i;
									ok = true;
									break;
								}
							}
						}

						// 文字表示
						if (!ok)
						{
							// An unknown underline label is blanked in the table, so the underline
							// toggle below stays off.
							_vStyle["FontUnderLine"] = "";
						}

						// Bold
						if ((string)_vStyle["FontBold"] == "1")
						{
							// Flag keys use "1" for on; any other value, including a missing key,
							// leaves the toggle off.
							iFont_Bold.Checked = true;
						}

						// Italic
						if ((string)_vStyle["FontItalic"] == "1")
						{
							iFont_Italic.Checked = true;
						}

						// 取り消し線
						if ((string)_vStyle["FontStrike"] == "1")
						{
							iFont_Strike.Checked = true;
						}

						// 下線
						if ((string)_vStyle["FontUnderLine"] != "")
						{
							// Any non-empty underline value, already checked against the four
							// labels, turns the underline toggle on.
							iFont_UnderLine.Checked = true;
						}

						// 上付き
						if ((string)_vStyle["FontSuperscript"] == "1")
						{
							iFont_ExcelVerticalAlignmentFont_Superscript.Checked = true;
						}

						// 下付き
						if ((string)_vStyle["FontSubscript"] == "1")
						{
							iFont_ExcelVerticalAlignmentFont_Subscript.Checked = true;
						}

						// 塗りつぶし
						Color vColorFill = _ParseColor((string)_vStyle["FontFill"]);
						// Fill and font colour go through _ParseColor. An unreadable value is
						// blanked in the table; a readable one turns the toggle on and paints its
						// swatch with that colour.
						if (vColorFill.IsEmpty)
						{
							_vStyle["FontFill"] = "";
						}
						else
						{
							iFont_Fill.Checked = true;
							iFont_Fill_Color.BackColor = vColorFill;
						}

						// 色
						Color color = _ParseColor((string)_vStyle["FontColor"]);
						if (color.IsEmpty)
						{
							_vStyle["FontColor"] = "";
						}
						else
						{
							iFont_Color.Checked = true;
							iFont_Color_Color.BackColor = color;
						}

						// RadioButton
						_o.RadioButton(32, iFont_Bold);
						_o.RadioButton(32, iFont_Italic);
						_o.RadioButton(32, iFont_Strike);
						_o.RadioButton(32, iFont_UnderLine);
						_o.RadioButton(32, iFont_ExcelVerticalAlignmentFont_Superscript);
						_o.RadioButton(32, iFont_ExcelVerticalAlignmentFont_Subscript);
						_o.RadioButton(32, iFont_Fill);
						_o.RadioButton(32, iFont_Color);

						// イベント
						this.iFont_Bold.Click += new EventHandler(this.iFont_Click);
						this.iFont_Italic.Click += new EventHandler(this.iFont_Click);
						this.iFont_Strike.Click += new EventHandler(this.iFont_Click);
						this.iFont_UnderLine.Click += new EventHandler(this.iFont_Click);
						this.iFont_ExcelVerticalAlignmentFont_Superscript.Click += new EventHandler(this.iFont_Click);
						this.iFont_ExcelVerticalAlignmentFont_Subscript.Click += new EventHandler(this.iFont_Click);
						this.iFont_Fill.Click += new EventHandler(this.iFont_Click);
						this.iFont_Color.Click += new EventHandler(this.iFont_Click);

						// Clicking a swatch can open the colour dialog, and Paint draws either the
						// colour or a placeholder caption, depending on its toggle.
						this.iFont_Fill_Color.Click += new EventHandler(this.iFontColor_Click);
						this.iFont_Fill_Color.Paint += new PaintEventHandler(this.iFontColorPaint);
						this.iFont_Color_Color.Click += new EventHandler(this.iFontColor_Click);
						this.iFont_Color_Color.Paint += new PaintEventHandler(this.iFontColorPaint);
					}

					// 配置
					if (_fgPosition)
					{
						// 座標
						gPosition.Top = hy;
						// Alignment values are matched without regard to case. Anything else
						// leaves all four buttons in that row unchecked, which btSave_Click stores
						// as "".
						gPosition.Left = wx;
						hy += gPosition.Height + hx;

						// 初期化
						if (((string)_vStyle["PositionVerticalAlignment"]).ToLower() == "top")
						{
							iPosition_VerticalAlignment_Top.Checked = true;
						}
						else if (((string)_vStyle["PositionVerticalAlignment"]).ToLower() == "center")
						{
							iPosition_VerticalAlignment_Center.Checked = true;
						}
						else if (((string)_vStyle["PositionVerticalAlignment"]).ToLower() == "bottom")
						{
							iPosition_VerticalAlignment_Bottom.Checked = true;
						}
						else if (((string)_vStyle["PositionVerticalAlignment"]).ToLower() == "distributed")
						{
							iPosition_VerticalAlignment_Distributed.Checked = true;
						}

						// Horizontal alignment uses the same matching; the value is saved back as
						// "Left", "Center", "Right" or "Distributed".
						if (((string)_vStyle["PositionHorizontalAlignment"]).ToLower() == "left")
						{
							iPosition_HorizontalAlignment_Left.Checked = true;
						}
						else if (((string)_vStyle["PositionHorizontalAlignment"]).ToLower() == "center")
						{
							iPosition_HorizontalAlignment_Center.Checked = true;
						}
						else if (((string)_vStyle["PositionHorizontalAlignment"]).ToLower() == "right")
						{
							iPosition_HorizontalAlignment_Right.Checked = true;
						}
						else if (((string)_vStyle["PositionHorizontalAlignment"]).ToLower() == "distributed")
						{
							iPosition_HorizontalAlignment_Distributed.Checked = true;
						}

						// 「縮小して全体を表示する」
						if ((string)_vStyle["PositionShrinkToFit"] == "1")
						{
							iPosition_ShrinkToFit.Checked = true;
						}

						// 「折り返して全体を表示する」
						if ((string)_vStyle["PositionWrapText"] == "1")
						{
							iPosition_WrapText.Checked = true;
						}

						// インデント
						if (_ParseInt((string)_vStyle["PositionIndent"]) != "")
						{
							// The value is parsed again inside a try, because NumericUpDown throws
							// for values outside 0 to 250. An indent of "300" is therefore dropped
							// and the control keeps 0.
							try
							{
								this.iPosition_Indent.Value = int.Parse((string)_vStyle["PositionIndent"]);
							}
							catch (System.Exception)
							{
							}
						}

						// イベント
						this.iPosition_VerticalAlignment_Top.Click += new EventHandler(this.iPosition_Click);
						// Alignment buttons also have AutoCheck off. iPosition_Click makes each
						// row exclusive and lets the user click the checked button again to clear
						// the row.
						this.iPosition_VerticalAlignment_Center.Click += new EventHandler(this.iPosition_Click);
						this.iPosition_VerticalAlignment_Bottom.Click += new EventHandler(this.iPosition_Click);
						this.iPosition_VerticalAlignment_Distributed.Click += new EventHandler(this.iPosition_Click);
						this.iPosition_HorizontalAlignment_Left.Click += new EventHandler(this.iPosition_Click);
						this.iPosition_HorizontalAlignment_Center.Click += new EventHandler(this.iPosition_Click);
						this.iPosition_HorizontalAlignment_Right.Click += new EventHandler(this.iPosition_Click);
						this.iPosition_HorizontalAlignment_Distributed.Click += new EventHandler(this.iPosition_Click);
						// Shrink-to-fit disables wrap text while it is checked. This is wired
						// after the stored values were applied, so it reacts only to later
						// changes.
						this.iPosition_ShrinkToFit.CheckedChanged += new EventHandler(this.iPositionView_Click);
						this.iPosition_WrapText.CheckedChanged += new EventHandler(this.iPositionView_Click);
					}

					// 表示形式
					if (_fgFormat)
					{
						// 座標
						gFormat.Top = hy;
						// The format group is placed like the others, then narrowed to the font
						// group's width. Its inner panes are moved by the category handler so they
						// share one column.
						gFormat.Left = wx;

						hy += gFormat.Height + hx;
						this.gFormat.Width = gFont.Width;

						// 分類 固定値
						_vNumber_FormatType.Add("標準");
						// Category order here is also the index order in iFormatType. The stored
						// FormatType is matched against this list by exact string.
						if (_fgNumber)
						{
							if (_fgNumberTypeNumber || _fgNumberTypeNumberDouble)
							{
								_vNumber_FormatType.Add("数値");
							}
							if (_fgNumberTypeDate)
							{
								_vNumber_FormatType.Add("日付");
							}
							if (_fgNumberTypeTime)
							{
								_vNumber_FormatType.Add("時刻");
							}
						}
						if (_fgSelect)
						{
							_vNumber_FormatType.Add("BOOL");
						}
						if (_fgText)
						{
							_vNumber_FormatType.Add("文字列");
						}

						// The four user-defined categories appear only when at least one number
						// subtype or the text pane applies. "写真" is offered only alongside text,
						// and choosing it switches the cell to the image type.
						if (_fgNumberTypeNumber || _fgNumberTypeNumberDouble || _fgNumberTypeDate || _fgNumberTypeTime || _fgText)
						{
							_vNumber_FormatType.Add("ユーザー定義");
							_vNumber_FormatType.Add("ユーザー定義(数値)");
							_vNumber_FormatType.Add("ユーザー定義(日付)");
							_vNumber_FormatType.Add("ユーザー定義(時刻)");

							if (_fgText)
							{
								_vNumber_FormatType.Add("写真");
							}
						}

						int nfT = 0;
						for (int i = 0; i < _vNumber_FormatType.Count; i++)
						{
							this.iFormatType.Items.Add(_vNumber_FormatType[i]);
							// The last category equal to the stored FormatType wins. With no
							// match, nfT stays 0, which selects "標準".
							if (_vNumber_FormatType[i] == (string)_vStyle["FormatType"])
							{
								nfT = i;
							}
						}
						// The handler is attached before SelectedIndex is set on the freshly
						// filled list. Moving from -1 to nfT fires it, which builds the visible
						// panes for the stored category.
						this.iFormatType.SelectedIndexChanged += new EventHandler(this.iNumber_FormatList_SelectedIndexChanged);
						this.iFormatType.SelectedIndex = nfT;

						// 数値
						if (_fgNumber)
						{
							// One stored index serves as the starting selection for all three
							// template lists, since only one NumberFormatList value is kept.
							int nf = -1;
							if (_ParseInt((string)_vStyle["NumberFormatList"]) != "")
							{
								nf = int.Parse((string)_vStyle["NumberFormatList"]);
							}

							// 数字
							if (_fgNumberTypeNumber || _fgNumberTypeNumberDouble)
							{
								// Templates for the number category: [0] is the sample shown in
								// the list and [1] is the format code with {N}. Entries 0, 2 and 4
								// contain [Red], and the list's DrawItem handler paints exactly
								// those rows red.
								_vNumber_FormatType_Number.Add(new string[] { "(1234)", "{N}_);[Red]\\({N}\\)" });
								_vNumber_FormatType_Number.Add(new string[] { "(1234)", "{N}_);\\({N}\\)" });
								_vNumber_FormatType_Number.Add(new string[] { "1234", "{N};[Red]{N}" });
								_vNumber_FormatType_Number.Add(new string[] { "-1234", "{N}_ " });
								_vNumber_FormatType_Number.Add(new string[] { "-1234", "{N}_ ;[Red]\\-{N}\\ " });
								_vNumber_FormatType_Number.Add(new string[] { "△1234", "{N};\"△\"{N}" });
								_vNumber_FormatType_Number.Add(new string[] { "▲1234", "{N};\"▲\"{N}" });

								_nNumber_FormatType_Number = nf;
							}

							// 日付
							if (_fgNumberTypeDate)
							{
								// Date codes end in ";@" and contain no {N}, so iNumber_FormatText
								// returns them unchanged.
								_vNumber_FormatType_Date.Add(new string[] { "2017年10月20日", "yyyy\"年\"m\"月\"d\"日\";@" });
								_vNumber_FormatType_Date.Add(new string[] { "2017年10月", "yyyy\"年\"m\"月\";@" });
								_vNumber_FormatType_Date.Add(new string[] { "10月20日", "m\"月\"d\"日\";@" });
								_vNumber_FormatType_Date.Add(new string[] { "2017/10/20", "yyyy/m/d;@" });
								_vNumber_FormatType_Date.Add(new string[] { "2017/10/20 1:30 PM", "[$-en-US]yyyy/m/d h:mm AM/PM;@" });
								_vNumber_FormatType_Date.Add(new string[] { "2017/10/20 13:30", "yyyy/m/d h:mm;@" });
								_vNumber_FormatType_Date.Add(new string[] { "10/20 13:30", "m/d h:mm;@" });

								_nNumber_FormatType_Date = nf;
							}

							// 時刻
							if (_fgNumberTypeTime)
							{
								// Time codes, likewise fixed. Entries tagged [$-en-US] show AM/PM.
								_vNumber_FormatType_Time.Add(new string[] { "13:30", "h:mm;@" });
								_vNumber_FormatType_Time.Add(new string[] { "1:30 PM", "[$-en-US]h:mm AM/PM;@" });
								_vNumber_FormatType_Time.Add(new string[] { "13:30:55", "h:mm:ss;@" });
								_vNumber_FormatType_Time.Add(new string[] { "1:30:55 PM", "[$-en-US]h:mm:ss AM/PM;@" });
								_vNumber_FormatType_Time.Add(new string[] { "13時30分", "h\"時\"mm\"分\";@" });
								_vNumber_FormatType_Time.Add(new string[] { "13時30分55秒", "h\"時\"mm\"分\"ss\"秒\";@" });

								_nNumber_FormatType_Time = nf;
							}

							// 数値（小数点）
							bool ok = false;

							// 桁区切り
							if (_fgNumberTypeNumber)
							{
								if ((string)_vStyle["NumberFormatDelimiter"] == "1")
								{
									// ok records that a stored delimiter or digit count exists.
									// When it is set, the format text is rebuilt from the selected
									// template so that it reflects those options.
									ok = true;
									this.iNumber_Delimiter.Checked = true;
								}

								// 小数点以下の桁
								if (_fgNumberTypeNumberDouble)
								{
									if (_ParseInt((string)_vStyle["NumberFormatDecimalDigit"]) != "")
									{
										ok = true;

										try
										{
											// Guarded because iNumber_DecimalDigit allows only 0
											// to 30; a stored "40" is dropped and the control
											// keeps 0.
											this.iNumber_DecimalDigit.Value = int.Parse((string)_vStyle["NumberFormatDecimalDigit"]);
										}
										catch (System.Exception)
										{
										}
									}
								}
							}

							// フォーム
							this.iNumber_FormatList_SelectedIndexChanged(this.iFormatType, null);
							// Called directly, first with the category list as sender to fill the
							// template list and select the remembered index, then with the
							// template list as sender to derive the format text. The template
							// list's own handler is attached only afterwards, so setting its index
							// during the first call does not run it.
							if (nf >= 0)
							{
								this.iNumber_FormatList_SelectedIndexChanged(this.iNumber_FormatList, null);
							}

							// 分類の表示値から書式を設定する
							if (ok)
							{
								// Rebuilds the code from the template with the loaded delimiter
								// and digit count. For example, template "{N};[Red]{N}" with a
								// delimiter and 2 digits becomes "#,##0.00;[Red]#,##0.00".
								this.iNumber_FormatTextOption(null, null);
							}

							// イベント
							this.iNumber_FormatList.SelectedIndexChanged += new EventHandler(this.iNumber_FormatList_SelectedIndexChanged);
							this.iNumber_FormatList.DrawItem += new DrawItemEventHandler(this.iNumber_FormatList_DrawItem);
							// The digit count is editable only for decimal number types. Both the
							// digit count and the delimiter regenerate the format text when they
							// change.
							this.iNumber_DecimalDigit.Enabled = _fgNumberTypeNumberDouble;
							if (_fgNumberTypeNumberDouble)
							{
								this.iNumber_DecimalDigit.ValueChanged += new EventHandler(this.iNumber_FormatTextOption);
							}
							this.iNumber_Delimiter.CheckedChanged += new EventHandler(this.iNumber_FormatTextOption);

							// 書式詳細
							if ((string)_vStyle["FormatType"] == "ユーザー定義"
								|| (string)_vStyle["FormatType"] == "ユーザー定義(数値)"
								|| (string)_vStyle["FormatType"] == "ユーザー定義(日付)"
								|| (string)_vStyle["FormatType"] == "ユーザー定義(時刻)"
							)
							{
								// For a user-defined category the stored code replaces whatever
								// the handler calls above put in the box.
								this.iNumber_Format.Text = (string)_vStyle["NumberFormat"];
							}
						}

						// 選択型
						if (_fgSelect)
						{
							// 先頭の @ を削除
							string vs = (string)_vStyle["name"];
							// The cell name, minus one leading "@", is offered as an On choice.
							// For example, "@Done" becomes "Done", and a missing name becomes an
							// empty choice.
							if (vs == null)
							{
								vs = "";
							}
							if (vs.IndexOf("@") == 0)
							{
								vs = vs.Substring(1);
							}

							// Both combos act as pickers. The first item is blank, and choosing
							// another item copies it into the text box next to it, after which
							// iSelectCType_SelectedIndexChanged resets the combo to blank.
							this.iSelectOnCType.Items.Add("");
							this.iSelectOnCType.Items.Add(vs);
							this.iSelectOnCType.Items.Add("☑");
							this.iSelectOnCType.Items.Add("✓");
							this.iSelectOnCType.Items.Add("✅");

							this.iSelectOffCType.Items.Add("");
							this.iSelectOffCType.Items.Add("☒");
							this.iSelectOffCType.Items.Add("□");

							this.iSelectOn.CheckedChanged += new EventHandler(this.iSelect_CheckedChanged);
							this.iSelectOff.CheckedChanged += new EventHandler(this.iSelect_CheckedChanged);
							this.iSelectOnCType.SelectedIndexChanged += new EventHandler(this.iSelectCType_SelectedIndexChanged);
							this.iSelectOffCType.SelectedIndexChanged += new EventHandler(this.iSelectCType_SelectedIndexChanged);

							// 表示
							if ((string)_vStyle["SelectOn"] != "")
							{
								// A non-empty stored On text checks the box, which fires
								// iSelect_CheckedChanged and enables the picker and text box, then
								// fills the text.
								iSelectOn.Checked = true;
								this.iSelectOnC.Text = (string)_vStyle["SelectOn"];
							}

							if ((string)_vStyle["SelectOff"] != "")
							{
								iSelectOff.Checked = true;
								this.iSelectOffC.Text = (string)_vStyle["SelectOff"];
							}
						}

						// 文字列型
						if (_fgText)
						{
							// チェックボックス制御
							this.iTextCnv_CheckedChanged(null, null);

							// イベント
							this.iTextCnvTypeComma.CheckedChanged += new EventHandler(this.iTextCnv_CheckedChanged);
							// These handlers are attached before the stored values are applied, so
							// checking a conversion option below can also switch on wrap text in
							// the position group. iTextCnv already gets the same handler from the
							// designer, so it runs twice per change with the same result.
							this.iTextCnvTypeLF.CheckedChanged += new EventHandler(this.iTextCnv_CheckedChanged);
							this.iTextCnv.CheckedChanged += new EventHandler(this.iTextCnv_CheckedChanged);

							// 表示
							if ((string)_vStyle["TextCnvTypeComma"] == "1")
							{
								// Stored flags use "1" for on.
								this.iTextCnvTypeComma.Checked = true;
							}

							if ((string)_vStyle["TextCnvTypeLF"] == "1")
							{
								this.iTextCnvTypeLF.Checked = true;
							}

							if ((string)_vStyle["TextCnv"] != "")
							{
								// A non-empty custom separator checks its box and fills the text
								// box, which the handler has just enabled.
								this.iTextCnv.Checked = true;
								this.iTextCnvC.Text = (string)_vStyle["TextCnv"];
							}
						}
					}

					// 保護
					if (_fgProtection)
					{
						// 座標
						gProtection.Top = hy;
						// Protection flags use "1" for checked; any other value leaves them
						// unchecked.
						gProtection.Left = wx;
						hy += gProtection.Height + hx;

						// ロック
						if ((string)_vStyle["ProtectionLocked"] == "1")
						{
							iStyle_Protection_Locked.Checked = true;
						}

						// 表示しない
						if ((string)_vStyle["ProtectionHidden"] == "1")
						{
							iStyle_Protection_Hidden.Checked = true;
						}
					}

					// 画像型
					if (_fgImage)
					{
						// 座標
						gImage.Top = hy;
						gImage.Left = wx;
						hy += gImage.Height + hx;

						// チェックボックス制御
						this.iImageSizeC.CheckedChanged += new EventHandler(this.iImageSizeA_CheckedChanged);
						this.iImageSizeA.CheckedChanged += new EventHandler(this.iImageSizeA_CheckedChanged);
						this.iImageSizeAH.CheckedChanged += new EventHandler(this.iImageSizeA_CheckedChanged);
						this.iImageSizeAW.CheckedChanged += new EventHandler(this.iImageSizeA_CheckedChanged);
						// プロパティ
						this.iImageOptionEditAsTwoCell.Click += new EventHandler(this.iImageOptionEditAs_Click);
						this.iImageOptionEditAsOneCell.Click += new EventHandler(this.iImageOptionEditAs_Click);
						this.iImageOptionEditAsAbsolute.Click += new EventHandler(this.iImageOptionEditAs_Click);

						// 数字だけ入力できるように
						this.iImageSizePixelW.KeyPress += new KeyPressEventHandler(this.iNumber_KeyPress);
						this.iImageSizePixelW.KeyUp += new KeyEventHandler(this.iNumber_KeyUp);
						this.iImageSizePixelH.KeyPress += new KeyPressEventHandler(this.iNumber_KeyPress);
						this.iImageSizePixelH.KeyUp += new KeyEventHandler(this.iNumber_KeyUp);
						this.iImagePadding.KeyPress += new KeyPressEventHandler(this.iNumber_KeyPress);
						this.iImagePadding.KeyUp += new KeyEventHandler(this.iNumber_KeyUp);

						// 余白
						if ((string)_vStyle["ImagePadding"] != "")
						{
							// A non-empty stored padding replaces the designer default "0".
							this.iImagePadding.Text = (string)_vStyle["ImagePadding"];
						}

						// 配置
						if (((string)_vStyle["ImageSizeA"]).ToLower() == "c")
						{
							// セル範囲内に収める
							this.iImageSizeC.Checked = true;
							// The size mode is matched without regard to case: "c" fits the cell,
							// "a" fits both pixel sizes, "aw" fits the width, and "ah" fits the
							// height. Checking a box here runs the shared handler first, which may
							// clear a pixel box; the texts are then set afterwards.
							this.iImageSizePixelW.Text = "";
							this.iImageSizePixelH.Text = "";
						}
						else if (((string)_vStyle["ImageSizeA"]).ToLower() == "a")
						{
							// ピクセル数範囲内に収める
							this.iImageSizeA.Checked = true;
							this.iImageSizePixelW.Text = (string)_vStyle["ImageSizeW"];
							this.iImageSizePixelH.Text = (string)_vStyle["ImageSizeH"];
						}
						else if (((string)_vStyle["ImageSizeA"]).ToLower() == "aw")
						{
							// ピクセル数の幅に縦横比合わせる
							this.iImageSizeAW.Checked = true;
							this.iImageSizePixelW.Text = (string)_vStyle["ImageSizeW"];
							this.iImageSizePixelH.Text = "";
						}
						else if (((string)_vStyle["ImageSizeA"]).ToLower() == "ah")
						{
							// ピクセル数の高さに縦横比合わせる
							this.iImageSizeAH.Checked = true;
							this.iImageSizePixelW.Text = "";
							this.iImageSizePixelH.Text = (string)_vStyle["ImageSizeH"];
						}
						else
						{
							//未指定の場合は自動
							this.iImageSizePixelW.Text = (string)_vStyle["ImageSizeW"];
							this.iImageSizePixelH.Text = (string)_vStyle["ImageSizeH"];
						}

						// Only "1" turns resizing on; btSave_Click writes "1" or "0".
						if ((string)_vStyle["ImageResize"] == "1")
						{
							// ピクセル数にリサイズする
							this.iImageResize.Checked = true;
						}

						// サイズ指定
						if (((string)_vStyle["ImageEditAs"]).ToLower() == "twocell")
						{
							// セルに合わせて移動やサイズを調整
							this.iImageOptionEditAsTwoCell.Checked = true;
						}
						else if (((string)_vStyle["ImageEditAs"]).ToLower() == "onecell")
						{
							// セルに合わせて移動するがサイズ変更はしない
							this.iImageOptionEditAsOneCell.Checked = true;
						}
						else if (((string)_vStyle["ImageEditAs"]).ToLower() == "absolute")
						{
							// セルに合わせて移動やサイズ変更をしない
							this.iImageOptionEditAsAbsolute.Checked = true;
						}
						else
						{
							// Any unknown or empty EditAs value selects OneCell.
							this.iImageOptionEditAsOneCell.Checked = true;
						}

						// オブジェクトを印刷する / する
						this.iImageOptionPrint.Checked = true;
						// Printing and locking default to checked; only an explicit "0" unchecks
						// them.
						if ((string)_vStyle["ImagePrint"] == "1")
						{
							this.iImageOptionPrint.Checked = true;
						}
						else if ((string)_vStyle["ImagePrint"] == "0")
						{
							this.iImageOptionPrint.Checked = false;
						}

						// ロック
						this.iImageOptionLock.Checked = true;
						// Same rule as printing: only "0" unchecks the lock.
						if ((string)_vStyle["ImageLock"] == "1")
						{
							this.iImageOptionLock.Checked = true;
						}
						else if ((string)_vStyle["ImageLock"] == "0")
						{
							this.iImageOptionLock.Checked = false;
						}

						// イベント
						this.iImageSizePixelW.GotFocus += new EventHandler(this.iNumber_GotFocus);
						this.iImageSizePixelW.LostFocus += new EventHandler(this.iNumber_LostFocus);
						// Called directly to normalise the loaded text. Empty or non-positive
						// input becomes "[自動]", and Save is re-evaluated. For example, a stored
						// width "0" shows as "[自動]", and "120" stays as it is.
						this.iNumber_LostFocus(this.iImageSizePixelW, null);

						this.iImageSizePixelH.GotFocus += new EventHandler(this.iNumber_GotFocus);
						this.iImageSizePixelH.LostFocus += new EventHandler(this.iNumber_LostFocus);
						this.iNumber_LostFocus(this.iImageSizePixelH, null);
					}

					// カラー型
					if (_fgColor)
					{
						// 座標
						gColor.Top = hy;
						gColor.Left = wx;
						hy += gColor.Height + hx;

						// ラジオボタン
						_o.RadioButton(32, iColor_Fill);
						_o.RadioButton(32, iColor_Font);

						// 初期化
						iColor_Fill.Checked = false;
						// Both start unchecked. "fill" or "font", matched without regard to case,
						// checks one of them; anything else leaves neither checked, which is saved
						// as "".
						iColor_Font.Checked = false;
						if (((string)_vStyle["Color"]).ToLower() == "fill")
						{
							iColor_Fill.Checked = true;
						}
						else if (((string)_vStyle["Color"]).ToLower() == "font")
						{
							iColor_Font.Checked = true;
						}
						// The Tags gate iColor_Click: until a Click has set both to true, that
						// handler changes no checked state.
						iColor_Fill.Tag = false;
						iColor_Font.Tag = false;

						// イベント
						this.iColor_Fill.Click += new EventHandler(this.iColor_Click);
						this.iColor_Font.Click += new EventHandler(this.iColor_Click);
					}
				}

				// 下ボタン
				btSave.Top = hy;
				// The button row sits below the last visible group. When Clear is hidden (sheet
				// mode), Cancel moves to Clear's position so there is no gap.
				btClear.Top = hy;
				btCancel.Top = hy;
				if (!btClear.Visible)
				{
					btCancel.Left = btClear.Left;
				}
				hy += btSave.Height;
				// The form height is the last hy plus the button height and a scaled 50. The width
				// is the widest group plus both margins and a scaled 6. For example, with identity
				// scaling and the font group at 381 wide, the width is 381 + 24 + 6 = 411.
				hy += _o.GetDPIYScale(50);

				// サイズ
				this._wHeight = hy;

				// サイズ調整
				this.Size = new System.Drawing.Size(size + w * 2 + _o.GetDPIXScale(6), hy);

				// 「設定ボタン」にフォーカスを合わせる
				btSave.Focus();

				// 使用不可
				iEnabled();
			}
			else
			{
				// No group applies to this type, so the dialog closes during Load without a
				// DialogResult of OK.
				this.Close();
			}
		}

		/// <summary>
		/// ■設定用項目の取得
		/// </summary>
		public System.Collections.Hashtable Get()
		{
			// 情報
			return _vStyle;
		}

		/// <summary>
		/// ■フォントのイベント
		/// </summary>
		private void fMainDialog_DataStyle_Shown(object sender, System.EventArgs e)
		{
			// Once shown, the underline-type combo is enabled to match the underline toggle,
			// without repainting the swatches.
			if (gFont.Visible)
			{
				this.iFont_Enabled(false);
			}
		}

		/// <summary>
		/// ■数字のみの制御 for fMainDialog_DataStyle
		/// </summary>
		private void iNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Any key other than 0 to 9 or backspace is marked handled and dropped.
			if ((e.KeyChar < '0' || '9' < e.KeyChar) && e.KeyChar != (char)Keys.Back)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// ■数字のみの制御 for fMainDialog_DataStyle
		/// </summary>
		private void iNumber_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Re-checks the pixel sizes after every key so Save is enabled or disabled as the user
			// types.
			iEnabled();
		}

		/// <summary>
		/// ■数字のみの制御 for fMainDialog_DataStyle
		/// </summary>
		private void iNumber_GotFocus(object sender, System.EventArgs e)
		{
			// Removes the "[自動]" placeholder so the user types into an empty box.
			System.Windows.Forms.TextBox o = (System.Windows.Forms.TextBox)sender;

			// 自動
			if (o.Text == _DEF_SIZE_AUTO)
			{
				o.Text = "";
			}
		}

		/// <summary>
		/// ■数字のみの制御 for fMainDialog_DataStyle
		/// </summary>
		private void iNumber_LostFocus(object sender, System.EventArgs e)
		{
			// A zero or negative number is blanked, and a blank box gets the "[自動]" placeholder.
			// Non-numeric text such as the placeholder itself fails int.Parse and is left as it
			// is.
			System.Windows.Forms.TextBox o = (System.Windows.Forms.TextBox)sender;

			// 何もない場合は自動
			try
			{
				int i = int.Parse(o.Text);
				if (!(i > 0))
				{
					o.Text = "";
				}
			}
			catch (System.Exception)
			{
			}
			if (o.Text == "")
			{
				o.Text = _DEF_SIZE_AUTO;
			}

			// 使用不可
			iEnabled();
		}

		/// <summary>
		/// True only for text that parses as a positive integer. "", "[自動]", "0" and "abc" all give
		/// false.
		/// </summary>
		private bool iNumber_Check(string text)
		{
			bool r = false;

			if (text != "" && text != _DEF_SIZE_AUTO)
			{
				try
				{
					int i = int.Parse(text);
					if (i > 0)
					{
						r = true;
					}
				}
				catch (System.Exception)
				{
				}
			}

			return r;
		}

		/// <summary>
		/// ■シートの挿入制御 for fMainDialog_Config
		/// </summary>
		private void iSheetNameSelect_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Appends the chosen column as a placeholder. For example, "Report_" plus column Date
			// gives "Report_{Date}". Resetting the index to 0 fires this handler again with the
			// blank item, which adds nothing.
			System.Windows.Forms.ComboBox cb = (System.Windows.Forms.ComboBox)sender;

			string vTL = cb.SelectedItem.ToString();
			if (vTL != "")
			{
				this.iSheetName.Text = this.iSheetName.Text + "{" + cb.SelectedItem.ToString() + "}";
			}
			cb.SelectedIndex = 0;
		}

		/// <summary>
		/// ■シートの名称制限 for fMainDialog_Config
		/// </summary>
		private void iSheetName_KeyPress(object sender, KeyPressEventArgs e)
		{
			// In file mode, characters from Path.GetInvalidFileNameChars are dropped, with
			// backspace always allowed. In sheet mode, the seven characters : \ / ? * [ ] are
			// dropped.
			if (_o.GetSaveType() == (int)Save_Type.Files)
			{
				// ファイル
				if (e.KeyChar != (char)Keys.Back)
				{
					char[] vT = Path.GetInvalidFileNameChars();
					for (int i = 0; i < vT.Length; i++)
					{
						if (e.KeyChar == vT[i])
						{
							e.Handled = true;
						}
					}
				}
			}
			else
			{
				// シートやパス
				if (e.KeyChar == ':' || e.KeyChar == '\\' || e.KeyChar == '/' || e.KeyChar == '?' || e.KeyChar == '*' || e.KeyChar == '[' || e.KeyChar == ']')
				{
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// ■シートの挿入制御 for fMainDialog_Config
		/// </summary>
		private void iSheetName_MouseClick(object sender, MouseEventArgs e)
		{
			// Shows the naming rules for three seconds (3000 ms) just below the name box. The
			// position is the sum of the nested group offsets plus 8 and 32 pixels.
			if (_o.GetSaveType() != (int)Save_Type.Files)
			{
				// シートやパス
				this.toolTip.Show("シート名の注意：\n"
					+ "・入力文字が 31 文字以内であること\n"
					+ "・「コロン（;）」、「円記号（\\）」、「スラッシュ（/）」、「疑問符（?）」、「アスタリスク（*）」、「左角かっこ（[）」、「右角かっこ(])の文字が含まれないこと\n"
					+ "・空白でないこと", this,
					this.gSheet.Left + this.gSheetName.Left + this.iSheetName.Left + 8,
					this.gSheet.Top + this.gSheetName.Top + this.iSheetName.Top + this.iSheetName.Height + 32, 3000);
			}
			else
			{
				// シートやパス
				this.toolTip.Show("ファイル名の注意：\n"
					+ "・「\\」、「/」、「:」、「*」、「?」、[\"」、「<」、「>」、「|」の文字が含まれないこと\n"
					+ "・空白でないこと", this,
					this.gSheet.Left + this.gSheetName.Left + this.iSheetName.Left + 8,
					this.gSheet.Top + this.gSheetName.Top + this.iSheetName.Top + this.iSheetName.Height + 32, 3000);
			}
		}

		/// <summary>
		/// ■印刷するシート
		/// </summary>
		private void iSheetPrintPDF_MouseUp(object sender, MouseEventArgs e)
		{
			// After any click on the print list, the current sheet is checked again so it cannot
			// be excluded.
			this.iSheetPrintPDF.SetItemChecked(this._vSheetN, true);
		}

		/// <summary>
		/// ■ページ設定
		/// </summary>
		private void iSheetPage_CheckedChanged(object sender, System.EventArgs e)
		{
			// The cell and format boxes are editable only while page numbering is checked.
			iSheetPageCell.Enabled = iSheetPage.Checked;
			iSheetPageFormat.Enabled = iSheetPage.Checked;
		}

		/// <summary>
		/// ■ページセル制御
		/// </summary>
		private void iSheetPageCell_KeyPress(object sender, KeyPressEventArgs e)
		{
			// クラス
			mainExcel o = new mainExcel();

			// セル名
			if (o.Cell_KeyPress(e.KeyChar))
			{
				// A true result from mainExcel.Cell_KeyPress rejects the key.
				e.Handled = true;
			}
		}

		#region "Events for Font"

		/// <summary>
		/// ■文字制御 for fMainDialog_DataStyle
		/// </summary>
		private void iFont_Click(object sender, System.EventArgs e)
		{
			// AutoCheck is off, so this handler flips the toggle itself. Superscript and subscript
			// clear each other. Turning fill or colour on opens the colour dialog with sw true, so
			// cancelling it turns the toggle back off. The swatches are then repainted.
			System.Windows.Forms.RadioButton o = (System.Windows.Forms.RadioButton)sender;

			o.Checked = !o.Checked;

			if (o.Name == "iFont_ExcelVerticalAlignmentFont_Superscript")
			{
				this.iFont_ExcelVerticalAlignmentFont_Subscript.Checked = false;
			}
			else if (o.Name == "iFont_ExcelVerticalAlignmentFont_Subscript")
			{
				this.iFont_ExcelVerticalAlignmentFont_Superscript.Checked = false;
			}
			else if (o.Name == "iFont_Fill")
			{
				this.iFontColor_Click(this.iFont_Fill_Color, null, true);
			}
			else if (o.Name == "iFont_Color")
			{
				this.iFontColor_Click(this.iFont_Color_Color, null, true);
			}

			this.iFont_Enabled(true);
		}

		/// <summary>
		/// ■色制御
		/// </summary>
		private void iFontColor_Click(object sender, System.EventArgs e)
		{
			// Swatch clicks pass sw as false, so cancelling the dialog keeps the toggle as it was.
			iFontColor_Click(sender, e, false);
		}

		private void iFontColor_Click(object sender, System.EventArgs e, bool sw)
		{
			System.Windows.Forms.PictureBox o = (System.Windows.Forms.PictureBox)sender;
			System.Windows.Forms.RadioButton b = null;

			bool ck = false;
			// Pairs the clicked swatch with its toggle. The dialog opens only while that toggle is
			// on, and OK stores the chosen colour in the swatch's BackColor, which btSave_Click
			// later writes out.
			if (o.Name == "iFont_Fill_Color")
			{
				b = iFont_Fill;
				ck = iFont_Fill.Checked;
			}
			else if (o.Name == "iFont_Color_Color")
			{
				b = iFont_Color;
				ck = iFont_Color.Checked;
			}

			// カラー選択
			if (ck)
			{
				if (this.DlgColor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					o.BackColor = DlgColor.Color;
					this.iFont_Enabled(true);
				}
				else
				{
					if (sw)
					{
						// Only a toggle click (sw true) undoes the toggle on cancel. Turning fill
						// on and cancelling therefore leaves fill off instead of on with no colour
						// chosen.
						b.Checked = false;
					}
				}
			}
		}

		/// <summary>
		/// ■色制御
		/// </summary>
		private void iFontColorPaint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Routes each swatch to its own toggle; the shared overload does the drawing.
			System.Windows.Forms.PictureBox o = (System.Windows.Forms.PictureBox)sender;

			if (o.Name == "iFont_Fill_Color")
			{
				iFontColorPaint(e, iFont_Fill);
			}
			else if (o.Name == "iFont_Color_Color")
			{
				iFontColorPaint(e, iFont_Color);
			}
		}

		/// <summary>
		/// ■色制御
		/// </summary>
		private void iFontColorPaint(PaintEventArgs e, RadioButton o)
		{
			// While a toggle is off, its swatch is reset to white and shows a caption. Turning
			// fill or colour off therefore discards the colour shown; the stored value is written
			// only while the toggle is on.
			if (!o.Checked)
			{
				if (o.Name == "iFont_Fill")
				{
					iFont_Fill_Color.BackColor = Color.White;
					iFontColorPaintText(e, iFont_Fill_Color, "塗りつぶしなし");
				}
				else if (o.Name == "iFont_Color")
				{
					iFont_Color_Color.BackColor = Color.White;
					iFontColorPaintText(e, iFont_Color_Color, "自動");
				}
			}
			else
			{
				if (o.Name == "iFont_Fill")
				{
					iFontColorPaintText(e, iFont_Fill_Color, null);
				}
				else if (o.Name == "iFont_Color")
				{
					iFontColorPaintText(e, iFont_Color_Color, null);
				}
			}
		}

		/// <summary>
		/// ■文字
		/// </summary>
		private void iFontColorPaintText(PaintEventArgs e, PictureBox o, string text)
		{
			// Fills the whole swatch with its BackColor, then draws the caption at (8, 8) when one
			// is given. A null caption leaves just the colour.
			System.Drawing.Graphics g = e.Graphics;

			g.Clear(o.BackColor);

			if (text != null && text != "")
			{
				using (System.Drawing.Font f = new Font("MS UI Gothic", 10))
				{
					g.DrawString(text, f, Brushes.Black, 8, 8);
				}
			}
		}

		/// <summary>
		/// ■文字制御 for fMainDialog_DataStyle
		/// </summary>
		private void iFont_Enabled(bool paint)
		{
			// The repaint is skipped when called from Shown. The underline-type combo is enabled
			// only while underline is on.
			if (paint)
			{
				this.iFont_Fill_Color.Refresh();
				this.iFont_Color_Color.Refresh();
			}

			// 下線制御
			if (this.iFont_UnderLine.Checked)
			{
				this.iFont_UnderLineType.Enabled = true;
			}
			else
			{
				this.iFont_UnderLineType.Enabled = false;
			}
		}

		#endregion

		#region "Events for Position"

		/// <summary>
		/// ■配置制御 for fMainDialog_DataStyle
		/// </summary>
		private void iPosition_Click(object sender, System.EventArgs e)
		{
			// AutoCheck is off, so the clicked button is flipped and the rest of its row is set
			// from it. For example, clicking Center while Top is on leaves only Center on, and
			// clicking Center again leaves the row empty.
			System.Windows.Forms.RadioButton o = (System.Windows.Forms.RadioButton)sender;

			o.Checked = !o.Checked;

			if (o.Name.IndexOf("iPosition_VerticalAlignment_") == 0)
			{
				string v = o.Name.Replace("iPosition_VerticalAlignment_", "");

				bool sw = false;
				if (v == "Top")
				{
					sw = o.Checked;
				}
				iPosition_VerticalAlignment_Top.Checked = sw;

				sw = false;
				if (v == "Center")
				{
					sw = o.Checked;
				}
				iPosition_VerticalAlignment_Center.Checked = sw;

				sw = false;
				if (v == "Bottom")
				{
					sw = o.Checked;
				}
				iPosition_VerticalAlignment_Bottom.Checked = sw;

				sw = false;
				if (v == "Distributed")
				{
					sw = o.Checked;
				}
				iPosition_VerticalAlignment_Distributed.Checked = sw;
			}
			else if (o.Name.IndexOf("iPosition_HorizontalAlignment_") == 0)
			{
				string v = o.Name.Replace("iPosition_HorizontalAlignment_", "");

				bool sw = false;
				if (v == "Left")
				{
					sw = o.Checked;
				}
				iPosition_HorizontalAlignment_Left.Checked = sw;

				sw = false;
				if (v == "Center")
				{
					sw = o.Checked;
				}
				iPosition_HorizontalAlignment_Center.Checked = sw;

				sw = false;
				if (v == "Right")
				{
					sw = o.Checked;
				}
				iPosition_HorizontalAlignment_Right.Checked = sw;

				sw = false;
				if (v == "Distributed")
				{
					sw = o.Checked;
				}
				iPosition_HorizontalAlignment_Distributed.Checked = sw;
			}
		}

		/// <summary>
		/// ■配置制御 for fMainDialog_DataStyle
		/// </summary>
		private void iPositionView_Click(object sender, System.EventArgs e)
		{
			// Wrap text is disabled while shrink-to-fit is checked; its checked state is left as
			// it is.
			this.iPosition_WrapText.Enabled = !this.iPosition_ShrinkToFit.Checked;
		}

		#endregion

		#region "Events for NumberFormat"

		/// <summary>
		/// ■表示形式 for fMainDialog_DataStyle
		/// </summary>
		private void iNumber_FormatList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Serves both the category list and the template list, told apart by sender Name. It
			// sets which panes and boxes are visible for the selected category, then either fills
			// the template list (category sender) or writes the derived format code (template
			// sender). Load calls it directly as well.
			System.Windows.Forms.ListBox o = (System.Windows.Forms.ListBox)sender;

			int nf = o.SelectedIndex;

			_vNumber_Format = null;

			// 分類
			string vf = "";
			if (iFormatType.SelectedItem != null)
			{
				vf = iFormatType.SelectedItem.ToString();
			}

			// 書式
			bool vcf = false;
			bool fg = false;
			bool fgt = false;
			string vcfT = "";

			// フォーム
			bool vflist = false;
			bool vstring = false;
			bool vbool = false;

			// "標準" shows a read-only box holding a note that the template file's format is
			// applied. btSave_Click never saves that text as a format.
			if (vf == "標準")
			{
				vcf = true;
				fg = true;
				vcfT = "テンプレートファイルの書式を適用";
			}
			else if (vf == "数値" || vf == "日付" || vf == "時刻")
			{
				vcf = true;
				fg = true;
				// The ideographic space is non-empty, so the box becomes read-only, but Trim
				// removes it, so the box shows empty until a template fills it.
				vcfT = "\u3000";
				vflist = true;
				if (vf == "数値")
				{
					_vNumber_Format = _vNumber_FormatType_Number;
					vstring = true;
				}
				else if (vf == "日付")
				{
					_vNumber_Format = _vNumber_FormatType_Date;
				}
				else if (vf == "時刻")
				{
					_vNumber_Format = _vNumber_FormatType_Time;
				}
			}
			else if (vf == "BOOL")
			{
				// 真偽型
				vbool = true;
			}
			else if (vf == "文字列")
			{
				// フォームフォームの表示を制御
				vstring = true;
			}
			else if (vf == "ユーザー定義" || vf == "ユーザー定義(数値)" || vf == "ユーザー定義(日付)" || vf == "ユーザー定義(時刻)")
			{
				// Moving between user-defined categories first stores the box text in the slot of
				// the category being left, then shows the slot of the new one. For example, "0.0"
				// typed under (数値) is kept when the user switches to (日付) and comes back when (数値)
				// is chosen again.
				vcf = true;
				fg = true;
				fgt = true;

				// 直前の書式を保持
				if (this._vNumber_FormatType_Prev == "ユーザー定義")
				{
					_vNumber_FormatType_Text = iNumber_Format.Text;
				}
				else if (this._vNumber_FormatType_Prev == "ユーザー定義(数値)")
				{
					_vNumber_FormatType_Text_Number = iNumber_Format.Text;
				}
				else if (this._vNumber_FormatType_Prev == "ユーザー定義(日付)")
				{
					_vNumber_FormatType_Text_Date = iNumber_Format.Text;
				}
				else if (this._vNumber_FormatType_Prev == "ユーザー定義(時刻)")
				{
					_vNumber_FormatType_Text_Time = iNumber_Format.Text;
				}

				// 書式数式の中身を回復
				if (vf == "ユーザー定義")
				{
					vcfT = _vNumber_FormatType_Text;
				}
				else if (vf == "ユーザー定義(数値)")
				{
					vcfT = _vNumber_FormatType_Text_Number;
				}
				else if (vf == "ユーザー定義(日付)")
				{
					vcfT = _vNumber_FormatType_Text_Date;
				}
				else if (vf == "ユーザー定義(時刻)")
				{
					vcfT = _vNumber_FormatType_Text_Time;
				}
			}

			// The digit pane is shown for 数値 and 文字列, the template list for 数値, 日付 and 時刻, the
			// BOOL pane for BOOL, and the text pane for 文字列.
			this.gNumber.Visible = vstring; // 少数位置
			this.gNumberFormat.Visible = vcf; // 書式設定
			this.iNumber_Format.Visible = fg;
			this.iNumber_Format.Text = vcfT.Trim();
			// The box is read-only when it holds fixed text outside a user-defined category.
			// User-defined categories, and categories with no text, are editable.
			if (!fgt && vcfT != "")
			{
				this.iNumber_Format.Enabled = true;
				this.iNumber_Format.ReadOnly = true;
			}
			else
			{
				this.iNumber_Format.Enabled = true;
				this.iNumber_Format.ReadOnly = false;
			}
			this.iNumber_FormatList.Visible = vflist; // フォーム
			this.gSelect.Visible = vbool; // 真偽型
			this.gText.Visible = vstring; // 文字列型

			// サイズ調整
			if (this.gNumberFormat.Visible)
			{
				// When the digit pane is visible the format pane shrinks to make room; both
				// heights are DPI-scaled.
				if (this.gNumber.Visible)
				{
					// 表示を小さくする
					this.gNumberFormat.Height = _o.GetDPIXScale(115);
					this.iNumber_FormatList.Height = _o.GetDPIYScale(76);
				}
				else
				{
					this.gNumberFormat.Height = _o.GetDPIXScale(178);
					this.iNumber_FormatList.Height = _o.GetDPIYScale(136);
				}
			}

			// for NewForm
			if (gSelect.Visible || gText.Visible)
			{
				// The BOOL and text panes are moved onto the format pane's left edge so they
				// appear in the same column. Choosing "写真" switches the cell to the image type and
				// reruns Load to rebuild the visible groups.
				this.gSelect.Left = this.gNumberFormat.Left;
				this.gText.Left = this.gNumberFormat.Left;
			}
			else if (vf == "写真")
			{
				_vStyle["type"] = _vStyle["cell_type"] = "写真型";

				this.fMainDialog_DataStyle_Load(null, null);
			}

			// 履歴
			if (o.Name == "iFormatType")
			{
				// When the category changes, the template list is refilled and the remembered
				// index for that category is restored. An out-of-range index becomes -1 and then 0
				// for a non-empty list. For example, a remembered 9 against 7 number templates
				// selects 0.
				nf = 0;
				if (vf == "数値")
				{
					nf = _nNumber_FormatType_Number;
				}
				else if (vf == "日付")
				{
					nf = _nNumber_FormatType_Date;
				}
				else if (vf == "時刻")
				{
					nf = _nNumber_FormatType_Time;
				}

				// 数値・日付・時刻
				if (_vNumber_Format != null)
				{
					if (this.iNumber_FormatList.Visible)
					{
						this.iNumber_FormatList.Items.Clear();
						for (int i = 0; i < _vNumber_Format.Count; i++)
						{
							string[] tsu = _vNumber_Format[i];
							this.iNumber_FormatList.Items.Add(tsu[0]);
						}

						if (nf < 0 || !(nf < this._vNumber_Format.Count))
						{
							nf = -1;
						}

						if (_vNumber_Format.Count > 0 && nf == -1)
						{
							nf = 0;
						}
						this.iNumber_FormatList.SelectedIndex = nf;
					}
				}
			}

			// 書式詳細
			else if (o.Name == "iNumber_FormatList")
			{
				// 履歴
				if (this.iNumber_Format.Visible)
				{
					// When the template selection changes, the derived code replaces the box text,
					// but only when it is non-empty.
					string x = iNumber_FormatText();
					if (x == null)
					{
						x = "";
					}
					if (x != "")
					{
						this.iNumber_Format.Text = x;
					}
				}
			}
			// Recorded last, so the next run knows which user-defined slot to save into.
			_vNumber_FormatType_Prev = vf;
		}

		/// <summary>
		/// ■色制御
		/// </summary>
		private void iNumber_FormatList_DrawItem(object sender, DrawItemEventArgs e)
		{
			// Owner-drawn rows: background, then text, then the focus rectangle.
			System.Windows.Forms.ListBox o = (System.Windows.Forms.ListBox)sender;

			// この行が表示すべき項目か判断し、消去する
			e.DrawBackground();

			// 項目名・色
			if (e.Index > -1)
			{
				// 色
				System.Drawing.Color c = e.ForeColor;

				// 項目
				string item = o.Items[e.Index].ToString();

				// 分類（数値の場合は色を変える）
				string f = "";
				if (iFormatType.SelectedItem != null)
				{
					f = iFormatType.SelectedItem.ToString();
				}
				if (f == "数値")
				{
					// In the number category, rows 0, 2 and 4 are drawn red; these are the
					// templates whose code contains [Red].
					if (e.Index == 0 || e.Index == 2 || e.Index == 4)
					{
						c = System.Drawing.Color.Red;
					}
				}

				// 項目名・色
				System.Drawing.Brush b = new System.Drawing.SolidBrush(c);
				e.Graphics.DrawString(item, e.Font, b, e.Bounds);

				// The brush is created per row and disposed after drawing.
				b.Dispose();
			}

			// 現在、項目が入力エリアにフォーカスされている場合
			// フォーカスを表す四角形を描画する
			e.DrawFocusRectangle();
		}

		/// <summary>
		/// ■書式詳細内容を取得
		/// </summary>
		private string iNumber_FormatText()
		{
			// Returns the selected template's code with {N} replaced, or null when nothing is
			// selected. It also records the selected index for the current category.
			string r = null;

			// 分類
			string f = "";
			if (iFormatType.SelectedItem != null)
			{
				f = iFormatType.SelectedItem.ToString();
			}

			// 書式
			int n = this.iNumber_FormatList.SelectedIndex;
			if (n >= 0)
			{
				if (f == "数値")
				{
					_nNumber_FormatType_Number = n;
				}
				else if (f == "日付")
				{
					_nNumber_FormatType_Date = n;
				}
				else if (f == "時刻")
				{
					_nNumber_FormatType_Time = n; // 履歴
				}

				if (this._vNumber_Format != null)
				{
					if (n < _vNumber_Format.Count)
					{
						r = _vNumber_Format[n][1];
					}
				}

				// 数値と小数点
				string vN = "";
				// The digit pattern starts as "0". The delimiter makes it "#,##0", and each
				// decimal digit adds to ".0…". For example, delimiter on with 2 digits gives
				// "#,##0.00". With the digit pane hidden the pattern is "".
				if (gNumber.Visible)
				{
					// 数値（小数点）
					vN = "0";

					// 桁区切り
					if (this.iNumber_Delimiter.Checked)
					{
						vN = "#,##" + vN;
					}

					// 小数点以下の桁
					int m = (int)this.iNumber_DecimalDigit.Value;
					if (m > 0)
					{
						vN = vN + ".";
						for (int i = 0; i < m; i++)
						{
							vN = vN + "0";
						}
					}
				}

				// テンプレート置換
				if (r != null)
				{
					// Replaces every {N}. For example, "{N}_);\\({N}\\)" with "0.0" becomes
					// "0.0_);\\(0.0\\)". Date and time codes have no {N} and come back unchanged.
					r = r.Replace("{N}", vN);
				}
			}

			// 情報
			return r;
		}

		/// <summary>
		/// ■書式詳細内容を取得 for fMainDialog_DataStyle
		/// </summary>
		private void iNumber_FormatTextOption(object sender, System.EventArgs e)
		{
			// 書式詳細内容を取得
			string v = iNumber_FormatText();
			// A null result (no template selected) leaves the box text as it is.
			if (v != null)
			{
				this.iNumber_Format.Text = v;
			}
		}

		#endregion

		#region "Events for StyleType"

		/// <summary>
		/// ■選択型制御 for fMainDialog_DataStyle
		/// </summary>
		private void iSelect_CheckedChanged(object sender, System.EventArgs e)
		{
			// Each checkbox enables its own picker and text box.
			System.Windows.Forms.CheckBox o = (System.Windows.Forms.CheckBox)sender;

			// for iSelectOn
			if (o.Name == "iSelectOn")
			{
				this.iSelectOnCType.Enabled = o.Checked;
				this.iSelectOnC.Enabled = o.Checked;
			}

			// for iSelectOff
			else if (o.Name == "iSelectOff")
			{
				this.iSelectOffCType.Enabled = o.Checked;
				this.iSelectOffC.Enabled = o.Checked;
			}
		}

		/// <summary>
		/// ■選択型制御 for fMainDialog_DataStyle
		/// </summary>
		private void iSelectCType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Tag blocks re-entry. Setting SelectedIndex to 0 fires this handler again, and the
			// nested call sees Tag set, clears it and does nothing. For example, picking "☑"
			// copies it into the On box and resets the combo to blank.
			System.Windows.Forms.ComboBox o = (System.Windows.Forms.ComboBox)sender;
			System.Windows.Forms.TextBox vT = null;

			// フラグチェック
			if (o.Tag == null)
			{
				// for iSelectOn
				if (o.Name == "iSelectOnCType")
				{
					vT = iSelectOnC;
				}

				// for iSelectOff
				else if (o.Name == "iSelectOffCType")
				{
					vT = iSelectOffC;
				}

				// 　入力
				if (vT != null)
				{
					vT.Text = o.SelectedItem.ToString();
					o.Tag = true;
					o.SelectedIndex = 0;
				}
			}
			o.Tag = null;
		}

		/// <summary>
		/// ■文字列型制御 for fMainDialog_DataStyle
		/// </summary>
		private void iTextCnv_CheckedChanged(object sender, System.EventArgs e)
		{
			// チェックされていない場合は「折り返して全体を表示する」のみ入れる
			bool vwT = this.iPosition_WrapText.Checked;
			// Any text conversion option turns wrap text on. This handler never turns wrap text
			// off.
			if (!vwT)
			{
				if (this.iTextCnvTypeComma.Checked || this.iTextCnvTypeLF.Checked || this.iTextCnv.Checked)
				{
					this.iPosition_WrapText.Checked = true;
				}
			}

			// 使用フォームを制御
			if (this.iTextCnv.Checked)
			{
				// The custom separator box is editable only while its option is checked.
				this.iTextCnvC.Enabled = true;
			}
			else
			{
				this.iTextCnvC.Enabled = false;
			}
		}

		#endregion

		#region "Events for ImageType"

		/// <summary>
		/// ■写真型制御 for fMainDialog_DataStyle
		/// </summary>
		private void iImageSizeA_CheckedChanged(object sender, System.EventArgs e)
		{
			// 画像型
			bool w = true;
			// Checking a mode unchecks the other three. Those unchecks fire this handler again in
			// nested calls, but this outer call sets Enabled last. C locks both boxes. AW locks
			// height and resets it to "[自動]", and AH does the reverse. A and unchecking leave both
			// boxes editable.
			bool h = true;

			System.Windows.Forms.CheckBox o = (System.Windows.Forms.CheckBox)sender;

			if (o.Name == "iImageSizeC")
			{
				if (o.Checked)
				{
					w = false;
					h = false;
					this.iImageSizeA.Checked = false;
					this.iImageSizeAW.Checked = false;
					this.iImageSizeAH.Checked = false;
				}
			}
			else if (o.Name == "iImageSizeA")
			{
				if (o.Checked)
				{
					this.iImageSizeC.Checked = false;
					this.iImageSizeAW.Checked = false;
					this.iImageSizeAH.Checked = false;
				}
			}
			else if (o.Name == "iImageSizeAW")
			{
				if (o.Checked)
				{
					h = false;
					this.iImageSizeC.Checked = false;
					this.iImageSizeA.Checked = false;
					this.iImageSizeAH.Checked = false;
					this.iImageSizePixelH.Text = "";
					this.iNumber_LostFocus(this.iImageSizePixelH, null);
				}
			}
			else if (o.Name == "iImageSizeAH")
			{
				if (o.Checked)
				{
					w = false;
					this.iImageSizeC.Checked = false;
					this.iImageSizeA.Checked = false;
					this.iImageSizeAW.Checked = false;
					this.iImageSizePixelW.Text = "";
					this.iNumber_LostFocus(this.iImageSizePixelW, null);
				}
			}

			// 使用
			this.iImageSizePixelW.Enabled = w;
			this.iImageSizePixelH.Enabled = h;

			// 使用不可
			iEnabled();
		}

		/// <summary>
		/// ■写真型制御 for fMainDialog_DataStyle
		/// </summary>
		private void iImageOptionEditAs_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.RadioButton o = (System.Windows.Forms.RadioButton)sender;

			// AutoCheck is off, so the clicked option is flipped and the other two are cleared.
			// Clicking the checked option off leaves none selected, and TwoCell is then selected
			// as the fallback.
			o.Checked = !o.Checked;

			bool sw = false;
			if (o.Name == "iImageOptionEditAsTwoCell")
			{
				sw = o.Checked;
			}
			iImageOptionEditAsTwoCell.Checked = sw;

			sw = false;
			if (o.Name == "iImageOptionEditAsOneCell")
			{
				sw = o.Checked;
			}
			iImageOptionEditAsOneCell.Checked = sw;

			sw = false;
			if (o.Name == "iImageOptionEditAsAbsolute")
			{
				sw = o.Checked;
			}
			iImageOptionEditAsAbsolute.Checked = sw;

			// for 未選択
			if (!iImageOptionEditAsTwoCell.Checked && !iImageOptionEditAsOneCell.Checked && !iImageOptionEditAsAbsolute.Checked)
			{
				iImageOptionEditAsTwoCell.Checked = true;
			}
		}

		#endregion

		#region "Events for ColorType"

		/// <summary>
		/// ■カラー型制御 for fMainDialog_DataStyle
		/// </summary>
		private void iColor_Click(object sender, System.EventArgs e)
		{
			// Once armed by the Tags, a click flips the clicked target and clears the other, so at
			// most one of fill or font is chosen, and clicking the chosen one clears both.
			if ((bool)iColor_Fill.Tag && (bool)iColor_Font.Tag)
			{
				System.Windows.Forms.RadioButton o = (System.Windows.Forms.RadioButton)sender;

				o.Checked = !o.Checked;

				if (o.Name == "iColor_Fill")
				{
					iColor_Font.Checked = false;
				}
				else if (o.Name == "iColor_Font")
				{
					iColor_Fill.Checked = false;
				}
			}
			iColor_Fill.Tag = true; iColor_Font.Tag = true;
		}

		#endregion

		/// <summary>
		/// ■入力フォーム制御 for fMainDialog_Cell
		/// </summary>
		private void iEnabled()
		{
			// Save is always enabled in sheet mode. In cell mode with the image group shown, it
			// needs positive pixel sizes for the chosen mode, and "[自動]" or any text that is not a
			// number counts as 0. For example, width "200" with height "[自動]" disables Save under
			// A, but enables it under AW.
			bool fg = false;

			if (_vMode == "Sheet")
			{
				fg = true;
			}

			if (_vMode == "Cell")
			{
				fg = true;

				if (_fgImage)
				{
					// ピクセル数
					int w = 0;
					try
					{
						w = int.Parse(this.iImageSizePixelW.Text);
					}
					catch (System.Exception)
					{
					}
					int h = 0;
					try
					{
						h = int.Parse(this.iImageSizePixelH.Text);
					}
					catch (System.Exception)
					{
					}

					if (this.iImageSizeC.Checked)
					{
						// セル範囲内に収める
					}
					else if (this.iImageSizeA.Checked)
					{
						// ピクセル数範囲内に収める
						if (w <= 0 || h <= 0)
						{
							fg = false;
						}
					}
					else if (this.iImageSizeAW.Checked)
					{
						// ピクセル数の幅に縦横比合わせる
						if (w <= 0)
						{
							fg = false;
						}
					}
					else if (this.iImageSizeAH.Checked)
					{
						// ピクセル数の高さに縦横比合わせる
						if (h <= 0)
						{
							fg = false;
						}
					}
					else
					{
						// 未指定
						if (w <= 0 || h <= 0)
						{
							fg = false;
						}
					}
				}
			}

			// 適用許可
			this.btSave.Enabled = fg;
		}

		/// <summary>
		/// ■適用
		/// </summary>
		private void btSave_Click(object sender, System.EventArgs e)
		{
			// OK is set before the table is written, and the form is closed at the end.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;

			// Sheet
			if (_vMode == "Sheet")
			{
				// シート情報
				if (_fgSheet)
				{
					_vStyle["SheetName"] = this.iSheetName.Text;

					// シート情報
					_vStyle["SheetPrintPDF"] = "";
					_vStyle["SheetPrintPDF_Name"] = "";
					string vsheetprintpdf = "";
					string vsheetprintpdfName = "";
					string vsheetprintpdfNameNone = "";
					// Checked sheets are written as 1-based numbers and names, and unchecked
					// sheets as names. For example, with sheets A, B and C and only A and C
					// checked, the result is "1,3", "A/C" and "B".
					for (int i = 0; i < this.iSheetPrintPDF.Items.Count; i++)
					{
						if (this.iSheetPrintPDF.GetItemChecked(i))
						{
							if (vsheetprintpdf != "")
							{
								vsheetprintpdf += ",";
								vsheetprintpdfName += "/";
							}
							vsheetprintpdf += (i + 1).ToString();
							vsheetprintpdfName += this.iSheetPrintPDF.Items[i].ToString();
						}
						else
						{
							if (vsheetprintpdfNameNone != "")
							{
								vsheetprintpdfNameNone += "/";
							}
							vsheetprintpdfNameNone += this.iSheetPrintPDF.Items[i].ToString();
						}
					}
					_vStyle["SheetPrintPDF"] = vsheetprintpdf;
					_vStyle["SheetPrintPDF_Name"] = vsheetprintpdfName;
					_vStyle["SheetPrintPDF_NameNone"] = vsheetprintpdfNameNone;
				}

				// シートページ情報
				if (_fgSheetPage)
				{
					// The page flag is "1" or "0", and the cell and format texts are saved as
					// typed.
					_vStyle["SheetPage"] = "0";
					if (this.iSheetPage.Checked)
					{
						_vStyle["SheetPage"] = "1";
					}
					_vStyle["SheetPageCell"] = this.iSheetPageCell.Text;
					_vStyle["SheetPageFormat"] = this.iSheetPageFormat.Text;
				}
			}

			// Cell
			if (_vMode == "Cell")
			{
				// In each section the keys are first reset to their off values, so only what is
				// checked or filled in overrides them.
				string cT = (string)_vStyle["type"];

				// フォント
				if (this._fgFont)
				{
					_vStyle["FontName"] = "";
					_vStyle["FontSize"] = "";
					_vStyle["FontBold"] = "0";
					_vStyle["FontItalic"] = "0";
					_vStyle["FontStrike"] = "0";
					_vStyle["FontUnderLine"] = "";
					_vStyle["FontSuperscript"] = "";
					_vStyle["FontSubscript"] = "";
					_vStyle["FontFill"] = "";
					_vStyle["FontColor"] = "";

					// フォント
					if (this.iFont_Name.SelectedIndex >= 0)
					{
						// A typed font name is kept only if it is an installed family; otherwise
						// FontName stays "".
						_vStyle["FontName"] = this.iFont_Name.SelectedItem.ToString();
					}
					else
					{
						if (this.iFont_Name.Text != "")
						{
							if (this.iFont_Name.Items.Contains(this.iFont_Name.Text))
							{
								_vStyle["FontName"] = this.iFont_Name.Text;
							}
						}
					}

					// フォントサイズ
					if (this.iFont_Size.Text != "")
					{
						// A size that is not a number is saved as "".
						_vStyle["FontSize"] = _ParseDouble(this.iFont_Size.Text);
					}

					// Bold
					if (this.iFont_Bold.Checked)
					{
						_vStyle["FontBold"] = "1";
					}

					// Italic
					if (this.iFont_Italic.Checked)
					{
						_vStyle["FontItalic"] = "1";
					}

					// 取り消し線
					if (this.iFont_Strike.Checked)
					{
						_vStyle["FontStrike"] = "1";
					}

					// フォント下線型
					if (this.iFont_UnderLine.Checked)
					{
						// The label text itself is stored; Load matches it against the same four
						// labels.
						_vStyle["FontUnderLine"] = this.iFont_UnderLineType.SelectedItem.ToString();
					}

					// 上付き
					if (this.iFont_ExcelVerticalAlignmentFont_Superscript.Checked)
					{
						_vStyle["FontSuperscript"] = "1";
					}

					// 下付き
					if (this.iFont_ExcelVerticalAlignmentFont_Subscript.Checked)
					{
						_vStyle["FontSubscript"] = "1";
					}

					// 塗りつぶし
					if (this.iFont_Fill.Checked)
					{
						// Saved as the lowercase hex of ToArgb. Opaque red gives "ffff0000", which
						// _ParseColor reads back as 8 hex digits.
						_vStyle["FontFill"] = this.iFont_Fill_Color.BackColor.ToArgb().ToString("x");
					}

					// 色
					if (this.iFont_Color.Checked)
					{
						_vStyle["FontColor"] = this.iFont_Color_Color.BackColor.ToArgb().ToString("x");
					}
				}

				// 配置
				if (this._fgPosition)
				{
					_vStyle["PositionVerticalAlignment"] = "";
					_vStyle["PositionHorizontalAlignment"] = "";
					_vStyle["PositionShrinkToFit"] = "0";
					_vStyle["PositionWrapText"] = "0";
					_vStyle["PositionIndent"] = "0";

					// 初期化
					if (this.iPosition_VerticalAlignment_Top.Checked)
					{
						// Each check can overwrite the one before, but iPosition_Click keeps at
						// most one button per row checked.
						_vStyle["PositionVerticalAlignment"] = "Top";
					}
					if (this.iPosition_VerticalAlignment_Center.Checked)
					{
						_vStyle["PositionVerticalAlignment"] = "Center";
					}
					if (this.iPosition_VerticalAlignment_Bottom.Checked)
					{
						_vStyle["PositionVerticalAlignment"] = "Bottom";
					}
					if (this.iPosition_VerticalAlignment_Distributed.Checked)
					{
						_vStyle["PositionVerticalAlignment"] = "Distributed";
					}

					if (this.iPosition_HorizontalAlignment_Left.Checked)
					{
						_vStyle["PositionHorizontalAlignment"] = "Left";
					}
					if (this.iPosition_HorizontalAlignment_Center.Checked)
					{
						_vStyle["PositionHorizontalAlignment"] = "Center";
					}
					if (this.iPosition_HorizontalAlignment_Right.Checked)
					{
						_vStyle["PositionHorizontalAlignment"] = "Right";
					}
					if (this.iPosition_HorizontalAlignment_Distributed.Checked)
					{
						_vStyle["PositionHorizontalAlignment"] = "Distributed";
					}

					// 「縮小して全体を表示する」
					if (this.iPosition_ShrinkToFit.Checked)
					{
						_vStyle["PositionShrinkToFit"] = "1";
					}

					// 「折り返して全体を表示する」
					if (this.iPosition_WrapText.Checked)
					{
						_vStyle["PositionWrapText"] = "1";
					}

					// インデント
					_vStyle["PositionIndent"] = this.iPosition_Indent.Value.ToString();
				}

				// 表示形式
				if (_fgFormat)
				{
					// クラス
					mainConfig o = new mainConfig();

					// 数値
					if (_fgNumber)
					{
						// Number keys are reset first. FormatType is taken from the list only when
						// mainConfig.TypeFormatNumber accepts the cell type.
						_vStyle["FormatType"] = "";
						_vStyle["NumberFormat"] = "";
						_vStyle["NumberFormatList"] = "";
						_vStyle["NumberFormatDelimiter"] = "0";
						_vStyle["NumberFormatDecimalDigit"] = "0";

						if (o.TypeFormatNumber(cT))
						{
							// 分類
							if (this.iFormatType.SelectedIndex >= 0)
							{
								_vStyle["FormatType"] = this.iFormatType.SelectedItem.ToString();
							}
						}

						// 書式
						if (this.iNumber_Format.Text != "")
						{
							// "標準" never saves a format code. The template index is saved
							// separately so Load can reselect it.
							if ((string)_vStyle["FormatType"] != "標準")
							{
								_vStyle["NumberFormat"] = this.iNumber_Format.Text;
							}
						}

						// フォーム
						if (this.iNumber_FormatList.SelectedIndex >= 0)
						{
							_vStyle["NumberFormatList"] = this.iNumber_FormatList.SelectedIndex.ToString();
						}

						// 数値
						if (_fgNumberTypeNumber || _fgNumberTypeNumberDouble)
						{
							// 桁区切り
							if (this.iNumber_Delimiter.Checked)
							{
								// The delimiter is saved only for number types, and the digit
								// count only for decimal number types; otherwise they stay "0".
								_vStyle["NumberFormatDelimiter"] = "1";
							}

							// 小数点以下の桁
							if (_fgNumberTypeNumberDouble)
							{
								_vStyle["NumberFormatDecimalDigit"] = this.iNumber_DecimalDigit.Value.ToString();
							}
						}
					}

					// 選択型
					if (_fgSelect)
					{
						if (o.TypeFormatBool(cT))
						{
							// For BOOL types FormatType is forced to "BOOL", overriding what the
							// number section wrote.
							_vStyle["FormatType"] = "BOOL";
						}

						// 文字列
						_vStyle["SelectOn"] = "";
						_vStyle["SelectOff"] = "";
						if (this.iSelectOn.Checked)
						{
							_vStyle["SelectOn"] = this.iSelectOnC.Text;
						}
						if (this.iSelectOff.Checked)
						{
							_vStyle["SelectOff"] = this.iSelectOffC.Text;
						}
					}

					// 文字列型
					if (_fgText)
					{
						// Conversion flags are "1" or "", and the custom separator is saved only
						// while its option is checked.
						_vStyle["TextCnvTypeComma"] = "";
						_vStyle["TextCnvTypeLF"] = "";
						_vStyle["TextCnv"] = "";

						if (this.iTextCnvTypeComma.Checked)
						{
							_vStyle["TextCnvTypeComma"] = "1";
						}
						if (this.iTextCnvTypeLF.Checked)
						{
							_vStyle["TextCnvTypeLF"] = "1";
						}

						if (this.iTextCnv.Checked)
						{
							_vStyle["TextCnv"] = this.iTextCnvC.Text;
						}
					}
				}

				// 保護
				if (this._fgProtection)
				{
					// Protection flags are "1" or "0".
					_vStyle["ProtectionLocked"] = "0";
					_vStyle["ProtectionHidden"] = "0";

					// 保護
					if (this.iStyle_Protection_Locked.Checked)
					{
						_vStyle["ProtectionLocked"] = "1";
					}

					// 保護
					if (this.iStyle_Protection_Hidden.Checked)
					{
						_vStyle["ProtectionHidden"] = "1";
					}
				}

				// 画像型
				if (_fgImage)
				{
					// Defaults for image options that no control overrides. Padding is saved as
					// typed.
					_vStyle["ImageSizeA"] = "";
					_vStyle["ImageSizeW"] = "";
					_vStyle["ImageSizeH"] = "";
					_vStyle["ImagePadding"] = this.iImagePadding.Text;
					_vStyle["ImageResize"] = "1";
					_vStyle["ImageEditAs"] = "OneCell";
					_vStyle["ImagePrint"] = "1";
					_vStyle["ImageLock"] = "1";

					// 配置
					if (this.iImageSizeC.Checked)
					{
						// セル範囲内に収める
						_vStyle["ImageSizeA"] = "C";
						// Each mode saves only the sizes it uses; the others are "".
						_vStyle["ImageSizeW"] = "";
						_vStyle["ImageSizeH"] = "";
					}
					else if (this.iImageSizeA.Checked)
					{
						// ピクセル数範囲内に収める
						_vStyle["ImageSizeA"] = "A";
						_vStyle["ImageSizeW"] = this.iImageSizePixelW.Text;
						_vStyle["ImageSizeH"] = this.iImageSizePixelH.Text;
					}
					else if (this.iImageSizeAW.Checked)
					{
						// ピクセル数の幅に縦横比合わせる
						_vStyle["ImageSizeA"] = "AW";
						_vStyle["ImageSizeW"] = this.iImageSizePixelW.Text;
						_vStyle["ImageSizeH"] = "";
					}
					else if (this.iImageSizeAH.Checked)
					{
						// ピクセル数の高さに縦横比合わせる
						_vStyle["ImageSizeA"] = "AH";
						_vStyle["ImageSizeW"] = "";
						_vStyle["ImageSizeH"] = this.iImageSizePixelH.Text;
					}
					else
					{
						// 未指定
						_vStyle["ImageSizeA"] = "";
						_vStyle["ImageSizeW"] = this.iImageSizePixelW.Text;
						_vStyle["ImageSizeH"] = this.iImageSizePixelH.Text;
					}
					// The "[自動]" placeholder is saved as "", so only real numbers reach the table.
					if ((string)_vStyle["ImageSizeW"] == this._DEF_SIZE_AUTO)
					{
						_vStyle["ImageSizeW"] = "";
					}
					if ((string)_vStyle["ImageSizeH"] == this._DEF_SIZE_AUTO)
					{
						_vStyle["ImageSizeH"] = "";
					}

					// 余白
					_vStyle["ImagePadding"] = this.iImagePadding.Text;

					// ピクセル数にリサイズする
					if (this.iImageResize.Checked)
					{
						// Resize, print and lock are saved as "1" or "0".
						_vStyle["ImageResize"] = "1";
					}
					else
					{
						_vStyle["ImageResize"] = "0";
					}

					// サイズ指定
					if (this.iImageOptionEditAsTwoCell.Checked)
					{
						// セルに合わせて移動やサイズを調整
						_vStyle["ImageEditAs"] = "TwoCell";
					}
					else if (this.iImageOptionEditAsOneCell.Checked)
					{
						// セルに合わせて移動するがサイズ変更はしない
						_vStyle["ImageEditAs"] = "OneCell";
					}
					else if (this.iImageOptionEditAsAbsolute.Checked)
					{
						// セルに合わせて移動やサイズ変更をしない
						_vStyle["ImageEditAs"] = "Absolute";
					}

					// オブジェクトを印刷する / する
					if (this.iImageOptionPrint.Checked)
					{
						_vStyle["ImagePrint"] = "1";
					}
					else
					{
						_vStyle["ImagePrint"] = "0";
					}

					// ロック
					if (this.iImageOptionLock.Checked)
					{
						_vStyle["ImageLock"] = "1";
					}
					else
					{
						_vStyle["ImageLock"] = "0";
					}
				}

				// カラー型
				if (this._fgColor)
				{
					// The colour target is "Fill", "Font" or "".
					_vStyle["Color"] = "";

					if (this.iColor_Fill.Checked)
					{
						_vStyle["Color"] = "Fill";
					}

					if (this.iColor_Font.Checked)
					{
						_vStyle["Color"] = "Font";
					}
				}
			}

			// Closing after the writes; DialogResult was already OK.
			this.Close();
		}

		/// <summary>
		/// ■リセット
		/// </summary>
		private void btClear_Click(object sender, System.EventArgs e)
		{
			// Clear also returns OK, but the table is emptied except for type_src, and type and
			// cell_type are reset to type_src.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;

			// セルを保持
			bool fg = false;

			if ((string)_vStyle["type"] != (string)_vStyle["type_src"])
			{
				fg = true;
			}
			else
			{
				fg = true;
			}

			// type_src is read before Clear so the cell's original type survives the reset.
			string src = (string)_vStyle["type_src"];
			if (_vStyle != null)
			{
				_vStyle.Clear();
			}
			_vStyle["type_src"] = src;
			_vStyle["type"] = _vStyle["cell_type"] = _vStyle["type_src"];

			if (fg)
			{
				this.Close();
			}
		}

		/// <summary>
		/// ■キャンセル
		/// </summary>
		private void btCancel_Click(object sender, System.EventArgs e)
		{
			// This handler writes nothing to the table. Load itself may already have blanked
			// unreadable FontUnderLine, FontFill or FontColor values in it.
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;

			this.Close();
		}

        /// <summary>
        /// Wired in the designer to both pixel boxes' TextChanged and to iImageSizeA's
        /// CheckedChanged. In A mode, width and height texts that differ as strings show a balloon
        /// warning at the edited box, or at the width box when the mode is switched on. Equal
        /// texts, or unchecking A, hide it.
        /// </summary>
        private void validation(object sender, EventArgs e)
        {
            if ((sender as Control).Name.Equals("iImageSizePixelW") || 
                (sender as Control).Name.Equals("iImageSizePixelH"))
            {
                if (this.iImageSizeA.Checked)
                {
                    if (!this.iImageSizePixelW.Text.Equals(this.iImageSizePixelH.Text))
                    {
                        c1SuperTooltip1.Show("縦横比が一致していません。\r\n一致していない場合、「ピクセル数の幅に縦横比合わせる」と同義になります。", sender as Control);
                    }
                    else
                    {
                        c1SuperTooltip1.Hide();
                    }
                }
            }
            else if ((sender as Control).Name.Equals("iImageSizeA"))
            {
                if (this.iImageSizeA.Checked)
                {
                    if (!this.iImageSizePixelW.Text.Equals(this.iImageSizePixelH.Text))
                    {
                        c1SuperTooltip1.Show("縦横比が一致していません。\r\n一致していない場合、「ピクセル数の幅に縦横比合わせる」と同義になります。", this.iImageSizePixelW);
                    }
                }
                else
                {
                    c1SuperTooltip1.Hide();
                }
            }
        }
        #region Windows フォーム デザイナによって生成されたコード

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
		{
			// Releases the designer container, including both tooltip components, before the base
			// form disposes.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.iImageSizePixelW = new System.Windows.Forms.TextBox();
			this.btSave = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.gImage = new System.Windows.Forms.GroupBox();
			this.gImageOption = new System.Windows.Forms.GroupBox();
			this.iImageOptionLock = new System.Windows.Forms.CheckBox();
			this.iImageOptionPrint = new System.Windows.Forms.CheckBox();
			this.iImageOptionEditAsAbsolute = new System.Windows.Forms.RadioButton();
			this.iImageOptionEditAsOneCell = new System.Windows.Forms.RadioButton();
			this.iImageOptionEditAsTwoCell = new System.Windows.Forms.RadioButton();
			this.gImageSize = new System.Windows.Forms.GroupBox();
			this.iImageSizeC = new System.Windows.Forms.CheckBox();
			this.iImageResize = new System.Windows.Forms.CheckBox();
			this.iImageSizeA = new System.Windows.Forms.CheckBox();
			this.gImageSizePixel = new System.Windows.Forms.GroupBox();
			this.lImageSizePixelH_ = new System.Windows.Forms.Label();
			this.lImagePadding_ = new System.Windows.Forms.Label();
			this.lImageSizePixelW_ = new System.Windows.Forms.Label();
			this.lImageSizePixelH = new System.Windows.Forms.Label();
			this.iImagePadding = new System.Windows.Forms.TextBox();
			this.lImagePadding = new System.Windows.Forms.Label();
			this.iImageSizePixelH = new System.Windows.Forms.TextBox();
			this.lImageSizePixelW = new System.Windows.Forms.Label();
			this.iImageSizeAH = new System.Windows.Forms.CheckBox();
			this.iImageSizeAW = new System.Windows.Forms.CheckBox();
			this.gSelect = new System.Windows.Forms.GroupBox();
			this.iSelectOff = new System.Windows.Forms.CheckBox();
			this.iSelectOn = new System.Windows.Forms.CheckBox();
			this.lSelectOff = new System.Windows.Forms.Label();
			this.iSelectOffCType = new System.Windows.Forms.ComboBox();
			this.iSelectOffC = new System.Windows.Forms.TextBox();
			this.lSelectOn = new System.Windows.Forms.Label();
			this.iSelectOnCType = new System.Windows.Forms.ComboBox();
			this.iSelectOnC = new System.Windows.Forms.TextBox();
			this.gText = new System.Windows.Forms.GroupBox();
			this.iTextCnvTypeLF = new System.Windows.Forms.CheckBox();
			this.lTextCnv = new System.Windows.Forms.Label();
			this.iTextCnvC = new System.Windows.Forms.TextBox();
			this.iTextCnv = new System.Windows.Forms.CheckBox();
			this.iTextCnvTypeComma = new System.Windows.Forms.CheckBox();
			this.gSheetPage = new System.Windows.Forms.GroupBox();
			this.lSheetPageFormat = new System.Windows.Forms.Label();
			this.iSheetPageFormat = new System.Windows.Forms.TextBox();
			this.lSheetPageCell = new System.Windows.Forms.Label();
			this.iSheetPageCell = new System.Windows.Forms.TextBox();
			this.iSheetPage = new System.Windows.Forms.CheckBox();
			this.gFormat = new System.Windows.Forms.GroupBox();
			this.gNumber = new System.Windows.Forms.GroupBox();
			this.lNumber_DecimalDigit = new System.Windows.Forms.Label();
			this.iNumber_Delimiter = new System.Windows.Forms.CheckBox();
			this.iNumber_DecimalDigit = new System.Windows.Forms.NumericUpDown();
			this.gNumberFormat = new System.Windows.Forms.GroupBox();
			this.iNumber_Format = new System.Windows.Forms.TextBox();
			this.iNumber_FormatList = new System.Windows.Forms.ListBox();
			this.iFormatType = new System.Windows.Forms.ListBox();
			this.gColor = new System.Windows.Forms.GroupBox();
			this.iColor_Font = new System.Windows.Forms.RadioButton();
			this.iColor_Fill = new System.Windows.Forms.RadioButton();
			this.gFont = new System.Windows.Forms.GroupBox();
			this.iFont_Color_Color = new System.Windows.Forms.PictureBox();
			this.iFont_Fill_Color = new System.Windows.Forms.PictureBox();
			this.iFont_UnderLine = new System.Windows.Forms.RadioButton();
			this.iFont_ExcelVerticalAlignmentFont_Subscript = new System.Windows.Forms.RadioButton();
			this.iFont_ExcelVerticalAlignmentFont_Superscript = new System.Windows.Forms.RadioButton();
			this.iFont_Color = new System.Windows.Forms.RadioButton();
			this.iFont_Fill = new System.Windows.Forms.RadioButton();
			this.iFont_UnderLineType = new System.Windows.Forms.ComboBox();
			this.lFont = new System.Windows.Forms.PictureBox();
			this.iFont_Strike = new System.Windows.Forms.RadioButton();
			this.iFont_Name = new System.Windows.Forms.ComboBox();
			this.iFont_Italic = new System.Windows.Forms.RadioButton();
			this.iFont_Size = new System.Windows.Forms.ComboBox();
			this.iFont_Bold = new System.Windows.Forms.RadioButton();
			this.gPosition = new System.Windows.Forms.GroupBox();
			this.iPosition_WrapText = new System.Windows.Forms.CheckBox();
			this.lPosition_Indent = new System.Windows.Forms.Label();
			this.iPosition_ShrinkToFit = new System.Windows.Forms.CheckBox();
			this.iPosition_HorizontalAlignment_Distributed = new System.Windows.Forms.RadioButton();
			this.iPosition_HorizontalAlignment_Right = new System.Windows.Forms.RadioButton();
			this.iPosition_HorizontalAlignment_Center = new System.Windows.Forms.RadioButton();
			this.iPosition_HorizontalAlignment_Left = new System.Windows.Forms.RadioButton();
			this.iPosition_VerticalAlignment_Distributed = new System.Windows.Forms.RadioButton();
			this.iPosition_VerticalAlignment_Bottom = new System.Windows.Forms.RadioButton();
			this.iPosition_VerticalAlignment_Center = new System.Windows.Forms.RadioButton();
			this.iPosition_VerticalAlignment_Top = new System.Windows.Forms.RadioButton();
			this.iPosition_Indent = new System.Windows.Forms.NumericUpDown();
			this.gProtection = new System.Windows.Forms.GroupBox();
			this.iStyle_Protection_Hidden = new System.Windows.Forms.CheckBox();
			this.iStyle_Protection_Locked = new System.Windows.Forms.CheckBox();
			this.DlgColor = new System.Windows.Forms.ColorDialog();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.btClear = new System.Windows.Forms.Button();
			this.gSheet = new System.Windows.Forms.GroupBox();
			this.gSheetName = new System.Windows.Forms.GroupBox();
			this.lSheetName = new System.Windows.Forms.Label();
			this.lSheetNameSelect_ = new System.Windows.Forms.Label();
			this.iSheetName = new System.Windows.Forms.TextBox();
			this.iSheetNameSelect = new System.Windows.Forms.ComboBox();
			this.lSheetNameSelect = new System.Windows.Forms.Label();
			this.gSheetPrintPDF = new System.Windows.Forms.GroupBox();
			this.iSheetPrintPDF = new System.Windows.Forms.CheckedListBox();
			this.c1SuperTooltip1 = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
			this.gImage.SuspendLayout();
			this.gImageOption.SuspendLayout();
			this.gImageSize.SuspendLayout();
			this.gImageSizePixel.SuspendLayout();
			this.gSelect.SuspendLayout();
			this.gText.SuspendLayout();
			this.gSheetPage.SuspendLayout();
			this.gFormat.SuspendLayout();
			this.gNumber.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.iNumber_DecimalDigit)).BeginInit();
			this.gNumberFormat.SuspendLayout();
			this.gColor.SuspendLayout();
			this.gFont.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.iFont_Color_Color)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iFont_Fill_Color)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lFont)).BeginInit();
			this.gPosition.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.iPosition_Indent)).BeginInit();
			this.gProtection.SuspendLayout();
			this.gSheet.SuspendLayout();
			this.gSheetName.SuspendLayout();
			this.gSheetPrintPDF.SuspendLayout();
			this.SuspendLayout();
			// 
			// iImageSizePixelW
			// 
			this.iImageSizePixelW.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.iImageSizePixelW.Location = new System.Drawing.Point(45, 18);
			this.iImageSizePixelW.MaxLength = 4;
			this.iImageSizePixelW.Name = "iImageSizePixelW";
			this.iImageSizePixelW.Size = new System.Drawing.Size(45, 19);
			this.iImageSizePixelW.TabIndex = 521;
			this.iImageSizePixelW.TextChanged += new System.EventHandler(this.validation);
			// 
			// btSave
			// 
			this.btSave.Location = new System.Drawing.Point(12, 991);
			this.btSave.Name = "btSave";
			this.btSave.Size = new System.Drawing.Size(81, 33);
			this.btSave.TabIndex = 901;
			this.btSave.Text = "設定(&S)";
			this.btSave.UseVisualStyleBackColor = true;
			this.btSave.Click += new System.EventHandler(this.btSave_Click);
			// 
			// btCancel
			// 
			this.btCancel.Location = new System.Drawing.Point(186, 991);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(81, 33);
			this.btCancel.TabIndex = 902;
			this.btCancel.Text = "キャンセル(&C)";
			this.btCancel.UseVisualStyleBackColor = true;
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// gImage
			// 
			this.gImage.Controls.Add(this.gImageOption);
			this.gImage.Controls.Add(this.gImageSize);
			this.gImage.Location = new System.Drawing.Point(388, 570);
			this.gImage.Name = "gImage";
			this.gImage.Size = new System.Drawing.Size(381, 397);
			this.gImage.TabIndex = 500;
			this.gImage.TabStop = false;
			this.gImage.Text = "写真型";
			// 
			// gImageOption
			// 
			this.gImageOption.Controls.Add(this.iImageOptionLock);
			this.gImageOption.Controls.Add(this.iImageOptionPrint);
			this.gImageOption.Controls.Add(this.iImageOptionEditAsAbsolute);
			this.gImageOption.Controls.Add(this.iImageOptionEditAsOneCell);
			this.gImageOption.Controls.Add(this.iImageOptionEditAsTwoCell);
			this.gImageOption.Location = new System.Drawing.Point(12, 253);
			this.gImageOption.Name = "gImageOption";
			this.gImageOption.Size = new System.Drawing.Size(356, 132);
			this.gImageOption.TabIndex = 540;
			this.gImageOption.TabStop = false;
			this.gImageOption.Text = "プロパティ";
			// 
			// iImageOptionLock
			// 
			this.iImageOptionLock.AutoSize = true;
			this.iImageOptionLock.Location = new System.Drawing.Point(13, 107);
			this.iImageOptionLock.Name = "iImageOptionLock";
			this.iImageOptionLock.Size = new System.Drawing.Size(48, 16);
			this.iImageOptionLock.TabIndex = 514;
			this.iImageOptionLock.Text = "ロック";
			this.iImageOptionLock.UseVisualStyleBackColor = true;
			// 
			// iImageOptionPrint
			// 
			this.iImageOptionPrint.AutoSize = true;
			this.iImageOptionPrint.Location = new System.Drawing.Point(13, 85);
			this.iImageOptionPrint.Name = "iImageOptionPrint";
			this.iImageOptionPrint.Size = new System.Drawing.Size(127, 16);
			this.iImageOptionPrint.TabIndex = 513;
			this.iImageOptionPrint.Text = "オブジェクトを印刷する";
			this.iImageOptionPrint.UseVisualStyleBackColor = true;
			// 
			// iImageOptionEditAsAbsolute
			// 
			this.iImageOptionEditAsAbsolute.AutoCheck = false;
			this.iImageOptionEditAsAbsolute.AutoSize = true;
			this.iImageOptionEditAsAbsolute.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.iImageOptionEditAsAbsolute.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.ControlDark;
			this.iImageOptionEditAsAbsolute.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
			this.iImageOptionEditAsAbsolute.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
			this.iImageOptionEditAsAbsolute.Location = new System.Drawing.Point(13, 63);
			this.iImageOptionEditAsAbsolute.Name = "iImageOptionEditAsAbsolute";
			this.iImageOptionEditAsAbsolute.Size = new System.Drawing.Size(218, 16);
			this.iImageOptionEditAsAbsolute.TabIndex = 512;
			this.iImageOptionEditAsAbsolute.TabStop = true;
			this.iImageOptionEditAsAbsolute.Tag = "";
			this.iImageOptionEditAsAbsolute.Text = "セルに合わせて移動やサイズ変更をしない";
			this.iImageOptionEditAsAbsolute.UseVisualStyleBackColor = true;
			// 
			// iImageOptionEditAsOneCell
			// 
			this.iImageOptionEditAsOneCell.AutoCheck = false;
			this.iImageOptionEditAsOneCell.AutoSize = true;
			this.iImageOptionEditAsOneCell.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.iImageOptionEditAsOneCell.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.ControlDark;
			this.iImageOptionEditAsOneCell.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
			this.iImageOptionEditAsOneCell.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
			this.iImageOptionEditAsOneCell.Location = new System.Drawing.Point(13, 41);
			this.iImageOptionEditAsOneCell.Name = "iImageOptionEditAsOneCell";
			this.iImageOptionEditAsOneCell.Size = new System.Drawing.Size(238, 16);
			this.iImageOptionEditAsOneCell.TabIndex = 511;
			this.iImageOptionEditAsOneCell.TabStop = true;
			this.iImageOptionEditAsOneCell.Tag = "";
			this.iImageOptionEditAsOneCell.Text = "セルに合わせて移動するがサイズ変更はしない";
			this.iImageOptionEditAsOneCell.UseVisualStyleBackColor = true;
			// 
			// iImageOptionEditAsTwoCell
			// 
			this.iImageOptionEditAsTwoCell.AutoCheck = false;
			this.iImageOptionEditAsTwoCell.AutoSize = true;
			this.iImageOptionEditAsTwoCell.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.iImageOptionEditAsTwoCell.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.ControlDark;
			this.iImageOptionEditAsTwoCell.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
			this.iImageOptionEditAsTwoCell.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
			this.iImageOptionEditAsTwoCell.Location = new System.Drawing.Point(13, 19);
			this.iImageOptionEditAsTwoCell.Name = "iImageOptionEditAsTwoCell";
			this.iImageOptionEditAsTwoCell.Size = new System.Drawing.Size(208, 16);
			this.iImageOptionEditAsTwoCell.TabIndex = 510;
			this.iImageOptionEditAsTwoCell.TabStop = true;
			this.iImageOptionEditAsTwoCell.Tag = "";
			this.iImageOptionEditAsTwoCell.Text = "セルに合わせて移動やサイズを変更する";
			this.iImageOptionEditAsTwoCell.UseVisualStyleBackColor = true;
			// 
			// gImageSize
			// 
			this.gImageSize.Controls.Add(this.iImageSizeC);
			this.gImageSize.Controls.Add(this.iImageResize);
			this.gImageSize.Controls.Add(this.iImageSizeA);
			this.gImageSize.Controls.Add(this.gImageSizePixel);
			this.gImageSize.Controls.Add(this.iImageSizeAH);
			this.gImageSize.Controls.Add(this.iImageSizeAW);
			this.gImageSize.Location = new System.Drawing.Point(12, 17);
			this.gImageSize.Name = "gImageSize";
			this.gImageSize.Size = new System.Drawing.Size(356, 230);
			this.gImageSize.TabIndex = 510;
			this.gImageSize.TabStop = false;
			this.gImageSize.Text = "サイズ";
			// 
			// iImageSizeC
			// 
			this.iImageSizeC.AutoSize = true;
			this.iImageSizeC.Location = new System.Drawing.Point(13, 116);
			this.iImageSizeC.Name = "iImageSizeC";
			this.iImageSizeC.Size = new System.Drawing.Size(120, 16);
			this.iImageSizeC.TabIndex = 530;
			this.iImageSizeC.Text = "セル範囲内に収める";
			this.iImageSizeC.UseVisualStyleBackColor = true;
			// 
			// iImageResize
			// 
			this.iImageResize.AutoSize = true;
			this.iImageResize.Location = new System.Drawing.Point(13, 204);
			this.iImageResize.Name = "iImageResize";
			this.iImageResize.Size = new System.Drawing.Size(137, 16);
			this.iImageResize.TabIndex = 534;
			this.iImageResize.Text = "ピクセル数にリサイズする";
			this.iImageResize.UseVisualStyleBackColor = true;
			// 
			// iImageSizeA
			// 
			this.iImageSizeA.AutoSize = true;
			this.iImageSizeA.Location = new System.Drawing.Point(13, 138);
			this.iImageSizeA.Name = "iImageSizeA";
			this.iImageSizeA.Size = new System.Drawing.Size(149, 16);
			this.iImageSizeA.TabIndex = 531;
			this.iImageSizeA.Text = "ピクセル数範囲内に収める";
			this.iImageSizeA.UseVisualStyleBackColor = true;
			this.iImageSizeA.CheckedChanged += new System.EventHandler(this.validation);
			// 
			// gImageSizePixel
			// 
			this.gImageSizePixel.Controls.Add(this.lImageSizePixelH_);
			this.gImageSizePixel.Controls.Add(this.lImagePadding_);
			this.gImageSizePixel.Controls.Add(this.lImageSizePixelW_);
			this.gImageSizePixel.Controls.Add(this.lImageSizePixelH);
			this.gImageSizePixel.Controls.Add(this.iImagePadding);
			this.gImageSizePixel.Controls.Add(this.lImagePadding);
			this.gImageSizePixel.Controls.Add(this.iImageSizePixelH);
			this.gImageSizePixel.Controls.Add(this.lImageSizePixelW);
			this.gImageSizePixel.Controls.Add(this.iImageSizePixelW);
			this.gImageSizePixel.Location = new System.Drawing.Point(13, 18);
			this.gImageSizePixel.Name = "gImageSizePixel";
			this.gImageSizePixel.Size = new System.Drawing.Size(330, 92);
			this.gImageSizePixel.TabIndex = 520;
			this.gImageSizePixel.TabStop = false;
			this.gImageSizePixel.Text = "ピクセル数";
			// 
			// lImageSizePixelH_
			// 
			this.lImageSizePixelH_.AutoSize = true;
			this.lImageSizePixelH_.Location = new System.Drawing.Point(96, 45);
			this.lImageSizePixelH_.Name = "lImageSizePixelH_";
			this.lImageSizePixelH_.Size = new System.Drawing.Size(29, 12);
			this.lImageSizePixelH_.TabIndex = 0;
			this.lImageSizePixelH_.Text = "pixel";
			// 
			// lImagePadding_
			// 
			this.lImagePadding_.AutoSize = true;
			this.lImagePadding_.Location = new System.Drawing.Point(96, 70);
			this.lImagePadding_.Name = "lImagePadding_";
			this.lImagePadding_.Size = new System.Drawing.Size(29, 12);
			this.lImagePadding_.TabIndex = 0;
			this.lImagePadding_.Text = "pixel";
			// 
			// lImageSizePixelW_
			// 
			this.lImageSizePixelW_.AutoSize = true;
			this.lImageSizePixelW_.Location = new System.Drawing.Point(96, 21);
			this.lImageSizePixelW_.Name = "lImageSizePixelW_";
			this.lImageSizePixelW_.Size = new System.Drawing.Size(29, 12);
			this.lImageSizePixelW_.TabIndex = 0;
			this.lImageSizePixelW_.Text = "pixel";
			// 
			// lImageSizePixelH
			// 
			this.lImageSizePixelH.AutoSize = true;
			this.lImageSizePixelH.Location = new System.Drawing.Point(11, 47);
			this.lImageSizePixelH.Name = "lImageSizePixelH";
			this.lImageSizePixelH.Size = new System.Drawing.Size(17, 12);
			this.lImageSizePixelH.TabIndex = 0;
			this.lImageSizePixelH.Text = "高";
			// 
			// iImagePadding
			// 
			this.iImagePadding.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.iImagePadding.Location = new System.Drawing.Point(46, 67);
			this.iImagePadding.MaxLength = 2;
			this.iImagePadding.Name = "iImagePadding";
			this.iImagePadding.Size = new System.Drawing.Size(44, 19);
			this.iImagePadding.TabIndex = 523;
			this.iImagePadding.Text = "0";
			// 
			// lImagePadding
			// 
			this.lImagePadding.AutoSize = true;
			this.lImagePadding.Location = new System.Drawing.Point(11, 71);
			this.lImagePadding.Name = "lImagePadding";
			this.lImagePadding.Size = new System.Drawing.Size(29, 12);
			this.lImagePadding.TabIndex = 0;
			this.lImagePadding.Text = "余白";
			// 
			// iImageSizePixelH
			// 
			this.iImageSizePixelH.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.iImageSizePixelH.Location = new System.Drawing.Point(45, 43);
			this.iImageSizePixelH.MaxLength = 4;
			this.iImageSizePixelH.Name = "iImageSizePixelH";
			this.iImageSizePixelH.Size = new System.Drawing.Size(45, 19);
			this.iImageSizePixelH.TabIndex = 522;
			this.iImageSizePixelH.TextChanged += new System.EventHandler(this.validation);
			// 
			// lImageSizePixelW
			// 
			this.lImageSizePixelW.AutoSize = true;
			this.lImageSizePixelW.Location = new System.Drawing.Point(11, 22);
			this.lImageSizePixelW.Name = "lImageSizePixelW";
			this.lImageSizePixelW.Size = new System.Drawing.Size(17, 12);
			this.lImageSizePixelW.TabIndex = 0;
			this.lImageSizePixelW.Text = "幅";
			// 
			// iImageSizeAH
			// 
			this.iImageSizeAH.AutoSize = true;
			this.iImageSizeAH.Location = new System.Drawing.Point(13, 182);
			this.iImageSizeAH.Name = "iImageSizeAH";
			this.iImageSizeAH.Size = new System.Drawing.Size(189, 16);
			this.iImageSizeAH.TabIndex = 533;
			this.iImageSizeAH.Text = "ピクセル数の高さに縦横比合わせる";
			this.iImageSizeAH.UseVisualStyleBackColor = true;
			// 
			// iImageSizeAW
			// 
			this.iImageSizeAW.AutoSize = true;
			this.iImageSizeAW.Location = new System.Drawing.Point(13, 160);
			this.iImageSizeAW.Name = "iImageSizeAW";
			this.iImageSizeAW.Size = new System.Drawing.Size(181, 16);
			this.iImageSizeAW.TabIndex = 532;
			this.iImageSizeAW.Text = "ピクセル数の幅に縦横比合わせる";
			this.iImageSizeAW.UseVisualStyleBackColor = true;
			// 
			// gSelect
			// 
			this.gSelect.Controls.Add(this.iSelectOff);
			this.gSelect.Controls.Add(this.iSelectOn);
			this.gSelect.Controls.Add(this.lSelectOff);
			this.gSelect.Controls.Add(this.iSelectOffCType);
			this.gSelect.Controls.Add(this.iSelectOffC);
			this.gSelect.Controls.Add(this.lSelectOn);
			this.gSelect.Controls.Add(this.iSelectOnCType);
			this.gSelect.Controls.Add(this.iSelectOnC);
			this.gSelect.Location = new System.Drawing.Point(380, 13);
			this.gSelect.Name = "gSelect";
			this.gSelect.Size = new System.Drawing.Size(246, 178);
			this.gSelect.TabIndex = 330;
			this.gSelect.TabStop = false;
			// 
			// iSelectOff
			// 
			this.iSelectOff.AutoSize = true;
			this.iSelectOff.Location = new System.Drawing.Point(10, 77);
			this.iSelectOff.Name = "iSelectOff";
			this.iSelectOff.Size = new System.Drawing.Size(69, 16);
			this.iSelectOff.TabIndex = 334;
			this.iSelectOff.Text = "[ Off ] を";
			this.iSelectOff.UseVisualStyleBackColor = true;
			// 
			// iSelectOn
			// 
			this.iSelectOn.AutoSize = true;
			this.iSelectOn.Location = new System.Drawing.Point(10, 27);
			this.iSelectOn.Name = "iSelectOn";
			this.iSelectOn.Size = new System.Drawing.Size(71, 16);
			this.iSelectOn.TabIndex = 331;
			this.iSelectOn.Text = "[ On  ] を";
			this.iSelectOn.UseVisualStyleBackColor = true;
			// 
			// lSelectOff
			// 
			this.lSelectOff.AutoSize = true;
			this.lSelectOff.Location = new System.Drawing.Point(183, 78);
			this.lSelectOff.Name = "lSelectOff";
			this.lSelectOff.Size = new System.Drawing.Size(57, 12);
			this.lSelectOff.TabIndex = 0;
			this.lSelectOff.Text = "に変換する";
			// 
			// iSelectOffCType
			// 
			this.iSelectOffCType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.iSelectOffCType.FormattingEnabled = true;
			this.iSelectOffCType.Location = new System.Drawing.Point(88, 64);
			this.iSelectOffCType.Name = "iSelectOffCType";
			this.iSelectOffCType.Size = new System.Drawing.Size(89, 20);
			this.iSelectOffCType.TabIndex = 335;
			// 
			// iSelectOffC
			// 
			this.iSelectOffC.Enabled = false;
			this.iSelectOffC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.iSelectOffC.Location = new System.Drawing.Point(88, 86);
			this.iSelectOffC.MaxLength = 100;
			this.iSelectOffC.Name = "iSelectOffC";
			this.iSelectOffC.Size = new System.Drawing.Size(89, 19);
			this.iSelectOffC.TabIndex = 336;
			// 
			// lSelectOn
			// 
			this.lSelectOn.AutoSize = true;
			this.lSelectOn.Location = new System.Drawing.Point(183, 28);
			this.lSelectOn.Name = "lSelectOn";
			this.lSelectOn.Size = new System.Drawing.Size(57, 12);
			this.lSelectOn.TabIndex = 0;
			this.lSelectOn.Text = "に変換する";
			// 
			// iSelectOnCType
			// 
			this.iSelectOnCType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.iSelectOnCType.FormattingEnabled = true;
			this.iSelectOnCType.Location = new System.Drawing.Point(87, 14);
			this.iSelectOnCType.Name = "iSelectOnCType";
			this.iSelectOnCType.Size = new System.Drawing.Size(90, 20);
			this.iSelectOnCType.TabIndex = 332;
			// 
			// iSelectOnC
			// 
			this.iSelectOnC.Enabled = false;
			this.iSelectOnC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.iSelectOnC.Location = new System.Drawing.Point(87, 36);
			this.iSelectOnC.MaxLength = 100;
			this.iSelectOnC.Name = "iSelectOnC";
			this.iSelectOnC.Size = new System.Drawing.Size(90, 19);
			this.iSelectOnC.TabIndex = 333;
			// 
			// gText
			// 
			this.gText.Controls.Add(this.iTextCnvTypeLF);
			this.gText.Controls.Add(this.lTextCnv);
			this.gText.Controls.Add(this.iTextCnvC);
			this.gText.Controls.Add(this.iTextCnv);
			this.gText.Controls.Add(this.iTextCnvTypeComma);
			this.gText.Location = new System.Drawing.Point(632, 13);
			this.gText.Name = "gText";
			this.gText.Size = new System.Drawing.Size(246, 178);
			this.gText.TabIndex = 340;
			this.gText.TabStop = false;
			// 
			// iTextCnvTypeLF
			// 
			this.iTextCnvTypeLF.AutoSize = true;
			this.iTextCnvTypeLF.Location = new System.Drawing.Point(10, 34);
			this.iTextCnvTypeLF.Name = "iTextCnvTypeLF";
			this.iTextCnvTypeLF.Size = new System.Drawing.Size(198, 16);
			this.iTextCnvTypeLF.TabIndex = 344;
			this.iTextCnvTypeLF.Text = "区切り文字「 \\n　（LF） 」で改行する";
            this.iTextCnvTypeLF.UseVisualStyleBackColor = true;
			// 
			// lTextCnv
			// 
			this.lTextCnv.AutoSize = true;
			this.lTextCnv.Location = new System.Drawing.Point(141, 55);
			this.lTextCnv.Name = "lTextCnv";
			this.lTextCnv.Size = new System.Drawing.Size(64, 12);
			this.lTextCnv.TabIndex = 0;
			this.lTextCnv.Text = "」で改行する";
			// 
			// iTextCnvC
			// 
			this.iTextCnvC.Enabled = false;
			this.iTextCnvC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.iTextCnvC.Location = new System.Drawing.Point(92, 52);
			this.iTextCnvC.MaxLength = 10;
			this.iTextCnvC.Name = "iTextCnvC";
			this.iTextCnvC.Size = new System.Drawing.Size(48, 19);
			this.iTextCnvC.TabIndex = 343;
			// 
			// iTextCnv
			// 
			this.iTextCnv.AutoSize = true;
			this.iTextCnv.Location = new System.Drawing.Point(10, 55);
			this.iTextCnv.Name = "iTextCnv";
			this.iTextCnv.Size = new System.Drawing.Size(86, 16);
			this.iTextCnv.TabIndex = 342;
			this.iTextCnv.Text = "区切り文字「";
			this.iTextCnv.UseVisualStyleBackColor = true;
			this.iTextCnv.CheckedChanged += new System.EventHandler(this.iTextCnv_CheckedChanged);
			// 
			// iTextCnvTypeComma
			// 
			this.iTextCnvTypeComma.AutoSize = true;
			this.iTextCnvTypeComma.Location = new System.Drawing.Point(10, 14);
			this.iTextCnvTypeComma.Name = "iTextCnvTypeComma";
			this.iTextCnvTypeComma.Size = new System.Drawing.Size(198, 16);
			this.iTextCnvTypeComma.TabIndex = 341;
			this.iTextCnvTypeComma.Text = "区切り文字「 ,　（カンマ）」で改行する";
			this.iTextCnvTypeComma.UseVisualStyleBackColor = true;
			// 
			// gSheetPage
			// 
			this.gSheetPage.Controls.Add(this.lSheetPageFormat);
			this.gSheetPage.Controls.Add(this.iSheetPageFormat);
			this.gSheetPage.Controls.Add(this.lSheetPageCell);
			this.gSheetPage.Controls.Add(this.iSheetPageCell);
			this.gSheetPage.Controls.Add(this.iSheetPage);
			this.gSheetPage.Location = new System.Drawing.Point(12, 231);
			this.gSheetPage.Name = "gSheetPage";
			this.gSheetPage.Size = new System.Drawing.Size(360, 97);
			this.gSheetPage.TabIndex = 200;
			this.gSheetPage.TabStop = false;
			this.gSheetPage.Text = "ページ設定";
			// 
			// lSheetPageFormat
			// 
			this.lSheetPageFormat.AutoSize = true;
			this.lSheetPageFormat.Location = new System.Drawing.Point(31, 70);
			this.lSheetPageFormat.Name = "lSheetPageFormat";
			this.lSheetPageFormat.Size = new System.Drawing.Size(59, 12);
			this.lSheetPageFormat.TabIndex = 0;
			this.lSheetPageFormat.Text = "ページ形式";
			// 
			// iSheetPageFormat
			// 
			this.iSheetPageFormat.Enabled = false;
			this.iSheetPageFormat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.iSheetPageFormat.Location = new System.Drawing.Point(96, 67);
			this.iSheetPageFormat.MaxLength = 100;
			this.iSheetPageFormat.Name = "iSheetPageFormat";
			this.iSheetPageFormat.Size = new System.Drawing.Size(249, 19);
			this.iSheetPageFormat.TabIndex = 203;
			this.iSheetPageFormat.Text = "{n}／{m} ページ";
			// 
			// lSheetPageCell
			// 
			this.lSheetPageCell.AutoSize = true;
			this.lSheetPageCell.Location = new System.Drawing.Point(31, 45);
			this.lSheetPageCell.Name = "lSheetPageCell";
			this.lSheetPageCell.Size = new System.Drawing.Size(37, 12);
			this.lSheetPageCell.TabIndex = 0;
			this.lSheetPageCell.Text = "セル名";
			// 
			// iSheetPageCell
			// 
			this.iSheetPageCell.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.iSheetPageCell.Enabled = false;
			this.iSheetPageCell.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.iSheetPageCell.Location = new System.Drawing.Point(96, 42);
			this.iSheetPageCell.MaxLength = 4;
			this.iSheetPageCell.Name = "iSheetPageCell";
			this.iSheetPageCell.Size = new System.Drawing.Size(48, 19);
			this.iSheetPageCell.TabIndex = 202;
			// 
			// iSheetPage
			// 
			this.iSheetPage.AutoSize = true;
			this.iSheetPage.Location = new System.Drawing.Point(12, 20);
			this.iSheetPage.Name = "iSheetPage";
			this.iSheetPage.Size = new System.Drawing.Size(119, 16);
			this.iSheetPage.TabIndex = 201;
			this.iSheetPage.Text = "ページ番号を入れる";
			this.iSheetPage.UseVisualStyleBackColor = true;
			// 
			// gFormat
			// 
			this.gFormat.Controls.Add(this.gNumber);
			this.gFormat.Controls.Add(this.gSelect);
			this.gFormat.Controls.Add(this.gNumberFormat);
			this.gFormat.Controls.Add(this.iFormatType);
			this.gFormat.Controls.Add(this.gText);
			this.gFormat.Location = new System.Drawing.Point(388, 291);
			this.gFormat.Name = "gFormat";
			this.gFormat.Size = new System.Drawing.Size(888, 202);
			this.gFormat.TabIndex = 300;
			this.gFormat.TabStop = false;
			this.gFormat.Text = "表示形式";
			// 
			// gNumber
			// 
			this.gNumber.Controls.Add(this.lNumber_DecimalDigit);
			this.gNumber.Controls.Add(this.iNumber_Delimiter);
			this.gNumber.Controls.Add(this.iNumber_DecimalDigit);
			this.gNumber.Location = new System.Drawing.Point(128, 130);
			this.gNumber.Name = "gNumber";
			this.gNumber.Size = new System.Drawing.Size(246, 60);
			this.gNumber.TabIndex = 320;
			this.gNumber.TabStop = false;
			// 
			// lNumber_DecimalDigit
			// 
			this.lNumber_DecimalDigit.AutoSize = true;
			this.lNumber_DecimalDigit.Location = new System.Drawing.Point(9, 17);
			this.lNumber_DecimalDigit.Name = "lNumber_DecimalDigit";
			this.lNumber_DecimalDigit.Size = new System.Drawing.Size(105, 12);
			this.lNumber_DecimalDigit.TabIndex = 0;
			this.lNumber_DecimalDigit.Text = "小数点以下の桁数：";
			// 
			// iNumber_Delimiter
			// 
			this.iNumber_Delimiter.AutoSize = true;
			this.iNumber_Delimiter.Location = new System.Drawing.Point(10, 38);
			this.iNumber_Delimiter.Name = "iNumber_Delimiter";
			this.iNumber_Delimiter.Size = new System.Drawing.Size(144, 16);
			this.iNumber_Delimiter.TabIndex = 322;
			this.iNumber_Delimiter.Text = "桁区切り（ ，）を使用する";
			this.iNumber_Delimiter.UseVisualStyleBackColor = true;
			// 
			// iNumber_DecimalDigit
			// 
			this.iNumber_DecimalDigit.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.iNumber_DecimalDigit.Location = new System.Drawing.Point(116, 14);
			this.iNumber_DecimalDigit.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
			this.iNumber_DecimalDigit.Name = "iNumber_DecimalDigit";
			this.iNumber_DecimalDigit.Size = new System.Drawing.Size(53, 19);
			this.iNumber_DecimalDigit.TabIndex = 321;
			// 
			// gNumberFormat
			// 
			this.gNumberFormat.Controls.Add(this.iNumber_Format);
			this.gNumberFormat.Controls.Add(this.iNumber_FormatList);
			this.gNumberFormat.Location = new System.Drawing.Point(128, 13);
			this.gNumberFormat.Name = "gNumberFormat";
			this.gNumberFormat.Size = new System.Drawing.Size(246, 115);
			this.gNumberFormat.TabIndex = 310;
			this.gNumberFormat.TabStop = false;
			// 
			// iNumber_Format
			// 
			this.iNumber_Format.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.iNumber_Format.Location = new System.Drawing.Point(6, 12);
			this.iNumber_Format.MaxLength = 100;
			this.iNumber_Format.Name = "iNumber_Format";
			this.iNumber_Format.Size = new System.Drawing.Size(234, 19);
			this.iNumber_Format.TabIndex = 311;
			this.toolTip.SetToolTip(this.iNumber_Format, "表示形式のフォーマット");
			// 
			// iNumber_FormatList
			// 
			this.iNumber_FormatList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.iNumber_FormatList.FormattingEnabled = true;
			this.iNumber_FormatList.ItemHeight = 12;
			this.iNumber_FormatList.Location = new System.Drawing.Point(6, 33);
			this.iNumber_FormatList.Name = "iNumber_FormatList";
			this.iNumber_FormatList.Size = new System.Drawing.Size(234, 76);
			this.iNumber_FormatList.TabIndex = 312;
			this.toolTip.SetToolTip(this.iNumber_FormatList, "表示形式のテンプレート");
			// 
			// iFormatType
			// 
			this.iFormatType.FormattingEnabled = true;
			this.iFormatType.ItemHeight = 12;
			this.iFormatType.Location = new System.Drawing.Point(13, 19);
			this.iFormatType.Name = "iFormatType";
			this.iFormatType.Size = new System.Drawing.Size(109, 172);
			this.iFormatType.TabIndex = 301;
			this.toolTip.SetToolTip(this.iFormatType, "分類");
			// 
			// gColor
			// 
			this.gColor.Controls.Add(this.iColor_Font);
			this.gColor.Controls.Add(this.iColor_Fill);
			this.gColor.Location = new System.Drawing.Point(388, 973);
			this.gColor.Name = "gColor";
			this.gColor.Size = new System.Drawing.Size(381, 59);
			this.gColor.TabIndex = 600;
			this.gColor.TabStop = false;
			this.gColor.Text = "カラー型";
			// 
			// iColor_Font
			// 
			this.iColor_Font.Appearance = System.Windows.Forms.Appearance.Button;
			this.iColor_Font.AutoCheck = false;
			this.iColor_Font.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.iColor_Font.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.ControlDark;
			this.iColor_Font.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
			this.iColor_Font.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
			this.iColor_Font.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.iColor_Font.Image = global::Report.Properties.Resources.iExcellCellStyle_Font_Color;
			this.iColor_Font.Location = new System.Drawing.Point(49, 18);
			this.iColor_Font.Name = "iColor_Font";
			this.iColor_Font.Size = new System.Drawing.Size(32, 32);
			this.iColor_Font.TabIndex = 602;
			this.iColor_Font.TabStop = true;
			this.iColor_Font.Tag = "";
			this.toolTip.SetToolTip(this.iColor_Font, "フォントの色に設定");
			this.iColor_Font.UseVisualStyleBackColor = true;
			// 
			// iColor_Fill
			// 
			this.iColor_Fill.Appearance = System.Windows.Forms.Appearance.Button;
			this.iColor_Fill.AutoCheck = false;
			this.iColor_Fill.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.iColor_Fill.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.ControlDark;
			this.iColor_Fill.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
			this.iColor_Fill.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
			this.iColor_Fill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.iColor_Fill.Image = global::Report.Properties.Resources.iExcellCellStyle_Fill_Color;
			this.iColor_Fill.Location = new System.Drawing.Point(12, 18);
			this.iColor_Fill.Name = "iColor_Fill";
			this.iColor_Fill.Size = new System.Drawing.Size(32, 32);
			this.iColor_Fill.TabIndex = 601;
			this.iColor_Fill.TabStop = true;
			this.iColor_Fill.Tag = "";
			this.toolTip.SetToolTip(this.iColor_Fill, "塗りつぶしの色に設定");
			this.iColor_Fill.UseVisualStyleBackColor = true;
			// 
			// gFont
			// 
			this.gFont.Controls.Add(this.iFont_Color_Color);
			this.gFont.Controls.Add(this.iFont_Fill_Color);
			this.gFont.Controls.Add(this.iFont_UnderLine);
			this.gFont.Controls.Add(this.iFont_ExcelVerticalAlignmentFont_Subscript);
			this.gFont.Controls.Add(this.iFont_ExcelVerticalAlignmentFont_Superscript);
			this.gFont.Controls.Add(this.iFont_Color);
			this.gFont.Controls.Add(this.iFont_Fill);
			this.gFont.Controls.Add(this.iFont_UnderLineType);
			this.gFont.Controls.Add(this.lFont);
			this.gFont.Controls.Add(this.iFont_Strike);
			this.gFont.Controls.Add(this.iFont_Name);
			this.gFont.Controls.Add(this.iFont_Italic);
			this.gFont.Controls.Add(this.iFont_Size);
			this.gFont.Controls.Add(this.iFont_Bold);
			this.gFont.Location = new System.Drawing.Point(388, 10);
			this.gFont.Name = "gFont";
			this.gFont.Size = new System.Drawing.Size(381, 171);
			this.gFont.TabIndex = 100;
			this.gFont.TabStop = false;
			this.gFont.Text = "フォント";
			// 
			// iFont_Color_Color
			// 
			this.iFont_Color_Color.BackColor = System.Drawing.SystemColors.Window;
			this.iFont_Color_Color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.iFont_Color_Color.InitialImage = null;
			this.iFont_Color_Color.Location = new System.Drawing.Point(48, 128);
			this.iFont_Color_Color.Name = "iFont_Color_Color";
			this.iFont_Color_Color.Size = new System.Drawing.Size(320, 30);
			this.iFont_Color_Color.TabIndex = 216;
			this.iFont_Color_Color.TabStop = false;
			// 
			// iFont_Fill_Color
			// 
			this.iFont_Fill_Color.BackColor = System.Drawing.SystemColors.Window;
			this.iFont_Fill_Color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.iFont_Fill_Color.InitialImage = null;
			this.iFont_Fill_Color.Location = new System.Drawing.Point(48, 90);
			this.iFont_Fill_Color.Name = "iFont_Fill_Color";
			this.iFont_Fill_Color.Size = new System.Drawing.Size(320, 30);
			this.iFont_Fill_Color.TabIndex = 215;
			this.iFont_Fill_Color.TabStop = false;
			// 
			// iFont_UnderLine
			// 
			this.iFont_UnderLine.Appearance = System.Windows.Forms.Appearance.Button;
			this.iFont_UnderLine.AutoCheck = false;
			this.iFont_UnderLine.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_UnderLine.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_UnderLine.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_UnderLine.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_UnderLine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.iFont_UnderLine.Image = global::Report.Properties.Resources.iExcellCellStyle_Font_UnderLine;
			this.iFont_UnderLine.Location = new System.Drawing.Point(127, 51);
			this.iFont_UnderLine.Name = "iFont_UnderLine";
			this.iFont_UnderLine.Size = new System.Drawing.Size(32, 32);
			this.iFont_UnderLine.TabIndex = 106;
			this.iFont_UnderLine.TabStop = true;
			this.iFont_UnderLine.Tag = "";
			this.toolTip.SetToolTip(this.iFont_UnderLine, "下線");
			this.iFont_UnderLine.UseVisualStyleBackColor = true;
			// 
			// iFont_ExcelVerticalAlignmentFont_Subscript
			// 
			this.iFont_ExcelVerticalAlignmentFont_Subscript.Appearance = System.Windows.Forms.Appearance.Button;
			this.iFont_ExcelVerticalAlignmentFont_Subscript.AutoCheck = false;
			this.iFont_ExcelVerticalAlignmentFont_Subscript.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_ExcelVerticalAlignmentFont_Subscript.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_ExcelVerticalAlignmentFont_Subscript.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_ExcelVerticalAlignmentFont_Subscript.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_ExcelVerticalAlignmentFont_Subscript.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.iFont_ExcelVerticalAlignmentFont_Subscript.Image = global::Report.Properties.Resources.iExcellCellStyle_Font_Subscript;
			this.iFont_ExcelVerticalAlignmentFont_Subscript.Location = new System.Drawing.Point(336, 51);
			this.iFont_ExcelVerticalAlignmentFont_Subscript.Name = "iFont_ExcelVerticalAlignmentFont_Subscript";
			this.iFont_ExcelVerticalAlignmentFont_Subscript.Size = new System.Drawing.Size(32, 32);
			this.iFont_ExcelVerticalAlignmentFont_Subscript.TabIndex = 109;
			this.iFont_ExcelVerticalAlignmentFont_Subscript.TabStop = true;
			this.iFont_ExcelVerticalAlignmentFont_Subscript.Tag = "";
			this.toolTip.SetToolTip(this.iFont_ExcelVerticalAlignmentFont_Subscript, "下付き");
			this.iFont_ExcelVerticalAlignmentFont_Subscript.UseVisualStyleBackColor = true;
			// 
			// iFont_ExcelVerticalAlignmentFont_Superscript
			// 
			this.iFont_ExcelVerticalAlignmentFont_Superscript.Appearance = System.Windows.Forms.Appearance.Button;
			this.iFont_ExcelVerticalAlignmentFont_Superscript.AutoCheck = false;
			this.iFont_ExcelVerticalAlignmentFont_Superscript.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_ExcelVerticalAlignmentFont_Superscript.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_ExcelVerticalAlignmentFont_Superscript.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_ExcelVerticalAlignmentFont_Superscript.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_ExcelVerticalAlignmentFont_Superscript.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.iFont_ExcelVerticalAlignmentFont_Superscript.Image = global::Report.Properties.Resources.iExcellCellStyle_Font_Superscript;
			this.iFont_ExcelVerticalAlignmentFont_Superscript.Location = new System.Drawing.Point(298, 51);
			this.iFont_ExcelVerticalAlignmentFont_Superscript.Name = "iFont_ExcelVerticalAlignmentFont_Superscript";
			this.iFont_ExcelVerticalAlignmentFont_Superscript.Size = new System.Drawing.Size(32, 32);
			this.iFont_ExcelVerticalAlignmentFont_Superscript.TabIndex = 108;
			this.iFont_ExcelVerticalAlignmentFont_Superscript.TabStop = true;
			this.iFont_ExcelVerticalAlignmentFont_Superscript.Tag = "";
			this.toolTip.SetToolTip(this.iFont_ExcelVerticalAlignmentFont_Superscript, "上付き");
			this.iFont_ExcelVerticalAlignmentFont_Superscript.UseVisualStyleBackColor = true;
			// 
			// iFont_Color
			// 
			this.iFont_Color.Appearance = System.Windows.Forms.Appearance.Button;
			this.iFont_Color.AutoCheck = false;
			this.iFont_Color.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_Color.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_Color.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_Color.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_Color.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.iFont_Color.Image = global::Report.Properties.Resources.iExcellCellStyle_Font_Color;
			this.iFont_Color.Location = new System.Drawing.Point(13, 127);
			this.iFont_Color.Name = "iFont_Color";
			this.iFont_Color.Size = new System.Drawing.Size(32, 32);
			this.iFont_Color.TabIndex = 111;
			this.iFont_Color.TabStop = true;
			this.iFont_Color.Tag = "フォントの色";
			this.iFont_Color.UseVisualStyleBackColor = true;
			// 
			// iFont_Fill
			// 
			this.iFont_Fill.Appearance = System.Windows.Forms.Appearance.Button;
			this.iFont_Fill.AutoCheck = false;
			this.iFont_Fill.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_Fill.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_Fill.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_Fill.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_Fill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.iFont_Fill.Image = global::Report.Properties.Resources.iExcellCellStyle_Fill_Color;
			this.iFont_Fill.Location = new System.Drawing.Point(13, 89);
			this.iFont_Fill.Name = "iFont_Fill";
			this.iFont_Fill.Size = new System.Drawing.Size(32, 32);
			this.iFont_Fill.TabIndex = 110;
			this.iFont_Fill.TabStop = true;
			this.iFont_Fill.Tag = "塗りつぶしの色";
			this.iFont_Fill.UseVisualStyleBackColor = true;
			// 
			// iFont_UnderLineType
			// 
			this.iFont_UnderLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.iFont_UnderLineType.FormattingEnabled = true;
			this.iFont_UnderLineType.Location = new System.Drawing.Point(162, 62);
			this.iFont_UnderLineType.Name = "iFont_UnderLineType";
			this.iFont_UnderLineType.Size = new System.Drawing.Size(130, 20);
			this.iFont_UnderLineType.TabIndex = 107;
			this.toolTip.SetToolTip(this.iFont_UnderLineType, "下線の種類");
			// 
			// lFont
			// 
			this.lFont.Image = global::Report.Properties.Resources.iExcellCellStyle_Font;
			this.lFont.InitialImage = null;
			this.lFont.Location = new System.Drawing.Point(15, 21);
			this.lFont.Name = "lFont";
			this.lFont.Size = new System.Drawing.Size(24, 24);
			this.lFont.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.lFont.TabIndex = 2;
			this.lFont.TabStop = false;
			// 
			// iFont_Strike
			// 
			this.iFont_Strike.Appearance = System.Windows.Forms.Appearance.Button;
			this.iFont_Strike.AutoCheck = false;
			this.iFont_Strike.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_Strike.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_Strike.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_Strike.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_Strike.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.iFont_Strike.Image = global::Report.Properties.Resources.iExcellCellStyle_Font_Strike;
			this.iFont_Strike.Location = new System.Drawing.Point(89, 51);
			this.iFont_Strike.Name = "iFont_Strike";
			this.iFont_Strike.Size = new System.Drawing.Size(32, 32);
			this.iFont_Strike.TabIndex = 105;
			this.iFont_Strike.TabStop = true;
			this.iFont_Strike.Tag = "";
			this.toolTip.SetToolTip(this.iFont_Strike, "取り消し線");
			this.iFont_Strike.UseVisualStyleBackColor = true;
			// 
			// iFont_Name
			// 
			this.iFont_Name.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.iFont_Name.FormattingEnabled = true;
			this.iFont_Name.Location = new System.Drawing.Point(42, 22);
			this.iFont_Name.Name = "iFont_Name";
			this.iFont_Name.Size = new System.Drawing.Size(268, 21);
			this.iFont_Name.TabIndex = 101;
			this.toolTip.SetToolTip(this.iFont_Name, "フォント名");
			// 
			// iFont_Italic
			// 
			this.iFont_Italic.Appearance = System.Windows.Forms.Appearance.Button;
			this.iFont_Italic.AutoCheck = false;
			this.iFont_Italic.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_Italic.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_Italic.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_Italic.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_Italic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.iFont_Italic.Image = global::Report.Properties.Resources.iExcellCellStyle_Font_Italic;
			this.iFont_Italic.Location = new System.Drawing.Point(51, 51);
			this.iFont_Italic.Name = "iFont_Italic";
			this.iFont_Italic.Size = new System.Drawing.Size(32, 32);
			this.iFont_Italic.TabIndex = 104;
			this.iFont_Italic.TabStop = true;
			this.iFont_Italic.Tag = "";
			this.toolTip.SetToolTip(this.iFont_Italic, "斜体");
			this.iFont_Italic.UseVisualStyleBackColor = true;
			// 
			// iFont_Size
			// 
			this.iFont_Size.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.iFont_Size.FormattingEnabled = true;
			this.iFont_Size.Location = new System.Drawing.Point(315, 22);
			this.iFont_Size.Name = "iFont_Size";
			this.iFont_Size.Size = new System.Drawing.Size(53, 21);
			this.iFont_Size.TabIndex = 102;
			this.toolTip.SetToolTip(this.iFont_Size, "フォントサイズ");
			// 
			// iFont_Bold
			// 
			this.iFont_Bold.Appearance = System.Windows.Forms.Appearance.Button;
			this.iFont_Bold.AutoCheck = false;
			this.iFont_Bold.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_Bold.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_Bold.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_Bold.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
			this.iFont_Bold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.iFont_Bold.Image = global::Report.Properties.Resources.iExcellCellStyle_Font_Bold;
			this.iFont_Bold.Location = new System.Drawing.Point(13, 51);
			this.iFont_Bold.Name = "iFont_Bold";
			this.iFont_Bold.Size = new System.Drawing.Size(32, 32);
			this.iFont_Bold.TabIndex = 103;
			this.iFont_Bold.TabStop = true;
			this.iFont_Bold.Tag = "";
			this.toolTip.SetToolTip(this.iFont_Bold, "太文字");
			this.iFont_Bold.UseVisualStyleBackColor = true;
			// 
			// gPosition
			// 
			this.gPosition.Controls.Add(this.iPosition_WrapText);
			this.gPosition.Controls.Add(this.lPosition_Indent);
			this.gPosition.Controls.Add(this.iPosition_ShrinkToFit);
			this.gPosition.Controls.Add(this.iPosition_HorizontalAlignment_Distributed);
			this.gPosition.Controls.Add(this.iPosition_HorizontalAlignment_Right);
			this.gPosition.Controls.Add(this.iPosition_HorizontalAlignment_Center);
			this.gPosition.Controls.Add(this.iPosition_HorizontalAlignment_Left);
			this.gPosition.Controls.Add(this.iPosition_VerticalAlignment_Distributed);
			this.gPosition.Controls.Add(this.iPosition_VerticalAlignment_Bottom);
			this.gPosition.Controls.Add(this.iPosition_VerticalAlignment_Center);
			this.gPosition.Controls.Add(this.iPosition_VerticalAlignment_Top);
			this.gPosition.Controls.Add(this.iPosition_Indent);
			this.gPosition.Location = new System.Drawing.Point(388, 187);
			this.gPosition.Name = "gPosition";
			this.gPosition.Size = new System.Drawing.Size(381, 98);
			this.gPosition.TabIndex = 200;
			this.gPosition.TabStop = false;
			this.gPosition.Text = "配置";
			// 
			// iPosition_WrapText
			// 
			this.iPosition_WrapText.AutoSize = true;
			this.iPosition_WrapText.Location = new System.Drawing.Point(155, 19);
			this.iPosition_WrapText.Name = "iPosition_WrapText";
			this.iPosition_WrapText.Size = new System.Drawing.Size(150, 16);
			this.iPosition_WrapText.TabIndex = 209;
			this.iPosition_WrapText.Text = "折り返して全体を表示する";
			this.iPosition_WrapText.UseVisualStyleBackColor = true;
			// 
			// lPosition_Indent
			// 
			this.lPosition_Indent.AutoSize = true;
			this.lPosition_Indent.Location = new System.Drawing.Point(160, 66);
			this.lPosition_Indent.Name = "lPosition_Indent";
			this.lPosition_Indent.Size = new System.Drawing.Size(56, 12);
			this.lPosition_Indent.TabIndex = 0;
			this.lPosition_Indent.Text = "インデント：";
			// 
			// iPosition_ShrinkToFit
			// 
			this.iPosition_ShrinkToFit.AutoSize = true;
			this.iPosition_ShrinkToFit.Location = new System.Drawing.Point(155, 34);
			this.iPosition_ShrinkToFit.Name = "iPosition_ShrinkToFit";
			this.iPosition_ShrinkToFit.Size = new System.Drawing.Size(142, 16);
			this.iPosition_ShrinkToFit.TabIndex = 210;
			this.iPosition_ShrinkToFit.Text = "縮小して全体を表示する";
			this.iPosition_ShrinkToFit.UseVisualStyleBackColor = true;
			// 
			// iPosition_HorizontalAlignment_Distributed
			// 
			this.iPosition_HorizontalAlignment_Distributed.Appearance = System.Windows.Forms.Appearance.Button;
			this.iPosition_HorizontalAlignment_Distributed.AutoCheck = false;
			this.iPosition_HorizontalAlignment_Distributed.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_HorizontalAlignment_Distributed.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_HorizontalAlignment_Distributed.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_HorizontalAlignment_Distributed.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_HorizontalAlignment_Distributed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.iPosition_HorizontalAlignment_Distributed.Image = global::Report.Properties.Resources.iExcellCellStyle_HorizontalAlignment_Distributed;
			this.iPosition_HorizontalAlignment_Distributed.Location = new System.Drawing.Point(119, 54);
			this.iPosition_HorizontalAlignment_Distributed.Name = "iPosition_HorizontalAlignment_Distributed";
			this.iPosition_HorizontalAlignment_Distributed.Size = new System.Drawing.Size(30, 30);
			this.iPosition_HorizontalAlignment_Distributed.TabIndex = 208;
			this.iPosition_HorizontalAlignment_Distributed.TabStop = true;
			this.iPosition_HorizontalAlignment_Distributed.Tag = "";
			this.toolTip.SetToolTip(this.iPosition_HorizontalAlignment_Distributed, "横位置に均等割り付け");
			this.iPosition_HorizontalAlignment_Distributed.UseVisualStyleBackColor = true;
			// 
			// iPosition_HorizontalAlignment_Right
			// 
			this.iPosition_HorizontalAlignment_Right.Appearance = System.Windows.Forms.Appearance.Button;
			this.iPosition_HorizontalAlignment_Right.AutoCheck = false;
			this.iPosition_HorizontalAlignment_Right.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_HorizontalAlignment_Right.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_HorizontalAlignment_Right.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_HorizontalAlignment_Right.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_HorizontalAlignment_Right.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.iPosition_HorizontalAlignment_Right.Image = global::Report.Properties.Resources.iExcellCellStyle_HorizontalAlignment_Right;
			this.iPosition_HorizontalAlignment_Right.Location = new System.Drawing.Point(83, 54);
			this.iPosition_HorizontalAlignment_Right.Name = "iPosition_HorizontalAlignment_Right";
			this.iPosition_HorizontalAlignment_Right.Size = new System.Drawing.Size(30, 30);
			this.iPosition_HorizontalAlignment_Right.TabIndex = 207;
			this.iPosition_HorizontalAlignment_Right.TabStop = true;
			this.iPosition_HorizontalAlignment_Right.Tag = "";
			this.toolTip.SetToolTip(this.iPosition_HorizontalAlignment_Right, "右揃え");
			this.iPosition_HorizontalAlignment_Right.UseVisualStyleBackColor = true;
			// 
			// iPosition_HorizontalAlignment_Center
			// 
			this.iPosition_HorizontalAlignment_Center.Appearance = System.Windows.Forms.Appearance.Button;
			this.iPosition_HorizontalAlignment_Center.AutoCheck = false;
			this.iPosition_HorizontalAlignment_Center.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_HorizontalAlignment_Center.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_HorizontalAlignment_Center.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_HorizontalAlignment_Center.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_HorizontalAlignment_Center.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.iPosition_HorizontalAlignment_Center.Image = global::Report.Properties.Resources.iExcellCellStyle_HorizontalAlignment_Center;
			this.iPosition_HorizontalAlignment_Center.Location = new System.Drawing.Point(48, 54);
			this.iPosition_HorizontalAlignment_Center.Name = "iPosition_HorizontalAlignment_Center";
			this.iPosition_HorizontalAlignment_Center.Size = new System.Drawing.Size(30, 30);
			this.iPosition_HorizontalAlignment_Center.TabIndex = 206;
			this.iPosition_HorizontalAlignment_Center.TabStop = true;
			this.iPosition_HorizontalAlignment_Center.Tag = "";
			this.toolTip.SetToolTip(this.iPosition_HorizontalAlignment_Center, "中央揃え");
			this.iPosition_HorizontalAlignment_Center.UseVisualStyleBackColor = true;
			// 
			// iPosition_HorizontalAlignment_Left
			// 
			this.iPosition_HorizontalAlignment_Left.Appearance = System.Windows.Forms.Appearance.Button;
			this.iPosition_HorizontalAlignment_Left.AutoCheck = false;
			this.iPosition_HorizontalAlignment_Left.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_HorizontalAlignment_Left.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_HorizontalAlignment_Left.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_HorizontalAlignment_Left.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_HorizontalAlignment_Left.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.iPosition_HorizontalAlignment_Left.Image = global::Report.Properties.Resources.iExcellCellStyle_HorizontalAlignment_Left;
			this.iPosition_HorizontalAlignment_Left.Location = new System.Drawing.Point(13, 54);
			this.iPosition_HorizontalAlignment_Left.Name = "iPosition_HorizontalAlignment_Left";
			this.iPosition_HorizontalAlignment_Left.Size = new System.Drawing.Size(30, 30);
			this.iPosition_HorizontalAlignment_Left.TabIndex = 205;
			this.iPosition_HorizontalAlignment_Left.TabStop = true;
			this.iPosition_HorizontalAlignment_Left.Tag = "";
			this.toolTip.SetToolTip(this.iPosition_HorizontalAlignment_Left, "左揃え");
			this.iPosition_HorizontalAlignment_Left.UseVisualStyleBackColor = true;
			// 
			// iPosition_VerticalAlignment_Distributed
			// 
			this.iPosition_VerticalAlignment_Distributed.Appearance = System.Windows.Forms.Appearance.Button;
			this.iPosition_VerticalAlignment_Distributed.AutoCheck = false;
			this.iPosition_VerticalAlignment_Distributed.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_VerticalAlignment_Distributed.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_VerticalAlignment_Distributed.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_VerticalAlignment_Distributed.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_VerticalAlignment_Distributed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.iPosition_VerticalAlignment_Distributed.Image = global::Report.Properties.Resources.iExcellCellStyle_VerticalAlignment_Distributed;
			this.iPosition_VerticalAlignment_Distributed.Location = new System.Drawing.Point(119, 18);
			this.iPosition_VerticalAlignment_Distributed.Name = "iPosition_VerticalAlignment_Distributed";
			this.iPosition_VerticalAlignment_Distributed.Size = new System.Drawing.Size(30, 30);
			this.iPosition_VerticalAlignment_Distributed.TabIndex = 204;
			this.iPosition_VerticalAlignment_Distributed.TabStop = true;
			this.iPosition_VerticalAlignment_Distributed.Tag = "";
			this.toolTip.SetToolTip(this.iPosition_VerticalAlignment_Distributed, "縦位置に均等割り付け");
			this.iPosition_VerticalAlignment_Distributed.UseVisualStyleBackColor = true;
			// 
			// iPosition_VerticalAlignment_Bottom
			// 
			this.iPosition_VerticalAlignment_Bottom.Appearance = System.Windows.Forms.Appearance.Button;
			this.iPosition_VerticalAlignment_Bottom.AutoCheck = false;
			this.iPosition_VerticalAlignment_Bottom.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_VerticalAlignment_Bottom.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_VerticalAlignment_Bottom.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_VerticalAlignment_Bottom.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_VerticalAlignment_Bottom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.iPosition_VerticalAlignment_Bottom.Image = global::Report.Properties.Resources.iExcellCellStyle_VerticalAlignment_Bottom;
			this.iPosition_VerticalAlignment_Bottom.Location = new System.Drawing.Point(83, 18);
			this.iPosition_VerticalAlignment_Bottom.Name = "iPosition_VerticalAlignment_Bottom";
			this.iPosition_VerticalAlignment_Bottom.Size = new System.Drawing.Size(30, 30);
			this.iPosition_VerticalAlignment_Bottom.TabIndex = 203;
			this.iPosition_VerticalAlignment_Bottom.TabStop = true;
			this.iPosition_VerticalAlignment_Bottom.Tag = "";
			this.toolTip.SetToolTip(this.iPosition_VerticalAlignment_Bottom, "下揃え");
			this.iPosition_VerticalAlignment_Bottom.UseVisualStyleBackColor = true;
			// 
			// iPosition_VerticalAlignment_Center
			// 
			this.iPosition_VerticalAlignment_Center.Appearance = System.Windows.Forms.Appearance.Button;
			this.iPosition_VerticalAlignment_Center.AutoCheck = false;
			this.iPosition_VerticalAlignment_Center.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_VerticalAlignment_Center.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_VerticalAlignment_Center.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_VerticalAlignment_Center.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_VerticalAlignment_Center.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.iPosition_VerticalAlignment_Center.Image = global::Report.Properties.Resources.iExcellCellStyle_VerticalAlignment_Center;
			this.iPosition_VerticalAlignment_Center.Location = new System.Drawing.Point(47, 18);
			this.iPosition_VerticalAlignment_Center.Name = "iPosition_VerticalAlignment_Center";
			this.iPosition_VerticalAlignment_Center.Size = new System.Drawing.Size(30, 30);
			this.iPosition_VerticalAlignment_Center.TabIndex = 202;
			this.iPosition_VerticalAlignment_Center.TabStop = true;
			this.iPosition_VerticalAlignment_Center.Tag = "";
			this.toolTip.SetToolTip(this.iPosition_VerticalAlignment_Center, "上下中央揃え");
			this.iPosition_VerticalAlignment_Center.UseVisualStyleBackColor = true;
			// 
			// iPosition_VerticalAlignment_Top
			// 
			this.iPosition_VerticalAlignment_Top.Appearance = System.Windows.Forms.Appearance.Button;
			this.iPosition_VerticalAlignment_Top.AutoCheck = false;
			this.iPosition_VerticalAlignment_Top.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_VerticalAlignment_Top.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_VerticalAlignment_Top.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_VerticalAlignment_Top.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
			this.iPosition_VerticalAlignment_Top.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.iPosition_VerticalAlignment_Top.Image = global::Report.Properties.Resources.iExcellCellStyle_VerticalAlignment_Top;
			this.iPosition_VerticalAlignment_Top.Location = new System.Drawing.Point(13, 18);
			this.iPosition_VerticalAlignment_Top.Name = "iPosition_VerticalAlignment_Top";
			this.iPosition_VerticalAlignment_Top.Size = new System.Drawing.Size(30, 30);
			this.iPosition_VerticalAlignment_Top.TabIndex = 201;
			this.iPosition_VerticalAlignment_Top.TabStop = true;
			this.iPosition_VerticalAlignment_Top.Tag = "";
			this.toolTip.SetToolTip(this.iPosition_VerticalAlignment_Top, "上揃え");
			this.iPosition_VerticalAlignment_Top.UseVisualStyleBackColor = true;
			// 
			// iPosition_Indent
			// 
			this.iPosition_Indent.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.iPosition_Indent.Location = new System.Drawing.Point(219, 63);
			this.iPosition_Indent.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
			this.iPosition_Indent.Name = "iPosition_Indent";
			this.iPosition_Indent.Size = new System.Drawing.Size(61, 19);
			this.iPosition_Indent.TabIndex = 211;
			// 
			// gProtection
			// 
			this.gProtection.Controls.Add(this.iStyle_Protection_Hidden);
			this.gProtection.Controls.Add(this.iStyle_Protection_Locked);
			this.gProtection.Location = new System.Drawing.Point(388, 499);
			this.gProtection.Name = "gProtection";
			this.gProtection.Size = new System.Drawing.Size(381, 65);
			this.gProtection.TabIndex = 400;
			this.gProtection.TabStop = false;
			this.gProtection.Text = "保護";
			// 
			// iStyle_Protection_Hidden
			// 
			this.iStyle_Protection_Hidden.AutoSize = true;
			this.iStyle_Protection_Hidden.Location = new System.Drawing.Point(12, 40);
			this.iStyle_Protection_Hidden.Name = "iStyle_Protection_Hidden";
			this.iStyle_Protection_Hidden.Size = new System.Drawing.Size(77, 16);
			this.iStyle_Protection_Hidden.TabIndex = 402;
			this.iStyle_Protection_Hidden.Text = "表示しない";
			this.iStyle_Protection_Hidden.UseVisualStyleBackColor = true;
			// 
			// iStyle_Protection_Locked
			// 
			this.iStyle_Protection_Locked.AutoSize = true;
			this.iStyle_Protection_Locked.Location = new System.Drawing.Point(12, 18);
			this.iStyle_Protection_Locked.Name = "iStyle_Protection_Locked";
			this.iStyle_Protection_Locked.Size = new System.Drawing.Size(48, 16);
			this.iStyle_Protection_Locked.TabIndex = 401;
			this.iStyle_Protection_Locked.Text = "ロック";
			this.iStyle_Protection_Locked.UseVisualStyleBackColor = true;
			// 
			// DlgColor
			// 
			this.DlgColor.AnyColor = true;
			this.DlgColor.FullOpen = true;
			// 
			// btClear
			// 
			this.btClear.Location = new System.Drawing.Point(99, 991);
			this.btClear.Name = "btClear";
			this.btClear.Size = new System.Drawing.Size(81, 33);
			this.btClear.TabIndex = 903;
			this.btClear.Text = "リセット(&X)";
			this.btClear.UseVisualStyleBackColor = true;
			this.btClear.Click += new System.EventHandler(this.btClear_Click);
			// 
			// gSheet
			// 
			this.gSheet.Controls.Add(this.gSheetName);
			this.gSheet.Controls.Add(this.gSheetPrintPDF);
			this.gSheet.Location = new System.Drawing.Point(12, 12);
			this.gSheet.Name = "gSheet";
			this.gSheet.Size = new System.Drawing.Size(360, 212);
			this.gSheet.TabIndex = 100;
			this.gSheet.TabStop = false;
			this.gSheet.Text = "テンプレート出力設定";
			// 
			// gSheetName
			// 
			this.gSheetName.Controls.Add(this.lSheetName);
			this.gSheetName.Controls.Add(this.lSheetNameSelect_);
			this.gSheetName.Controls.Add(this.iSheetName);
			this.gSheetName.Controls.Add(this.iSheetNameSelect);
			this.gSheetName.Controls.Add(this.lSheetNameSelect);
			this.gSheetName.Location = new System.Drawing.Point(16, 18);
			this.gSheetName.Name = "gSheetName";
			this.gSheetName.Size = new System.Drawing.Size(329, 76);
			this.gSheetName.TabIndex = 110;
			this.gSheetName.TabStop = false;
			this.gSheetName.Text = "シート・ファイル名";
			// 
			// lSheetName
			// 
			this.lSheetName.AutoSize = true;
			this.lSheetName.Location = new System.Drawing.Point(13, 49);
			this.lSheetName.Name = "lSheetName";
			this.lSheetName.Size = new System.Drawing.Size(37, 12);
			this.lSheetName.TabIndex = 113;
			this.lSheetName.Text = "主キー";
			// 
			// lSheetNameSelect_
			// 
			this.lSheetNameSelect_.AutoSize = true;
			this.lSheetNameSelect_.Location = new System.Drawing.Point(278, 24);
			this.lSheetNameSelect_.Name = "lSheetNameSelect_";
			this.lSheetNameSelect_.Size = new System.Drawing.Size(38, 12);
			this.lSheetNameSelect_.TabIndex = 0;
			this.lSheetNameSelect_.Text = "を挿入";
			// 
			// iSheetName
			// 
			this.iSheetName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.iSheetName.Location = new System.Drawing.Point(54, 46);
			this.iSheetName.MaxLength = 256;
			this.iSheetName.Name = "iSheetName";
			this.iSheetName.Size = new System.Drawing.Size(262, 19);
			this.iSheetName.TabIndex = 112;
			// 
			// iSheetNameSelect
			// 
			this.iSheetNameSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.iSheetNameSelect.FormattingEnabled = true;
			this.iSheetNameSelect.Location = new System.Drawing.Point(54, 20);
			this.iSheetNameSelect.Name = "iSheetNameSelect";
			this.iSheetNameSelect.Size = new System.Drawing.Size(218, 20);
			this.iSheetNameSelect.TabIndex = 111;
			// 
			// lSheetNameSelect
			// 
			this.lSheetNameSelect.AutoSize = true;
			this.lSheetNameSelect.Location = new System.Drawing.Point(13, 24);
			this.lSheetNameSelect.Name = "lSheetNameSelect";
			this.lSheetNameSelect.Size = new System.Drawing.Size(29, 12);
			this.lSheetNameSelect.TabIndex = 0;
			this.lSheetNameSelect.Text = "列名";
			// 
			// gSheetPrintPDF
			// 
			this.gSheetPrintPDF.Controls.Add(this.iSheetPrintPDF);
			this.gSheetPrintPDF.Location = new System.Drawing.Point(16, 100);
			this.gSheetPrintPDF.Name = "gSheetPrintPDF";
			this.gSheetPrintPDF.Size = new System.Drawing.Size(329, 96);
			this.gSheetPrintPDF.TabIndex = 120;
			this.gSheetPrintPDF.TabStop = false;
			this.gSheetPrintPDF.Text = "印刷するシート";
			// 
			// iSheetPrintPDF
			// 
			this.iSheetPrintPDF.FormattingEnabled = true;
			this.iSheetPrintPDF.Location = new System.Drawing.Point(6, 16);
			this.iSheetPrintPDF.Name = "iSheetPrintPDF";
			this.iSheetPrintPDF.Size = new System.Drawing.Size(317, 74);
			this.iSheetPrintPDF.TabIndex = 121;
			// 
			// c1SuperTooltip1
			// 
			this.c1SuperTooltip1.BackgroundGradient = C1.Win.C1SuperTooltip.BackgroundGradient.None;
			this.c1SuperTooltip1.Font = new System.Drawing.Font("Tahoma", 8F);
			this.c1SuperTooltip1.HitTestVisible = true;
			this.c1SuperTooltip1.IsBalloon = true;
			this.c1SuperTooltip1.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
			// 
			// fMainDialog_DataStyle
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(1303, 1041);
			this.Controls.Add(this.gSheet);
			this.Controls.Add(this.btClear);
			this.Controls.Add(this.gProtection);
			this.Controls.Add(this.gPosition);
			this.Controls.Add(this.gFont);
			this.Controls.Add(this.gColor);
			this.Controls.Add(this.gFormat);
			this.Controls.Add(this.gSheetPage);
			this.Controls.Add(this.gImage);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btSave);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fMainDialog_DataStyle";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Load += new System.EventHandler(this.fMainDialog_DataStyle_Load);
			this.gImage.ResumeLayout(false);
			this.gImageOption.ResumeLayout(false);
			this.gImageOption.PerformLayout();
			this.gImageSize.ResumeLayout(false);
			this.gImageSize.PerformLayout();
			this.gImageSizePixel.ResumeLayout(false);
			this.gImageSizePixel.PerformLayout();
			this.gSelect.ResumeLayout(false);
			this.gSelect.PerformLayout();
			this.gText.ResumeLayout(false);
			this.gText.PerformLayout();
			this.gSheetPage.ResumeLayout(false);
			this.gSheetPage.PerformLayout();
			this.gFormat.ResumeLayout(false);
			this.gNumber.ResumeLayout(false);
			this.gNumber.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.iNumber_DecimalDigit)).EndInit();
			this.gNumberFormat.ResumeLayout(false);
			this.gNumberFormat.PerformLayout();
			this.gColor.ResumeLayout(false);
			this.gFont.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.iFont_Color_Color)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iFont_Fill_Color)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lFont)).EndInit();
			this.gPosition.ResumeLayout(false);
			this.gPosition.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.iPosition_Indent)).EndInit();
			this.gProtection.ResumeLayout(false);
			this.gProtection.PerformLayout();
			this.gSheet.ResumeLayout(false);
			this.gSheetName.ResumeLayout(false);
			this.gSheetName.PerformLayout();
			this.gSheetPrintPDF.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

	}
}
