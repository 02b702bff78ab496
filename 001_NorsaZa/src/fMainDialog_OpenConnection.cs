/*
 * A dialog form for choosing a data connection: a SQL Server host, an Access file, or a layer of a
 * lorralin.pcm project. The constructor uses the file extension and the incoming settings table to
 * pick a mode and to decide whether to keep the saved settings. Load wires and shows one panel.
 * Connection tests and layer loading run on the BackgroundWorker: Worker prepares and starts it,
 * DoWork calls the back end, and RunWorkerCompleted fills the controls. The _vLorralinPcmAxProc
 * string tells DoWork which job to run and blocks new layer jobs until it is reset. btOpen_Click
 * rebuilds the settings table that Get returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Report
{
    /// <summary>
    /// After the constructor runs, exactly one of _oDatabase and _oLorralinPcmAx is non-null, and
    /// that object decides which panel, handlers and worker path are used.
    /// </summary>
    public class fMainDialog_OpenConnection : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOpen;
        private System.Windows.Forms.GroupBox gConnection;
        private System.Windows.Forms.ComboBox iQuery;
        private System.Windows.Forms.Label lConnectionHost;
        private System.Windows.Forms.Label lConnectionProvider;
        private System.Windows.Forms.ComboBox iConnectionProvider;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.Button iConnection;
        private System.Windows.Forms.GroupBox gQuery;
        private System.Windows.Forms.TextBox iConnectionHost;
        private System.Windows.Forms.StatusStrip sStatus;
        private System.Windows.Forms.ToolStripStatusLabel iStatusMsg;
        private System.Windows.Forms.ToolStripProgressBar Progress;
        private System.Windows.Forms.TextBox iConnectionPort;
        private System.Windows.Forms.Label lConnectionPort;
        private System.Windows.Forms.TextBox iConnectionAuthPasswd;
        private System.Windows.Forms.TextBox iConnectionAuthUser;
        private System.Windows.Forms.ComboBox iConnectionAuthType;
        private System.Windows.Forms.Label lConnectionAuthType;
        private System.Windows.Forms.Label lConnectionAuthUser;
        private System.Windows.Forms.Label lConnectionAuthPasswd;
        private System.Windows.Forms.TextBox iConnectionDataSource;
        private System.Windows.Forms.Label lConnectionDataSource;
        private System.Windows.Forms.Button iConnectionDataSourceDlg;
        private System.Windows.Forms.GroupBox gStatusMsgConnection;
        private System.Windows.Forms.TextBox iStatusMsgConnection;
        private System.Windows.Forms.GroupBox gLorralinPcm;
        private System.Windows.Forms.ComboBox iLorralinPcmLayer;
        private System.Windows.Forms.GroupBox gLorralinPcmLayer;
        private System.Windows.Forms.RadioButton iLorralinPcmLayerPoint;
        private System.Windows.Forms.RadioButton iLorralinPcmLayerArc;
        private System.Windows.Forms.RadioButton iLorralinPcmLayerPolygon;
        private System.Windows.Forms.RadioButton iLorralinPcmLayerNode;
        private System.Windows.Forms.GroupBox gLorralinPcmLayerDatabase;
        private System.Windows.Forms.DataGridView iLorralinPcmLayerDatabase;
        private System.Windows.Forms.Label iLorralinPcmLayerPointN;
        private System.Windows.Forms.Label iLorralinPcmLayerPolygonN;
        private System.Windows.Forms.Label iLorralinPcmLayerNodeN;
        private System.Windows.Forms.Label iLorralinPcmLayerArcN;
        private System.Windows.Forms.Panel panelGeneral;
        private System.Windows.Forms.Panel panelPcm;
        private System.Windows.Forms.Panel panelControl;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;

        /// <summary>
        /// Stays false until the first pass of iConnectionProviderProc, so saved host, port and
        /// auth values are copied into the fields only once; later passes keep what the user typed.
        /// </summary>
        private bool _fInit = false;                                                    // 初期化済フラグ
        /// <summary>
        /// Set after the first Access pass, so the saved or argument data source is written into
        /// the textbox only once.
        /// </summary>
        private bool _fInitDataSource = false;                                          // 初期化済フラグ データソース
        /// <summary>
        /// Set after the first query list is filled, so the saved query is preselected only on the
        /// first successful connection.
        /// </summary>
        private bool _fInitQuery = false;                                               // 初期化済フラグ クエリー

        private main _o = null;
        /// <summary>
        /// "access.mdb", "access.accdb" or "lorralin.pcm" when the opened file is of that kind. It
        /// is "" for .sql files, unknown extensions, and .pcm files whose settings carry no
        /// LorralinPcmAx object.
        /// </summary>
        private string _type = "";                                                      // 引数タイプ
        private string _fname = "";                                                     // 引数ファイル名
        /// <summary>
        /// Starts as the argument file name. It is cleared when transact-sql is selected and
        /// replaced by the typed path when _type is "", and it is the path passed to Database.Set
        /// for Access.
        /// </summary>
        private string _fname_datasource = "";                                           // 画面表示用ファイル名

        /// <summary>
        /// Either the caller's table or, when the saved settings don't fit the file kind, a fresh
        /// empty one. btOpen_Click replaces it with a newly built table.
        /// </summary>
        private Hashtable _info = null;

        /// <summary>
        /// Written by DoWork on the worker thread and read in RunWorkerCompleted on the UI thread.
        /// Status resets it to false on every call.
        /// </summary>
        private bool _fProc = false;                                                    // database.Open フラグ

        // database

        private Database _oDatabase = null;                                             // database
		/// <summary>
		/// Each entry is a list whose [0] is the provider key the code compares, such as
		/// "transact-sql", and whose [1] is the text shown in iConnectionProvider. List index and
		/// combo index match.
		/// </summary>
		private List<List<string>> _vProvider = null;									// database情報
        /// <summary>
        /// Points at the _vProvider entry last applied by iConnectionProviderProc; null before the
        /// first selection.
        /// </summary>
        private List<string> _vProviderSelected = null;                                 // 選択database情報
        /// <summary>
        /// Query names read by qList in DoWork after a successful Open; Status clears it.
        /// </summary>
        private List<string> _vQuery = null;                                            // Query情報

        // LorralinPcm

        private LorralinPcmAx _oLorralinPcmAx = null;                                       // LorralinPcmAx
        /// <summary>
        /// Names the pending worker job, "Open" or "LayerDatabase", or is "" when idle. While it is
        /// non-empty, iLorralinPcmLayerType_Proc starts no new job and layer changes do not clear
        /// the grid.
        /// </summary>
        private string _vLorralinPcmAxProc = "";                                          // LorralinPcmAx処理
        /// <summary>
        /// Maps the keys name, type, arc, node, polygon and point to parallel lists indexed by
        /// layer. Type is "PCM" for project layers and "DLL" for extension files appended in
        /// DoWork.
        /// </summary>
        private Hashtable _vLorralinPcmAxLayer = null;                                    // レイヤー情報
        /// <summary>
        /// Copied from the layer combo on the UI thread before the LayerDatabase job starts, so
        /// DoWork reads fields instead of controls.
        /// </summary>
        private int _nLorralinPcmAxLayerName = -1;                                        // レイヤー選択インデックス
        private string _vLorralinPcmAxLayerName = "";                                     // レイヤー名称
        /// <summary>
        /// Attribute table produced in DoWork and bound to iLorralinPcmLayerDatabase in
        /// RunWorkerCompleted.
        /// </summary>
        private System.Data.DataTable _vLorralinPcmAxLayerDatabase = null;                // レイヤー属性情報

        /// <summary>
        /// Chooses the mode from the extension and drops saved settings that don't match it.
        /// Example: opening "a.mdb" with saved Database "transact-sql" gives _type "access.mdb" and
        /// fInitInfo true, so _info becomes empty and a Database is created. Opening "a.sql" with
        /// saved "access.accdb" keeps the saved settings.
        /// </summary>
        public fMainDialog_OpenConnection(main o, string title, string fname, Hashtable info)
        {
            mainConfig config = new mainConfig();

            _o = o;
            // A null fname would throw here. The trimmed name is also the starting data source
            // path.
            _fname = fname.Trim();
            _fname_datasource = _fname;

            _info = info;
            config.ConfigCopy(_info, info);

            // fInitInfo marks that the incoming settings don't fit this file and are replaced by
            // an empty table further down; fDatabase decides whether a Database object is created.
            bool fInitInfo = false;
            bool fDatabase = false;

            string extension = System.IO.Path.GetExtension(_fname);
            // The comparison is ordinal and case-sensitive, so ".MDB" or ".Sql" falls through to
            // the final else branch and is treated like an unknown file.
            if (extension == ".sql")
            {
                _type = "";                                                         // 「データ」SQL

                // For .sql files the saved settings survive only when they name transact-sql,
                // access.mdb or access.accdb.
                if (Info("Database") != "transact-sql") fInitInfo = true;           // SQLServerじゃない
                fDatabase = true;

                // 「データ」Access
                if (fInitInfo)
                {
                    if (Info("Database") == "access.mdb") fInitInfo = false;
                    else if (Info("Database") == "access.accdb") fInitInfo = false;
                }
            }
            else if (extension == ".mdb")
            {
                _type = "access.mdb";                                               // 「データ」Access

                // The mdb and accdb branches keep saved settings only when they name the same
                // Access format as the file.
                if (Info("Database") != "access.mdb") fInitInfo = true;             // Accessじゃない
                fDatabase = true;
            }
            else if (extension == ".accdb")
            {
                _type = "access.accdb";                                             // 「データ」Access

                if (Info("Database") != "access.accdb") fInitInfo = true;           // Accessじゃない
                fDatabase = true;
            }
            else if (extension == ".pcm")
            {
                _type = "lorralin.pcm";                                              // lorralin.pcm

                // The .pcm branch keeps saved settings only when they already name lorralin.pcm.
                if (Info("Database") != "lorralin.pcm") fInitInfo = true;             // lorralin.pcmじゃない
                fDatabase = false;
            }
            else
            {
                _type = "";                                                         // othre
                fInitInfo = true;
                fDatabase = true;
            }

            // Project mode needs a LorralinPcmAx object passed in the settings under
            // "_LorralinPcmAx". Without it, the dialog falls back to the generic database mode
            // with empty settings.
            if (_type == "lorralin.pcm") {
                if (_info != null)
                {
                    if (_info.Contains("_LorralinPcmAx")) _oLorralinPcmAx = (LorralinPcmAx)_info["_LorralinPcmAx"];
                }
                if (_oLorralinPcmAx == null) {
                    _type = "";
                    fInitInfo = true;
                    fDatabase = true;
                }
            }

            if (fInitInfo)
            {
                // Every later Info lookup reads from this table, so after replacement all saved
                // values come back as whatever DatabaseInfo gives for a missing key.
                _info = new Hashtable();
            }
            if (fDatabase) _oDatabase = new Database();

            this.Text = title;
            // The Load handler is attached inside InitializeComponent. FormClosed is attached here
            // and releases whichever back end is in use.
            this.FormClosed += new FormClosedEventHandler(this.fMainDialog_OpenConnection_FormClosed);

            InitializeComponent();
        }

        // Event
        private void fMainDialog_OpenConnection_Load(object sender, EventArgs e)
        {
            // Handlers are attached here, not in the designer, so each Load adds them once to this
            // form's worker.
            backgroundWorker.WorkerReportsProgress = false;
            backgroundWorker.WorkerSupportsCancellation = false;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.fMainOpen_Load_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.fMainOpen_Load_RunWorkerCompleted);

            bool fWorker = false;
            // Access files and projects start their background job at once. For transact-sql and
            // unknown files, the user must press the connect button.
            if ((_type == "lorralin.pcm") || (_type == "access.mdb") || _type == "access.accdb")fWorker = true;

            // ダイアログ
            bool fDatabase = false;
            bool fLorralinPcm = false;

            if (_oDatabase != null) {
                fDatabase = true;
                // The saved Database key picks the initial provider. If no entry matches, vi stays
                // 0 and the first provider is chosen.
                _vProvider = _oDatabase.GetInfoName(_type);
                iConnectionProvider.Items.Clear();
                int vi = 0;
                string name = Info("Database");
                for (int i = 0; i < _vProvider.Count; i++)
                {
                    iConnectionProvider.Items.Add(_vProvider[i][1]);
                    if (name == _vProvider[i][0]) vi = i;
                }
                gQuery.Enabled = false;

                // Handlers are attached before SelectedIndex is set below, so that assignment
                // raises SelectedIndexChanged and iConnectionProviderProc fills the fields from
                // the saved settings.
                this.iConnectionProvider.SelectedIndexChanged += new System.EventHandler(this.iConnectionProvider_SelectedIndexChanged);
                this.iConnectionHost.TextChanged += new System.EventHandler(this.iConnection_TextChanged);
                this.iConnectionPort.KeyPress += new KeyPressEventHandler(this.iConnectionPort_KeyPress);
                this.iConnectionAuthType.SelectedIndexChanged += new System.EventHandler(this.iConnectionAuthType_SelectedIndexChanged);
                this.iConnectionAuthUser.TextChanged += new System.EventHandler(this.iConnection_TextChanged);
                this.iConnectionAuthPasswd.TextChanged += new System.EventHandler(this.iConnection_TextChanged);
                this.iConnectionDataSource.TextChanged += new System.EventHandler(this.iConnection_TextChanged);
                this.iConnectionDataSourceDlg.Click += new System.EventHandler(this.iConnectionDataSourceDlg_Click);
                this.iConnection.Click += new System.EventHandler(this.iConnection_Click);

                iConnectionProvider.SelectedIndex = vi;
                
            }
            else

            if (_type == "lorralin.pcm")
            {
                // Queues the "Open" job, so the Worker call at the end of Load opens the project
                // and lists its layers.
                fLorralinPcm = true;
                _vLorralinPcmAxProc = "Open";
                this.iLorralinPcmLayer.SelectedIndexChanged += new EventHandler(this.iLorralinPcmLayer_SelectedIndexChanged);

                this.iLorralinPcmLayerArc.Click += new System.EventHandler(this.iLorralinPcmLayerType_Click);
                this.iLorralinPcmLayerNode.Click += new System.EventHandler(this.iLorralinPcmLayerType_Click);
                this.iLorralinPcmLayerPolygon.Click += new System.EventHandler(this.iLorralinPcmLayerType_Click);
                this.iLorralinPcmLayerPoint.Click += new System.EventHandler(this.iLorralinPcmLayerType_Click);

                // The grid only previews the attribute table. Edits are blocked both by ReadOnly
                // and by programmatic-only edit mode.
                iLorralinPcmLayerDatabase.ReadOnly = true;
                iLorralinPcmLayerDatabase.EditMode = DataGridViewEditMode.EditProgrammatically;
            }
			
			// パネル初期化
            int w = _o.GetDPIXScale(500);
            // The width starts from a DPI-scaled 500 but is replaced by the visible panel's width
            // plus a scaled 20. Only the chosen panel is docked to the top, above the button
            // panel.
            if (fDatabase)
            {
                w = panelGeneral.Width + _o.GetDPIXScale(20);
                panelGeneral.Dock = DockStyle.Top;
                panelGeneral.BringToFront();
                panelControl.Dock = DockStyle.Bottom;
                panelControl.BringToFront();
            }
            if (fLorralinPcm)
            {
                w = panelPcm.Width + _o.GetDPIXScale(20);
                panelPcm.Dock = DockStyle.Top;
                panelPcm.BringToFront();
                panelControl.Dock = DockStyle.Bottom;
                panelControl.BringToFront();
            }
            this.Size = new Size(w, this.Size.Height);
            // The status label is rescaled by hand because it has AutoSize off.
            iStatusMsg.Size = new Size(_o.GetDPIXScale(iStatusMsg.Width), _o.GetDPIYScale(iStatusMsg.Height));


            gConnection.Visible = fDatabase;
            iConnection.Visible = fDatabase;
            gQuery.Visible = fDatabase;
            gStatusMsgConnection.Visible = fDatabase;

            gLorralinPcm.Visible = fLorralinPcm;

            // Without a background job, StatusConnection(false) keeps the Open button disabled
            // until a connection test succeeds.
            if (fWorker)
            {
                this.Worker();
            }
            else
            {
                StatusConnection(false);
            }
        }

        /// <summary>
        /// Runs for both OK and Cancel and releases whichever back end object was created.
        /// </summary>
        private void fMainDialog_OpenConnection_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_oDatabase != null) _oDatabase.Release();
            if (_oLorralinPcmAx != null) _oLorralinPcmAx.Close();       // 開放
        }

        //　取得
		public Hashtable Get() { return _info; }

        // Private
        private string Info(string name)
        {
            // Reads a named setting from the current _info, so results change once _info is
            // replaced.
            main_config_args config = new main_config_args();
            return config.DatabaseInfo(_info, name);
        }
        /// <summary>
        /// sw false means busy: it disables the input groups and shows a marquee; true re-enables
        /// them. Each call also clears _fProc and _vQuery, so callers must read those before
        /// calling Status(true).
        /// </summary>
        private void Status(bool sw)
        {
            _fProc = false;
            _vQuery = null;

            // Database
            if (_oDatabase != null)
            {
                gConnection.Enabled = sw;
                iConnection.Enabled = sw;


                if (sw)
                {
                    if (_vProviderSelected != null)
                    {
                        string provider = _vProviderSelected[0];
                        // For SQL Server the query group stays disabled. For Access it is enabled
                        // only when the dialog was opened on an Access file itself, because only
                        // then does the query list get filled.
                        if (provider == "transact-sql") gQuery.Enabled = false;         // SQL >> 
                        else if (provider == "access.mdb" || provider == "access.accdb") {
                            // ACCESS
                            if ((_type == "access.mdb") || (_type == "access.accdb")) gQuery.Enabled = true;
                        }
                    }
                    else
                    {
                        gQuery.Enabled = sw;
                    }
                }
                else
                {
                    gQuery.Enabled = sw;
                }
            }

            // Lorralin.pcm
            if (_oLorralinPcmAx != null)
            {
                gLorralinPcm.Enabled = sw;
            }

            if (sw)
            {
                Progress.Style = System.Windows.Forms.ProgressBarStyle.Blocks;
            }
            else
            {
                Progress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            }
        }
        /// <summary>
        /// Gates the Open button. With sw false it also clears old messages and disables the query
        /// group when the data source textbox is not an existing file. For transact-sql that
        /// textbox is empty, so the group is always disabled there.
        /// </summary>
        private void StatusConnection(bool sw)
        {
            btOpen.Enabled = sw;
            if (sw == false)
            {
                if (iConnection.Enabled)
                {
                    iStatusMsgConnection.Text = "";
                    iStatusMsg.Text = "";
                }

                // gQuery
                if (gQuery.Enabled)
                {
                    if (System.IO.File.Exists(iConnectionDataSource.Text) == false)
                    {
                        gQuery.Enabled = false;
                        iQuery.Items.Clear();
                    }
                }
            }
        }

        // Event
        private void iConnection_Click(object sender, EventArgs e)
        {
            // Reruns the connection test with the values currently in the fields.
            Worker();
        }

        private void iConnectionProvider_SelectedIndexChanged(object sender, EventArgs e)
        {
            iConnectionProviderProc();
        }
        /// <summary>
        /// Runs on a provider change and again after every background job. When the same provider
        /// is re-applied, changed is false and the typed host, port and credentials are kept. For
        /// example, after a successful test against SQL Server, the host stays filled.
        /// </summary>
        private void iConnectionProviderProc()
        {
            System.Windows.Forms.ComboBox ComboBox = iConnectionProvider;
            int sender_selectIndex = ComboBox.SelectedIndex;

            bool changed = true;
            if (_vProvider != null) 
            { 
                if (_vProviderSelected != null)
                {
                    if (_vProviderSelected[0] == _vProvider[sender_selectIndex][0]) changed = false;
                }
            }

            // 初期化
            if (changed)
            {
                // A real provider change wipes all connection fields and the auth list so values
                // from the previous provider do not carry over.
                this.iConnectionAuthType.Items.Clear();
                this.iConnectionHost.Text = "";
                this.iConnectionPort.Text = "";
                this.iConnectionAuthUser.Text = "";
                this.iConnectionAuthPasswd.Text = "";
                this.iConnectionDataSource.Text = "";
            }

            bool enable_host = false;
            bool enable_port = false;
            bool enable_auth = false;
            bool enable_user = false;
            bool enable_datasource = false;

            if (sender_selectIndex >= 0)
            {
                if (_vProvider != null)
                {
                    _vProviderSelected = _vProvider[sender_selectIndex];
                    string provider = _vProviderSelected[0];

                    if (provider == "transact-sql")
                    {
                        _fname_datasource = "";

                        enable_host = true;
                        enable_port = true;
                        enable_auth = true;
                        enable_user = true;

                        // Set on every pass and overwritten by the saved port only on the first
                        // pass.
                        this.iConnectionPort.Text = "1433";
                        if (this.iConnectionAuthType.Items.Count == 0)
                        {
                            this.iConnectionAuthType.Items.Add("Windows 認証");
                            this.iConnectionAuthType.Items.Add("SQL Server 認証");
                        }

                        // On the first pass the saved settings fill the fields. If DatabasePort is
                        // "abc", Parse throws, the empty catch swallows it, and the port stays
                        // 1433.
                        if (_fInit == false)
                        {
                            int port = 1433;
                            try
                            {
                                port = Int32.Parse(Info("DatabasePort"));
                            }
                            catch (Exception e)
                            {}

                            this.iConnectionHost.Text = Info("DatabaseHost");
                            this.iConnectionPort.Text = port.ToString();
                            // A case-insensitive "sqlserver" selects the second auth item and
                            // loads user and password. Any other value selects the first item.
                            if (Info("DatabaseAuth").ToLower() == "sqlserver")
                            {
                                iConnectionAuthType.SelectedIndex = 1;
                                iConnectionAuthUser.Text = Info("DatabaseAuthUser");
                                iConnectionAuthPasswd.Text = Info("DatabaseAuthPasswd");
                            }
                            else
                            {
                                iConnectionAuthType.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            // On later passes a new provider starts at the first auth item. The
                            // same provider only re-applies the user and password enable state
                            // without changing the selection.
                            if (changed)
                            {
                                iConnectionAuthType.SelectedIndex = 0;
                            }
                            else
                            {
                                iConnectionAuthType_SelectedIndexChanged();
                            }
                        }
                        // Re-evaluates the connect button from the host text, which may have just
                        // been cleared or loaded.
                        this.iConnection_TextChanged(this.iConnectionHost, null);
                    }
                    else if ((provider == "access.mdb") || (provider == "access.accdb"))
                    {
                        // When _type is "", the user types or browses for the Access file.
                        // Otherwise the file is the opened one, and the textbox stays read-only.
                        if (_type == "") {
                            enable_datasource = true;
                            if (_fInitDataSource == false) this.iConnectionDataSource.Text = Info("DatabaseDataSource");
                        }
                        else 
                            if ((provider == "access.mdb") || (provider == "access.accdb"))
                            { 
                                if (_fInitDataSource == false) this.iConnectionDataSource.Text = _fname_datasource;
                            }

                        // Validates the path and sets the connect button. The flag is set
                        // afterward so the initial text is written only once.
                        this.iConnection_TextChanged(this.iConnectionDataSource, null);
                        _fInitDataSource = true;
                    }
                }
            }


            // Applies the enable state collected above; a provider with neither branch disables
            // every field.
            this.iConnectionHost.Enabled = enable_host;
            this.iConnectionPort.Enabled = enable_port;
            this.iConnectionAuthType.Enabled = enable_auth;
            // When auth is enabled, user and password are left to
            // iConnectionAuthType_SelectedIndexChanged, which enables them only for SQL Server
            // auth.
            if (enable_auth == false)
            {
                this.iConnectionAuthUser.Enabled = enable_user;
                this.iConnectionAuthPasswd.Enabled = enable_user;
            }
            this.iConnectionDataSource.ReadOnly = !enable_datasource;
            this.iConnectionDataSourceDlg.Enabled = enable_datasource;


            _fInit = true;
        }
        /// <summary>
        /// Shared by the host, user, password and data source boxes. Any edit invalidates the last
        /// test by disabling Open. For SQL Server only a non-empty host enables the connect button;
        /// other boxes leave it as is.
        /// </summary>
        private void iConnection_TextChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.TextBox TextBox = (System.Windows.Forms.TextBox)sender;

            // Status
            StatusConnection(false);

            if (_vProvider != null)
            {
                // Reads the provider from the combo's current index, not from _vProviderSelected,
                // so it reflects a selection still being applied.
                string provider = _vProvider[iConnectionProvider.SelectedIndex][0];
                if (provider == "transact-sql")
                {
                    if (TextBox.Name == "iConnectionHost")
                    {
                        if (TextBox.Text.Trim() != "") iConnection.Enabled = true;
                        else iConnection.Enabled = false;
                    }
                }
                else if ((provider == "access.mdb") || (provider == "access.accdb"))
                {
                    // Only a typed path updates _fname_datasource. The connect button is enabled
                    // only when the trimmed path is non-empty and exists; otherwise the text turns
                    // red.
                    if (_type == "")
                    {
                        _fname_datasource = TextBox.Text.Trim();
                        if ((_fname_datasource != "") && (System.IO.File.Exists(_fname_datasource)))
                        {
                            TextBox.ForeColor = System.Drawing.Color.Black;
                            iConnection.Enabled = true;
                        }
                        else
                        {
                            TextBox.ForeColor = System.Drawing.Color.Red;
                            iConnection.Enabled = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Any key press in the port box also disables Open, even one that is then rejected.
        /// </summary>
        private void iConnectionPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Status
            StatusConnection(false);

            // 記号制御
            if (((e.KeyChar < '0') || ('9' < e.KeyChar)) && (e.KeyChar != '\b')) e.Handled = true;
        }

        private void iConnectionAuthType_SelectedIndexChanged(object sender, EventArgs e)
        {
            iConnectionAuthType_SelectedIndexChanged();
        }
        /// <summary>
        /// Also called directly by iConnectionProviderProc to re-apply the enable state without a
        /// selection change.
        /// </summary>
        private void iConnectionAuthType_SelectedIndexChanged()
        {
            // Status
            StatusConnection(false);

            if (_vProviderSelected != null)
            {
                string provider = _vProviderSelected[0];
                if (provider == "transact-sql")
                {
                    bool sw_user = false;
                    bool sw_passwd = false;
                    // User and password are enabled only when the selected item text equals the
                    // SQL Server auth entry; the Windows entry disables both.
                    if (iConnectionAuthType.SelectedItem.ToString() == "SQL Server 認証")
                    {
                        sw_user = true;
                        sw_passwd = true;
                    }
                    iConnectionAuthUser.Enabled = sw_user;
                    iConnectionAuthPasswd.Enabled = sw_passwd;
                }
            }
        }

        /// <summary>
        /// Opens a file picker filtered to the selected Access format. Any other provider leaves
        /// the filter empty, and no dialog is shown.
        /// </summary>
        private void iConnectionDataSourceDlg_Click(object sender, EventArgs e)
        {
            if (_vProviderSelected != null)
            {
                string filter = "";
                int index = 1;
                string provider = _vProviderSelected[0];
                if (provider == "access.mdb")
                    filter += "Accessデータベース（2000形式）(*.mdb)|*.mdb";
                else if (provider == "access.accdb")
                    filter += "Accessデータベース（2007以降）(*.accdb)|*.accdb";

                if (filter != "")
                {
                    using (OpenFileDialog fd = new OpenFileDialog())
                    {
                        fd.Filter = filter;
                        fd.FilterIndex = index;
                        fd.Title = lConnectionDataSource.Text + "を選択";
                        System.Windows.Forms.TextBox w = iConnectionDataSource;
                        string filename = w.Text.Trim();
                        // Starts the picker in the folder of the current path. GetDirectoryName
                        // exceptions on a malformed path are swallowed, and the picker then opens
                        // in its default folder.
                        if (filename != "")
                        {
                            try
                            {
                                string parent = System.IO.Path.GetDirectoryName(filename);
                                if (parent != "") fd.InitialDirectory = parent;
                            }
                            catch (Exception dbe) { }
                        }

                        if (fd.ShowDialog() == DialogResult.OK)
                        {
                            // Assigning Text raises TextChanged, which validates the chosen path
                            // and updates the buttons.
                            w.Text = fd.FileName;
                        }
                    }
                }
            }
        }



        /// <summary>
        /// In project mode, Open is enabled only when the attribute grid has a bound table.
        /// </summary>
        private void StatusLorralinPcm()
        {
            bool sw = false;
            if (this.iLorralinPcmLayerDatabase.DataSource != null) sw = true;
            btOpen.Enabled = sw;
        }
        private void iLorralinPcmLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            iLorralinPcmLayer_SelectedIndexChanged();
        }
        /// <summary>
        /// Resets all four type radios, then re-enables those the selected layer has features for.
        /// While the Open job is finishing, the grid is not cleared, so the table loaded by DoWork
        /// stays bound.
        /// </summary>
        private void iLorralinPcmLayer_SelectedIndexChanged()
        {
            if (_vLorralinPcmAxProc == "") iLorralinPcmLayerDatabase_Init();       // 内部属性初期化

            iLorralinPcmLayerArc.Checked = false;
            iLorralinPcmLayerArc.Enabled = false;
            iLorralinPcmLayerNode.Checked = false;
            iLorralinPcmLayerNode.Enabled = false;
            iLorralinPcmLayerPolygon.Checked = false;
            iLorralinPcmLayerPolygon.Enabled = false;
            iLorralinPcmLayerPoint.Checked = false;
            iLorralinPcmLayerPoint.Enabled = false;

            int selectIndex = iLorralinPcmLayer.SelectedIndex;
            if (selectIndex >= 0)
            {
                if (_vLorralinPcmAxLayer != null)
                {
                    List<string> name = (List<string>)_vLorralinPcmAxLayer["name"];
                    List<string> type = (List<string>)_vLorralinPcmAxLayer["type"];
                    List<int> arc = (List<int>)_vLorralinPcmAxLayer["arc"];
                    List<int> node = (List<int>)_vLorralinPcmAxLayer["node"];
                    List<int> polygon = (List<int>)_vLorralinPcmAxLayer["polygon"];
                    List<int> point = (List<int>)_vLorralinPcmAxLayer["point"];
                    // Guards against an index beyond the layer lists, which are parallel and share
                    // one length.
                    if (selectIndex < name.Count)
                    {
                        if (type[selectIndex] == "PCM")
                        {
                            // Counts are shown with group separators. For example, 12345 is shown
                            // as "12,345" in an invariant-like culture.
                            iLorralinPcmLayerArcN.Text = arc[selectIndex].ToString("#,##0");
                            iLorralinPcmLayerNodeN.Text = node[selectIndex].ToString("#,##0");
                            iLorralinPcmLayerPolygonN.Text = polygon[selectIndex].ToString("#,##0");
                            iLorralinPcmLayerPointN.Text = point[selectIndex].ToString("#,##0");
                            // The saved type reselects its radio only if the layer has features of
                            // that kind. Clicking the radio starts the LayerDatabase job, or sets
                            // the radio only while another job is pending.
                            string layerType = Info("LorralinPcmLayerType").ToLower();

                            if (arc[selectIndex] > 0)
                            {
                                iLorralinPcmLayerArc.Enabled = true;
                                if (layerType == "arc")
                                {
                                    iLorralinPcmLayerType_Click(iLorralinPcmLayerArc);
                                }
                            }
                            if (node[selectIndex] > 0)
                            {
                                iLorralinPcmLayerNode.Enabled = true;
                                if (layerType == "node")
                                {
                                    iLorralinPcmLayerType_Click(iLorralinPcmLayerNode);
                                }
                            }
                            if (polygon[selectIndex] > 0)
                            {
                                iLorralinPcmLayerPolygon.Enabled = true;
                                if (layerType == "polygon")
                                {
                                    iLorralinPcmLayerType_Click(iLorralinPcmLayerPolygon);
                                }
                            }
                            if (point[selectIndex] > 0)
                            {
                                iLorralinPcmLayerPoint.Enabled = true;
                                if (layerType == "point")
                                {
                                    iLorralinPcmLayerType_Click(iLorralinPcmLayerPoint);
                                }
                            }
                        }
                        else if (type[selectIndex] == "DLL")
                        {
                            // Extension layers have no feature counts, so their attribute table is
                            // requested directly.
                            iLorralinPcmLayerType_Proc();         // LayerDatabaseを取得
                        }
                    }
                }
            }
        }
        private void iLorralinPcmLayerType_Click(object sender, EventArgs e)
        {
            iLorralinPcmLayerType_Click(sender);
        }
        /// <summary>
        /// The radios have AutoCheck off, so this method sets Checked itself and leaves exactly the
        /// clicked one checked. It writes the type into _info at once, and later layer changes
        /// reselect it.
        /// </summary>
        private void iLorralinPcmLayerType_Click(object sender)
        {
            System.Windows.Forms.RadioButton RadioButton = (System.Windows.Forms.RadioButton)sender;

            bool arc = false;
            bool node = false;
            bool polygon = false;
            bool point = false;

            if (RadioButton.Name == "iLorralinPcmLayerArc") {
                arc = true;
                _info["LorralinPcmLayerType"] = "arc";
            }
            else if (RadioButton.Name == "iLorralinPcmLayerNode")
            {
                node = true;
                _info["LorralinPcmLayerType"] = "node";
            }
            else if (RadioButton.Name == "iLorralinPcmLayerPolygon")
            {
                polygon = true;
                _info["LorralinPcmLayerType"] = "polygon";
            }
            else if (RadioButton.Name == "iLorralinPcmLayerPoint")
            {
                point = true;
                _info["LorralinPcmLayerType"] = "point";
            }


            iLorralinPcmLayerArc.Checked = arc;
            iLorralinPcmLayerNode.Checked = node;
            iLorralinPcmLayerPolygon.Checked = polygon;
            iLorralinPcmLayerPoint.Checked = point;

            // A sender with an unknown name leaves all flags false and clears the grid instead of
            // loading it.
            if (arc|node|polygon|point)
            {
                iLorralinPcmLayerType_Proc();         // LayerDatabase取得
            }
            else
            {
                iLorralinPcmLayerDatabase_Init();     // 内部属性初期化
            }
        }
        /// <summary>
        /// Starts the LayerDatabase job only when idle; a request made while a job is pending is
        /// dropped. Index and display text are captured here on the UI thread.
        /// </summary>
        private void iLorralinPcmLayerType_Proc()
        {
            if (_vLorralinPcmAxProc == "")
            {
                _vLorralinPcmAxProc = "LayerDatabase";
                _nLorralinPcmAxLayerName = iLorralinPcmLayer.SelectedIndex;
                // For extension entries this is the "[拡張] ..." display text. DoWork takes the real
                // file name from the name list instead.
                _vLorralinPcmAxLayerName = iLorralinPcmLayer.SelectedItem.ToString();
                this.Worker();
            }
        }

        /// <summary>
        /// Empties the grid and counters and disables Open through StatusLorralinPcm.
        /// </summary>
        private void iLorralinPcmLayerDatabase_Init()
        {
            _vLorralinPcmAxLayerDatabase = null;
            iLorralinPcmLayerDatabase.DataSource = null;

            iLorralinPcmLayerArcN.Text = "0";
            iLorralinPcmLayerNodeN.Text = "0";
            iLorralinPcmLayerPolygonN.Text = "0";
            iLorralinPcmLayerPointN.Text = "0";

            StatusLorralinPcm();
        }
        /// <summary>
        /// Disables the inputs first, then prepares the back end. The job runs only when Set
        /// succeeds for a database or Lic succeeds for a project. Otherwise Status(true) restores
        /// the controls at once.
        /// </summary>
        private void Worker()
        {
            // Init
            iStatusMsg.Text = "";
            this.Status(false);

            bool proc = false;
            // Database
            if (_oDatabase != null)
            {
                iStatusMsgConnection.Text = "";
                if (_vProviderSelected != null)
                {
                    string name = _vProviderSelected[0];

                    if (name == "transact-sql")
                    {
                        string authType = "Windows";
                        // The auth argument is "SQLServer" only for the SQL Server auth item,
                        // otherwise "Windows"; btOpen_Click stores the same strings.
                        if (iConnectionAuthType.SelectedItem.ToString() == "SQL Server 認証") authType = "SQLServer";
                        proc = _oDatabase.Set(name, iConnectionHost.Text, iConnectionPort.Text, authType, iConnectionAuthUser.Text, iConnectionAuthPasswd.Text);
                    }
                    else if ((name == "access.mdb") || (name == "access.accdb"))
                    {
                        // For Access this is either the opened file or the path typed when _type
                        // is "".
                        proc = _oDatabase.Set(name, _fname_datasource);
                    }
                }
            }

            // LorralinPcm
            if (_oLorralinPcmAx != null)
            {
                if (_oLorralinPcmAx.Lic()) proc = true;
            }

            if (proc)
            {
                // The controls that start a job stay disabled until RunWorkerCompleted calls
                // Status(true).
                this.backgroundWorker.RunWorkerAsync();
            }
            else
            {
                this.Status(true);
            }
        }
        /// <summary>
        /// Runs on the worker thread and touches only fields, never controls. RunWorkerCompleted
        /// moves the results into the UI.
        /// </summary>
        private void fMainOpen_Load_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Database
            if (_oDatabase != null)
            {
                // 基本
                _fProc = _oDatabase.Open();

                // The query list is read only when Open succeeded. Release runs either way, so
                // each test opens a fresh connection.
                if (_fProc)
                {
                    _vQuery = _oDatabase.qList();
                }
                _oDatabase.Release();
            }

            // Lorralin.pcm
            if (_oLorralinPcmAx != null)
            {
                // Open job: opens the project, reads its layers, appends matching extension DLLs,
                // and loads the attribute table of the saved layer.
                if(_vLorralinPcmAxProc == "Open")
                {
                    if (_oLorralinPcmAx.Open(_fname))
                    {
                        _vLorralinPcmAxLayer = _oLorralinPcmAx.OpenLayers();
                        List<string> name = (List<string>)_vLorralinPcmAxLayer["name"];
                        List<string> type = (List<string>)_vLorralinPcmAxLayer["type"];
                        List<int> arc = (List<int>)_vLorralinPcmAxLayer["arc"];
                        List<int> node = (List<int>)_vLorralinPcmAxLayer["node"];
                        List<int> polygon = (List<int>)_vLorralinPcmAxLayer["polygon"];
                        List<int> point = (List<int>)_vLorralinPcmAxLayer["point"];

                        // DLL追加
                        string parent = System.IO.Path.GetDirectoryName(_fname);
                        string pg = System.IO.Path.GetFileNameWithoutExtension(_fname);
                        // The project's folder must exist, but the search runs in the folder from
                        // GetExeConfigPath. For project "city.pcm" the pattern is
                        // "report.interface.mapcompcm.city.*.dll".
                        if (System.IO.Directory.Exists(parent))
                        {
                            string[] files = System.IO.Directory.GetFiles(_o.GetExeConfigPath(), "report.interface.mapcompcm." + pg + ".*.dll", System.IO.SearchOption.TopDirectoryOnly);
                            for (int i = 0; i < files.Length; i++)
                            {
                                // Each DLL is appended to all six lists, with zero counts, so the
                                // lists stay parallel and index-aligned with the combo.
                                name.Add(System.IO.Path.GetFileName(files[i]));
                                type.Add("DLL");
                                arc.Add(0);
                                node.Add(0);
                                polygon.Add(0);
                                point.Add(0);
                            }
                        }

                        // 属性取得
                        for (int i = 0; i < name.Count; i++) {
                            // Only the first layer whose name equals the saved one is loaded,
                            // because of the break. LorralinPcmDLL "1" loads it through the DLL;
                            // otherwise the saved feature type picks the attribute table.
                            if (Info("LorralinPcmLayer") == name[i]) {
                                if (Info("LorralinPcmDLL") == "1") {
                                    if (_oLorralinPcmAx.Dll(_o.GetExeConfigPath() + "\\" + name[i], _fname)) {
                                        _vLorralinPcmAxLayerDatabase = _oLorralinPcmAx.DatabaseType();

                                    }
                                    else {
                                        // A failed DLL load leaves the table null, and the Ax
                                        // object's log text goes to SysLog.
                                        _o.SysLog(_oLorralinPcmAx.Logs());
                                    }
                                }
                                else {
                                    _vLorralinPcmAxLayerDatabase = _oLorralinPcmAx.DatabaseType(name[i], (string)_info["LorralinPcmLayerType"]);
                                }
                                break;
                            }
                        }
                    }
                }
                else if (_vLorralinPcmAxProc == "LayerDatabase")
                {
                    // LayerDatabase job: re-opens the project for a PCM layer or loads the DLL for
                    // an extension layer, then reads the attribute table only if that step
                    // succeeded.
                    bool proc = false;
                    bool dllProc = false;
                    // DLLのパス保存
                    string dllPath = _vLorralinPcmAxLayerName;

                    // _nLorralinPcmAxLayerName comes from the combo, whose items line up
                    // one-to-one with the name list.
                    if (_vLorralinPcmAxLayer != null)
                    {
                        List<string> name = (List<string>)_vLorralinPcmAxLayer["name"];
                        List<string> type = (List<string>)_vLorralinPcmAxLayer["type"];
                        if (_nLorralinPcmAxLayerName < name.Count)
                        {
                            if(type[_nLorralinPcmAxLayerName] == "PCM")
                            {
                                // The project is opened again and its layers re-read before each
                                // attribute request.
                                if (_oLorralinPcmAx.Open(_fname))
                                {
                                    if (_oLorralinPcmAx.OpenLayers() != null) proc = true;
                                }
                            }
                            else if (type[_nLorralinPcmAxLayerName] == "DLL")
                            {
                                dllPath = name[_nLorralinPcmAxLayerName];
                                if (_oLorralinPcmAx.Dll(_o.GetExeConfigPath() + "\\" + dllPath, _fname)) {
                                    proc = true;
                                    dllProc = true;
                                }
                                else
                                {
                                    _o.SysLog(_oLorralinPcmAx.Logs());
                                }
                            }
                        }
                    }
                    if (proc)
                    {
                        if (dllProc)
                        {
                            _vLorralinPcmAxLayerDatabase = _oLorralinPcmAx.DatabaseType();
                        }
                        else
                        {
                            // PCM layers are read by their display name together with the radio
                            // type stored in _info.
                            _vLorralinPcmAxLayerDatabase = _oLorralinPcmAx.DatabaseType(_vLorralinPcmAxLayerName, (string)_info["LorralinPcmLayerType"]);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs on the UI thread after DoWork. It shows the connection result or fills the layer
        /// list, then re-applies the control states.
        /// </summary>
        private void fMainOpen_Load_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Database
            if (_oDatabase != null)
            {
                this.iQuery.Items.Clear();
                if (_fProc)
                {
                    string provider = _vProviderSelected[0];
                    if (provider == "transact-sql")
                    {
                        this.iStatusMsgConnection.Text = "接続OK";
                    }
                    else if ((provider == "access.mdb") || (provider == "access.accdb"))
                    {
                        if ((_type == "access.mdb") || (_type == "access.accdb"))
                        {
                            int vi = 0;
                            for (int i = 0; i < _vQuery.Count; i++)
                            {
                                // The saved query is preselected only on the first fill. For
                                // queries A, B, C with saved "B", vi is 1; after a later
                                // reconnect, vi is 0.
                                if (_fInitQuery == false) if (Info("DatabaseQuery") == _vQuery[i]) vi = i;
                                this.iQuery.Items.Add(_vQuery[i]);
                            }

                            if (_vQuery.Count > 0)
                            {
                                this.iQuery.SelectedIndex = vi;
                                this.iStatusMsgConnection.Text = "接続OK";
                            }
                            else
                            {
                                // An Access file with no queries counts as a failure, so Open
                                // stays disabled.
                                _fProc = false;
                                this.iStatusMsgConnection.Text = "「クエリ」が存在しません。";
                            }
                        }
                        else
                        {
                            iStatusMsgConnection.Text = "接続OK";
                        }

                        _fInitQuery = true;
                    }
                }
                else
                {
                    this.iStatusMsgConnection.Text = _oDatabase.LogsMessage();
                    this.iStatusMsg.Text = "データベースに接続できません";
                }

                // _fProc is copied first because iConnectionProviderProc raises TextChanged
                // handlers that disable Open. StatusConnection(sw) must run after it to restore
                // the result.
                bool sw = _fProc;
                iConnectionProviderProc();
                StatusConnection(sw);
            }

            // Lorralin.pcm
            if (_oLorralinPcmAx != null)
            {
                // The combo gets exactly one item per entry in the name list, so combo indices
                // match list indices.
                if (_vLorralinPcmAxProc == "Open")
                {
                    iLorralinPcmLayer.Items.Clear();
                    if (_vLorralinPcmAxLayer != null)
                    {
                        List<string> name = (List<string>)_vLorralinPcmAxLayer["name"];
                        List<string> type = (List<string>)_vLorralinPcmAxLayer["type"];
                        List<int> arc = (List<int>)_vLorralinPcmAxLayer["arc"];
                        List<int> node = (List<int>)_vLorralinPcmAxLayer["node"];
                        List<int> polygon = (List<int>)_vLorralinPcmAxLayer["polygon"];
                        List<int> point = (List<int>)_vLorralinPcmAxLayer["point"];

                        // DLL追加
                        string parent = System.IO.Path.GetDirectoryName(_fname);
                        string pg = System.IO.Path.GetFileNameWithoutExtension(_fname);
                        int init = 0;
                        for (int i = 0; i < name.Count; i++)
                        {
                            bool add = true;
                            if (type[i] == "DLL")
                            {
                                string o = System.IO.Path.GetFileNameWithoutExtension(name[i]);
                                // Extension files are shown as "[拡張] " plus the part after the
                                // prefix. For example, "report.interface.mapcompcm.city.roads.dll"
                                // becomes "[拡張] roads". The prefix match ignores case.
                                if (o.ToLower().IndexOf("report.interface.mapcompcm." + pg.ToLower()) == 0)
                                {
                                    iLorralinPcmLayer.Items.Add("[拡張] " + o.Substring(("report.interface.mapcompcm." + pg).Length + 1));
                                    add = false;
                                }
                            }

                            if(add) iLorralinPcmLayer.Items.Add(name[i]);

                            // init ends as the last layer matching the saved name, or 0 when none
                            // match.
                            if (Info("LorralinPcmLayer") == name[i]) init = i;
                        }
                        // This raises SelectedIndexChanged while the job is still "Open", so the
                        // grid is kept, the saved type radio is set, and no new job starts.
                        iLorralinPcmLayer.SelectedIndex = init;

                        this.iLorralinPcmLayerDatabase.DataSource = _vLorralinPcmAxLayerDatabase;
                    }
                }
                else if(_vLorralinPcmAxProc == "LayerDatabase")
                {
                    iLorralinPcmLayerDatabase.DataSource = _vLorralinPcmAxLayerDatabase;
                }

                // データグリッドビュー設定
                if (iLorralinPcmLayerDatabase.DataSource != null)
                {
                    // 列のソート機能を無効にする
                    foreach (DataGridViewColumn c in iLorralinPcmLayerDatabase.Columns)
                        c.SortMode = DataGridViewColumnSortMode.NotSortable;
                    // Columns fill the grid width, and sorting, adding rows and row resizing are
                    // disabled for the preview.
                    iLorralinPcmLayerDatabase.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                    iLorralinPcmLayerDatabase.AllowUserToAddRows = false;
                    iLorralinPcmLayerDatabase.AllowUserToResizeRows = false;
                }

                // The job is cleared only after the UI is filled, so selection changes made above
                // cannot start a second job.
                _vLorralinPcmAxProc = "";
                this.StatusLorralinPcm();
            }

            // Runs last because Status clears _fProc and _vQuery, which the code above reads.
            this.Status(true);
        }
        
        /// <summary>
        /// Builds a new settings table with every key blank, then fills only the chosen mode. The
        /// caller reads it through Get after the dialog closes with OK.
        /// </summary>
        private void btOpen_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;

            _info = new Hashtable();
            _info["Database"] = "";
            _info["DatabaseHost"] = "";
            _info["DatabasePort"] = "";
            _info["DatabaseAuth"] = "";
            _info["DatabaseAuthUser"] = "";
            _info["DatabaseAuthPasswd"] = "";
            _info["DatabaseDataSource"] = "";
            _info["DatabaseQuery"] = "";

            _info["LorralinPcmLayer"] = "";
            _info["LorralinPcmLayerType"] = "";
            // Passing the Ax object back lets a later dialog built from this table find it under
            // the key the constructor looks up.
            _info["_LorralinPcmAx"] = _oLorralinPcmAx;


            if (_oDatabase != null)
            {
                if (_vProviderSelected != null)
                {
                    string name = _vProviderSelected[0];
                    if (name == "transact-sql")
                    {
                        _info["Database"] = name;
                        _info["DatabaseHost"] = iConnectionHost.Text;
                        _info["DatabasePort"] = iConnectionPort.Text;
                        _info["DatabaseAuth"] = "Windows";
                        if (iConnectionAuthType.SelectedItem.ToString() == "SQL Server 認証") _info["DatabaseAuth"] = "SQLServer";
                        _info["DatabaseAuthUser"] = iConnectionAuthUser.Text;
                        _info["DatabaseAuthPasswd"] = iConnectionAuthPasswd.Text;
                    }
                    else if ((name == "access.mdb") || (name == "access.accdb"))
                    {
                        _info["Database"] = name;

                        // クエリー入力無しの場合
                        if (_type == "")
                        {
                            _info["DatabaseDataSource"] = iConnectionDataSource.Text;
                            // Info is given the new table, whose Database entry was just set.
                            // Opening "q.sql" with access.mdb stores DatabaseQuery as "FILE."
                            // followed by the trimmed path as passed.
                            if (Info("Database") == "access.mdb") _info["DatabaseQuery"] = "FILE." + _fname;            //（SQLを開いた場合
                            else if (Info("Database") == "access.accdb") _info["DatabaseQuery"] = "FILE." + _fname;      //（SQLを開いた場合
                        }
                        else
                        {
                            // With an opened Access file, the selected entry of the query list is
                            // stored.
                            _info["DatabaseQuery"] = iQuery.SelectedItem.ToString();
                        }
                    }
                }
            }

            if (_oLorralinPcmAx != null)
            {
                string pcmDll = "";
                string LorralinPcmLayer = "";

                int selectIndex = iLorralinPcmLayer.SelectedIndex;
                if (_vLorralinPcmAxLayer != null)
                {
                    List<string> name = (List<string>)_vLorralinPcmAxLayer["name"];
                    List<string> type = (List<string>)_vLorralinPcmAxLayer["type"];
                    if (selectIndex < name.Count)
                    {
                        // PCM layers are stored by display text with LorralinPcmDLL "0", and
                        // extension layers by file name with "1". The Open job uses both values to
                        // find and load the layer next time.
                        if (type[selectIndex] == "PCM")
                        {
                            pcmDll = "0";
                            LorralinPcmLayer = iLorralinPcmLayer.SelectedItem.ToString();
                        }
                        else if (type[selectIndex] =="DLL")
                        {
                            pcmDll = "1";
                            LorralinPcmLayer = name[selectIndex];
                        }
                    }
                }

                _info["Database"] = "lorralin.pcm";
                _info["LorralinPcmDLL"] = pcmDll;
                _info["LorralinPcmLayer"] = LorralinPcmLayer;
                // The type comes from the checked radio; if none is checked, it stays "".
                if (iLorralinPcmLayerArc.Checked == true)
                {
                    _info["LorralinPcmLayerType"] = "arc";
                }
                else if (iLorralinPcmLayerNode.Checked == true)
                {
                    _info["LorralinPcmLayerType"] = "node";
                }
                else if (iLorralinPcmLayerPolygon.Checked == true)
                {
                    _info["LorralinPcmLayerType"] = "polygon";
                }
                else if (iLorralinPcmLayerPoint.Checked == true)
                {
                    _info["LorralinPcmLayerType"] = "point";
                }
            }

            Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves _info as it is, so Get still returns the table in use, including any
            // layer type written by radio clicks.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }


        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container, then lets the base form release its
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btOpen = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.gConnection = new System.Windows.Forms.GroupBox();
            this.iConnectionDataSourceDlg = new System.Windows.Forms.Button();
            this.iConnectionDataSource = new System.Windows.Forms.TextBox();
            this.lConnectionDataSource = new System.Windows.Forms.Label();
            this.lConnectionAuthPasswd = new System.Windows.Forms.Label();
            this.lConnectionAuthUser = new System.Windows.Forms.Label();
            this.iConnectionAuthType = new System.Windows.Forms.ComboBox();
            this.lConnectionAuthType = new System.Windows.Forms.Label();
            this.iConnectionPort = new System.Windows.Forms.TextBox();
            this.lConnectionPort = new System.Windows.Forms.Label();
            this.iConnectionAuthPasswd = new System.Windows.Forms.TextBox();
            this.iConnectionAuthUser = new System.Windows.Forms.TextBox();
            this.iConnectionHost = new System.Windows.Forms.TextBox();
            this.lConnectionProvider = new System.Windows.Forms.Label();
            this.iConnectionProvider = new System.Windows.Forms.ComboBox();
            this.lConnectionHost = new System.Windows.Forms.Label();
            this.iConnection = new System.Windows.Forms.Button();
            this.iQuery = new System.Windows.Forms.ComboBox();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.gQuery = new System.Windows.Forms.GroupBox();
            this.sStatus = new System.Windows.Forms.StatusStrip();
            this.iStatusMsg = new System.Windows.Forms.ToolStripStatusLabel();
            this.Progress = new System.Windows.Forms.ToolStripProgressBar();
            this.gStatusMsgConnection = new System.Windows.Forms.GroupBox();
            this.iStatusMsgConnection = new System.Windows.Forms.TextBox();
            this.gLorralinPcm = new System.Windows.Forms.GroupBox();
            this.gLorralinPcmLayer = new System.Windows.Forms.GroupBox();
            this.iLorralinPcmLayerPointN = new System.Windows.Forms.Label();
            this.iLorralinPcmLayerPolygonN = new System.Windows.Forms.Label();
            this.iLorralinPcmLayerNodeN = new System.Windows.Forms.Label();
            this.iLorralinPcmLayerArcN = new System.Windows.Forms.Label();
            this.iLorralinPcmLayer = new System.Windows.Forms.ComboBox();
            this.iLorralinPcmLayerPoint = new System.Windows.Forms.RadioButton();
            this.iLorralinPcmLayerArc = new System.Windows.Forms.RadioButton();
            this.iLorralinPcmLayerPolygon = new System.Windows.Forms.RadioButton();
            this.iLorralinPcmLayerNode = new System.Windows.Forms.RadioButton();
            this.gLorralinPcmLayerDatabase = new System.Windows.Forms.GroupBox();
            this.iLorralinPcmLayerDatabase = new System.Windows.Forms.DataGridView();
            this.panelGeneral = new System.Windows.Forms.Panel();
            this.panelPcm = new System.Windows.Forms.Panel();
            this.panelControl = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.gConnection.SuspendLayout();
            this.gQuery.SuspendLayout();
            this.sStatus.SuspendLayout();
            this.gStatusMsgConnection.SuspendLayout();
            this.gLorralinPcm.SuspendLayout();
            this.gLorralinPcmLayer.SuspendLayout();
            this.gLorralinPcmLayerDatabase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iLorralinPcmLayerDatabase)).BeginInit();
            this.panelGeneral.SuspendLayout();
            this.panelPcm.SuspendLayout();
            this.panelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btOpen
            // 
            this.btOpen.Location = new System.Drawing.Point(5, 9);
            this.btOpen.Name = "btOpen";
            this.btOpen.Size = new System.Drawing.Size(81, 33);
            this.btOpen.TabIndex = 300;
            this.btOpen.Text = "設定(&O)";
            this.btOpen.UseVisualStyleBackColor = true;
            this.btOpen.Click += new System.EventHandler(this.btOpen_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(92, 9);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(81, 33);
            this.btCancel.TabIndex = 301;
            this.btCancel.Text = "キャンセル";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // gConnection
            // 
            this.gConnection.Controls.Add(this.iConnectionDataSourceDlg);
            this.gConnection.Controls.Add(this.iConnectionDataSource);
            this.gConnection.Controls.Add(this.lConnectionDataSource);
            this.gConnection.Controls.Add(this.lConnectionAuthPasswd);
            this.gConnection.Controls.Add(this.lConnectionAuthUser);
            this.gConnection.Controls.Add(this.iConnectionAuthType);
            this.gConnection.Controls.Add(this.lConnectionAuthType);
            this.gConnection.Controls.Add(this.iConnectionPort);
            this.gConnection.Controls.Add(this.lConnectionPort);
            this.gConnection.Controls.Add(this.iConnectionAuthPasswd);
            this.gConnection.Controls.Add(this.iConnectionAuthUser);
            this.gConnection.Controls.Add(this.iConnectionHost);
            this.gConnection.Controls.Add(this.lConnectionProvider);
            this.gConnection.Controls.Add(this.iConnectionProvider);
            this.gConnection.Controls.Add(this.lConnectionHost);
            this.gConnection.Location = new System.Drawing.Point(5, 3);
            this.gConnection.Name = "gConnection";
            this.gConnection.Size = new System.Drawing.Size(452, 182);
            this.gConnection.TabIndex = 100;
            this.gConnection.TabStop = false;
            this.gConnection.Text = "接続設定";
            // 
            // iConnectionDataSourceDlg
            // 
            this.iConnectionDataSourceDlg.Location = new System.Drawing.Point(389, 146);
            this.iConnectionDataSourceDlg.Name = "iConnectionDataSourceDlg";
            this.iConnectionDataSourceDlg.Size = new System.Drawing.Size(54, 27);
            this.iConnectionDataSourceDlg.TabIndex = 302;
            this.iConnectionDataSourceDlg.Text = "参照";
            this.iConnectionDataSourceDlg.UseVisualStyleBackColor = true;
            // 
            // iConnectionDataSource
            // 
            this.iConnectionDataSource.Location = new System.Drawing.Point(84, 149);
            this.iConnectionDataSource.MaxLength = 256;
            this.iConnectionDataSource.Name = "iConnectionDataSource";
            this.iConnectionDataSource.Size = new System.Drawing.Size(300, 19);
            this.iConnectionDataSource.TabIndex = 107;
            // 
            // lConnectionDataSource
            // 
            this.lConnectionDataSource.AutoSize = true;
            this.lConnectionDataSource.Location = new System.Drawing.Point(16, 152);
            this.lConnectionDataSource.Name = "lConnectionDataSource";
            this.lConnectionDataSource.Size = new System.Drawing.Size(61, 12);
            this.lConnectionDataSource.TabIndex = 46;
            this.lConnectionDataSource.Text = "データソース";
            // 
            // lConnectionAuthPasswd
            // 
            this.lConnectionAuthPasswd.AutoSize = true;
            this.lConnectionAuthPasswd.Location = new System.Drawing.Point(16, 127);
            this.lConnectionAuthPasswd.Name = "lConnectionAuthPasswd";
            this.lConnectionAuthPasswd.Size = new System.Drawing.Size(52, 12);
            this.lConnectionAuthPasswd.TabIndex = 45;
            this.lConnectionAuthPasswd.Text = "パスワード";
            // 
            // lConnectionAuthUser
            // 
            this.lConnectionAuthUser.AutoSize = true;
            this.lConnectionAuthUser.Location = new System.Drawing.Point(16, 102);
            this.lConnectionAuthUser.Name = "lConnectionAuthUser";
            this.lConnectionAuthUser.Size = new System.Drawing.Size(57, 12);
            this.lConnectionAuthUser.TabIndex = 44;
            this.lConnectionAuthUser.Text = "ユーザー名";
            // 
            // iConnectionAuthType
            // 
            this.iConnectionAuthType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.iConnectionAuthType.FormattingEnabled = true;
            this.iConnectionAuthType.Location = new System.Drawing.Point(84, 71);
            this.iConnectionAuthType.MaxDropDownItems = 4;
            this.iConnectionAuthType.Name = "iConnectionAuthType";
            this.iConnectionAuthType.Size = new System.Drawing.Size(360, 20);
            this.iConnectionAuthType.TabIndex = 104;
            // 
            // lConnectionAuthType
            // 
            this.lConnectionAuthType.AutoSize = true;
            this.lConnectionAuthType.Location = new System.Drawing.Point(16, 74);
            this.lConnectionAuthType.Name = "lConnectionAuthType";
            this.lConnectionAuthType.Size = new System.Drawing.Size(29, 12);
            this.lConnectionAuthType.TabIndex = 42;
            this.lConnectionAuthType.Text = "認証";
            // 
            // iConnectionPort
            // 
            this.iConnectionPort.Location = new System.Drawing.Point(399, 46);
            this.iConnectionPort.MaxLength = 6;
            this.iConnectionPort.Name = "iConnectionPort";
            this.iConnectionPort.Size = new System.Drawing.Size(45, 19);
            this.iConnectionPort.TabIndex = 103;
            this.iConnectionPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lConnectionPort
            // 
            this.lConnectionPort.AutoSize = true;
            this.lConnectionPort.Location = new System.Drawing.Point(333, 49);
            this.lConnectionPort.Name = "lConnectionPort";
            this.lConnectionPort.Size = new System.Drawing.Size(63, 12);
            this.lConnectionPort.TabIndex = 40;
            this.lConnectionPort.Text = "ポート番号：";
            // 
            // iConnectionAuthPasswd
            // 
            this.iConnectionAuthPasswd.Location = new System.Drawing.Point(84, 124);
            this.iConnectionAuthPasswd.MaxLength = 256;
            this.iConnectionAuthPasswd.Name = "iConnectionAuthPasswd";
            this.iConnectionAuthPasswd.PasswordChar = '*';
            this.iConnectionAuthPasswd.Size = new System.Drawing.Size(360, 19);
            this.iConnectionAuthPasswd.TabIndex = 106;
            // 
            // iConnectionAuthUser
            // 
            this.iConnectionAuthUser.Location = new System.Drawing.Point(84, 99);
            this.iConnectionAuthUser.MaxLength = 256;
            this.iConnectionAuthUser.Name = "iConnectionAuthUser";
            this.iConnectionAuthUser.Size = new System.Drawing.Size(360, 19);
            this.iConnectionAuthUser.TabIndex = 105;
            // 
            // iConnectionHost
            // 
            this.iConnectionHost.Location = new System.Drawing.Point(84, 46);
            this.iConnectionHost.MaxLength = 256;
            this.iConnectionHost.Name = "iConnectionHost";
            this.iConnectionHost.Size = new System.Drawing.Size(243, 19);
            this.iConnectionHost.TabIndex = 102;
            // 
            // lConnectionProvider
            // 
            this.lConnectionProvider.AutoSize = true;
            this.lConnectionProvider.Location = new System.Drawing.Point(16, 24);
            this.lConnectionProvider.Name = "lConnectionProvider";
            this.lConnectionProvider.Size = new System.Drawing.Size(53, 12);
            this.lConnectionProvider.TabIndex = 0;
            this.lConnectionProvider.Text = "接続方法";
            // 
            // iConnectionProvider
            // 
            this.iConnectionProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.iConnectionProvider.FormattingEnabled = true;
            this.iConnectionProvider.Location = new System.Drawing.Point(84, 20);
            this.iConnectionProvider.Name = "iConnectionProvider";
            this.iConnectionProvider.Size = new System.Drawing.Size(360, 20);
            this.iConnectionProvider.TabIndex = 101;
            // 
            // lConnectionHost
            // 
            this.lConnectionHost.AutoSize = true;
            this.lConnectionHost.Location = new System.Drawing.Point(16, 50);
            this.lConnectionHost.Name = "lConnectionHost";
            this.lConnectionHost.Size = new System.Drawing.Size(44, 12);
            this.lConnectionHost.TabIndex = 0;
            this.lConnectionHost.Text = "ホスト名";
            // 
            // iConnection
            // 
            this.iConnection.Location = new System.Drawing.Point(5, 200);
            this.iConnection.Name = "iConnection";
            this.iConnection.Size = new System.Drawing.Size(452, 32);
            this.iConnection.TabIndex = 150;
            this.iConnection.Text = "接続";
            this.iConnection.UseVisualStyleBackColor = true;
            // 
            // iQuery
            // 
            this.iQuery.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.iQuery.FormattingEnabled = true;
            this.iQuery.Location = new System.Drawing.Point(18, 21);
            this.iQuery.Name = "iQuery";
            this.iQuery.Size = new System.Drawing.Size(427, 20);
            this.iQuery.TabIndex = 201;
            // 
            // gQuery
            // 
            this.gQuery.Controls.Add(this.iQuery);
            this.gQuery.Location = new System.Drawing.Point(5, 247);
            this.gQuery.Name = "gQuery";
            this.gQuery.Size = new System.Drawing.Size(452, 52);
            this.gQuery.TabIndex = 200;
            this.gQuery.TabStop = false;
            this.gQuery.Text = "クエリ";
            // 
            // sStatus
            // 
            this.sStatus.AutoSize = false;
            this.sStatus.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.sStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iStatusMsg,
            this.Progress});
            this.sStatus.Location = new System.Drawing.Point(0, 479);
            this.sStatus.Name = "sStatus";
            this.sStatus.Size = new System.Drawing.Size(986, 21);
            this.sStatus.SizingGrip = false;
            this.sStatus.TabIndex = 0;
            // 
            // iStatusMsg
            // 
            this.iStatusMsg.AutoSize = false;
            this.iStatusMsg.Name = "iStatusMsg";
            this.iStatusMsg.Size = new System.Drawing.Size(370, 16);
            this.iStatusMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Progress
            // 
            this.Progress.Name = "Progress";
            this.Progress.Size = new System.Drawing.Size(100, 15);
            // 
            // gStatusMsgConnection
            // 
            this.gStatusMsgConnection.Controls.Add(this.iStatusMsgConnection);
            this.gStatusMsgConnection.Location = new System.Drawing.Point(5, 325);
            this.gStatusMsgConnection.Name = "gStatusMsgConnection";
            this.gStatusMsgConnection.Size = new System.Drawing.Size(452, 66);
            this.gStatusMsgConnection.TabIndex = 900;
            this.gStatusMsgConnection.TabStop = false;
            this.gStatusMsgConnection.Text = "接続情報";
            // 
            // iStatusMsgConnection
            // 
            this.iStatusMsgConnection.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.iStatusMsgConnection.Location = new System.Drawing.Point(6, 18);
            this.iStatusMsgConnection.MaxLength = 256;
            this.iStatusMsgConnection.Multiline = true;
            this.iStatusMsgConnection.Name = "iStatusMsgConnection";
            this.iStatusMsgConnection.ReadOnly = true;
            this.iStatusMsgConnection.Size = new System.Drawing.Size(444, 42);
            this.iStatusMsgConnection.TabIndex = 901;
            // 
            // gLorralinPcm
            // 
            this.gLorralinPcm.Controls.Add(this.gLorralinPcmLayer);
            this.gLorralinPcm.Controls.Add(this.gLorralinPcmLayerDatabase);
            this.gLorralinPcm.Dock = System.Windows.Forms.DockStyle.Top;
            this.gLorralinPcm.Location = new System.Drawing.Point(0, 0);
            this.gLorralinPcm.Name = "gLorralinPcm";
            this.gLorralinPcm.Size = new System.Drawing.Size(464, 391);
            this.gLorralinPcm.TabIndex = 100;
            this.gLorralinPcm.TabStop = false;
            this.gLorralinPcm.Text = "プロジェクト";
            // 
            // gLorralinPcmLayer
            // 
            this.gLorralinPcmLayer.Controls.Add(this.iLorralinPcmLayerPointN);
            this.gLorralinPcmLayer.Controls.Add(this.iLorralinPcmLayerPolygonN);
            this.gLorralinPcmLayer.Controls.Add(this.iLorralinPcmLayerNodeN);
            this.gLorralinPcmLayer.Controls.Add(this.iLorralinPcmLayerArcN);
            this.gLorralinPcmLayer.Controls.Add(this.iLorralinPcmLayer);
            this.gLorralinPcmLayer.Controls.Add(this.iLorralinPcmLayerPoint);
            this.gLorralinPcmLayer.Controls.Add(this.iLorralinPcmLayerArc);
            this.gLorralinPcmLayer.Controls.Add(this.iLorralinPcmLayerPolygon);
            this.gLorralinPcmLayer.Controls.Add(this.iLorralinPcmLayerNode);
            this.gLorralinPcmLayer.Location = new System.Drawing.Point(20, 23);
            this.gLorralinPcmLayer.Name = "gLorralinPcmLayer";
            this.gLorralinPcmLayer.Size = new System.Drawing.Size(423, 140);
            this.gLorralinPcmLayer.TabIndex = 200;
            this.gLorralinPcmLayer.TabStop = false;
            this.gLorralinPcmLayer.Text = "レイヤー";
            // 
            // iLorralinPcmLayerPointN
            // 
            this.iLorralinPcmLayerPointN.Location = new System.Drawing.Point(81, 112);
            this.iLorralinPcmLayerPointN.Name = "iLorralinPcmLayerPointN";
            this.iLorralinPcmLayerPointN.Size = new System.Drawing.Size(72, 12);
            this.iLorralinPcmLayerPointN.TabIndex = 217;
            this.iLorralinPcmLayerPointN.Text = "0";
            this.iLorralinPcmLayerPointN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // iLorralinPcmLayerPolygonN
            // 
            this.iLorralinPcmLayerPolygonN.Location = new System.Drawing.Point(81, 90);
            this.iLorralinPcmLayerPolygonN.Name = "iLorralinPcmLayerPolygonN";
            this.iLorralinPcmLayerPolygonN.Size = new System.Drawing.Size(72, 12);
            this.iLorralinPcmLayerPolygonN.TabIndex = 216;
            this.iLorralinPcmLayerPolygonN.Text = "0";
            this.iLorralinPcmLayerPolygonN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // iLorralinPcmLayerNodeN
            // 
            this.iLorralinPcmLayerNodeN.Location = new System.Drawing.Point(81, 68);
            this.iLorralinPcmLayerNodeN.Name = "iLorralinPcmLayerNodeN";
            this.iLorralinPcmLayerNodeN.Size = new System.Drawing.Size(72, 12);
            this.iLorralinPcmLayerNodeN.TabIndex = 215;
            this.iLorralinPcmLayerNodeN.Text = "0";
            this.iLorralinPcmLayerNodeN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // iLorralinPcmLayerArcN
            // 
            this.iLorralinPcmLayerArcN.Location = new System.Drawing.Point(81, 46);
            this.iLorralinPcmLayerArcN.Name = "iLorralinPcmLayerArcN";
            this.iLorralinPcmLayerArcN.Size = new System.Drawing.Size(72, 12);
            this.iLorralinPcmLayerArcN.TabIndex = 0;
            this.iLorralinPcmLayerArcN.Text = "0";
            this.iLorralinPcmLayerArcN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // iLorralinPcmLayer
            // 
            this.iLorralinPcmLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.iLorralinPcmLayer.FormattingEnabled = true;
            this.iLorralinPcmLayer.Location = new System.Drawing.Point(16, 18);
            this.iLorralinPcmLayer.Name = "iLorralinPcmLayer";
            this.iLorralinPcmLayer.Size = new System.Drawing.Size(401, 20);
            this.iLorralinPcmLayer.TabIndex = 210;
            // 
            // iLorralinPcmLayerPoint
            // 
            this.iLorralinPcmLayerPoint.AutoCheck = false;
            this.iLorralinPcmLayerPoint.AutoSize = true;
            this.iLorralinPcmLayerPoint.Location = new System.Drawing.Point(16, 110);
            this.iLorralinPcmLayerPoint.Name = "iLorralinPcmLayerPoint";
            this.iLorralinPcmLayerPoint.Size = new System.Drawing.Size(59, 16);
            this.iLorralinPcmLayerPoint.TabIndex = 214;
            this.iLorralinPcmLayerPoint.TabStop = true;
            this.iLorralinPcmLayerPoint.Text = "ポイント";
            this.iLorralinPcmLayerPoint.UseVisualStyleBackColor = true;
            // 
            // iLorralinPcmLayerArc
            // 
            this.iLorralinPcmLayerArc.AutoCheck = false;
            this.iLorralinPcmLayerArc.AutoSize = true;
            this.iLorralinPcmLayerArc.Location = new System.Drawing.Point(16, 44);
            this.iLorralinPcmLayerArc.Name = "iLorralinPcmLayerArc";
            this.iLorralinPcmLayerArc.Size = new System.Drawing.Size(50, 16);
            this.iLorralinPcmLayerArc.TabIndex = 211;
            this.iLorralinPcmLayerArc.TabStop = true;
            this.iLorralinPcmLayerArc.Text = "アーク";
            this.iLorralinPcmLayerArc.UseVisualStyleBackColor = true;
            // 
            // iLorralinPcmLayerPolygon
            // 
            this.iLorralinPcmLayerPolygon.AutoCheck = false;
            this.iLorralinPcmLayerPolygon.AutoSize = true;
            this.iLorralinPcmLayerPolygon.Location = new System.Drawing.Point(16, 88);
            this.iLorralinPcmLayerPolygon.Name = "iLorralinPcmLayerPolygon";
            this.iLorralinPcmLayerPolygon.Size = new System.Drawing.Size(58, 16);
            this.iLorralinPcmLayerPolygon.TabIndex = 213;
            this.iLorralinPcmLayerPolygon.TabStop = true;
            this.iLorralinPcmLayerPolygon.Text = "ポリゴン";
            this.iLorralinPcmLayerPolygon.UseVisualStyleBackColor = true;
            // 
            // iLorralinPcmLayerNode
            // 
            this.iLorralinPcmLayerNode.AutoCheck = false;
            this.iLorralinPcmLayerNode.AutoSize = true;
            this.iLorralinPcmLayerNode.Location = new System.Drawing.Point(16, 66);
            this.iLorralinPcmLayerNode.Name = "iLorralinPcmLayerNode";
            this.iLorralinPcmLayerNode.Size = new System.Drawing.Size(50, 16);
            this.iLorralinPcmLayerNode.TabIndex = 212;
            this.iLorralinPcmLayerNode.TabStop = true;
            this.iLorralinPcmLayerNode.Text = "ノード";
            this.iLorralinPcmLayerNode.UseVisualStyleBackColor = true;
            // 
            // gLorralinPcmLayerDatabase
            // 
            this.gLorralinPcmLayerDatabase.Controls.Add(this.iLorralinPcmLayerDatabase);
            this.gLorralinPcmLayerDatabase.Location = new System.Drawing.Point(20, 169);
            this.gLorralinPcmLayerDatabase.Name = "gLorralinPcmLayerDatabase";
            this.gLorralinPcmLayerDatabase.Size = new System.Drawing.Size(423, 206);
            this.gLorralinPcmLayerDatabase.TabIndex = 300;
            this.gLorralinPcmLayerDatabase.TabStop = false;
            this.gLorralinPcmLayerDatabase.Text = "内部属性";
            // 
            // iLorralinPcmLayerDatabase
            // 
            this.iLorralinPcmLayerDatabase.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.iLorralinPcmLayerDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iLorralinPcmLayerDatabase.Location = new System.Drawing.Point(3, 15);
            this.iLorralinPcmLayerDatabase.Name = "iLorralinPcmLayerDatabase";
            this.iLorralinPcmLayerDatabase.ReadOnly = true;
            this.iLorralinPcmLayerDatabase.RowHeadersWidth = 51;
            this.iLorralinPcmLayerDatabase.RowTemplate.Height = 21;
            this.iLorralinPcmLayerDatabase.Size = new System.Drawing.Size(417, 188);
            this.iLorralinPcmLayerDatabase.TabIndex = 301;
            // 
            // panelGeneral
            // 
            this.panelGeneral.Controls.Add(this.gQuery);
            this.panelGeneral.Controls.Add(this.gStatusMsgConnection);
            this.panelGeneral.Controls.Add(this.iConnection);
            this.panelGeneral.Controls.Add(this.gConnection);
            this.panelGeneral.Location = new System.Drawing.Point(17, 16);
            this.panelGeneral.Name = "panelGeneral";
            this.panelGeneral.Size = new System.Drawing.Size(464, 396);
            this.panelGeneral.TabIndex = 901;
            // 
            // panelPcm
            // 
            this.panelPcm.Controls.Add(this.gLorralinPcm);
            this.panelPcm.Location = new System.Drawing.Point(502, 16);
            this.panelPcm.Name = "panelPcm";
            this.panelPcm.Size = new System.Drawing.Size(464, 396);
            this.panelPcm.TabIndex = 902;
            // 
            // panelControl
            // 
            this.panelControl.Controls.Add(this.btCancel);
            this.panelControl.Controls.Add(this.btOpen);
            this.panelControl.Location = new System.Drawing.Point(17, 423);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(464, 52);
            this.panelControl.TabIndex = 903;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(10, 469);
            this.panel1.TabIndex = 904;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(976, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(10, 479);
            this.panel2.TabIndex = 905;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(976, 10);
            this.panel3.TabIndex = 906;
            // 
            // fMainDialog_OpenConnection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(986, 500);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.panelPcm);
            this.Controls.Add(this.panelGeneral);
            this.Controls.Add(this.sStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fMainDialog_OpenConnection";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.fMainDialog_OpenConnection_Load);
            this.gConnection.ResumeLayout(false);
            this.gConnection.PerformLayout();
            this.gQuery.ResumeLayout(false);
            this.sStatus.ResumeLayout(false);
            this.sStatus.PerformLayout();
            this.gStatusMsgConnection.ResumeLayout(false);
            this.gStatusMsgConnection.PerformLayout();
            this.gLorralinPcm.ResumeLayout(false);
            this.gLorralinPcmLayer.ResumeLayout(false);
            this.gLorralinPcmLayer.PerformLayout();
            this.gLorralinPcmLayerDatabase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.iLorralinPcmLayerDatabase)).EndInit();
            this.panelGeneral.ResumeLayout(false);
            this.panelPcm.ResumeLayout(false);
            this.panelControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
