/*
 * Main window of a report tool: the user picks input data and an Excel template, maps data columns
 * to template cells, and then generates files from the template. fMain_Load builds the ribbon
 * panels, finds their controls by name and wires the handlers. fMain_Shown then either opens the
 * settings dialog or loads the data directly. Every long job goes the same way: a ProcSet_* call
 * on _o picks the mode, then Worker() disables the UI through WorkerStatus(false) and starts
 * backgroundWorker. The two grids are index-linked: column i of iData matches row i of
 * iDataHeader. Hint-popup state is held in helpItem, isHelp and isColumnHeaderSelected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Dialogs;
using System.Collections;
using C1.Win.C1SuperTooltip;
using System.Configuration;

namespace Report
{
    /// <summary>
    /// The ribbon fields below stay null until insertRibbonItems runs in fMain_Load, so any handler
    /// that touches them must run after that point.
    /// </summary>
    public class fMain : Form
    {
        #region Designer
        /// <summary>
        /// Holds designer components such as the super tooltip; it is disposed in Dispose(bool).
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private StatusStrip sStatus;
        private ToolStripStatusLabel iStatusMsg;
        private ToolStripProgressBar Progress;
        private BackgroundWorker backgroundWorker;
        private ToolStripButton iOpen;
        private GroupBox gData;
        private DataGridView iData;
        private DataGridView iDataHeader;
        private ToolStripLabel setting;
        private ToolStripLabel settingDetail;
        internal ToolStrip gMenu;
        private C1SuperTooltip c1SuperTooltip1;
        private ToolStripButton settingHint;
        private ToolStripButton iView_DataHeader;
        private ToolStripButton iView_Data;
        private Panel ribbonSpacer;
        private C1SuperLabel c1SuperLabel1;
        #endregion

        private main _o = null;
        /// <summary>
        /// Template workbook handle: it opens and closes the template, reports whether a sync
        /// session is loaded, returns the selected cell address, and filters key presses in the
        /// cell-address boxes.
        /// </summary>
        private mainExcel _oExcel = null;
        /// <summary>
        /// Created in fMain_Load before insertRibbonItems and before the first WorkerStatus call,
        /// because WorkerStatus ends by calling _oWorker.Status and would fail on a null worker.
        /// </summary>
        private fMain_Worker _oWorker = null;

        /// <summary>
        /// Holds the same title as the window caption; iData_Cell compares it with a fixed title
        /// when handling photo columns.
        /// </summary>
        private string _vTitle = "";

        /// <summary>
        /// Worker compares iMake.Text with this value to tell a new generation request from a
        /// cancel request, so the two caption texts must stay different.
        /// </summary>
        private string _vMakeText = "生成(Ctrl+R)";
        private string _vMakeTextCancel = "中止(Ctrl+R)";
        /// <summary>
        /// Start and cancel images for iMake, swapped together with the two caption texts in Worker
        /// and WorkerStatus.
        /// </summary>
        private Image _vMakeImage = Report.Properties.Resources.iMake;
        private Image _vMakeImageCancel = Report.Properties.Resources.iMakeCancel;

        /// <summary>
        /// Menu初期化判定
        /// <para>dpi不一致発生時の再構築判定</para>
        /// </summary>
        private bool _fMenuInit = false;

        #region Ribbon Panel
        /// <summary>
        /// Controls created by RibbonUI and looked up by name in insertRibbonItems; they are not
        /// built by InitializeComponent.
        /// </summary>
        private Panel ribbon_setting = null;
        private GroupBox ragistGenerate_grp = null;
        private Button iExcel = null;
        private TextBox iExcelCell = null;
        private Button iExcelCellAdd = null;
        private Button iExcelCellDel = null;
        private Panel iExcelCellPanel = null;
        private Button iMake = null;
        private Button iExcelCellStyle = null;
        private Button iExcelCellStyleCopy = null;
        private Button iExcelCellStylePaste = null;
        private Button iExcelCellNameCopy = null;
        private Label lExcelCellName = null;
        private Button iExcelSheetCellFromExcel = null;
        private Button iExcelLoad = null;

        private Panel ribbon_settingDetail = null;
        private Button lExcelSheet = null;
        private ComboBox iExcelSheet = null;
        private Button iExcelSheetStyle = null;
        private Button lExcelSheetPrintAreaRange = null;
        private TextBox iExcelSheetPrintAreaRangeA = null;
        private Label _ExcelSheetPrintAreaRangeTo = null;
        private TextBox iExcelSheetPrintAreaRangeB = null;
        private Panel iExcelSheetPrintAreaRangePanel = null;

        private Button iShortcut = null;
        #endregion

        #region Ribbon Panel Handler
        /// <summary>
        /// Ribbon_Switch state: [0] is the highlighted menu label, [1] is the open ribbon panel,
        /// and [2] is the panel type (0 none, 1 basic, 2 detail). Slot [1] is cast to Panel only
        /// while [2] is non-zero.
        /// </summary>
        object[] ribbonInfoTmp = { new ToolStripLabel(), new Panel(), 0 };
        #endregion

        #region Hint
        /// <summary>
        /// Current step of the guided hint; HelpItems.none means no hint step is active, and then
        /// only the template-cell popup can appear.
        /// </summary>
        HelpItem helpItem;

        /// <summary>
        /// True while hint mode is on; it is toggled only in settingHint_Click and decides which
        /// HelpItems step the handlers choose after each action.
        /// </summary>
        bool isHelp = false;
        /// <summary>
        /// Set when a data column is selected and cleared by iData_Reset; the template-cell popup
        /// in tooltipHandler("syncTmpCel") appears only while it is true.
        /// </summary>
        bool isColumnHeaderSelected = false;
        #endregion

        
        
        /// <summary>
        /// _o and _oExcel are built before InitializeComponent, so designer-time handlers never
        /// meet null fields; the ribbon controls do not exist until fMain_Load.
        /// </summary>
        public fMain(string title, string[] args)
        {
            //config処理初期化
            _o = new main(
                    System.Reflection.Assembly.GetExecutingAssembly().Location,
                    args
                );
            // A single instance serves the whole window; it is closed in iOpen_Click and again in
            // fMain_FormClosing.
            _oExcel = new mainExcel();

            //初期化動作
            InitializeComponent();

            // _vTitle keeps the caption for the later title comparison in iData_Cell.
            this.Text = _vTitle = title;
        }
        /// <summary>
        /// Runs once when the form loads, and the order matters: DPI first, then the worker, the
        /// ribbon, event wiring, grid setup, and finally the enabled states.
        /// </summary>
        private void fMain_Load(object sender, EventArgs e)
        {
            // Gets the screen DPI from a temporary Graphics object, which is disposed right after
            // the values are read.
            Graphics g = CreateGraphics();
            _o.SetDPI(g.DpiX, g.DpiY);
            g.Dispose();

            /*
             * リサイズ可能状態ではDPIの変更がWindows側に実装されているため
             * 解像度によりDPIの値が変わっても,
             * 初期動作時のフォームのサイズが
             * 記載されている値から自動変更されず、
             * 中途半端なサイズで実行されてしまう
             * 
             * この動作を補完するためにDPIスケーリングを行うことで
             * フォームサイズをスケーリングする
             */
            if (_o.DPI())
            {
                // This replaces the designer's font-based scaling (6x12) with DPI scaling.
                // _fMenuInit stays false so fMain_Shown rebuilds the menu images and sizes once.
                this.AutoScaleDimensions = new SizeF((int)_o.dpiX, (int)_o.dpiY);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                _fMenuInit = false;
            }
            else
            {
                // No DPI adjustment is needed, so fMain_Shown skips the menu rebuild.
                _fMenuInit = true;
            }

            //ワーカー初期化
            _oWorker = new fMain_Worker(this, _o,
                backgroundWorker, Progress, iStatusMsg, iData, iDataHeader);

            //Ribbonメニュー作成
            insertRibbonItems();

            //ヘルパー初期化
            helpItem = new HelpItem();
            helpItem.setHelpItem(HelpItems.none);

            //イベントクローズ
            this.FormClosing += new FormClosingEventHandler(fMain_FormClosing);
            //サイズ設定
            this.MinimumSize = new Size(
                _o.GetDPIXScale(700),_o.GetDPIYScale(500));

            //サイズ変更
            this.SizeChanged += new EventHandler(fMain_SizeChanged);
            //画面リサイズ
            fMain_SizeChanged(null, null);

            //イベント表示完了時
            this.Shown += new EventHandler(fMain_Shown);

            // Lets the form see Ctrl shortcuts before the focused control does, so fMain_KeyDown
            // works even while a grid or text box has focus.
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(this.fMain_KeyDown);

            // These text boxes exist only after insertRibbonItems has run above; each key press is
            // checked by _oExcel.Cell_KeyPress and dropped when it returns true.
            this.iExcelSheetPrintAreaRangeA.
                KeyPress += new KeyPressEventHandler(iExcelCell_KeyPress);
            this.iExcelSheetPrintAreaRangeB.
                KeyPress += new KeyPressEventHandler(iExcelCell_KeyPress);
            this.iExcelCell.KeyPress += new KeyPressEventHandler(iExcelCell_KeyPress);


            #region data
            //書式設定対象を初期化
            iData_Reset();
            // Starts in data view: iData is shown, iDataHeader is hidden, and the button for the
            // other view is visible.
            iView_Data_Click(null, null);

            //データテーブル初期化
            iData.DataSource = null;
            // The grid is read-only with programmatic editing, so cells change only through code,
            // such as the photo file name written in iData_Cell.
            iData.ReadOnly = true;
            iData.EditMode = DataGridViewEditMode.EditProgrammatically;
            // The left click, right click and double click handlers all end up in
            // iData_ColumnHeader(int) or the photo picker, as described at each handler.
            iData.CellFormatting += new DataGridViewCellFormattingEventHandler(iData_CellFormatting);
            iData.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(iData_ColumnHeader);
            iData.CellClick += new DataGridViewCellEventHandler(iData_Cell);
            iData.CellDoubleClick += new DataGridViewCellEventHandler(iData_CellSettings);
            // A right click selects the column just as a header click does.
            iData.CellMouseClick += new DataGridViewCellMouseEventHandler(iData_CellMouseClick);

            //ヘッダーテーブル初期化
            iDataHeader.DataSource = null;
            // The header grid lists one row per data column, so its handlers pass the row index
            // where iData handlers pass the column index.
            iDataHeader.ReadOnly = true;
            iDataHeader.EditMode = DataGridViewEditMode.EditProgrammatically;
            iDataHeader.RowHeaderMouseClick +=
                new DataGridViewCellMouseEventHandler(iDataHeader_RowHeader);
            iDataHeader.CellClick += new DataGridViewCellEventHandler(iDataHeader_Cell);
            iDataHeader.CellDoubleClick += new DataGridViewCellEventHandler(iData_CellHeaderSettings);
            // A right click on a header row selects the matching data column.
            iDataHeader.CellMouseClick += new DataGridViewCellMouseEventHandler(iDataHeader_CellMouseClick);
            #endregion

            #region iExcelSheetRange
            // Changing the sheet stores the 1-based sheet number and reloads that sheet's print
            // range.
            iExcelSheet.SelectedIndexChanged += new EventHandler(iExcelSheet_SelectedIndexChanged);

            // The saved range is restored before the TextChanged handlers are attached, so this
            // first assignment does not call iEnabled or write the range back.
            iExcelSheetPrintAreaRangeA.Text = _o.GetSaveRangeA();
            iExcelSheetPrintAreaRangeB.Text = _o.GetSaveRangeB();

            // From here on, every edit of either range box runs iEnabled, which writes the range
            // through ConfigSetSheetPrintArea and recomputes iMake.
            iExcelSheetPrintAreaRangeA.TextChanged += new EventHandler(iSave_Enabled);
            iExcelSheetPrintAreaRangeB.TextChanged += new EventHandler(iSave_Enabled);
            #endregion



            //progress初期化
            iMake.Enabled = false;
            // Everything is disabled first. iEnabled may then re-enable the print-range controls
            // when the save type is Excel, but it leaves iMake off because the sheet list is still
            // empty.
            WorkerStatus(false);
            iEnabled();
            // Only the open button is usable until data has been loaded.
            WorkerStatus_OpenEnabled();

            // Block style is used instead of marquee, so the bar shows stepped progress.
            Progress.Style = ProgressBarStyle.Blocks;
        }
        /// <summary>
        /// Decides how to start: b turns true when ConfigArgsReadInit returns true or when any of
        /// the CSV, XLS, image folder or save folder checks fails. In that case the settings dialog
        /// is shown; otherwise the data loads straight away.
        /// </summary>
        private void fMain_Shown(object sender, EventArgs e)
        {
            bool b = false;

            // Startオプションチェック
            #region  Start処理
            if (_o.ConfigArgsReadInit())
            {
                b = true;
            }
            if (!_o.ExistsOpenCSV())
            {
                b = true;
            }
            if (!_o.ExistsOpenXLS())
            {
                b = true;
            }
            if (!_o.ExistsOpenIMGInit())
            {
                b = true;
            }
            if (!_o.ExistsSaveDir())
            {
                b = true;
            }

            // The DPI menu rebuild runs at most once, because _fMenuInit is set to true after it.
            if (!_fMenuInit)
            {
                // DPI対策
                if (_o.DPI())
                {
                    // Images are assigned again only when a scale factor is above 1; the existing
                    // comment gives the reason.
                    if (_o.dpiXScale > 1 || _o.dpiYScale > 1)
                    {
                        //全画像再構築(フォントの悪影響を回避)
                        iOpen.Image = Report.Properties.Resources.iOpen;
                        iShortcut.Image = Report.Properties.Resources.iShortcut;
                        iView_Data.Image = Report.Properties.Resources.iView_Data;
                        iView_DataHeader.Image = Report.Properties.Resources.iView_DataHeader;
                        iMake.Image = Report.Properties.Resources.iMake;
                        iExcel.Image = Report.Properties.Resources.iExtXLS;
                        iExcelLoad.Image = Report.Properties.Resources.iExtXLS_Read;
                        lExcelSheet.Image = Report.Properties.Resources.iExcelSheet;
                        iExcelSheetStyle.Image = Report.Properties.Resources.iExcelSheetStyle;
                        lExcelSheetPrintAreaRange.Image = Report.Properties.Resources.iExcelSheetPrintArea;
                        iExcelSheetCellFromExcel.Image = Report.Properties.Resources.iExcelSheetCellFromExcel;
                        iExcelCellAdd.Image = Report.Properties.Resources.iExcelCellAdd;
                        iExcelCellDel.Image = Report.Properties.Resources.iExcelCellDel;
                        iExcelCellStyle.Image = Report.Properties.Resources.iExcelCellStyle;
                        iExcelCellStyleCopy.Image = Report.Properties.Resources.iExcelCellStyleCopy;
                        iExcelCellStylePaste.Image = Report.Properties.Resources.iExcelCellStylePaste;
                        iExcelCellNameCopy.Image = Report.Properties.Resources.lExcelCellNameCopy;
                    }

                    //title
                    gMenu.SuspendLayout();
                    // AutoSize is turned off while ImageScalingSize changes and turned back on
                    // after ResumeLayout, so the strip measures itself again at the scaled icon
                    // size.
                    gMenu.AutoSize = false;
                    gMenu.ImageScalingSize = new Size(
                        _o.GetDPIXScale(gMenu.ImageScalingSize.Width),
                        _o.GetDPIYScale(gMenu.ImageScalingSize.Height)
                        );
                    gMenu.ResumeLayout();
                    gMenu.AutoSize = true;

                    //resize
                    fMain_SizeChanged(null, null);

                    // Marks the rebuild as done so a later Shown event does not scale the icons
                    // twice.
                    _fMenuInit = true;
                }
            }


            // A missing input or a start option opens the dialog; otherwise iOpen_Proc loads at
            // once with the stored settings.
            if (b)
            {
                // The sender and args are null because the handler never reads them.
                iOpen_Click(null, null);
            }
            else
            {
                // This runs only when CSV and XLS both exist; iOpen_Proc checks that again itself.
                iOpen_Proc();
            }
            #endregion

        }
        #region Form event
        /// <summary>
        /// Shutdown order: block new generation, stop the worker, then release resources.
        /// </summary>
        private void fMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disabling iMake first keeps a Ctrl+R press or a click from starting a new run while
            // the form closes.
            iMake.Enabled = false;
            // CancelAsync only asks the worker to stop. The loop pumps messages until IsBusy
            // clears, so the worker's completion events, which run on the UI thread, can still be
            // handled before the resources below are released.
            if (backgroundWorker.IsBusy)
            {
                backgroundWorker.CancelAsync();
                while (backgroundWorker.IsBusy)
                {
                    Application.DoEvents();
                }
            }

            // The object may be null, and Release is called only when it exists.
            LorralinPcmAx pcm = _o.LorralinPcmAx();
            if (pcm != null)
            {
                pcm.Release();
            }
            // The template is closed before the worker is released.
            _oExcel.Close();
            _oWorker.Release();
        }
        private void fMain_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.Control)
            { 
                if(e.KeyCode == Keys.O){
                    if (iOpen.Enabled){
                        iOpen_Click(null, null);
                    }
                }
                if (e.KeyCode == Keys.S)
                {
                    if (iShortcut.Enabled){
                        iShortcut_Click(null, null);
                    }
                }
                if (e.KeyCode == Keys.D)
                {
                    if (iView_Data.Enabled)
                    {
                        iView_Data_Click(null, null);
                    }
                }
                if (e.KeyCode == Keys.H)
                {
                    if (iView_DataHeader.Enabled)
                    {
                        iView_DataHeader_Click(null, null);
                    }
                }
                // Ctrl+R goes through iMake_Click, so a second press during generation reaches the
                // cancel branch in Worker.
                if (e.KeyCode == Keys.R)
                {
                    if (iMake.Enabled){
                        iMake_Click(null, null);
                    }
                }

                if (e.KeyCode == Keys.I)
                {
                    if (iExcelCellAdd.Enabled)
                    {
                        iExcelCellAdd_Click(null, null);
                    }
                }
                if (e.KeyCode == Keys.X)
                {
                    if (iExcelCellDel.Enabled)
                    {
                        iExcelCellDel_Click(null, null);
                    }
                }
                if (e.KeyCode == Keys.P)
                {
                    if (iExcelCellStyle.Enabled)
                    {
                        iExcelCellStyle_Click(null, null);
                    }
                }
            }

        }
        /// <summary>
        /// Sizes the data group and the status label from the current form size, with each margin
        /// passed through the DPI scale helpers.
        /// </summary>
        private void fMain_SizeChanged(object sender, EventArgs e)
        {
            int n = this.Width;
            int v = this.Height;

            // For example, if GetDPIXScale(35) returns 35 and the form is 800 pixels wide, gData
            // becomes 765 wide and the status label 665 wide, which leaves room for the progress
            // bar next to it.
            int nAjust = _o.GetDPIXScale(35);
            int N1 = _o.GetDPIYScale(100);
            int N2 = _o.GetDPIXScale(135);

            gData.Width = n - nAjust;
            gData.Height = v - N1;
            iStatusMsg.Width = n - N2;
        }
        /// <summary>
        /// メインフォームのリサイズ制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FMain_ResizeEnd(object sender, EventArgs e)
        {
            // Only the ribbon widths follow the window; their heights stay as they are.
            Control c = (Control)sender;
            Adjust_Ribbon_Panel(c.Width, c.Height);

            // The hint balloon is placed again because the positions of the ribbon buttons may
            // have moved.
            tooltipHandler("hint");
        }
        /// <summary>
        /// On activation, the template-cell popup is shown again when no hint step is active;
        /// otherwise the current hint is shown again.
        /// </summary>
        private void FMain_Activated(object sender, EventArgs e)
        {
            if(helpItem.getHelpItem().Equals(HelpItems.none)){
                tooltipHandler("syncTmpCel");
            }
            else
            {
                tooltipHandler("hint");
            }
        }
        #endregion

        #region Ribbon Part

        /// <summary>
        /// データ設定
        /// 
        /// データの読み込みを行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void iOpen_Click(object sender, EventArgs e)
        {
            // The template is closed before the dialog opens. When Close returns true, the UI is
            // re-enabled here, and if the dialog is cancelled the template format is reloaded
            // through iExcel_Read.
            bool r = _oExcel.Close();
            if (r)
            {
                WorkerStatus(true);
                iEnabled();
            }

            // The dialog title is the button text up to its first "(", so "データ設定(Ctrl+O)" gives
            // "データ設定". The text must contain "(", or Substring receives -1 and throws.
            using (fMainDialog_Open m =
                new fMainDialog_Open(this._o,
                        iOpen.Text.Substring(0, iOpen.Text.IndexOf("(")),
                        _o.ConfigArgsRead(),

                        _o.GetOpenXLS(),
                        _o.GetOpenXLS_CellStyle(),

                        _o.GetOpenCSV(),
                        _o.GetOpenCSV_Code(),
                        _o.GetOpenCSV_Format(),
                        _o.GetOpenCSV_ImgN(),
                        _o.GetOpenCSV_ImgSrc(),
                        _o.GetOpenCSV_Sort(),

                        _o.GetOpenDatabase(),

                        _o.GetOpenIMG(),

                        _o.GetSaveType(),
                        _o.GetSaveDir(),
                        _o.GetSaveFile(),
                        _o.GetSaveFilePDF(),
                        _o.GetSaveFilePDF_Fname()
                    )
            )
            {
                // The dialog is centred on this form.
                m.StartPosition = FormStartPosition.CenterParent;
                // Only OK copies the dialog values back; a cancel keeps every stored setting
                // unchanged.
                if (m.ShowDialog() == DialogResult.OK)
                {
                    // Each value from the dialog is written back through the matching setter, and
                    // the whole argument set is then saved with ConfigArgsSave before loading.
                    _o.SetOpenXLS(m.GetXLS());
                    _o.SetOpenXLS_CellStyle(m.GetXLS_CellStyle()); // cell書式設定

                    _o.SetOpenCSV(m.GetCSV());
                    _o.SetOpenCSV_Code(m.GetCSV_Code());
                    _o.SetOpenCSV_Format(m.GetCSV_Format());
                    _o.SetOpenCSV_ImgN(m.GetCSV_ImgN());
                    _o.SetOpenCSV_ImgSrc(m.GetCSV_ImgSrc());
                    _o.SetOpenCSV_Sort(m.GetCSV_Sort());

                    _o.SetOpenDatabase(m.GetDatabase());

                    _o.SetOpenIMG(m.GetIMG());

                    _o.SetSaveType(m.GetSaveType());
                    _o.SetSaveDir(m.GetSaveDir());
                    _o.SetSaveFile(m.GetSaveFile());
                    _o.SetSaveFilePDF(m.GetSaveFilePDF());
                    _o.SetSaveFilePDF_Fname(m.GetSaveFilePDF_Fname());
                    // Saves the dialog's settings collection so the next start can read it back.
                    _o.ConfigArgsSave(m.GetSettings());

                    // Reloads the data with the new settings.
                    iOpen_Proc();
                }
                else
                {
                    // Cancel after a successful Close reloads the template format, so the sheet
                    // list is not left cleared.
                    if (r){
                        iExcel_Read();
                    }
                }

                
            }
        }
        /// <summary>
        /// Loads the data: controls tied to the data are disabled first, then re-enabled only when
        /// both the CSV and the XLS exist, and the worker is started in open mode.
        /// </summary>
        private void iOpen_Proc()
        {


            // These are turned off up front, so they stay off if either input is missing.
            iShortcut.Enabled = false;

            iView_Data.Enabled = false;
            iView_DataHeader.Enabled = false;
            iExcel.Enabled = false;
            lExcelSheet.Enabled = false;
            iExcelSheet.Enabled = false;
            iExcelSheetStyle.Enabled = false;
            lExcelSheetPrintAreaRange.Enabled = false;
            iExcelSheetPrintAreaRangeA.Enabled = false;
            iExcelSheetPrintAreaRangeB.Enabled = false;

            // Both inputs are needed; if either is missing, nothing loads and the affected buttons
            // stay disabled.
            if (_o.ExistsOpenCSV() && _o.ExistsOpenXLS())
            {
                iExcel.Enabled = true;
                lExcelSheet.Enabled = true;
                iExcelSheet.Enabled = true;

                iExcelSheetStyle.Enabled = true;

                iExcelSheetCellFromExcel.Enabled = true;
                
                iView_Data.Enabled = true;
                iView_DataHeader.Enabled = true;
                iShortcut.Enabled = true;

                // Both grids are unbound before reloading, so no stale columns remain while the
                // worker runs.
                iData.DataSource = null;
                iDataHeader.DataSource = null;

                // Sets open mode before Worker(), which reads that mode to run DataInit and clear
                // the sheet list.
                _o.ProcSet_Open();
                Worker();
            }
        }
        /// <summary>
        /// ショートカット作成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void iShortcut_Click(object sender, EventArgs e)
        {
            // An open-file dialog is used as a save dialog: CheckFileExists is false, so a new
            // name can be typed. The default is "<title>.lnk" on the desktop.
            using (OpenFileDialog d = new OpenFileDialog())
            {
                d.Filter = "すべてのファイル|*.*";
                d.Title = "ショートカットファイルの保存";
                d.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                d.FileName = this.Text + ".lnk";
                d.CheckFileExists = false;
                // The FileOk check below can refuse a name and keep the dialog open.
                d.FileOk += new System.ComponentModel.CancelEventHandler(iShortcut_FileOk);

                if (d.ShowDialog() == DialogResult.OK)
                {
                    // Creates the shortcut only after the name has passed the FileOk check.
                    _o.ShortcutCreate(d.FileName);
                }
            }

        }
        /// <summary>
        /// ショートカット名と実行ファイル名の衝突回避
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void iShortcut_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The comparison ignores case. A name equal to _o.GetExeConfig() is rejected, and
            // setting e.Cancel keeps the dialog open so another name can be chosen.
            OpenFileDialog c = (OpenFileDialog)sender;
            string f = c.FileName.ToLower();
            if (f == _o.GetExeConfig().ToLower())
            {
                MessageBox.Show(
                    "既存のショートカットファイル名に保存できません。\n\n既存のショートカットを削除するか、別名で保存して下さい。",
                    c.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk
                );
                e.Cancel = true;
            }
        }
        /// <summary>
        /// データビュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void iView_Data_Click(object sender, EventArgs e)
        {
            // Both grids fill gData, so only one is visible at a time, and the toolbar shows the
            // button that switches to the other one.
            iData.Visible = true;
            iDataHeader.Visible = false;
            iView_Data.Visible = false;
            iView_DataHeader.Visible = true;

            // The group caption takes the name of the view being shown.
            gData.Text = iView_Data.Text;
        }
        /// <summary>
        /// データヘッダービュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void iView_DataHeader_Click(object sender, EventArgs e)
        {
            // This mirrors iView_Data_Click: the header grid is shown and the data-view button
            // appears.
            iData.Visible = false;
            iDataHeader.Visible = true;
            iView_Data.Visible = true;
            iView_DataHeader.Visible = false;

            gData.Text = iView_DataHeader.Text;
        }

        /// <summary>
        /// Excel起動
        /// 
        /// 指定したファイルを起動する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void iExcel_Click(object sender, EventArgs e)
        {
            // Opens the template for live sync. The current enabled states are saved, the Excel
            // controls are disabled while it opens, and the saved states are restored only when
            // Sync returns false. On success they stay disabled until iExcel_Closed reloads the
            // format through the worker.
            bool bE = iExcel.Enabled;
            bool bR = iExcelLoad.Enabled;
            bool bS = lExcelSheet.Enabled;
            bool bSS = iExcelSheetStyle.Enabled;
            bool bSA = iExcelSheetPrintAreaRangeA.Enabled;
            bool bSB = iExcelSheetPrintAreaRangeB.Enabled;
            bool bSE = iExcelSheetCellFromExcel.Enabled;

            iExcel.Enabled = false;
            iExcelLoad.Enabled = false;
            lExcelSheet.Enabled = false;
            iExcelSheetStyle.Enabled = false;
            iExcelSheetPrintAreaRangeA.Enabled = false;
            iExcelSheetPrintAreaRangeB.Enabled = false;
            iExcelSheetCellFromExcel.Enabled = false;

            // Opens the XLS file at its configured sheet, with this form passed as the owner.
            _oExcel.Open(_o.GetOpenXLS(), _o.GetOpenXLS_Sheet(), this);

            // iExcel_Closed is the callback for when the template closes; a false result means
            // syncing did not start.
            if (!_oExcel.Sync(new ExcelApp.eClose(iExcel_Closed)))
            {
                iExcel.Enabled = bE;
                iExcelLoad.Enabled = bR;
                lExcelSheet.Enabled = bS;
                iExcelSheetStyle.Enabled = bSS;
                iExcelSheetPrintAreaRangeA.Enabled = bSA;
                iExcelSheetPrintAreaRangeB.Enabled = bSB;
                iExcelSheetCellFromExcel.Enabled = bSE;
            }
            
            // In hint mode the next step is choosing a data column; otherwise the hint is cleared.
            helpItem.setHelpItem(isHelp ? HelpItems.elementChoice : HelpItems.none);
            tooltipHandler("hint");
        }


        /// <summary>
        /// Excel終了
        /// </summary>
        public void iExcel_Close()
        {
            // Closing by program sends the hint back to the open-template step when hint mode is
            // on.
            _oExcel.Close();

            helpItem.setHelpItem(isHelp ? HelpItems.excelOpen : HelpItems.none);
            tooltipHandler("hint");
        }

        /// <summary>
        /// Delegate type used to marshal iExcel_Read onto the UI thread.
        /// </summary>
        delegate void _pExcel_Read();
        /// <summary>
        /// The close callback may not run on the UI thread, so the reload is sent through Invoke,
        /// and only when CloseStatus returns false.
        /// </summary>
        private void iExcel_Closed()
        {
            if (!_oExcel.CloseStatus())
            {
                this.Invoke(new _pExcel_Read(iExcel_Read));
            }
        }

        /// <summary>
        /// Excel書式
        /// 
        /// Excelの書式を読み込む
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void iExcel_Read_Click(object sender, EventArgs e)
        {
            // The menu entry for reloading the template format.
            iExcel_Read();
        }
        /// <summary>
        /// Excel書式動作
        /// </summary>
        private void iExcel_Read()
        {
            // Sets the open-Excel mode, so Worker clears the sheet list before the background run
            // fills it again.
            _o.ProcSet_OpenExcel();
            Worker();
        }

        /// <summary>
        /// The combo index is 0-based and the stored sheet number is 1-based, so the first sheet
        /// (index 0) is stored as 1.
        /// </summary>
        private void iExcelSheet_SelectedIndexChanged(object sender, EventArgs e)
        {
            var ix = iExcelSheet.SelectedIndex;
            _o.ConfigSetSheet(ix + 1);
            // A null range leaves both boxes unchanged. Otherwise the new texts also fire
            // TextChanged, which runs iEnabled.
            var range = _oWorker.GetExcelSheetPrintAreaRange(ix);
            if (range != null)
            {
                iExcelSheetPrintAreaRangeA.Text = range[0];
                iExcelSheetPrintAreaRangeB.Text = range[1];

                // Both range ends are stored together with the sheet choice.
                _o.SetSaveRangeA(iExcelSheetPrintAreaRangeA.Text);
                _o.SetSaveRangeB(iExcelSheetPrintAreaRangeB.Text);
            }
        }

        /// <summary>
        /// Opens the sheet style dialog with every sheet name and the 1-based selected index; for
        /// example, the second sheet gives index 2.
        /// </summary>
        internal void iExcelSheetStyle_Click(object sender, EventArgs e)
        {
            int n = 0;

            string[] list = new string[iExcelSheet.Items.Count];
            for (n = 0; n < list.Length; n++)
            {
                // Copies the combo items in order, so dialog position n matches combo index n.
                list[n] = iExcelSheet.Items[n].ToString();
            }

            //選択値 ： KeyIndexx 
            //　ただし、KeyIndex(1) = 0 
            int index = iExcelSheet.SelectedIndex + 1;

            using (fMainDialog_DataStyle m =
                new fMainDialog_DataStyle(this._o,
                        this.iExcelSheetStyle.Text,
                        list,
                        index
                    )
            )
            {
                // The dialog is centred on the screen.
                m.StartPosition = FormStartPosition.CenterScreen;
                if (m.ShowDialog() == DialogResult.OK)
                {
                    // Stores the chosen page settings only on OK.
                    _o.ConfigSetSheetPage(m.Get());
                }
            }
        }

        /// <summary>
        /// Excelからセル設定読み込み
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void iExcelSheetCellFromExcel_Click(object sender, EventArgs e)
        {
            // Replaces every column's cell-name mapping with names read from the template, but
            // only after Yes is confirmed.
            DialogResult r = MessageBox.Show(
                "全セル名の設定を置き換えます。\n" +
                "実行しますか？", this.iExcelSheetCellFromExcel.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

            if (r == System.Windows.Forms.DialogResult.Yes)
            {
                // Sets the cell-from-Excel mode, which Worker then runs in the background.
                _o.ProcSet_CellFromExcel();
                Worker();
            }

        }

        /// <summary>
        /// Tag 記載
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void iExcelCellAdd_Click(object sender, EventArgs e)
        {
            // Sets the selected column's address from the text box; iExcelCellDel_Click goes the
            // same way with an empty string, which clears it.
            iExcelCell_Proc(iExcelCell.Text);

            // In hint mode, the next step goes back to choosing a column.
            helpItem.setHelpItem(isHelp ? HelpItems.elementChoice : HelpItems.none);
            tooltipHandler("hint");
        }

        /// <summary>
        /// Tag 解除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void iExcelCellDel_Click(object sender, EventArgs e)
        {
            // An empty value is sent through the same path as an add.
            iExcelCell_Proc("");

            helpItem.setHelpItem(isHelp ? HelpItems.elementChoice : HelpItems.none);
            tooltipHandler("hint");
        }

        /// <summary>
        /// セルタグ動作
        /// </summary>
        /// <param name="v"></param>
        private void iExcelCell_Proc(string v)
        {
            // Writes the address, refreshes the status for the selected column if there is one,
            // then clears the selection. The user must click a column again before editing
            // further, because iData_Reset empties and disables the cell controls.
            _o.ConfigSetStyle(v);

            DataGridViewColumn c = _o.DataGetSelect();
            if (c != null)
            {
                // The status text for that column is refreshed before the reset clears the
                // selection.
                _oWorker.StatusDataHeaderCellName(c.Index);
            }

            iData_Reset();
            iData_ResetView();

            // The new assignment may enable or disable iMake.
            iEnabled();
        }
        
        /// <summary>
        /// 入力文字処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void iExcelCell_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys rejected by Cell_KeyPress are marked as handled, so the text box never receives
            // them.
            if (_oExcel.Cell_KeyPress(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// セル書式
        /// 
        /// セルの書式の設定を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void iExcelCellStyle_Click(object sender, EventArgs e)
        {
            //書式設定
            if (_o.GetOpenXLS_CellStyle())
            {
                // Works only when cell styles are enabled for the XLS and a column is selected;
                // col.Tag must be non-null because ToString is called on it.
                DataGridViewColumn col = _o.DataGetSelect();
                if (col != null)
                {
                    // Reads the current style by index, name and tag, then shows it in a dialog
                    // titled with the column name.
                    Hashtable h = _o.ConfigGetStyle(col.Index, col.Name, col.Tag.ToString());
                    using (fMainDialog_DataStyle m =
                        new fMainDialog_DataStyle(this._o, "[ " + col.Name + " ] のセル書式設定", h)
                    )
                    {
                        // The dialog is centred on the screen.
                        m.StartPosition = FormStartPosition.CenterScreen;
                        if (m.ShowDialog() == DialogResult.OK)
                        {
                            // The style is saved under the column's ToolTipText key, which holds
                            // its assigned address, not under its name.
                            _o.ConfigSetStyle(col.ToolTipText, m.Get());
                            
                            // ボタン活性
                            iEnableCellStyle();

                            // ステータス更新
                            _oWorker.StatusDataHeaderCellName(col.Index);
                            
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void iExcelCellStyleCopy_Click(object sender, EventArgs e)
        {
            // Copy and paste buttons are refreshed only when the copy succeeds.
            if (_o.ConfigCopy())
            {
                iEnableCellStyle();
            }
        }

        /// <summary>
        /// Paste
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void iExcelCellStylePaste_Click(object sender, EventArgs e)
        {
            // The result of the paste decides whether Copy stays enabled, and the status is
            // refreshed for the selected column.
            iExcelCellStyleCopy.Enabled = _o.ConfigPaste();

            // The refresh is skipped when no column is selected.
            DataGridViewColumn col = _o.DataGetSelect();
            if (col != null)
            {
                _oWorker.StatusDataHeaderCellName(col.Index);
            }
        }

        /// <summary>
        /// 選択したセル名をクリップボードにCopyする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void lExcelCellNameCopy_Click(object sender, EventArgs e)
        {
            // While the template is synced, the bracketed name is sent to it; otherwise it goes to
            // the clipboard.
            string s = lExcelCellName.Text;
            if (_oExcel.SyncLoaded())
            {
                _oExcel.SyncCellName("[" + s + "]");
            }
            else
            {
                lExcelCellNameCopy_Clipboard(s);
            }
        }

        /// <summary>
        /// Copyコピー処理
        /// </summary>
        /// <param name="v"></param>
        private void lExcelCellNameCopy_Clipboard(string v)
        {
            // Blank names, including names made only of spaces, are not copied. For example, Name
            // becomes "[Name]".
            if (v.Trim() != "")
            {
                v = "[" + v + "]";
                Clipboard.SetData(DataFormats.Text, v);
            }
        }

        /// <summary>
        /// 生成処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void iMake_Click(object sender, EventArgs e)
        {
            // The first click asks for confirmation. If make mode is already set, a click skips
            // the prompt and goes straight to Worker, which sees the cancel caption on iMake and
            // cancels the run.
            if (!_o.ProcModeMake())
            {
                DialogResult r = MessageBox.Show(
                    "テンプレートから生成を行います。\n" +
                    "実行しますか？", iMake.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk
                );
                if (r == System.Windows.Forms.DialogResult.Yes)
                {
                    _o.ProcSet_Make();
                    // Sets make mode before starting the worker.
                    Worker();
                }
            }
            else
            {
                // No prompt is shown here; Worker uses iMake.Text to decide whether to start or
                // cancel.
                _o.ProcSet_Make();
                Worker();
            }


        }

        private void iHelp_Click(object sender, EventArgs e)
        {
        }
        #endregion




        #region Ribbon Panel Handler
        /// <summary>
        /// Ribbonのリサイズ
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        private void Adjust_Ribbon_Panel(int width, int height)
        {
            // Both ribbon panels are stretched to the new width and keep their heights.
            this.ribbon_setting.Size = new Size(
                width,
                ribbon_setting.Size.Height
            );

            this.ribbon_settingDetail.Size = new Size(
                width,
                this.ribbon_settingDetail.Size.Height
            );
        }
        /// <summary>
        /// リボンの表示制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ribbon"></param>
        private void Ribbon_Switch(object sender, Panel ribbon, int type)
        {
            // Switches ribbon panels. Clicking the open panel's label closes it; clicking another
            // label while a panel is open swaps panels; otherwise the panel opens with the spacer.
            // Example: basic (1) then detail (2) takes the swap branch, and basic clicked twice
            // closes it.
            if ((int)ribbonInfoTmp[2] == type)
            {
                //前回と同等の場合
                ribbonInfoTmp[0] = new ToolStripLabel();
                // [2] is reset to 0, so the Panel and label casts in the swap branch never see the
                // placeholder values.
                ribbonInfoTmp[1] = "";
                ribbonInfoTmp[2] = 0;

                ribbon.Visible = false;
                (sender as ToolStripLabel).BackColor = Color.Empty;
                // With no panel open, the spacer hides and gData moves back up.
                ribbonSpacer.Visible = false;
            }
            else if (((int)ribbonInfoTmp[2] != type) && ((int)ribbonInfoTmp[2] != 0))
            {
                ((Panel)ribbonInfoTmp[1]).Visible = false;
                ((ToolStripLabel)ribbonInfoTmp[0]).BackColor = Color.Empty;

                (sender as ToolStripLabel).BackColor = ColorTranslator.FromHtml("#f5f5f5");

                // Both panels share the same area, so the one shown is brought to the front.
                ribbon.Visible = true;
                ribbon.BringToFront();


                // Remembers the label, panel and type for the next switch.
                ribbonInfoTmp[0] = sender;
                ribbonInfoTmp[1] = ribbon;
                ribbonInfoTmp[2] = type;
            }
            else
            {
                ribbonInfoTmp[0] = sender;
                ribbonInfoTmp[1] = ribbon;
                ribbonInfoTmp[2] = type;

                // The spacer reserves vertical room below the menu, so the panel does not cover
                // the grid.
                ribbon.Visible = true;
                ribbon.BringToFront();

                (sender as ToolStripLabel).BackColor = ColorTranslator.FromHtml("#f5f5f5");
                ribbonSpacer.Visible = true;
            }
        }
        
        /// <summary>
        /// 設定メニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Setting_Click(object sender, EventArgs e)
        {
            // The visibility is read before the switch: a visible basic panel is about to close,
            // so the hint button is disabled, and otherwise it is enabled.
            if (ribbon_setting.Visible)
            {
                settingHint.Enabled = false;
            }
            else
            {
                settingHint.Enabled = true;
            }

            // A click while hint mode is on goes through settingHint_Click's closing branch, so
            // switching panels ends hint mode.
            if (isHelp)
            {
                settingHint.PerformClick();
            }

            Ribbon_Switch(sender, ribbon_setting, 1);
        }
        /// <summary>
        /// 詳細設定メニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingDetail_Click(object sender, EventArgs e)
        {
            // The detail panel has no hints, so the hint button is disabled.
            settingHint.Enabled = false;

            if (isHelp)
            {
                settingHint.PerformClick();
            }

            // Type 2 marks the detail panel in ribbonInfoTmp.
            Ribbon_Switch(sender, ribbon_settingDetail, 2);
        }
        

        /// <summary>
        /// Excelシートリスト制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void lExcelSheet_Click(object sender, EventArgs e)
        {
            // Toggles the sheet list and highlights the button while the list is open.
            if (!iExcelSheet.Visible)
            {
                lExcelSheet.BackColor =
                    ColorTranslator.FromHtml("#919191");
                iExcelSheet.Visible = true;
                iExcelSheet.BringToFront();
            }
            else
            {
                lExcelSheet.BackColor =
                    Color.Empty;
                // The list hides and the button colour returns to default.
                iExcelSheet.Visible = false;
            }
        }

        /// <summary>
        /// 出力Excel出力範囲制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void lExcelSheetPrintAreaRange_Click(object sender, EventArgs e)
        {
            // Same toggle as lExcelSheet_Click, for the print-range input panel.
            if (!iExcelSheetPrintAreaRangePanel.Visible)
            {
                lExcelSheetPrintAreaRange.BackColor =
                    ColorTranslator.FromHtml("#919191");
                iExcelSheetPrintAreaRangePanel.Visible = true;
                iExcelSheetPrintAreaRangePanel.BringToFront();
            }
            else
            {
                lExcelSheetPrintAreaRange.BackColor =
                    Color.Empty;
                iExcelSheetPrintAreaRangePanel.Visible = false;
            }

        }
        #endregion

        #region Setting Hint
        /// <summary>
        /// ヒント
        /// 
        /// ヒント表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void settingHint_Click(object sender, EventArgs e)
        {
            // Turning hint mode on needs an open ribbon panel. The balloon appears only for the
            // basic panel: its first step is opening the template, or choosing a column if the
            // template is already synced. With only the detail panel open, the flag is set but
            // nothing is shown.
            if (!isHelp)
            {
                if (ribbon_setting.Visible || ribbon_settingDetail.Visible)
                {
                    isHelp = true;

                    if (ribbon_setting.Visible)
                    {
                        if (!_oExcel.SyncLoaded())
                        {
                            helpItem.setHelpItem(HelpItems.excelOpen);
                        }
                        else
                        {
                            helpItem.setHelpItem(HelpItems.elementChoice);
                        }

                        tooltipHandler("hint");
                        settingHint.Text = "ヒントを閉じる";
                    }
                }
            }
            else
            {
                // Turning it off clears the step, hides the balloon and restores the button
                // caption.
                isHelp = false;
                helpItem.setHelpItem(HelpItems.none);
                c1SuperTooltip1.Hide();
                settingHint.Text = "設定ヒント";
            }
        }
        /// <summary>
        /// ヒント表示利用時
        /// </summary>
        private void hintHandler()
        {
            // Shows the current hint step, and only while the basic panel is visible. Each
            // position is the sum of nested Location offsets plus half the target's width, which
            // centres the balloon on the button's top edge. For example, panel X 0, group X 10,
            // button X 20 and width 40 give X 50.
            string msg = "";
            if (ribbon_setting.Visible)
            {
                Point l;
                switch (helpItem.getHelpItem())
                {
                    case HelpItems.excelOpen:

                        msg = hintMessageText();

                        // Points at the template-open button.
                        l = new Point(
                            this.ribbon_setting.Location.X + this.ragistGenerate_grp.Location.X + this.iExcel.Location.X + (this.iExcel.Size.Width / 2),
                            this.ribbon_setting.Location.Y + this.ragistGenerate_grp.Location.Y + this.iExcel.Location.Y
                                );
                        showHintMessagePopup(msg, l);

                        break;
                    case HelpItems.elementChoice:
                        msg = hintMessageText();

                        // This step points at the middle of the data grid, not at a ribbon button.
                        l = new Point(
                            this.ribbon_setting.Location.X + this.gData.Location.X + (this.gData.Size.Width / 2),
                            this.ribbon_setting.Location.Y + this.gData.Location.Y
                               );
                        showHintMessagePopup(msg, l);
                        break;
                    case HelpItems.cellAddressSet:
                        msg = hintMessageText();

                        // Adds the inner cell panel's offset, because the add button sits inside
                        // it.
                        l = new Point(
                            this.ribbon_setting.Location.X + this.ragistGenerate_grp.Location.X + this.iExcelCellPanel.Location.X + this.iExcelCellAdd.Location.X + (this.iExcelCellAdd.Size.Width / 2),
                            this.ribbon_setting.Location.Y + this.ragistGenerate_grp.Location.Y + this.iExcelCellAdd.Location.Y
                               );
                        showHintMessagePopup(msg, l);
                        break;
                    case HelpItems.cellAddressSetInput:
                        msg = hintMessageText();

                        // Same anchor as the previous case; only the message differs.
                        l = new Point(
                            this.ribbon_setting.Location.X + this.ragistGenerate_grp.Location.X + this.iExcelCellPanel.Location.X + this.iExcelCellAdd.Location.X + (this.iExcelCellAdd.Size.Width / 2),
                            this.ribbon_setting.Location.Y + this.ragistGenerate_grp.Location.Y + this.iExcelCellAdd.Location.Y
                               );
                        showHintMessagePopup(msg, l);
                        break;
                    case HelpItems.cellAddressUnSet:
                        msg = hintMessageText();

                        // Points at the clear-address button.
                        l = new Point(
                            this.ribbon_setting.Location.X + this.ragistGenerate_grp.Location.X + this.iExcelCellPanel.Location.X + this.iExcelCellDel.Location.X + (this.iExcelCellDel.Size.Width / 2),
                            this.ribbon_setting.Location.Y + this.ragistGenerate_grp.Location.Y + this.iExcelCellDel.Location.Y
                               );
                        showHintMessagePopup(msg, l);
                        break;
                    case HelpItems.generate:
                        msg = hintMessageText();

                        // Points at the generate button.
                        l = new Point(
                            this.ribbon_setting.Location.X + this.ragistGenerate_grp.Location.X + this.iMake.Location.X + (this.iMake.Size.Width / 2),
                            this.ribbon_setting.Location.Y + this.ragistGenerate_grp.Location.Y + this.iMake.Location.Y
                               );
                        showHintMessagePopup(msg, l);
                        break;

                    case HelpItems.none:
                        break;
                }
            }
        }
        /// <summary>
        /// ヒント文章一覧
        /// </summary>
        private string hintMessageText()
        {
            string msg = "";
            switch (helpItem.getHelpItem())
            {
                case HelpItems.excelOpen:
                    msg = "<div style='float:left;'><img src='res://iExtXLS_T.png'>ボタンをクリックしてテンプレートを表示します。</div><hr>" +
                    "<div>テンプレートを表示しないで次へ進む場合は、<a href=\"input\">ここ</a>をクリックします。（非推奨）</div>" +
                    "<div>ヘルプを終了する場合は<a href=\"end\">コチラ</a></div>";
                    break;
                case HelpItems.elementChoice:
                    msg = "<div>以下からテンプレート登録が必要な項目をクリックして下さい。<br>" +
                    "<a href=\"dataView\">データビュー表示</a>の場合は、ヘッダーをクリック<br>" +
                    "<a href=\"dataHeaderView\">データヘッダービュー表示</a>の場合は、行をクリック</div><hr>" +
                    "<div>設定したい項目が全て完了したら、<a href=\"make\">ここ</a>をクリックします。</div>" +
                    "<div>ヘルプを終了する場合は<a href=\"end\">コチラ</a></div>";
                    break;
                case HelpItems.cellAddressSet:
                    msg = "<div>設定したいテンプレートのセルを入力するか、" + 
                        "<br>" + 
                        "テンプレート選択中セル【" + _oExcel.SyncGetCellAddress() + "】を<a href=\"tempCellAdd\">設定</a>し、" +
                        "<img src='res://iExcelCellAdd_T.png'>ボタンをクリックします。</div><hr>" +
                    "<div>設定したい項目が全て完了したら、<a href=\"make\">ここ</a>をクリックします。</div>" +
                    "<div>ヘルプを終了する場合は<a href=\"end\">コチラ</a></div>";
                    break;
                case HelpItems.cellAddressSetInput:
                    msg = "<div>設定したいテンプレートのセルアドレスを入力し、<img src='res://iExcelCellAdd_T.png'>ボタンをクリックします。</div><hr>" +
                    "<div>設定したい項目が全て完了したら、<a href=\"make\">ここ</a>をクリックします。</div>" +
                    "<div>ヘルプを終了する場合は<a href=\"end\">コチラ</a></div>";
                    break;
                case HelpItems.cellAddressUnSet:
                    msg = "<div>設定した項目を解除する場合は、<img src='res://iExcelCellDel_T.png'>ボタンをクリックします。</div><hr>" +
                    "<div>ヘルプを終了する場合は<a href=\"end\">コチラ</a></div>";
                    break;
                case HelpItems.generate:
                    msg = "<div><img src='res://iMake_T.png'>ボタンをクリックすると、出力設定に応じてファイルを生成します。</div><hr>" +
                    "<div><a href=\"end\">ここ</a>をクリックするとヘルプが終了します。</div>";
                    break;
            }

            // For HelpItems.none no case matches and an empty string is returned.
            return msg;
        }
        /// <summary>
        /// ヒントの表示
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="location"></param>
        private void showHintMessagePopup(string msg, Point location)
        {
            // The location is taken relative to this form.
            c1SuperTooltip1.Show(msg, this, location);
        }
        /// <summary>
        /// ヒント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void C1SuperTooltip1_LinkClicked(object sender, C1SuperLabelLinkClickedEventArgs e)
        {
            // Dispatches balloon links: make and input move the hint step, end closes hint mode,
            // the view links switch grids, tempCellAdd copies the template's selected cell, and
            // close hides the balloon.
            string href = e.HRef;

            switch (href)
            {
                case "make":
                    helpItem.setHelpItem(HelpItems.generate);
                    tooltipHandler("hint");
                    break;
                case "input":
                    helpItem.setHelpItem(HelpItems.elementChoice);
                    tooltipHandler("hint");
                    break;
                case "end":
                    // Called while hint mode is on, this runs settingHint_Click's closing branch.
                    settingHint_Click(null, new EventArgs());
                    break;
                case "dataView":
                    iView_Data_Click(null, new EventArgs());
                    break;
                case "dataHeaderView":
                    iView_DataHeader_Click(null, new EventArgs());
                    break;
                case "tempCellAdd":
                    //テンプレートのセルを設定
                    this.iExcelCell.Text = _oExcel.SyncGetCellAddress();
                    if (helpItem.getHelpItem().Equals(HelpItems.none))
                    {
                        c1SuperTooltip1.Hide();
                    }
                    break;
                case "close":
                    c1SuperTooltip1.Hide();
                    break;
            }
        }    

        /// <summary>
        /// ツールチップ表示処理
        /// </summary>
        /// <param name="proc"></param>
        private void tooltipHandler(string proc)
        {
            // Chooses between the template-cell popup (syncTmpCel) and the guided hint (hint); any
            // other value does nothing.
            switch(proc)
            {
                case "syncTmpCel":
                    // Needs both a synced template and a selected column, and shows the template's
                    // current cell address as a link that fills the address box.
                    if (_oExcel.SyncLoaded()
                        && isColumnHeaderSelected)
                    {
                        string msg = "<div style='float:left;'>" +
                    "テンプレート選択中<a href=\"tempCellAdd\">[" + _oExcel.SyncGetCellAddress()
                    + "]</a>｜<a href=\"close\">閉じる</a></div>";

                        Point location = new Point(
                            this.ribbon_setting.Location.X + this.ragistGenerate_grp.Location.X + this.iExcelCellPanel.Location.X + this.iExcelCell.Location.X + (this.iExcelCell.Size.Width / 2),
                            this.ribbon_setting.Location.Y + this.ragistGenerate_grp.Location.Y + this.iExcelCellAdd.Location.Y
                               );
                        showHintMessagePopup(msg, location);
                    }
                    break;
                case "hint":
                    this.hintHandler();
                    break;
            }
        }
        #endregion

        #region Data
        /// <summary>
        /// Data処理
        /// </summary>
        private void iData_Reset()
        {
            // Clears and disables every cell-editing control and hides the balloon. When data
            // exists it also refreshes the cell names and status. WorkerStatus calls this, so it
            // runs at each worker start and finish.
            iExcelCell.Enabled = false;
            iExcelCell.Text = "";

            // Copies the disabled state to every related button.
            iExcelCellAdd.Enabled = iExcelCell.Enabled;
            iExcelCellDel.Enabled = iExcelCell.Enabled;
            iExcelCellNameCopy.Enabled = iExcelCell.Enabled;
            lExcelCellName.Text = "";
            iExcelCellStyle.Enabled = iExcelCell.Enabled;
            iExcelCellStyleCopy.Enabled = iExcelCellStyle.Enabled;
            iExcelCellStylePaste.Enabled = iExcelCellStyle.Enabled;

            // Clears the selection flag, so the sync popup stops appearing.
            isColumnHeaderSelected = false;

            c1SuperTooltip1.Hide();
            // The refresh is skipped before any data has been loaded.
            if(_o.DataExists()){
                _o.ProcSet_CellName();
                _oWorker.StatusData();
            }
        }
        /// <summary>
        /// データの反転ビューをクリア
        /// </summary>
        private void iData_ResetView()
        {
            // Clears the highlight and the current cell in both grids, so neither grid shows a
            // selection.
            iData.ClearSelection();
            iData.CurrentCell = null;
            iDataHeader.ClearSelection();
            iDataHeader.CurrentCell = null;
        }
        /// <summary>
        /// ヘッダー行をクリックした時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void iData_ColumnHeader(object sender, DataGridViewCellMouseEventArgs e)
        {
            // With the sort option on and automatic sort off, a header click only flips the sort
            // glyph: descending becomes ascending, and any other state becomes descending. With
            // the sort option off, the click selects the column.
            if (_o.GetOpenCSV_Sort())
            {
                if (!_o._DEF_DATASORT_AUTO)
                {
                    DataTable d = (DataTable)iData.DataSource;

                    if (iData.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Descending)
                    {
                        iData.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    }
                    else
                    {
                        iData.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    }
                }
            }
            else
            {
                //ソート直接指定
                iData_ColumnHeader(e.ColumnIndex);
            }
        }
        /// <summary>
        /// ヘッダー行を選択した時の処理
        /// </summary>
        /// <param name="col"></param>
        private void iData_ColumnHeader(int col)
        {
            // Selects data column col, which is also header row col. A negative index from a
            // row-header or corner click only resets. The header grid must have one row per data
            // column for the indexes to match.
            iData_Reset();
            iData_ResetView();

            if (!(col < 0))
            {
                DataGridViewColumn c = iData.Columns[col];
                DataGridViewRow r = iDataHeader.Rows[col];

                // The column and its header row are painted with the grid's selection colour.
                Color x = iData.DefaultCellStyle.SelectionBackColor;

                c.DefaultCellStyle.SelectionBackColor = x;
                c.DefaultCellStyle.BackColor = x;

                r.DefaultCellStyle.SelectionBackColor = x;
                r.DefaultCellStyle.BackColor = x;


                // Passes the selected column and header row to _o.DataCreate; DataGetSelect later
                // returns this column.
                _o.DataCreate(c, r);

                bool bX = false;

                // ToolTipText holds the assigned address or "[未設定]". Removing the placeholder
                // leaves "" when nothing is assigned, so bX is true only for assigned columns, and
                // only those can be cleared.
                string s = c.ToolTipText.Replace("[未設定]", "");
                if (s != "")
                {
                    bX = true;
                }
                

                iExcelCell.Enabled = true;
                iExcelCell.Text = s;
                //ここはアドレスのみ

                iExcelCellAdd.Enabled = iExcelCell.Enabled;
                iExcelCellDel.Enabled = bX;
                iExcelCellNameCopy.Enabled = iExcelCell.Enabled;
                lExcelCellName.Text = c.Name;

                //書式設定に関わる部分
                iExcelCellStyle.Enabled =
                    _o.GetOpenXLS_CellStyle() ? iExcelCell.Enabled : false;
                iEnableCellStyle();

                //クリップボードコピー
                lExcelCellNameCopy_Clipboard(c.Name);


                //ヘルプ表示用
                isColumnHeaderSelected = true;
                //無条件でTipは閉じるのでここで。
                if (helpItem.getHelpItem().Equals(HelpItems.none))
                {
                    // The sync popup is shown only when no hint step is active.
                    tooltipHandler("syncTmpCel");
                }
                //ここでもTipを閉じる
                helpItem.setHelpItem(isHelp ? (_oExcel.SyncLoaded() ? (bX ? HelpItems.cellAddressUnSet : HelpItems.cellAddressSet) : (bX ? HelpItems.cellAddressUnSet : HelpItems.cellAddressSetInput)) : HelpItems.none);
                tooltipHandler("hint");
            }
        }
        /// <summary>
        /// 行列ビューの書き換え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void iData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Columns whose Tag is an image format show only the file name, so "C:\img\a.jpg"
            // appears as "a.jpg". A null value throws inside the try and is shown unformatted.
            DataGridView c = (DataGridView)sender;
            object v = c.Columns[e.ColumnIndex].Tag;
            if (v != null)
            {
                // A new mainConfig is made for each formatted cell, just to run the TypeFormatImg
                // check.
                mainConfig o = new mainConfig();
                string tag = v.ToString();
                if (o.TypeFormatImg(tag))
                {
                    try
                    {
                        //表示修正
                        e.Value = System.IO.Path.GetFileName(e.Value.ToString());
                        e.FormattingApplied = true;
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// 行列ビューの右クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void iData_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right click selects the column like a header click; other buttons are ignored
            // here.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                iData_ColumnHeader(e.ColumnIndex);
            }
        }
        /// <summary>
        /// 行列ビューの左クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void iData_Cell(object sender, DataGridViewCellEventArgs e)
        {
            //スタイル初期化
            iData_Reset();

            // A left click always resets. Only columns named starting with "@_@写真データ", on a data
            // row, and with an image folder set open the photo picker.
            int r = e.RowIndex;
            int c = e.ColumnIndex;

            if (!(c < 0))
            {
                DataGridViewColumn col = iData.Columns[c];
                bool bX = false;

                // IndexOf == 0 means the name starts with the marker text.
                if (col.Name.IndexOf("@_@写真データ") == 0)
                {
                    bX = true;
                }

                if (bX)
                {
                    //画像設定
                    if (_o.ExistsOpenIMG())
                    {
                        // A header click (row -1) never opens the picker.
                        if (!(r < 0))
                        {
                            DataGridViewRow row = iData.Rows[r];
                            DataGridViewCell cell = row.Cells[c];

                            if (_vTitle == "出簡調 Excelツール")
                            {

                                //UID取得
                                string uid = "";
                                try
                                {
                                    // A missing UID column or a null value throws here and leaves
                                    // uid empty, so no dialog opens.
                                    uid = row.Cells["UID"].Value.ToString();
                                }
                                catch (System.Exception)
                                {
                                }

                                //UID存在するかどうか
                                if (uid != "")
                                {
                                    // The images are looked up in a subfolder named after the
                                    // row's UID under the image folder.
                                    string id = _o.GetOpenIMG() + @"\" + uid;

                                    using (fMainDialog_DataImg m =
                                        new fMainDialog_DataImg(this._o, "UID [ " + uid + " ] の写真 [ " + col.Name + " ] を選択", id, cell.Value.ToString())
                                    )
                                    {
                                        m.StartPosition = FormStartPosition.CenterScreen;
                                        if (m.ShowDialog() == DialogResult.OK)
                                        {
                                            // An empty choice is stored as "[未設定]". The grid cell
                                            // is updated and the choice is saved per column and
                                            // UID.
                                            string fname = m.GetFName();
                                            if (fname == "")
                                            {
                                                fname = "[未設定]";
                                            }
                                            cell.Value = fname;

                                            //設定ファイルを保存
                                            _o.ConfigSetStyleDataImgSrc(col.Name, uid, fname);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //UID取得
                                string uid = "";
                                try
                                {
                                    // The same UID lookup as above; an exception leaves uid empty.
                                    uid = row.Cells["UID"].Value.ToString();
                                }
                                catch (System.Exception)
                                {
                                }

                                //UID存在するかどうか
                                if (uid != "")
                                {
                                    // The same subfolder rule: image folder plus the row's UID.
                                    string id = _o.GetOpenIMG() + @"\" + uid;

                                    using (fMainDialog_DataImg m =
                                        new fMainDialog_DataImg(this._o, "UID [ " + uid + " ] の写真 [ " + col.Name + " ] を選択", id, cell.Value.ToString())
                                    )
                                    {
                                        m.StartPosition = FormStartPosition.CenterScreen;
                                        if (m.ShowDialog() == DialogResult.OK)
                                        {
                                            // An empty choice becomes "[未設定]", and the result is
                                            // shown and saved per column and UID.
                                            string fname = m.GetFName();
                                            if (fname == "")
                                            {
                                                fname = "[未設定]";
                                            }
                                            cell.Value = fname;

                                            //設定ファイルを保存
                                            _o.ConfigSetStyleDataImgSrc(col.Name, uid, fname);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// 行列ビューのダブルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void iData_CellSettings(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on a non-photo column selects it and opens its cell style dialog;
            // photo columns are handled by the single click instead.
            int c = e.ColumnIndex;
            if (!(c < 0))
            {
                if (iData.Columns[c].Name.IndexOf("@_@写真データ") != 0)
                {
                    //移動して書式設定
                    iData_ColumnHeader(c);
                    iExcelCellStyle_Click(null, null);
                }
            }
        }
        /// <summary>
        /// ヘッダービューの左クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void iDataHeader_RowHeader(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The header grid's row index is used as the data column index.
            iData_ColumnHeader(e.RowIndex);
        }
        /// <summary>
        /// ヘッダービューの左クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void iDataHeader_Cell(object sender, DataGridViewCellEventArgs e)
        {
            // Same mapping for a plain cell click.
            iData_ColumnHeader(e.RowIndex);
        }
        /// <summary>
        /// ヘッダービュー行の右クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void iDataHeader_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right click selects too; other buttons are ignored.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                iData_ColumnHeader(e.RowIndex);
            }
        }
        /// <summary>
        /// 行列ビューのダブルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void iData_CellHeaderSettings(object sender, DataGridViewCellEventArgs e)
        {
            //書式設定
            iExcelCellStyle_Click(null, null);
        }
        #endregion
        //-------------------------------

        /// <summary>
        /// Save入力制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void iSave_Enabled(object sender, EventArgs e)
        {
            // Runs on each range-box edit, so the range is stored and iMake is re-evaluated on
            // every keystroke.
            iEnabled();
        }

        #region worker
        /// <summary>
        /// Starts or cancels the background job for the mode set by the ProcSet_* call. In make
        /// mode the selected data row indexes are passed on first. Open modes reset the data and
        /// sheet list before the run.
        /// </summary>
        private void Worker()
        {
            _o.Proc(true);

            if (_o.ProcModeMake())
            {
                // The selected rows are passed one by one through ProcDataRows before the run
                // starts.
                if (iData.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow c in iData.SelectedRows)
                    {
                        _o.ProcDataRows(c.Index);
                    }
                }
            }

            // Disables the UI, including iMake; the make branch below re-enables iMake as a cancel
            // button.
            WorkerStatus(false);

            bool eX = true;
            if (_o.ProcModeOpen())
            {
                // Runs only in open mode, before the sheet list is cleared.
                _o.DataInit();
            }

            if (_o.ProcModeOpen() || _o.ProcModeOpenExcel())
            {
                // The worker fills this list again through WorkerStatus_ExcelSheetItemsAdd.
                iExcelSheet.Items.Clear();
            }

            if (_o.ProcModeMake())
            {
                // A start caption means a new run: iMake stays enabled and shows the cancel
                // caption. A cancel caption means a run is under way, so CancelAsync is requested
                // and no new run starts; a second RunWorkerAsync on a busy worker would throw.
                if (iMake.Text == _vMakeText)
                {
                    iMake.Enabled = true;
                    iMake.Text = _vMakeTextCancel;
                    iMake.Image =
                        _vMakeImageCancel;
                }
                else
                {
                    eX = false;
                    if (backgroundWorker.IsBusy)
                    {
                        backgroundWorker.CancelAsync();
                    }
                }

                // The current range box texts are stored for the make run.
                _o.SetSaveRangeA(iExcelSheetPrintAreaRangeA.Text);
                _o.SetSaveRangeB(iExcelSheetPrintAreaRangeB.Text);
            }
            if (eX)
            {
                // Runs when eX is still true, which is every case except a cancel request.
                backgroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Worker制御
        /// </summary>
        /// <param name="sw"></param>
        public void WorkerStatus(bool sw)
        {
            // Enables or disables the whole UI. The Excel controls also need an XLS file, so sw
            // true without one leaves them off. The grids are read-only while disabled, the cell
            // selection is reset, and the worker side is told through _oWorker.Status.
            bool bExcel = sw;
            if (!_o.ExistsOpenXLS())
            {
                bExcel = false;
            }

            // Open and the shortcut follow sw directly, with no extra condition.
            iOpen.Enabled = sw;
            iShortcut.Enabled = sw;

            iExcel.Enabled = bExcel;
            iExcelLoad.Enabled = bExcel;
            lExcelSheet.Enabled = bExcel;
            iExcelSheet.Enabled = bExcel;
            iExcelSheetStyle.Enabled = bExcel;
            lExcelSheetPrintAreaRange.Enabled = bExcel;
            iExcelSheetPrintAreaRangeA.Enabled = bExcel;
            iExcelSheetPrintAreaRangeB.Enabled = bExcel;
            iExcelSheetCellFromExcel.Enabled = bExcel;

            iView_Data.Enabled = sw;
            iView_DataHeader.Enabled = sw;

            iMake.Enabled = sw;
            // Re-enabling restores the start caption and image, ending the cancel state set in
            // Worker.
            if (sw)
            {
                iMake.Text = _vMakeText;
                iMake.Image = _vMakeImage;
            }

            gData.Enabled = sw;
            iData.Enabled = sw;
            // The grids are read-only while the UI is disabled and editable again when it is
            // enabled.
            iData.ReadOnly = !sw;
            iDataHeader.Enabled = sw;
            iDataHeader.ReadOnly = !sw;

            setting.Enabled = sw;
            settingDetail.Enabled = sw;
            settingHint.Enabled = sw;

            #region Data iData
            // Clears the cell controls and the selection in both grids.
            iData_Reset();
            iData_ResetView();
            #endregion

            _oWorker.Status(sw);
        }

        public void WorkerStatus_OpenEnabled()
        {
            // Enables only the open button, leaving all other states unchanged.
            iOpen.Enabled = true;
        }
        public void WorkerStatus_ExcelSheetItemsAdd(string v)
        {
            // Adds one sheet name to the list that Worker cleared.
            iExcelSheet.Items.Add(v);
        }
        public void WorkerStatus_ExcelSheetSet(int n)
        {
            // Setting the index raises SelectedIndexChanged, which stores the sheet number and
            // loads that sheet's print range.
            iExcelSheet.SelectedIndex = n;
        }

        public void WorkerStatus_ExcelSheetRange()
        {
            // Puts the stored range back into the two boxes, which fires TextChanged and so runs
            // iEnabled.
            iExcelSheetPrintAreaRangeA.Text = _o.GetSaveRangeA();
            iExcelSheetPrintAreaRangeB.Text = _o.GetSaveRangeB();
        }
        public void WorkerStatus_ExcelLoadEnabled()
        {
            // Enables only the template-reload button.
            iExcelLoad.Enabled = true;
        }
        #endregion
        
        /// <summary>
        /// 項目有効化判定
        /// </summary>
        public void iEnabled()
        {
            // Decides whether generation is allowed. For the Excel save type, both range boxes
            // must be non-blank, and the range is stored on every call. The sheet list must be
            // non-empty. At least one column must have a real address and a back colour other than
            // red. Example: Excel type with A "A1" and B blank disables iMake for any columns.
            bool bRangeUse = false;
            bool bRange = false;
            if (_o.GetSaveType() == (int)Save_Type.Excel)
            {
                bRangeUse = true;
                bRange = false;
                if (iExcelSheetPrintAreaRangeA.Text.Trim() != "" && iExcelSheetPrintAreaRangeB.Text.Trim() != "")
                {
                    bRange = true;
                }
                _o.ConfigSetSheetPrintArea(iExcelSheetPrintAreaRangeA.Text, iExcelSheetPrintAreaRangeB.Text);
            }
            else
            {
                // Other save types do not use the range, so it counts as satisfied and its
                // controls are disabled.
                bRange = true;
            }
            lExcelSheetPrintAreaRange.Enabled = bRangeUse;
            iExcelSheetPrintAreaRangeA.Enabled = bRangeUse;
            iExcelSheetPrintAreaRangeB.Enabled = bRangeUse;

            #region タグ入力チェック
            // An empty sheet list, meaning no template has been loaded, always disables
            // generation.
            if (iExcelSheet.Items.Count > 0)
            {
                if (bRange)
                {
                    bool bExists = false;
                    foreach (DataGridViewColumn f in iData.Columns)
                    {
                        // A column counts only when its address is not empty, not the placeholder,
                        // and not painted red.
                        if ((f.ToolTipText != "") &&
                            (f.ToolTipText != "[未設定]") &&
                            (f.DefaultCellStyle.BackColor != Color.Red))
                        {
                            bExists = true;
                            break;
                        }
                    }
                    bRange = bExists;
                }
            }
            else
            {
                bRange = false;
            }
            #endregion

            iMake.Enabled = bRange;
        }

        /// <summary>
        /// セル書式判定
        /// </summary>
        private void iEnableCellStyle() {
            // Copy depends on whether the current column can be copied and Paste on whether a copy
            // exists; both go off whenever the style button is off.
            if (iExcelCellStyle.Enabled)
            {
                iExcelCellStyleCopy.Enabled = _o.ConfigCopyStatus();
                iExcelCellStylePaste.Enabled = _o.ConfigCopyExists();
            }
            else
            {
                iExcelCellStyleCopy.Enabled = iExcelCellStyle.Enabled;
                iExcelCellStylePaste.Enabled = iExcelCellStyle.Enabled;
            }
        }

        #region UI
        /// <summary>
        /// リボンメニュー作成
        /// </summary>
        private void insertRibbonItems()
        {
            // Builds ribbon panels of types 1 and 2 and adds them to the form. Each field is then
            // found by name, searching all nested controls; a name that is missing makes [0] throw
            // IndexOutOfRangeException.
            int[] lists = { 1, 2 };

            foreach (int list in lists)
            {
                RibbonUI ribbonUI = new RibbonUI(this, _o, list);
                this.Controls.Add(ribbonUI.ribbon);
            }

            // The controls inside this panel are looked up one by one in the block below.
            ribbon_setting = (Panel)(this.Controls.Find("ribbon_setting", true))[0];
            {
                ragistGenerate_grp = (GroupBox)(this.Controls.Find("ragistGenerate_grp", true))[0];
                iExcel = (Button)(this.Controls.Find("iExcel", true))[0];
                iExcelCell = (TextBox)(this.Controls.Find("iExcelCell", true))[0];
                iExcelCellAdd = (Button)(this.Controls.Find("iExcelCellAdd", true))[0];
                iExcelCellDel = (Button)(this.Controls.Find("iExcelCellDel", true))[0];
                iExcelCellPanel = (Panel)(this.Controls.Find("iExcelCellPanel", true))[0];
                iMake = (Button)(this.Controls.Find("iMake", true))[0];
                iExcelCellStyle = (Button)(this.Controls.Find("iExcelCellStyle", true))[0];
                iExcelCellStyleCopy = (Button)(this.Controls.Find("iExcelCellStyleCopy", true))[0];
                iExcelCellStylePaste = (Button)(this.Controls.Find("iExcelCellStylePaste", true))[0];
                iExcelSheetStyle = (Button)(this.Controls.Find("iExcelSheetStyle", true))[0];
                iExcelCellNameCopy = (Button)(this.Controls.Find("iExcelCellNameCopy", true))[0];
                lExcelCellName = (Label)(this.Controls.Find("lExcelCellName", true))[0];
                iExcelSheetCellFromExcel = (Button)(this.Controls.Find("iExcelSheetCellFromExcel", true))[0];
                iExcelLoad = (Button)(this.Controls.Find("iExcelLoad", true))[0];
            }

            // Lookups for the detail panel's controls.
            ribbon_settingDetail = (Panel)(this.Controls.Find("ribbon_settingDetail", true))[0];
            {
                lExcelSheet = (Button)(this.Controls.Find("lExcelSheet", true))[0];
                iExcelSheet = (ComboBox)(this.Controls.Find("iExcelSheet", true))[0];
                lExcelSheetPrintAreaRange = (Button)(this.Controls.Find("lExcelSheetPrintAreaRange", true))[0];
                iExcelSheetPrintAreaRangeA = (TextBox)(this.Controls.Find("iExcelSheetPrintAreaRangeA", true))[0];
                _ExcelSheetPrintAreaRangeTo = (Label)(this.Controls.Find("_ExcelSheetPrintAreaRangeTo", true))[0];
                iExcelSheetPrintAreaRangeB = (TextBox)(this.Controls.Find("iExcelSheetPrintAreaRangeB", true))[0];
                iExcelSheetPrintAreaRangePanel = (Panel)(this.Controls.Find("iExcelSheetPrintAreaRangePanel", true))[0];
            }

            // The shortcut button is looked up on its own.
            iShortcut = (Button)(this.Controls.Find("iShortcut", true))[0];

            //ここで呼ばないと変数未作成で後続処理に影響が出てしまう
            this.setting.PerformClick();
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer container, then lets Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fMain));
            this.sStatus = new System.Windows.Forms.StatusStrip();
            this.iStatusMsg = new System.Windows.Forms.ToolStripStatusLabel();
            this.Progress = new System.Windows.Forms.ToolStripProgressBar();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.gMenu = new System.Windows.Forms.ToolStrip();
            this.iOpen = new System.Windows.Forms.ToolStripButton();
            this.setting = new System.Windows.Forms.ToolStripLabel();
            this.settingDetail = new System.Windows.Forms.ToolStripLabel();
            this.settingHint = new System.Windows.Forms.ToolStripButton();
            this.iView_DataHeader = new System.Windows.Forms.ToolStripButton();
            this.iView_Data = new System.Windows.Forms.ToolStripButton();
            this.gData = new System.Windows.Forms.GroupBox();
            this.iDataHeader = new System.Windows.Forms.DataGridView();
            this.iData = new System.Windows.Forms.DataGridView();
            this.c1SuperTooltip1 = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            this.ribbonSpacer = new System.Windows.Forms.Panel();
            this.c1SuperLabel1 = new C1.Win.C1SuperTooltip.C1SuperLabel();
            this.sStatus.SuspendLayout();
            this.gMenu.SuspendLayout();
            this.gData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iDataHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iData)).BeginInit();
            this.ribbonSpacer.SuspendLayout();
            this.SuspendLayout();
            // 
            // sStatus
            // 
            this.sStatus.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.sStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iStatusMsg,
            this.Progress});
            this.sStatus.Location = new System.Drawing.Point(0, 535);
            this.sStatus.Name = "sStatus";
            this.sStatus.Size = new System.Drawing.Size(784, 26);
            this.sStatus.TabIndex = 1;
            // 
            // iStatusMsg
            // 
            this.iStatusMsg.AutoSize = false;
            this.iStatusMsg.Name = "iStatusMsg";
            this.iStatusMsg.Size = new System.Drawing.Size(670, 21);
            this.iStatusMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Progress
            // 
            this.Progress.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Progress.Name = "Progress";
            this.Progress.Size = new System.Drawing.Size(100, 20);
            this.Progress.Step = 1;
            // 
            // gMenu
            // 
            this.gMenu.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.gMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iOpen,
            this.setting,
            this.settingDetail,
            this.settingHint,
            this.iView_DataHeader,
            this.iView_Data});
            this.gMenu.Location = new System.Drawing.Point(0, 0);
            this.gMenu.Name = "gMenu";
            this.gMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.gMenu.Size = new System.Drawing.Size(784, 27);
            this.gMenu.TabIndex = 13;
            this.gMenu.Text = "toolStrip1";
            // 
            // iOpen
            // 
            this.iOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.iOpen.Image = ((System.Drawing.Image)(resources.GetObject("iOpen.Image")));
            this.iOpen.ImageTransparentColor = System.Drawing.Color.White;
            this.iOpen.Name = "iOpen";
            this.iOpen.Size = new System.Drawing.Size(24, 24);
            this.iOpen.Text = "データ設定(Ctrl+O)";
            this.iOpen.Click += new System.EventHandler(this.iOpen_Click);
            // 
            // setting
            // 
            this.setting.Name = "setting";
            this.setting.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.setting.Size = new System.Drawing.Size(41, 24);
            this.setting.Text = "基本";
            this.setting.Click += new System.EventHandler(this.Setting_Click);
            // 
            // settingDetail
            // 
            this.settingDetail.Name = "settingDetail";
            this.settingDetail.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.settingDetail.Size = new System.Drawing.Size(41, 24);
            this.settingDetail.Text = "詳細";
            this.settingDetail.Click += new System.EventHandler(this.SettingDetail_Click);
            // 
            // settingHint
            // 
            this.settingHint.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.settingHint.Image = Report.Properties.Resources.iHelp_T;
            this.settingHint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.settingHint.Name = "settingHint";
            this.settingHint.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.settingHint.Size = new System.Drawing.Size(90, 24);
            this.settingHint.Text = "設定ヒント";
            this.settingHint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.settingHint.Click += new System.EventHandler(this.settingHint_Click);
            // 
            // iView_DataHeader
            // 
            this.iView_DataHeader.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.iView_DataHeader.Image = Report.Properties.Resources.iView_DataHeader_T;
            this.iView_DataHeader.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.iView_DataHeader.Name = "iView_DataHeader";
            this.iView_DataHeader.Size = new System.Drawing.Size(116, 24);
            this.iView_DataHeader.Text = "データヘッダービュー";
            this.iView_DataHeader.ToolTipText = "ヘッダーの設定を表示します。(Ctrl + H)";
            this.iView_DataHeader.Click += new System.EventHandler(this.iView_DataHeader_Click);
            // 
            // iView_Data
            // 
            this.iView_Data.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.iView_Data.Image = Report.Properties.Resources.iView_Data_T;
            this.iView_Data.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.iView_Data.Name = "iView_Data";
            this.iView_Data.Size = new System.Drawing.Size(81, 24);
            this.iView_Data.Text = "データビュー";
            this.iView_Data.ToolTipText = "データの設定を表示します。(Ctrl+D)";
            this.iView_Data.Click += new System.EventHandler(this.iView_Data_Click);
            // 
            // gData
            // 
            this.gData.Controls.Add(this.iDataHeader);
            this.gData.Controls.Add(this.iData);
            this.gData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gData.Location = new System.Drawing.Point(0, 107);
            this.gData.Margin = new System.Windows.Forms.Padding(10);
            this.gData.Name = "gData";
            this.gData.Padding = new System.Windows.Forms.Padding(10);
            this.gData.Size = new System.Drawing.Size(784, 428);
            this.gData.TabIndex = 1;
            this.gData.TabStop = false;
            this.gData.Text = "データ";
            // 
            // iDataHeader
            // 
            this.iDataHeader.AllowUserToAddRows = false;
            this.iDataHeader.AllowUserToDeleteRows = false;
            this.iDataHeader.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.iDataHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iDataHeader.Location = new System.Drawing.Point(10, 22);
            this.iDataHeader.Name = "iDataHeader";
            this.iDataHeader.ReadOnly = true;
            this.iDataHeader.RowHeadersWidth = 51;
            this.iDataHeader.RowTemplate.Height = 21;
            this.iDataHeader.Size = new System.Drawing.Size(764, 396);
            this.iDataHeader.TabIndex = 3;
            // 
            // iData
            // 
            this.iData.AllowUserToAddRows = false;
            this.iData.AllowUserToDeleteRows = false;
            this.iData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.iData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iData.Location = new System.Drawing.Point(10, 22);
            this.iData.Name = "iData";
            this.iData.ReadOnly = true;
            this.iData.RowHeadersWidth = 51;
            this.iData.RowTemplate.Height = 21;
            this.iData.Size = new System.Drawing.Size(764, 396);
            this.iData.TabIndex = 2;
            // 
            // c1SuperTooltip1
            // 
            this.c1SuperTooltip1.BackgroundGradient = C1.Win.C1SuperTooltip.BackgroundGradient.None;
            this.c1SuperTooltip1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.c1SuperTooltip1.HitTestVisible = true;
            this.c1SuperTooltip1.Images.Add(new C1.Win.C1SuperTooltip.ImageEntry("iExtXLS_T.png", ((System.Drawing.Image)(resources.GetObject("c1SuperTooltip1.Images")))));
            this.c1SuperTooltip1.Images.Add(new C1.Win.C1SuperTooltip.ImageEntry("iExcelCellDel.png", ((System.Drawing.Image)(resources.GetObject("c1SuperTooltip1.Images1")))));
            this.c1SuperTooltip1.Images.Add(new C1.Win.C1SuperTooltip.ImageEntry("iExcelCellAdd_T.png", ((System.Drawing.Image)(resources.GetObject("c1SuperTooltip1.Images2")))));
            this.c1SuperTooltip1.Images.Add(new C1.Win.C1SuperTooltip.ImageEntry("iExcelCellDel_T.png", ((System.Drawing.Image)(resources.GetObject("c1SuperTooltip1.Images3")))));
            this.c1SuperTooltip1.Images.Add(new C1.Win.C1SuperTooltip.ImageEntry("iMake_T.png", ((System.Drawing.Image)(resources.GetObject("c1SuperTooltip1.Images4")))));
            this.c1SuperTooltip1.IsBalloon = true;
            this.c1SuperTooltip1.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.c1SuperTooltip1.RoundedCorners = true;
            this.c1SuperTooltip1.ShowAlways = true;
            this.c1SuperTooltip1.LinkClicked += new C1.Win.C1SuperTooltip.C1SuperLabelLinkClickedEventHandler(this.C1SuperTooltip1_LinkClicked);
            // 
            // ribbonSpacer
            // 
            this.ribbonSpacer.Controls.Add(this.c1SuperLabel1);
            this.ribbonSpacer.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonSpacer.Location = new System.Drawing.Point(0, 27);
            this.ribbonSpacer.Name = "ribbonSpacer";
            this.ribbonSpacer.Size = new System.Drawing.Size(784, 80);
            this.ribbonSpacer.TabIndex = 14;
            this.ribbonSpacer.Visible = false;
            // 
            // c1SuperLabel1
            // 
            this.c1SuperLabel1.Location = new System.Drawing.Point(659, 3);
            this.c1SuperLabel1.Name = "c1SuperLabel1";
            this.c1SuperLabel1.Size = new System.Drawing.Size(75, 23);
            this.c1SuperLabel1.TabIndex = 0;
            this.c1SuperLabel1.TabStop = false;
            this.c1SuperLabel1.Text = "c1SuperLabel1";
            this.c1SuperLabel1.UseMnemonic = true;
            this.c1SuperLabel1.Visible = false;
            // 
            // fMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.gData);
            this.Controls.Add(this.ribbonSpacer);
            this.Controls.Add(this.gMenu);
            this.Controls.Add(this.sStatus);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fMain";
            this.Activated += new System.EventHandler(this.FMain_Activated);
            this.Load += new System.EventHandler(this.fMain_Load);
            this.ResizeEnd += new System.EventHandler(this.FMain_ResizeEnd);
            this.sStatus.ResumeLayout(false);
            this.sStatus.PerformLayout();
            this.gMenu.ResumeLayout(false);
            this.gMenu.PerformLayout();
            this.gData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.iDataHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iData)).EndInit();
            this.ribbonSpacer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        
    }
}
