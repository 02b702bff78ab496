/*
 * Runs the form's long jobs on a BackgroundWorker and applies their results to two grids, a
 * progress bar and a status label once the job ends. The DoWork handler picks one of three jobs
 * from the mode reported by the main object. It can load data from a CSV file, a database query or
 * a layer source, then open the template workbook. It can fill sheets, ranges or per-row files
 * from the grid rows and then convert the saved workbooks to PDF. Or it can scan the template for
 * bracketed column names. Status text, the error flag and the progress style and maximum are
 * written to fields before each ReportProgress call, and the ProgressChanged handler copies them
 * to the controls. The completed handler dispatches on the same mode, releases the template
 * wrapper and ends the process with Proc(false).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.ComponentModel;
using Microsoft.VisualBasic.FileIO;

namespace Report
{
	/// <summary>
	/// Bound to one BackgroundWorker and one pair of grids for its whole life; the constructor
	/// wires the handlers, so create one instance per worker before any RunWorkerAsync call.
	/// </summary>
	public class fMain_Worker
	{
		//
		// properties
		//
		private fMain				_m				= null;
		/// <summary>
		/// Main object that every branch here queries for the current mode, file paths,
		/// configuration and the loaded data table.
		/// </summary>
		private main				_o				= null;
		/// <summary>
		/// Per-run message log: Status resets it with Init, and Save writes it next to an output
		/// path or the save directory.
		/// </summary>
		private mainLog				_oLog			= null;
		/// <summary>
		/// Template workbook wrapper created by backgroundWorker_DoWorkExcelOpen; it is replaced on
		/// each open and set to null when opening fails or Release runs.
		/// </summary>
		private Excel				_oExcel			= null;
		/// <summary>
		/// Exists only while saved workbooks are being converted to PDF; it is created and released
		/// inside that method.
		/// </summary>
		private ExcelApp			_oExcelApp		= null;

		/// <summary>
		/// One "start:end" print-area string per template sheet, in sheet order, filled when an
		/// open job completes and cleared at the start of each run.
		/// </summary>
		private List<string>		_vExcelSheetPrintAreaRange		= new List<string>();
		/// <summary>
		/// Paths of workbooks saved by the make job; the PDF step reads this list and then clears
		/// it.
		/// </summary>
		private List<string>		_vExcelSaveFiles	= new List<string>();

		/// <summary>
		/// Progress style picked by the worker; Marquee means the length is unknown, and Blocks
		/// means the reported value counts toward _vProgressValueMax.
		/// </summary>
		private ProgressBarStyle	_vProgressStyle		= ProgressBarStyle.Blocks;
		private int					_vProgressValue		= 0;
		/// <summary>
		/// Denominator for the Blocks percentage computed in BackgroundWorker_ProgressChanged.
		/// </summary>
		private int					_vProgressValueMax	= 0;
		/// <summary>
		/// Message handed from the worker thread to the status label through ReportProgress.
		/// </summary>
		private string				_vStatusMsg			= "";
		/// <summary>
		/// Set by any error report during a run; the completed handler uses it to choose between
		/// re-enabling the full form and allowing only opening.
		/// </summary>
		private bool				_vStatusMsgError	= false;

		// Gui コンポーネント
		private BackgroundWorker	backgroundWorker	= null;
		/// <summary>
		/// Shows either a marquee or a 0–100 percentage.
		/// </summary>
		private ToolStripProgressBar Progress			= null;
		private ToolStripStatusLabel iStatusMsg			= null;
		/// <summary>
		/// Data grid with one column per data item; a column's Tag holds its type name and its
		/// ToolTipText holds the template cell name assigned to it.
		/// </summary>
		private DataGridView		iData				= null;
		/// <summary>
		/// Header grid with one row per data column, so row n describes iData column n; cell 1
		/// holds the type and cell 2 holds the cell name.
		/// </summary>
		private DataGridView		iDataHeader			= null;

		//
		// constructor
		//
		public fMain_Worker(fMain _form, 
							main o, 
							BackgroundWorker _backgroundWorker,
							ToolStripProgressBar _Progress,
							ToolStripStatusLabel _iStatusMsg,
							DataGridView _iData,
							DataGridView _iDataHeader)
		{
			//
			// Guiとオブジェクト
			//
			_m				= _form;
			_o				= o;
			// Each worker owns its own log instance.
			_oLog			= new mainLog();

			//
			// Guiコンポーネント
			//
			this.backgroundWorker	= _backgroundWorker;
			this.Progress			= _Progress;
			this.iStatusMsg			= _iStatusMsg;
			this.iData				= _iData;
			this.iDataHeader		= _iDataHeader;

			// ReportProgress throws unless progress reporting is enabled, and CancelAsync throws
			// unless cancellation is supported, so both flags are needed.
			this.backgroundWorker.WorkerReportsProgress = true;
			this.backgroundWorker.WorkerSupportsCancellation = true;

			// The handlers are added here and never removed, so a second instance built on the
			// same worker would run every handler twice.
			this.backgroundWorker.DoWork += this.backgroundWorker_DoWork;
			this.backgroundWorker.ProgressChanged += this.BackgroundWorker_ProgressChanged;
			this.backgroundWorker.RunWorkerCompleted += this.BackgroundWorker_WorkerCompleted;
		}

		/// <summary>
		/// Frees both workbook wrappers and nulls them, so calling it more than once is harmless.
		/// </summary>
		public void Release()
		{
			if( _oExcel != null ){ _oExcel.Release(); _oExcel = null; }
			if( _oExcelApp != null ){ _oExcelApp.Release(); _oExcelApp = null; }
		}

		// ステータスバーの状態設定
		public void Status(bool sw)
		{
			// GUI側へ通知
			if( !sw ){
				// Passing false sets up a running state: the form closes its Excel side, the label
				// is cleared and the bar switches to an indeterminate marquee. Passing true
				// returns the bar to empty blocks.
				_m.iExcel_Close();
				this.iStatusMsg.Text = "";
			}

			// The message and the log are reset in both cases, so each job starts with no stale
			// text.
			this._vStatusMsg		= "";
			this._oLog.Init();

			if( sw ){
				this._vProgressStyle	= ProgressBarStyle.Blocks;
				this._vProgressValue	= 0;
				this._vProgressValueMax	= 0;
			} else {
				this._vProgressStyle	= ProgressBarStyle.Marquee;
				this._vProgressValue	= 0;
				this._vProgressValueMax	= 0;
			}

			// Writes to the control directly, so this must be called on the UI thread and not from
			// DoWork.
			Progress.Style		= this._vProgressStyle;
			Progress.Value		= this._vProgressValue;
		}

		// ステータスデータ更新
		public int StatusData()
		{
			// Counts the columns visited; the caller uses the count to tell whether any data was
			// bound.
			int n = 0;

			// Gives the type display names and the image and colour format checks used below.
			mainConfig		oConfig = new mainConfig();

			foreach( DataGridViewColumn c in this.iData.Columns )
			{
				string	colName	= c.Name;

				// セル名検索
				Color	color = Color.Empty;
				string	nameLink = null;

				// １行目セル名コメント
				if( !(!this._o.ProcModeOpen() && !this._o.ProcModeOpenExcel() && !this._o.ProcModeMake())
				 || this._o.ProcModeCellFromExcel() )
				{
					// Reports the local-sort variant to the cell-name lookup only for CSV sources
					// in format 1 or 2.
					bool typeLocalDataSort = false;
					if( this._o.OpenProcCSV() )
					{
						if( this._o.GetOpenCSV_Format() == 1 || this._o.GetOpenCSV_Format() == 2 )
						{
							typeLocalDataSort = true;
						}
					}

					// Returns the configured cell name for the column, or null, and also outputs
					// the colour used for the column and its header row.
					nameLink = this._o.ConfigGetStyleCellName(colName, typeLocalDataSort, out color);

				// コメント2行目
				} else if( this._o.ProcModeCellName() ){

					// In cell-name mode only the colour changes, and it is looked up from the
					// column's current tooltip text.
					color = this._o.ConfigGetStyleCellStatus(c.ToolTipText);

				}

				// Header row n pairs with data column n, so the header grid needs at least as many
				// rows as iData has columns.
				DataGridViewRow			row_ = this.iDataHeader.Rows[n];
				DataGridViewCell		cell0 = row_.Cells[0];
				DataGridViewCell		cell1 = row_.Cells[1];
				DataGridViewCell		cell2 = row_.Cells[2];

				// データタイプ
				if( this._o.ProcModeOpen()){
					// Open mode derives the column type from the header's type cell and stores it
					// in Tag; sorting is disabled here and may be turned back on in the second
					// pass.
					c.Tag = this._o.ConfigGetStyleCellType(colName, cell1.Value.ToString());
					c.SortMode = DataGridViewColumnSortMode.NotSortable;
				}

				// tooltiptext
				if( nameLink != null ){
					c.ToolTipText = nameLink;
				}

				// セルヘッダー色
				c.DefaultCellStyle.BackColor = color;

				// 行ヘッダー色
				row_.DefaultCellStyle.BackColor = color;

				// 表示方法
				if( this._o.ProcModeOpen())
				{
					// A null Tag leaves the header cell and the column width unchanged.
					if( c.Tag != null )
					{
						string type = c.Tag.ToString();
						// Replaces the raw type in the header cell with its display form from the
						// configuration.
						cell1.Value = oConfig.TypeView(type);
						// Image-format columns size to the visible rows only, while other columns
						// size to every row.
						if( oConfig.TypeFormatImg(type) ){
							this.iData.AutoResizeColumn( c.Index, DataGridViewAutoSizeColumnMode.DisplayedCells );
						} else {
							this.iData.AutoResizeColumn( c.Index, DataGridViewAutoSizeColumnMode.AllCells );
						}
					}
				}

				if( nameLink != null )
				{
					// Writes the cell name first, and StatusDataHeaderCellName then rewrites both
					// header cells with the type source and any formatting marker.
					cell2.Value	= nameLink;

					this.StatusDataHeaderCellName(c.Index);
				}
				
				n++;
			}

			// データソートが有効になっている場合設定
			if( this._o.GetOpenCSV_Sort() )
			{
				// Runs as a second pass because the Tag of every column has to be set first;
				// columns of a colour format keep the sort mode set earlier.
				foreach( DataGridViewColumn c in this.iData.Columns )
				{
					if( !oConfig.TypeFormatColor(c.Tag.ToString()) )
					{
						// The flag chooses between grid-driven sorting and sorting handled by
						// code.
						if( this._o._DEF_DATASORT_AUTO ){
							c.SortMode = DataGridViewColumnSortMode.Automatic;
						} else {
							c.SortMode = DataGridViewColumnSortMode.Programmatic;
						}
					}
				}
			}

			return n;
		}

		// ステータスデータ更新、ヘッダー側名前の取り込み等
		public void StatusDataHeaderCellName( int n )
		{
			// An index outside either grid is ignored, so a stale index cannot throw here.
			if( n < 0 ){ return; }
			if( n >= this.iData.ColumnCount || n >= this.iDataHeader.RowCount ){
				return;
			}

			DataGridViewColumn	col = this.iData.Columns[n];
			// The DataGridView indexer takes the column first, so [1, n] is the type cell of
			// header row n.
			DataGridViewCell	cell1 = this.iDataHeader[1, n];
			DataGridViewCell	cell2 = this.iDataHeader[2, n];

			// 型
			string	type = (string)col.Tag;

			// プロパティ情報+編集
			string	typesrc = this._o.ConfigGetTypeSrc(col.Name);
			// A type source is appended in brackets; for example, Tag "text" with source "A" shows
			// "text（A)".
			if( typesrc != "" )
			{
				type = type + "（" + typesrc + ")";
			}

			cell1.Value = type;

			// 書式設定
			string	name = col.ToolTipText;
			// When formatting is copied for the column, a marker is appended, joined by "＋" when a
			// name already exists; "B3" becomes "B3＋[書式設定]" and an empty name becomes "[書式設定]".
			if( this._o.ConfigCopyStatus(col.Name) )
			{
				if( name.ToString() != "" ){ name += "＋"; }
				name += "[書式設定]";

				cell2.Value = name;

			} else {

				cell2.Value = name;

			}
		}

		// 印刷範囲
		// 戻り値
		//	string[0] : 開始
		//	string[1] : 終了
		public string[] GetExcelSheetPrintAreaRange(int n)
		{
			// Returns null when n is past the recorded sheets, when the string does not split into
			// exactly two parts, or when either part is empty; "A1:H40" gives {"A1","H40"} and
			// "A1" gives null.
			string[]	printarea = null;

			if( n < this._vExcelSheetPrintAreaRange.Count )
			{
				string[]	printarea_range = this._vExcelSheetPrintAreaRange[n].Split(':');
				if( printarea_range.Length == 2 )
				{
					if( printarea_range[0] != "" && printarea_range[1] != "" )
					{
						printarea = printarea_range;
					}
				}
			}

			return	printarea;
		}

		void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Clears the per-run state so a previous run's error flag and file lists cannot leak
			// into this one.
			this._vStatusMsgError = false;
			this._vExcelSheetPrintAreaRange.Clear();
			this._vExcelSaveFiles.Clear();

			// データ解析
			if( this._o.ProcModeOpen() || this._o.ProcModeOpenExcel() )
			{
				// The branches are exclusive, and when no mode matches, the worker finishes
				// without doing anything.
				backgroundWorker_DoWorkProcOpen(sender as BackgroundWorker, e);
			}

			// シート生成
			else if( this._o.ProcModeMake() )
			{
				backgroundWorker_DoWorkProcMake(sender as BackgroundWorker, e);
			}

			// Excelからセル情報生成
			else if( this._o.ProcModeCellFromExcel() )
			{
				backgroundWorker_DoWorkProcCellFromExcel(sender as BackgroundWorker, e);
			}
		}

		// 処理２：データ解析
		void backgroundWorker_DoWorkProcOpen(BackgroundWorker w, DoWorkEventArgs e)
		{
			// Becomes true only when a data source loaded fully; the template workbook is opened
			// only in that case.
			bool		name_flag = false;

			// 元データを読み込む
			if( this._o.ProcModeOpen() )
			{
				if( this._o.ExistsOpenCSV() ) {

					backgroundWorker_DoWorkStatusMsg(this.backgroundWorker, 0, "データファイル[" + Path.GetFileName(this._o.GetOpenCSV()) + "]読込中...");

					// Any source kind that is not recognised below is read as CSV.
					bool		typeCsv = true;
					bool		typeDatabase = false;
					string		typeDatabaseName = "";
					bool		typeLorralinPcm = false;

					if( this._o.OpenProcCSV() )
					{
						typeCsv = true;
					}
					else if( this._o.OpenProcDatabaseSQL() )
					{
						typeCsv = false;
						typeDatabase = true;
						typeDatabaseName = "SQL";
					}
					else if( this._o.OpenProcDatabaseAccessMDB() || this._o.OpenProcDatabaseAccessACCDB() )
					{
						typeCsv = false;
						typeDatabase = true;
						typeDatabaseName = "Access";
					}
					else if( this._o.OpenProcLorralinPcm() )
					{
						typeCsv = false;
						typeLorralinPcm = true;
					}

					// 内部DB無効
					if( !this._o.GetFunctionDatabase() ){
						if( typeDatabase ){
							typeCsv = true;
						}
						typeDatabase = false;
					}

					// PC-Mapping無効
					if( !this._o.GetFunctionLorralinPcm() ){
						// In the same way, a disabled layer function makes that source fall back
						// to CSV.
						if( typeLorralinPcm){
							typeCsv = true;
						}
						typeLorralinPcm = false;
					}

					// データヘッダの拡張情報ファイルから処理:start
					if( typeCsv )
					{
						// The definition file supplies up to four records in order: names, type
						// names, value set 1 and value set 2; reading stops after the fourth, and
						// missing records stay null.
						if( this._o.ExistsOpenCSVDef() )
						{
							// 拡張情報ファイルから読み込む

							string[]	def_dataname = null;		// ヘッダー情報（項目名）
							string[]	def_datatypename = null;	// ヘッダー情報（型名）
							string[]	def_datavalue1 = null;		// 情報1
							string[]	def_datavalue2 = null;		// 情報2

							// CSVファイルから読込用クラス
							TextFieldParser	csvDef = new TextFieldParser(this._o.GetOpenCSVDef(), Encoding.GetEncoding(this._o.GetOpenCSV_Code()));

							using( csvDef )
							{
								csvDef.TextFieldType = FieldType.Delimited;
								csvDef.SetDelimiters(",");
								csvDef.HasFieldsEnclosedInQuotes = true;
								csvDef.TrimWhiteSpace = true;

								int row = 0;
								while( !csvDef.EndOfData )
								{
									// フィールドを読み込む
									string[] csv_row = csvDef.ReadFields();
									if( csv_row.Length > 0 )
									{
										if( row == 0 ){
											def_dataname = csv_row;
										} else if( row == 1 ){
											def_datatypename = csv_row;
										} else if( row == 2 ){
											def_datavalue1 = csv_row;
										} else if( row == 3 ){
											def_datavalue2 = csv_row;
										}
									}

									// 先の処理に進む
									if( row == 3 ) { break; }

									// The counter advances on every record, so the k-th record
									// read fills slot k.
									row++;
								}
							}

							// 読み込んだデータをDataTabel形式に設定
							this._o.DataSet(def_dataname, def_datatypename, def_datavalue1, def_datavalue2);

							// 未使用
							def_dataname = null;
							def_datatypename = null;
							def_datavalue1 = null;
							def_datavalue2 = null;

						} else {

							// Without a definition file the format resets to 0, so the first CSV
							// record is handled as the header.
							this._o.SetOpenCSV_Format(0);

						}

						// 実際に読み込むCSVファイルを設定
						TextFieldParser	csv = new TextFieldParser(this._o.GetOpenCSV(), Encoding.GetEncoding(this._o.GetOpenCSV_Code()));

						using( csv )
						{
							csv.TextFieldType = FieldType.Delimited;
							csv.SetDelimiters(",");
							csv.HasFieldsEnclosedInQuotes = true;
							csv.TrimWhiteSpace = true;

							// Counts the non-empty records, header included, so a value of 1 means
							// a header and no data.
							int	row = 0;
							string	proc_log_msg = "データファイル[" + Path.GetFileName(this._o.GetOpenCSV()) + "]";

							string	proc_error_msg = "";

							// １行ずつ処理
							while( !csv.EndOfData )
							{
								// フィールドを読み込む
								string[] csv_row = csv.ReadFields();
								if(csv_row.Length > 0)
								{
									name_flag = true;

									// A cancelled load discards the partial table before
									// returning.
									if( backgroundWorker_Cancel(w, e) ){
										this._o.DataInit();
										name_flag = false;
										return;
									}

									// Rows are passed to DataSet as 1-based numbers, so the header
									// arrives as row 1.
									row++;

									// データを設定
									if( !this._o.DataSet(csv_row, row) )
									{
										proc_error_msg = this._o.DataSetLog();
										this._o.DataInit();

										backgroundWorker_DoWorkStatusMsgError(this.backgroundWorker, proc_log_msg + "読込エラー");

										// 取得失敗（データ）
										name_flag = false;
										break;
									}
								}
							}

							// データヘッダの拡張情報ファイルから処理:end

							// データ件数
							string	proc_error_data_msg = "";
							// Decides the summary error: 0 records means no header, and a lone
							// header means no data. In formats other than 1 and 2, a failure on
							// the header reports the parser log instead. A failure at a later
							// record leaves this message empty, so no second error is sent.
							if( row == 0 ) {
								proc_error_data_msg = "ヘッダーがありません";
							} else {
								if( this._o.GetOpenCSV_Format() == 1 || this._o.GetOpenCSV_Format() == 2 ) {
									if( row == 1 ) {
										proc_error_data_msg = "データがありません";
									}
								} else {
									if( row == 1 ) {
										if( proc_error_msg == "" ){
											proc_error_data_msg = "データがありません";
										} else {
											proc_error_data_msg = proc_error_msg;
										}
									}
								}
							}

							if( proc_error_data_msg != "" ) {

								backgroundWorker_DoWorkStatusMsgError(this.backgroundWorker, proc_log_msg + "読込エラー（" + proc_error_data_msg + "）");
								// Clears the table so the grid binds nothing for a failed load.
								this._o.DataInit();

								// 取得失敗（データ）
								name_flag = false;
							}
						}

					}

					// データベース接続：start
					if( typeDatabase )
					{
						string proc_database_msg0 = "データベース：";

						// Connection settings come from a hashtable keyed by "Database",
						// "DatabaseHost" and similar names; a null table means no settings exist.
						Hashtable		tbl = this._o.GetOpenDatabase();
						if( tbl != null )
						{
							string			dsName	= (string)tbl["Database"];
							Database		oDatabase = new Database();

							// データベース、DBMSの判定
							//
							bool			dsSet = false;
							string			dsQuery = "";
							if( typeDatabaseName == "SQL" )
							{

								// A "transact-sql" source connects with host, port and
								// credentials, and its query is the whole trimmed text of the
								// opened file.
								if( dsName == "transact-sql" )
								{
									if( oDatabase.Set(	dsName, 
														(string)tbl["DatabaseHost"], 
														(string)tbl["DatabasePort"], 
														(string)tbl["DatabaseAuth"], 
														(string)tbl["DatabaseAuthUser"], 
														(string)tbl["DatabaseAuthPasswd"]) )
									{
										dsSet = true;
										using( StreamReader sr = new StreamReader(this._o.GetOpenCSV(), Encoding.GetEncoding(this._o.GetOpenCSV_Code())) ){
											dsQuery = sr.ReadToEnd().Trim();
										}

									}

								} else if( dsName == "access.mdb" || dsName == "access.accdb" )
								{
									if( oDatabase.Set(	dsName,
														(string)tbl["DatabaseDataSource"]))
									{
										dsSet = true;
										typeDatabaseName = "Access";

									}

								}

							} else if( typeDatabaseName == "Access" )
							{

								// In "Access" mode the opened path itself is the data source.
								if( oDatabase.Set(	dsName,
													this._o.GetOpenCSV() ) )
								{
									dsSet = true;

								}

							}

							if( dsSet )
							{
								if( oDatabase.Open() )
								{
									// Accessの場合クエリを抽出
									//
									if( typeDatabaseName == "Access" )
									{
										// A query name beginning with "FILE." means the query text
										// is read from the opened file; otherwise the first query
										// the database lists under that name is used.
										string dsQueryName = (string)tbl["DatabaseQuery"];

										if( dsQueryName.IndexOf("FILE.") == 0 )
										{
											using( StreamReader sr = new StreamReader(this._o.GetOpenCSV(), Encoding.GetEncoding(this._o.GetOpenCSV_Code())) ){
												dsQuery = sr.ReadToEnd().Trim();
											}
										} else {
											List<string>	qList = oDatabase.qList(dsQueryName);
											// When no query is found, dsQuery stays empty and the
											// "no query" error below is reported.
											if( qList.Count > 0 )
											{
												dsQuery = qList[0].Trim();

											}
										}

									}

									if( dsQuery != "" )
									{
										if( oDatabase.qOpen(dsQuery) )
										{
											// Rows here are counted from 0, and the first row read
											// also triggers setting the header from the reader's
											// column names and types.
											int getRow = 0;
											// Stays false until a row has been stored, so an error
											// or an empty result leads to the table being cleared
											// below.
											name_flag = false;

											while( true )
											{
												string[]	ln = oDatabase.qRead();
												if( ln == null ){ break; }
												if( getRow == 0 )
												{
													string[]	ln_name = oDatabase.qReadHeaderName();
													Type[]		ln_type = oDatabase.qReadHeaderType();

													this._o.DataSet(	ln_name, 
																		ln_type);
												}

												name_flag = true;

												if( this._o.DataSetProc(ln, getRow) )
												{

												} else {

													backgroundWorker_DoWorkStatusMsgError(this.backgroundWorker, proc_database_msg0 + "読込エラー");
													name_flag = false;
													break;

												}

												getRow++;
											}

											if( name_flag )
											{
												if( getRow == 0 )
												{
													backgroundWorker_DoWorkStatusMsgError(this.backgroundWorker, proc_database_msg0 + "読込エラー（データがありません）");
												}
											}

										} else {

											backgroundWorker_DoWorkStatusMsgError(this.backgroundWorker, proc_database_msg0 + "クエリーエラー");
											name_flag = false;
										}
									} else {

										backgroundWorker_DoWorkStatusMsgError(this.backgroundWorker, proc_database_msg0 + "クエリーがありません");
										name_flag = false;

									}
								} else {
									backgroundWorker_DoWorkStatusMsgError(this.backgroundWorker, proc_database_msg0 + "接続エラー");
									name_flag = false;
								}
							} else {
								backgroundWorker_DoWorkStatusMsgError(this.backgroundWorker, proc_database_msg0 + "接続エラー");
								name_flag = false;
							}

							// Every failure path leaves name_flag false, so the partial table is
							// always cleared before the database is released.
							if( !name_flag )
							{
								this._o.DataInit();
							}

							// リソース開放
							oDatabase.Release();

						} else {
							backgroundWorker_DoWorkStatusMsgError(this.backgroundWorker, proc_database_msg0 + "データ設定がありません");
							name_flag = false;
						}
					}

					// データベース接続：end

					// PC-Mapping連携：start
					if( typeLorralinPcm )
					{
						string proc_lorralin_msg0 = "PC-Mapping プロジェクト：";

						Hashtable		tbl = this._o.GetOpenDatabase();
						if( tbl != null )
						{
							// "LorralinPcmDLL" equal to "1" selects the extension program; any
							// other value opens the project and reads the named layer directly.
							string			pcmDll = (string)tbl["LorralinPcmDLL"];
							string			pcmLayer = (string)tbl["LorralinPcmLayer"];
							string			pcmLayerType = (string)tbl["LorralinPcmLayerType"];
							LorralinPcmAx		ax = this._o.LorralinPcmAx();

							if( ax != null )
							{
								// The extension program is looked up in the directory of the
								// executable's config file and is given the opened path.
								if( pcmDll == "1" )
								{
									// 拡張プログラム
									if( ax.Dll(	Path.GetDirectoryName(this._o.GetExeConfigPath()) + "\\" + pcmLayer, 
												this._o.GetOpenCSV() ) )
									{
										name_flag = true;
									} else {
										backgroundWorker_DoWorkStatusMsgError(this.backgroundWorker, proc_lorralin_msg0 + "[拡張][" + pcmLayer + "]を正常に実行できません");
										this._o.SysLog(ax.Logs());
										name_flag = false;
									}

								} else {

									// 標準
									if( ax.Open(this._o.GetOpenCSV()) )
									{
										// The layer must appear in the "name" list of the
										// project's open layers, otherwise an error is reported.
										Hashtable	axOpenLayers = ax.OpenLayers();
										List<string>	axLayers = (List<string>)axOpenLayers["name"];

										for( int n = 0; n < axLayers.Count; n++ )
										{
											if( pcmLayer == axLayers[n] )
											{
												name_flag = true;
												break;
											}
										}
										if( !name_flag )
										{
											backgroundWorker_DoWorkStatusMsgError(this.backgroundWorker, proc_lorralin_msg0 + "レイヤー名[" + pcmLayer + "]が存在しません");
											name_flag = false;
										}
									} else {
										backgroundWorker_DoWorkStatusMsgError(this.backgroundWorker, proc_lorralin_msg0 + "プロジェクトが開けません");
										name_flag = false;
									}

								}


								if( name_flag )
								{
									// Reset so that only a successful attribute table and read let
									// the data count as loaded.
									name_flag = false;

									// 内部属性
									DataTable dt = ax.DatabaseType(pcmLayer, pcmLayerType);
									if( dt != null )
									{
										name_flag = true;
										int getRow = 0;
									
										while( true )
										{
											string[]	ln = ax.DatabaseRead();
											if( ln == null ){ break; }
											// Rows here are counted from 1, unlike the database
											// branch, and this number is passed to DataSet.
											getRow++;

											if( getRow == 1 )
											{
												// The header comes from the attribute table, where
												// column 0 is the name and column 1 is the type, one
												// row per field.
												int	maxLength = dt.Rows.Count;
												string[] ln_name = new string[maxLength];
												string[] ln_type = new string[maxLength];

												for( int n = 0; n < maxLength; n++ )
												{
													ln_name[n] = dt.Rows[n][0].ToString();
													ln_type[n] = dt.Rows[n][1].ToString();
												}

												this._o.DataSet(	ln_name, 
																	ln_type);
											}

											// A rejected row stops the read and reports the layer
											// name.
											if( this._o.DataSet(ln, getRow) )
											{

											} else {

												backgroundWorker_DoWorkStatusMsgError(this.backgroundWorker, proc_lorralin_msg0 + "レイヤー名[" + pcmLayer + "]の読込エラー");
												name_flag = false;
												break;

											}
										}

										if( name_flag )
										{
											if( getRow == 0 )
											{
												backgroundWorker_DoWorkStatusMsgError(this.backgroundWorker, proc_lorralin_msg0 + "レイヤー名[" + pcmLayer + "]の読込エラー（データがありません）");
											}
										}
									} else {
										backgroundWorker_DoWorkStatusMsgError(this.backgroundWorker, proc_lorralin_msg0 + "レイヤー名[" + pcmLayer + "]の内部属性を取得できません");
										name_flag = false;
									}
								}

								// リソース開放
								ax.Close();

							} else {
								backgroundWorker_DoWorkStatusMsgError(this.backgroundWorker, proc_lorralin_msg0 + "接続エラー");
								name_flag = false;
							}

						} else {
							backgroundWorker_DoWorkStatusMsgError(this.backgroundWorker, proc_lorralin_msg0 + "データ設定がありません");
							name_flag = false;
						}
					}
					// PC-Mapping連携：end
				}

				// テンプレートファイル、テンプレート情報ファイルを読み込む
				if( name_flag )
				{
					// テンプレートファイルを開く
					backgroundWorker_DoWorkStatusMsg(this.backgroundWorker, 0, "テンプレート設定ファイル[" + Path.GetFileName(this._o.ConfigFname()) + "]読込中...");
					// The template opens only after the data loaded, and the configuration is read
					// only if the open succeeds.
					if( backgroundWorker_DoWorkExcelOpen() )
					{
						// テンプレート情報ファイルを開く
						this._o.ConfigRead();

						// 表示データ
						backgroundWorker_DoWorkStatusMsg(this.backgroundWorker, 0, "データビュー生成中...");
					}
				}
			}

			// テンプレートファイルを読み込む
			if( this._o.ProcModeOpenExcel() ) {
				// Open-template mode skips the data; a failed open has already reported its own
				// error, so the result is not checked.
				backgroundWorker_DoWorkStatusMsg(this.backgroundWorker, 0, "テンプレート設定ファイル[" + Path.GetFileName(this._o.ConfigFname()) + "]読込中...");
				backgroundWorker_DoWorkExcelOpen();
			}
		}

		// 処理３：シート生成
		void backgroundWorker_DoWorkProcMake(BackgroundWorker w, DoWorkEventArgs e)
		{
			// ワーク
			List<string>	header = new List<string>();
			// Two parallel lists with one entry per grid column: the assigned cell name, or ""
			// when none is set, and the column name used in messages.
			List<string>	header_dataname = new List<string>();
			List<string>	saveFileList = new List<string>();

			// Suffix counter for repeated names, shared by all names in the run: a second "Report"
			// becomes "Report_2" and the next repeat of any name gets "_3".
			int			uidNo = 2;

			// データ項目の設定
			backgroundWorker_DoWorkStatusMsg(this.backgroundWorker, 0, "データヘッダ情報取得中...");

			for( int r = 0; r < this.iData.Columns.Count; r++ )
			{
				if( backgroundWorker_Cancel(w,e) ){ return; }

				DataGridViewColumn	v = this.iData.Columns[r];

				string h = "";
				if( v.ToolTipText != "" && v.ToolTipText != "[未設定]" )
				{
					h = v.ToolTipText;
				}
				header.Add(h);
				header_dataname.Add(v.Name);
			}

			// Excelファイルの準備
			bool saveflag = false;

			// Template print-area coordinates, filled only for Excel output and passed to the
			// extension setup.
			int getSheetPrintAreaX = 0;
			int getSheetPrintAreaY = 0;
			int getSheetPrintAreaX2 = 0;
			int getSheetPrintAreaY2 = 0;

			// Files output opens a fresh workbook for each row later, so nothing is opened here.
			if( this._o.GetSaveType() == (int)Save_Type.Files ){
				saveflag = true;
			}

			// Sheets and Excel output build everything inside one workbook, so the template is
			// opened once here.
			if( this._o.GetSaveType() == (int)Save_Type.Sheets || this._o.GetSaveType() == (int)Save_Type.Excel ){

				// テンプレートを元にワークシートを準備
				if( backgroundWorker_DoWorkExcelOpen() )
				{
					saveflag = true;

					// ページ設定取得
					if( this._o.GetSaveType() == (int)Save_Type.Excel ){
						// GetCellAddress returns the row in its first out parameter and the column
						// in its second, hence Y before X.
						this._oExcel.GetCellAddress(this._o.GetSaveRangeA(), out getSheetPrintAreaY, out getSheetPrintAreaX);
						this._oExcel.GetCellAddress(this._o.GetSaveRangeB(), out getSheetPrintAreaY2, out getSheetPrintAreaX2);
					}

				} else {

					// When the template cannot be opened, saveflag stays false, so only the log is
					// written and nothing else runs.
					this._oLog.Save(this._o.GetSave());

				}

				// 出力ページを絞り込み
				this._oExcel?.SetSheetTarget(this._o.ConfigGetSheetPrintPDF_NameNone(), this._o.GetOpenXLS_Sheet());
			}

			// セルに値情報を設定：start
			if( saveflag )
			{
				// PDF変換用シートインデックス
				List<int>	oExcelSheetsIndex = new List<int>();

				// 出力形式
				int	createExcelMax = 1;

				// Files output needs one pass that fills and saves each row. Sheets and Excel
				// output need two passes: pass 0 creates the sheets or copied ranges and pass 1
				// fills them.
				if( this._o.GetSaveType() == (int)Save_Type.Files ){
					createExcelMax = 1;

				} else if( this._o.GetSaveType() == (int)Save_Type.Sheets || this._o.GetSaveType() == (int)Save_Type.Excel ){

					createExcelMax = 2;
				}

				// シート名（項目名）を優先
				// ConfigMain
				Hashtable		tbl_sheetName = this._o.ConfigGet();

				// Gives the cell-fill progress maximum; for example, 10 rows by 5 columns gives 50
				// steps.
				int maxItem = this.iData.Rows.Count * header.Count;
				int	countItem = 0;

				List<int>		oExcelDatas = new List<int>();
				string[]		oExcelSheets = this._o.GetOpenXLS_Sheets();
				int				oExcelSheetsCreateCount = 0;

				// Keeps the template sheets that are not in the name-none list; sheets {A,B,C}
				// with list {B} leave {A,C}, and the remaining count is used for PDF indexing.
				List<string>		excludes = new List<string>();
				excludes.AddRange(oExcelSheets);
				foreach( string n in this._o.ConfigGetSheetPrintPDF_NameNone() ) {
					for( int m = 0; m < oExcelSheets.Length; m++ ) {
						if( n.Equals(oExcelSheets[m]) ) {
							excludes.Remove(n);
						}
					}
				}
				oExcelSheets = excludes.ToArray();

				// Excel拡張出力
				int		extensionMakeExcelSheetPageBreak = 0;
				// The extension receives the print area and returns the rows per page; 0 means no
				// grouping, so each row gets its own sheet or range.
				if( this._o.ProcMakeExtension() )
				{
					this._o.ProcMakeExtensionEnv(getSheetPrintAreaY, getSheetPrintAreaX, getSheetPrintAreaY2, getSheetPrintAreaX2);
					extensionMakeExcelSheetPageBreak = this._o.ProcMakeExtensionPageData();

				}


				for( int n = 0; n < createExcelMax; n++ )
				{
					if( backgroundWorker_Cancel(w,e) ){ return; }

					// Per-pass copies of the job flags: pass 0 creates sheets or copies ranges,
					// and saveAsPdf marks the pass that writes the cell values.
					bool		makeExcelSheets1 = false;
					bool		makeExcelSheetsByRange = false;

					bool		saveAsPdf = false;

					if( createExcelMax == 1 ){
						saveAsPdf = true;

					} else {
						if( n == 0 ){
							if( this._o.GetSaveType() == (int)Save_Type.Sheets ){
								makeExcelSheets1 = true;

							} else if( this._o.GetSaveType() == (int)Save_Type.Excel ){
								makeExcelSheetsByRange = true;
							}

						} else if( n == 1 ){
							saveAsPdf = true;
						}
					}

					// Counts the sheets or pages made in this pass; 0 selects the first-creation
					// variants of the create calls.
					int		mySheetName = 0;
					int		mySheetTarget = this._o.GetOpenXLS_Sheet();

					// pageData is the 1-based count of rows handled, and pageUid is the number
					// substituted for {UID}.
					int	pageData	= 0;
					int	pageUid		= 1;
					// Every grid row is visited, but when a row selection exists only the selected
					// rows count and pageDataMax becomes their number.
					int	pageDataOpen	= this.iData.Rows.Count;
					int	pageDataMax		= pageDataOpen;

					bool	pageDataExists = this._o.ProcDataRowsExists();
					if( pageDataExists ){
						pageDataMax = this._o.ProcDataRowsCount();
					}

					for( int j = 0; j < pageDataOpen; j ++ )
					{
						if( backgroundWorker_Cancel(w,e) ){ return; }

						if( pageDataExists && !this._o.ProcDataRowsExists(j) ){ continue; }

						pageData++;

						// For Files output each row reopens the template, so every file starts
						// from a clean copy; a failed open writes the log under an "error" path
						// and skips the row.
						if( createExcelMax == 1 ){
							// ワークシートを準備
							if( backgroundWorker_DoWorkExcelOpen() )
							{
								saveflag = true;
								this._oExcel.SetSheetTarget(this._o.ConfigGetSheetPrintPDF_NameNone(), this._o.GetOpenXLS_Sheet());

							} else {
								saveflag = false;
								this._oLog.Save(this._o.GetSave() + "\\error");
							}
						} else {
							saveflag = true;
						}

						if( saveflag )
						{
							string	worksheetName = "";
							
							string	worksheetNamePDF = "";
							// Without a configured sheet name, the row's UID cell is used, and any
							// failure reading it leaves the name empty. Otherwise each {column}
							// placeholder is filled from the row, so "{Code}-{Name}" with Code 12
							// and Name North gives "12-North".
							string	nameSrc	= (string)tbl_sheetName["SheetName"];
							if( nameSrc == null ){ nameSrc = ""; }
							nameSrc = nameSrc.Trim();
							if( nameSrc == "" )
							{
								// UIDを優先

								try {
									worksheetNamePDF = this.iData.Rows[j].Cells["UID"].Value.ToString();
								} catch ( Exception ){ }

								worksheetName = worksheetNamePDF;

							} else {
								// ヘッダーを基準に書き換え

								worksheetName = nameSrc;

								DataTable	dt	= this._o.DataGet();

								for( int m = 0; m < dt.Columns.Count; m++ )
								{
									string	dataname = dt.Columns[m].ColumnName;
									string	datavalue = "";
									try {
										datavalue = this.iData.Rows[j].Cells[dataname].Value.ToString();
									} catch ( Exception ){ }

									if( worksheetName.IndexOf("{" + dataname + "}") >= 0 )
									{
										worksheetName = worksheetName.Replace("{" + dataname + "}", datavalue);
									}
								}

								if( this._o.GetSaveType() == (int)Save_Type.Files )
								{
									worksheetName = this._oLog.Name(this._o.GetSave(), worksheetName);
								}
							}

							// {UID} is replaced before the counter advances, so with no grouping
							// the first named row gets 1 and the next gets 2.
							if( worksheetName.IndexOf("{UID}") >= 0 ){
								worksheetName = worksheetName.Replace("{UID}", ""+pageUid);
							}

							// A row whose name ends up empty creates and fills nothing, and in
							// Files mode its workbook is released.
							if( worksheetName != "" )
							{
								// Copied so that page grouping can suppress creation for this row
								// without changing the flags for the rest of the pass.
								bool		makeExcelSheets1_ = makeExcelSheets1;
								bool		makeExcelSheetsByRange_ = makeExcelSheetsByRange;

								// A repeated name gets the running suffix, so two rows both named
								// "A" become "A" and "A_2".
								if( saveFileList.Count > 0 ){
									if( saveFileList.Contains( worksheetName ) ){
										worksheetName = String.Format("{0}_{1}", worksheetName, uidNo);
										uidNo ++;
									}
								}
								saveFileList.Add(worksheetName);

								// With N rows per page, a new sheet or range starts on row 1 and
								// on every row where (pageData-1) % N == 0; for N=3 that is rows
								// 1, 4 and 7. Other rows only fill the current page.
								if( extensionMakeExcelSheetPageBreak > 0 ){
									if( n == 0 ){

										bool	makeSheetFlag = false;
										if( pageData == 1 ){
											makeSheetFlag = true;
										} else {
											if( !(pageData < extensionMakeExcelSheetPageBreak) ){
												if( ((pageData - 1) % extensionMakeExcelSheetPageBreak) == 0 ){
													makeSheetFlag = true;
												}
											}
										}
										if( makeSheetFlag ){
											pageUid ++;
										} else {
											makeExcelSheets1_ = false;
											makeExcelSheetsByRange_ = false;
										}
									}

									// On the first row the total becomes the page count, rounded
									// up: 7 rows with N=3 gives 2 remainder 1, so 3 pages.
									if( pageData == 1 ){
										int pageDataRest = pageDataMax % extensionMakeExcelSheetPageBreak;
										pageDataMax = pageDataMax / extensionMakeExcelSheetPageBreak;
										if( pageDataRest != 0 ){
											pageDataMax ++;
										}
									}
								} else {
									// Without grouping every named row is its own page, so the UID
									// counter advances each time.
									pageUid ++;
								}



								// 複製シート生成：start
								if( makeExcelSheets1_ )
								{
									backgroundWorker_DoWorkProgress();

									backgroundWorker_DoWorkStatusMsg(this.backgroundWorker, 0, "シート名[" + worksheetName + "]を生成中 ... [ " + pageData + "/" + pageDataMax + " ] " );

									{
										bool createSheetflag = false;
										// The first sheet uses the two-argument create call and
										// later sheets the one-argument call; successes are
										// counted for the PDF sheet index.
										if( mySheetName == 0 ){
											if(this._oExcel.CreateSheet(worksheetName, null)){
												createSheetflag = true;
											} else {
												this._o.SysLog(this._oExcel.Logs());
											}
										} else {
											if(this._oExcel.CreateSheet(worksheetName)){
												createSheetflag = true;
											} else {
												this._o.SysLog(this._oExcel.Logs());
											}
										}

										if( createSheetflag ){
											// 後でExcel関連出力を行うため、生成したシート数を数えておく
											oExcelSheetsCreateCount ++;
										} else {
											this._oLog.Msg("シート名[" + worksheetName+ "]を生成できません");
										}
									}

								}
								// 複製シート生成：end


								// 複製シート指定でページ生成
								if( makeExcelSheetsByRange_ )
								{
									// When the grid index equals pageDataMax-1, no range is copied
									// and the rest of the iteration is skipped, mySheetName++
									// included.
									if( j == (pageDataMax -1) ){
										continue;
									}

									backgroundWorker_DoWorkProgress();

									backgroundWorker_DoWorkStatusMsg(this.backgroundWorker, 0, "ページを生成中... [ " + pageData + "/" + pageDataMax + " ] " );

									{
										// A leading 0 is stored before the first copy, so
										// oExcelDatas[pageData-1] gives page 1 the template range
										// and gives page k the row id from the (k-1)-th
										// CreateRange call.
										if( mySheetName == 0 ){
											oExcelDatas.Add(0); // 空白
										}
										int makeRowID = -1;
										if( !this._oExcel.CreateRange(this._o.GetSaveRangeA(), this._o.GetSaveRangeB(), mySheetName+1, out makeRowID )){
											this._oLog.Msg("シート番号[" + mySheetTarget + "]-セル範囲[" + this._o.GetSaveRangeA() + ":" + this._o.GetSaveRangeB() + "]をコピーできません");
											this._o.SysLog(this._oExcel.Logs());
										}
										oExcelDatas.Add(makeRowID);
									}
								}

								if( saveAsPdf )
								{
										// In Sheets mode the fill pass opens the generated sheet.
										// A row that does not start a page first decrements
										// mySheetName, so the increment at the end of the row
										// keeps the next row on the same sheet.
										if( this._o.GetSaveType() == (int)Save_Type.Sheets )
										{
											if( extensionMakeExcelSheetPageBreak > 0 ){
												bool	makeSheetFlag = false;
												if( pageData == 1 ){
													makeSheetFlag = true;
												} else {
													if( !(pageData < extensionMakeExcelSheetPageBreak) ){
														if( ((pageData - 1) % extensionMakeExcelSheetPageBreak) == 0 ){
															makeSheetFlag = true;
														}
													}
												}
												if( !makeSheetFlag ){
													mySheetName --;
												}
											}

											int target_sheets = this._oExcel.GetDataSheetIndex();

											// 複製シートが作成できないため、
											// 読込シートは１つ後となる
											mySheetTarget = this._o.GetOpenXLS_Sheet() + mySheetName - target_sheets; 

											if( !this._oExcel.OpenSheet(mySheetTarget) )
											{
												this._oLog.Msg("シート番号[" + mySheetTarget + "]を開けません");
												this._o.SysLog(this._oExcel.Logs());

												// When the sheet will not open, the row is skipped
												// and the sheet counter is not advanced.
												continue ;
											}
										}

										// Cell filling is measurable, so the bar switches to
										// blocks with the rows × columns maximum.
										backgroundWorker_DoWorkProgress(maxItem);

										// With grouping the page number is ceil((j+1)/N) taken
										// from the grid index; for example, j=4 with N=3 gives 5/3
										// = 1, remainder 2, so page 2.
										int		pageNumber = pageData;

										if( extensionMakeExcelSheetPageBreak > 0 ){
											pageNumber = 1;

											if( !(j < 0 ) ){
												pageNumber = (j+1) / extensionMakeExcelSheetPageBreak;
												if( ((j+1) % extensionMakeExcelSheetPageBreak) != 0 ){
													pageNumber ++;
												}
											}
										}

										if( tbl_sheetName != null )
										{
											string worksheetPagePos = "";
											string worksheetPageLabel = "";

											if( this._o.ConfigGetSheetPage(out worksheetPagePos, out worksheetPageLabel) )
											{
												// {n} becomes this page number and {m} the total, so
												// the label "{n}/{m}" on page 2 of 3 reads "2/3".
												string worksheetPageLabelReplace = worksheetPageLabel.Replace("{n}", pageNumber.ToString()).Replace("{m}", pageDataMax.ToString());
												Hashtable	oCellStyle = new Hashtable();
												bool		flag = false;

												// Copied-range output passes the page's row id, so
												// the same cell address lands inside that page's
												// range.
												if( oExcelDatas.Count > 0 ){
													if( this._oExcel.SetCell(worksheetPagePos, worksheetPageLabelReplace, oCellStyle, oExcelDatas[pageData-1]) ){
														flag = true;
													}
												} else {
													if( this._oExcel.SetCell(worksheetPagePos, worksheetPageLabelReplace, oCellStyle) ){
														flag = true;
													}
												}
												if( !flag )
												{
													this._oLog.Msg("シート番号[" + mySheetTarget + "]-セル[" + worksheetPagePos + "]=項目[ページ番号], 値[" + worksheetPageLabelReplace + "]を設定できません");
													this._o.SysLog(this._oExcel.Logs());
												}
											}
										}


										int	headerMax = header.Count;
										for( int m = 0; m < headerMax; m ++ )
										{
											if( backgroundWorker_Cancel(w,e) ){ return; }

											DataGridViewColumn g = null;

											string gHeadername = "";
											// Only columns with an assigned cell are written; g
											// stays null otherwise and is used only inside the
											// guarded block below.
											if( header[m] != "" )
											{
												g = this.iData.Columns[m];
												gHeadername = g.Name;
											}

											string arrowheadname = gHeadername;
											if( arrowheadname != "" ){
												arrowheadname = " = " + arrowheadname;
											}

											backgroundWorker_DoWorkStatusMsg(this.backgroundWorker, countItem + 1, "[ " + pageData + " /  " + pageDataMax +"行 " + (m+1) + " / " + headerMax + " 列目" + arrowheadname + " ]を処理中...");
											countItem ++;

											// 項目に設定情報が存在する
											if( header[m] != "" ){
												string	cell_name = header[m];

												// With grouping, a row's place inside its page is j
												// % N; row 0 keeps the configured cell, and later
												// rows may be moved by an offset from the extension,
												// so j=4 with N=3 is place 1.
												int		cell_row = j;
												if( extensionMakeExcelSheetPageBreak > 0 ){
													if( cell_row > 0 ){
														cell_row = j % extensionMakeExcelSheetPageBreak;
													}
													if( cell_row > 0 ){
														int		cell_name_x = 0;
														int		cell_name_y = 0;
														if( this._o.ProcMakeExtensionPageDataCellOffset(cell_name, pageNumber, cell_row, out cell_name_x, out cell_name_y) )
														{
															cell_name = this._oExcel.GetCell(cell_name, cell_name_x, cell_name_y);
														}
													}
												}

												DataGridViewCell	value_cell = this.iData[m, j];
												// The grid indexer takes the column first, so this
												// reads column m of row j.
												string				value = value_cell.Value.ToString();

												Hashtable		setStyle = this._o.ConfigGetStyle(	g.Index, 
																							gHeadername, 
																							g.Tag.ToString());

												// The 1-based grid position is added to the style
												// for later use.
												setStyle["_ROW"] = (j+1);
												setStyle["_COL"] = (m+1);

												string			value2 = value;
												Hashtable		setStyle2 = setStyle;
												// The extension may replace the value and style, and
												// they are kept only when it returns true.
												if( this._o.ProcMakeExtensionDataConvert(	cell_name, 
																							value, 
																							setStyle, 
																							pageNumber, 
																							cell_row,
																							j,
																							m,
																							out value2,
																							out setStyle2) )
												{
													value = value2;
													setStyle = setStyle2;
												}

												// Parallel lists that start with the main cell; the
												// extension may append more cells for the same row
												// and column.
												List<string>		proc_cell = new List<string>();
												List<string>		proc_header = new List<string>();
												List<string>		proc_value = new List<string>();
												List<Hashtable>		proc_style = new List<Hashtable>();

												proc_cell.Add(cell_name);
												proc_header.Add(header_dataname[m]);
												proc_value.Add(value);
												proc_style.Add(setStyle);

												List<string>		proc_cell2 = null;
												List<string>		proc_header2 = null;
												List<string>		proc_value2 = null;
												List<Hashtable>	proc_style2 = null;

												if( this._o.ProcMakeExtensionData(	pageNumber, 
																					cell_row, 
																					j,
																					m,
																					out proc_cell2, 
																					out proc_header2, 
																					out proc_value2, 
																					out proc_style2))
												{
													proc_cell.AddRange(proc_cell2);
													proc_header.AddRange(proc_header2);
													proc_value.AddRange(proc_value2);
													proc_style.AddRange(proc_style2);
												}
												
												// Entries with a null style are skipped, and a
												// failed write is logged without stopping the row.
												for( int v = 0; v < proc_cell.Count; v ++ )
												{
													// セル設定
													if( proc_style[v] != null ){
														bool			flag = false;
														if( oExcelDatas.Count > 0 ){
															if( this._oExcel.SetCell(proc_cell[v], proc_value[v], proc_style[v], oExcelDatas[pageData-1]) ){
																flag = true;
															}
														} else {
															if( this._oExcel.SetCell(proc_cell[v], proc_value[v], proc_style[v]) ){
																flag = true;
															}
														}
														if( !flag )
														{
															this._oLog.Msg("シート番号[" + mySheetTarget + "]-セル[" + proc_cell[v] + "]=項目[" + proc_header[v] + "], 値[" + proc_value[v] + "]を設定できません");
															this._o.SysLog(this._oExcel.Logs());
														}
													}
												}

											}

										}

										if( this._o.GetSaveType() == (int)Save_Type.Files )
										{
											// Files output saves each row as "<name>.xlsx" in the
											// save directory and records the template sheet count
											// used to size PDF progress.
											if( backgroundWorker_DoWorkProcMakeExcelSave(this._o.GetSave() + "\\" + worksheetName + ".xlsx") ){
												oExcelSheetsIndex.Add(oExcelSheets.Length);
											}
										}

								}
								// Advances once per named row, after any decrement made for a
								// grouped page.
								mySheetName ++;

								// Excel単独をPDFへ変換
								if( createExcelMax == 1 ){
									// Releases the per-row workbook, so the next row reopens the
									// template from disk.
									if( this._oExcel != null ){
										this._oExcel.Release();
									}
								}


							} else if( createExcelMax == 1 && this._oExcel != null ){
								this._oExcel.Release();
							}
						}
					}
				}

				// The extension is released only after all passes, because both passes call it.
				this._o.ProcMakeExtensionRelease();


				// ページ範囲からExcelファイル作成
				if( this._o.GetSaveType() == (int)Save_Type.Excel )
				{
					// Page breaks are set for the number of rows exported, which is the selected
					// count or every grid row.
					int	rowids = this._o.ProcDataRowsExists() ? this._o.ProcDataRowsCount() : this.iData.Rows.Count;
					this._oExcel.SetPrintPageBreak(new string[2]{this._o.GetSaveRangeA(), this._o.GetSaveRangeB()}, rowids);
				}

				// ファイル名を付けて保存
				if( this._o.GetSaveType() != (int)Save_Type.Files )
				{
					// Sheets and Excel output save one workbook at the configured save path. The
					// recorded count is the remaining template sheets minus 1 plus the created
					// sheets for Sheets, so 3 and 5 give 7, and the remaining template count for
					// Excel.
					if( backgroundWorker_DoWorkProcMakeExcelSave(this._o.GetSave()) )
					{
						if( this._o.GetSaveType() == (int)Save_Type.Sheets ){
							oExcelSheetsIndex.Add(oExcelSheets.Length - 1 + oExcelSheetsCreateCount);

						} else if( this._o.GetSaveType() == (int)Save_Type.Excel ){
							oExcelSheetsIndex.Add(oExcelSheets.Length);

						}
					}
				}

				// PDF変換、collect PDFの実行
				if( this._o.GetSaveType() == (int)Save_Type.Files || this._o.GetSaveType() == (int)Save_Type.Excel )
				{
					// For Files and Excel output the created-sheet count passed on becomes the
					// remaining template sheet count.
					oExcelSheetsCreateCount = oExcelSheets.Length;
				}
				backgroundWorker_DoWorkProcMakeExcelSaveAsPDF(w, e, oExcelSheetsIndex, oExcelSheetsCreateCount );

			}
			// セルに値情報を設定：end
		}


		bool backgroundWorker_DoWorkProcMakeExcelSave( string fname )
		{
			// Returns false when no workbook is open or SaveAs fails; a success is queued for PDF
			// conversion, and the log is saved next to the target either way.
			bool	result = false;

			if( this._oExcel != null )
			{
				if( this._oExcel.SaveAs(fname) )
				{
					this._vExcelSaveFiles.Add(fname);
					result = true;

				} else {
					
					this._oLog.Msg("ファイル名[" + fname + "]へ保存できません（ファイルのアクセス権を確認して下さい）。");
					this._o.SysLog(this._oExcel.Logs());

				}

				this._oLog.Save(fname);
			}

			return result;
		}

		void backgroundWorker_DoWorkProcMakeExcelSaveAsPDF( BackgroundWorker backgroundWorker, DoWorkEventArgs e, List<int> pNDatas, int pNDataSheetsCreate  )
		{
			// A PDF setting below 1 means no conversion, so the queued workbooks are dropped;
			// setting 2 also merges the PDFs and setting 3 merges and then deletes the parts.
			if( !(this._o.GetSaveFilePDF() >= 1) ) {
				this._vExcelSaveFiles.Clear();
				return;
			}

			int		countItem		= 0;
			int		countItemMax	= 0;

			List<string>	pdfFileList		= new List<string>();

			bool	attachUnitePDF		= false;
			bool	attachLocalDelete	= false;
			bool	reportsSheetMerge	= false;

			string	pSaveDirectory		= this._o.GetSave();

			string[] oExcelSheetsName = this._o.GetOpenXLS_Sheets();

			bool	enablePDF			= false;
			List<int>		lst_sheetPrintPDF	= this._o.ConfigGetSheetPrintPDF();
			List<string>	lst_nameNone		= this._o.ConfigGetSheetPrintPDF_NameNone();

			// 結合対象となるPDFをMAXを算出
			for( int i = 0; i < pNDatas.Count; i++ ){
				// The progress maximum is the sum of the recorded sheet counts, plus one merge
				// step for Files and Sheets; for example, {3,3} in Files mode gives 7.
				countItemMax = countItemMax + pNDatas[i];
			}

			// PDF統合時、進捗に１stepを追加
			if( this._o.GetSaveType() == (int)Save_Type.Files || this._o.GetSaveType() == (int)Save_Type.Sheets )
			{
				countItemMax ++;
			}

			backgroundWorker_DoWorkProgress(countItemMax);

			// シート出力＋拡張ファイル削除＋名前変更

			if( this._o.GetSaveFilePDF() == 2 || this._o.GetSaveFilePDF() == 3 )
			{
				attachUnitePDF		= true;

				if( this._o.GetSaveFilePDF() == 3 )
				{
					attachLocalDelete		= true;
				}
			}


			if( oExcelSheetsName != null )
			{
				// Sheet-by-sheet conversion runs only when both the print list and the name-none
				// list are non-empty; otherwise each workbook is converted whole.
				if( lst_sheetPrintPDF.Count > 0 && lst_nameNone.Count > 0 )
				{
					enablePDF	= true;
				}
			}

			// 表計算のサイズ等を取得するためのモジュールを読み込む
			this._oExcelApp = new ExcelApp();
			// When Init fails, no file is converted, but the release, merge and delete steps below
			// still run.
			if( this._oExcelApp.Init() )
			{
				for( int n = 0; n < this._vExcelSaveFiles.Count; n++ )
				{
					// A cancel stops the loop and deletes the PDFs already made instead of merging
					// them.
					if( backgroundWorker_Cancel(backgroundWorker, e) ){
						attachUnitePDF		= false;
						attachLocalDelete	= true;
						break;
					}

					string		xlsFile		= this._vExcelSaveFiles[n];
					// The PDF goes next to the workbook: out\A.xlsx gives out\A.pdf.
					string		pdfFile		= xlsFile.Replace(".xlsx", ".pdf");
					string		pdfFileName	= Path.GetFileName(pdfFile);

					if( enablePDF )
					{
						bool	pdfFlag = false;
						if( this._oExcelApp.ConvertPDF_Open(xlsFile) )
						{

							List<int>	lstExcelIndex		= null;
							List<string>	lstExcelSheet	= null;

							// Picks the sheets by the name-none list; a count of 0 leaves pdfFlag
							// false, so the failure is logged below.
							if( this._oExcelApp.ConvertPDF_Get(lst_nameNone, out lstExcelIndex, out lstExcelSheet) > 0 )
							{
								if( backgroundWorker_Cancel(backgroundWorker, e) ){
									attachUnitePDF		= false;
									attachLocalDelete	= true;
									break;
								}

								string		progressMsgWork = "";

								{
									progressMsgWork = "ファイル[" + pdfFileName + "]";
								}

								backgroundWorker_DoWorkStatusMsg(this.backgroundWorker, countItem, "PDF[ " + (countItem + 1) + "/" + pNDatas.Count + " ]：" + progressMsgWork + "を生成中...");
								countItem ++;

								int			pageIndex = -1;

								if( this._oExcelApp.ConvertPDF_Save(pageIndex, pdfFile) )
								{
									pdfFileList.Add(pdfFile);

									// Flags after a successful conversion: Files output merges and
									// deletes only with setting 3, Sheets and Excel output end
									// with all three off, and any other save type merges into the
									// parent directory and deletes the parts.
									attachUnitePDF	= true;

									if( this._o.GetSaveFilePDF() == 3 )
									{
										attachLocalDelete	= true;
									}

									if( this._o.GetSaveType() != (int)Save_Type.Files )
									{
										attachLocalDelete	= true;
										reportsSheetMerge	= true;
									}

									if( this._o.GetSaveType() == (int)Save_Type.Sheets || this._o.GetSaveType() == (int)Save_Type.Excel )
									{
										attachUnitePDF		= false;
										attachLocalDelete	= false;
										reportsSheetMerge	= false;
									}

									pdfFlag = true;

								} else {

									this._oLog.Msg("エクセルファイル[" + xlsFile + "]シート番号[" + pageIndex + "]をPDFに変換できません");
									this._oLog.Save(pdfFile);

									this._o.SysLog(this._oExcelApp.Logs());

									// Clearing the path stops the per-file log save at the end of
									// the loop.
									pdfFile = "";
								}
							}

						} else {

							this._o.SysLog(this._oExcelApp.Logs());

						}

						// 閉じる
						this._oExcelApp.ConvertPDF_Close();

						if( !pdfFlag )
						{
							this._oLog.Msg("エクセルファイル[" + xlsFile + "]をPDFに変換できません");
							this._oLog.Save(pdfFile);

							this._o.SysLog(this._oExcelApp.Logs());

							pdfFile = "";
						}

					} else {

						backgroundWorker_DoWorkStatusMsg(this.backgroundWorker, countItem, "PDF[ " + (countItem + 1) + "/" + pNDatas.Count + " ]：ファイル[" + pdfFileName + "]を生成中...");
						countItem ++;

						if( this._oExcelApp.ConvertPDF(xlsFile, pdfFile) )
						{
							pdfFileList.Add(pdfFile);
						} else {

							this._oLog.Msg("エクセルファイル[" + xlsFile + "]をPDFに変換できません");
							this._oLog.Save(pdfFile);

							this._o.SysLog(this._oExcelApp.Logs());

							pdfFile = "";
						}

					}

					// Each converted PDF gets its own log saved beside it.
					if( pdfFile != "" )
					{
						this._oLog.Save(pdfFile);
					}
				}
			}

			// リソース開放
			this._oExcelApp.Release();
			// Nulled so that a later Release call skips it.
			this._oExcelApp = null;

			// PDFへ変換したファイルを統合
			if( attachUnitePDF )
			{
				string			proc_pdf_fname = this._o.GetSaveFilePDF_Fname();

				if( reportsSheetMerge )
				{
					// The merge then targets the parent directory of the save path, which here is
					// a file path.
					pSaveDirectory	= Path.GetDirectoryName(pSaveDirectory);
				}

				backgroundWorker_DoWorkStatusMsg(this.backgroundWorker, countItem, "PDF[ " + (countItem + 1) + "/" + (pNDatas.Count + 1) + " ]：ファイル[" + proc_pdf_fname + "]を生成中...");
				countItem ++;


				PDF		hPDF = new PDF();

				// A failed merge is only logged, and the part files are still deleted below when
				// deletion is on.
				if( !hPDF.Combine(pdfFileList, pSaveDirectory + "\\" + proc_pdf_fname) )
				{
					this._o.SysLog(hPDF.Logs());
				}

				hPDF.Release();
			}


			// Each part is deleted if present, and any I/O error is ignored so the rest are still
			// tried.
			if( attachLocalDelete )
			{
				for( int i = 0; i < pdfFileList.Count; i++ )
				{
					string		removePdfFile = pdfFileList[i];
					try
					{
						if( File.Exists(removePdfFile) )
						{
							File.Delete(removePdfFile);
						}

					} catch(Exception) {}
				}
			}

			// The queue is emptied in every path that gets this far, so the next make run starts
			// clean.
			this._vExcelSaveFiles.Clear();
		}

		// 処理４：Excel記載より章情報設定
		void backgroundWorker_DoWorkProcCellFromExcel(BackgroundWorker w, DoWorkEventArgs e)
		{
			// ファイルを開く
			if( backgroundWorker_DoWorkExcelOpen() )
			{
				backgroundWorker_DoWorkStatusMsg(this.backgroundWorker, 0, "テンプレート設定ファイル[" + Path.GetFileName(this._o.ConfigFname()) + "]読込中...");

				// Bounds as [axis, start/end], with axis 0 for x and axis 1 for y; the end values
				// are exclusive in the loops below.
				int[,]		cell = this._oExcel.GetSheetRange();

				// True when the config writer opened; every exit below either closes it on cancel
				// or saves it.
				bool			bSave = _o.ConfigWriter();

				// DATAGRIDVIEW初期化
				foreach( DataGridViewColumn v in this.iData.Columns )
				{
					// Every column's cell name is reset first, so the scan assigns names from
					// scratch.
					v.ToolTipText = this._o.ConfigSetStyleCellName(v.Name, "");
				}

				// 全検索
				int				maxcell = (cell[0,1] - cell[0,0]) * (cell[1,1] - cell[1,0]);
				int				getcell = 0;

				backgroundWorker_DoWorkProgress(maxcell);

				for( int x = cell[0,0]; x < cell[0,1]; x++ )
				{
					if( backgroundWorker_Cancel(w,e) ){
						if( bSave ){
							this._o.ConfigWriterClose();
						}
						return ; }

					for( int y = cell[1,0]; y < cell[1,1]; y++ )
					{
						if( backgroundWorker_Cancel(w,e) ){
							if( bSave ){
								this._o.ConfigWriterClose();
							}
							return ; }

						int			nIndexMax = 0;

						foreach( DataGridViewColumn v in this.iData.Columns )
						{
							if( backgroundWorker_Cancel(w,e) ){
								if( bSave ){
									this._o.ConfigWriterClose();
								}
								return ; }

							// Columns that already have a name are skipped, so each column is
							// assigned at most once.
							if( v.ToolTipText != "" && v.ToolTipText != "[未設定]" ){ continue; }

							nIndexMax++;

							// Looks for "[ColumnName]" at this position and returns its cell
							// address, or "" when there is no match; the first match ends the
							// column search.
							string	sCell = this._oExcel.GetSheetRangeFind(x, y, "[" + v.Name + "]");
							if( sCell != "" )
							{
								// 論理属性情報
								v.ToolTipText = this._o.ConfigSetStyleCellName(v.Name, sCell);

								break;
							}
						}

						// No unassigned column was left to check, so the scan saves and stops
						// early.
						if( nIndexMax == 0 ){
							if( bSave ){
								this._o.ConfigWriterSave();
							}
							return ;
						}

						backgroundWorker_DoWorkStatusMsg(this.backgroundWorker, getcell, "セル名を検索中...");
						getcell ++;
					}
				}

				if( bSave ){
					this._o.ConfigWriterSave();
				}
			}
		}


		bool backgroundWorker_DoWorkExcelOpen()
		{
			bool	result = false;

			backgroundWorker_DoWorkStatusMsg(this.backgroundWorker, 0, "テンプレートファイル[" + Path.GetFileName(this._o.GetOpenXLS()) + "]処理中...");

			// ファイルを開く
			this._oExcel = new Excel(this._o.GetOpenXLS(), this._o.GetOpenXLS_Sheet(), this._o.GetOpenXLS_CellStyle());
			this._oExcel.SetImageInfo(this._o.GetSysExcelImageInfo());
			this._oExcel.SetDefaultRowHeight(this._o.GetExcelDefaultRowHeight());

			this._oExcel.SetConvertCellValue(this._o.GetExcelConvertCellValue());

			// エクセルファイルを開く
			string[]		sheets = null;
			if( _oExcel.Init(out sheets) ){
				this._oExcel.SetDefaultRowHeight();
				result = true;

			} else {

				if( sheets != null )
				{
					if( sheets.Length > 0 )
					{
						{

							if( !this._oExcel.OpenSheet(this._o.GetOpenXLS_Sheet()) )
							{
								// 最初のシートを開く
								this._o.SetOpenXLS_Sheet(1);
								if( this._oExcel.OpenSheet(this._o.GetOpenXLS_Sheet()) )
								{
									this._o.ConfigSetSheet(1);
									result = true;
								}
							}
						}
					}
				}
				// On failure the wrapper is released and nulled, so callers see a null _oExcel.
				if( !result )
				{
					this._oLog.Msg("テンプレートファイル[" + this._o.GetOpenXLS() + "], シート番号[" + this._o.GetOpenXLS_Sheet() + "]を開けません");
					this._o.SysLog(this._oExcel.Logs());

					backgroundWorker_DoWorkStatusMsgError(this.backgroundWorker, "テンプレートファイル[" + Path.GetFileName(this._o.GetOpenXLS()) + "]を開けません");
					this._oExcel.Release();
					this._oExcel = null;

				}
			}

			return result;
		}

		// 進捗状況を設定（不明）
		void backgroundWorker_DoWorkProgress()
		{
			// The maximum is zeroed because the percentage is computed only for Blocks.
			this._vProgressStyle	= ProgressBarStyle.Marquee;
			this._vProgressValueMax	= 0;
		}

		// 進捗状況を設定（.../max）
		void backgroundWorker_DoWorkProgress(int nMax)
		{
			// Reported values become counts out of nMax rather than percentages: 25 of 50 displays
			// 50%.
			this._vProgressStyle	= ProgressBarStyle.Blocks;
			this._vProgressValueMax	= nMax;
		}

		// 進捗状況のステータス説明
		void backgroundWorker_DoWorkStatusMsg(BackgroundWorker e, int i, string msg, bool msgError)
		{
			// ログ更新
			this._o.SysLog(msg);

			// Gui へ送信
			this._vStatusMsg		= msg;
			this._vStatusMsgError	= msgError;
			// ReportProgress lets ProgressChanged run on the UI thread, which copies the fields
			// just set into the controls.
			this.backgroundWorker.ReportProgress(i);
		}

		void backgroundWorker_DoWorkStatusMsg(BackgroundWorker e, int i, string msg)
		{
			backgroundWorker_DoWorkStatusMsg(e, i, msg, false);
		}

		void backgroundWorker_DoWorkStatusMsgError(BackgroundWorker e, string msg)
		{
			// Errors report the fixed value 100 and raise the error flag checked in the completed
			// handler.
			backgroundWorker_DoWorkStatusMsg(e, 100, msg, true);
		}

		// 進捗状況の変更
		void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			this.Progress.Style						= this._vProgressStyle;
			if( this._vProgressStyle == ProgressBarStyle.Blocks )
			{
				// Floors count/max × 100 and caps it at 100: 7 of 9 gives 77.
				float rate = (float)e.ProgressPercentage / this._vProgressValueMax;
				int percent = (int)Math.Floor( (float)(rate * 100) );
				if( percent >= 100 ){ percent = 100; }
				this.Progress.Value				= percent;
			}
			this.iStatusMsg.Text					= _vStatusMsg;
		}

		/// <summary>
		/// Returns true after releasing the workbook and marking the run cancelled; callers return
		/// at once.
		/// </summary>
		bool backgroundWorker_Cancel(BackgroundWorker worker, DoWorkEventArgs e)
		{
			bool		result = false;

			// バックグランド処理のキャンセル
			if( worker.CancellationPending)
			{
				// Excelオブジェクトのリソースを開放
				if( _oExcel != null )
				{
					_oExcel.Release();
				}

				e.Cancel = true;
				result = true;

			}

			return	result;
		}

		// メインウィンドウの表示制御
		void BackgroundWorker_WorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// The form is fully re-enabled only when no error was reported.
			if( !this._vStatusMsgError )
			{
				this._m.WorkerStatus(true);
			}

			if( this._o.ProcModeOpen() || this._o.ProcModeOpenExcel() )
			{
				// 処理２：xml解析
				BackgroundWorker_RunWorkerCompletedOpen();

			} else if( this._o.ProcModeMake() ){

				// 処理３：対象項目を元にExcel生成
				BackgroundWorker_RunWorkerCompletedMake();

			} else if( this._o.ProcModeCellFromExcel() ){

				// 処理４：ExcelからxmlでCELLを出力
				BackgroundWorker_RunWorkerCompletedCellFromExcel();

			}

			// リソース開放
			if( _oExcel != null )
			{
				// Released here for every mode, after the mode handlers have read the workbook.
				_oExcel.Release();
			}

			// メッセージ無し
			if( !this._vStatusMsgError )
			{
			    // After an error, only opening stays available and the bar returns from marquee to
			    // blocks.
			    this.iStatusMsg.Text = "";
			} else {

				// 実施したプロセスに対する必要なものを開くように出来ないため、
				// プロセス中に失敗した場合、強制的にExcelの読込のみ可能にする
				this._m.WorkerStatus_OpenEnabled();

				this._vProgressStyle = ProgressBarStyle.Blocks;
				this.Progress.Style = this._vProgressStyle;
			}

			// 処理終了
			this._o.Proc(false);
		}

		void BackgroundWorker_RunWorkerCompletedOpen()
		{
			bool		forcedExcelLoadEnabled = false;

			// Excelテンプレートファイル情報
			if( this._oExcel != null )
			{
				// Init runs again on the UI thread; a failure forces the Excel-load control on at
				// the end.
				if( !this._oExcel.Init() ){
					this._o.SysLog(this._oExcel.Logs());
					forcedExcelLoadEnabled = true;
				}

				string[]	sheets = this._oExcel.GetSheets();
				if( sheets != null && sheets.Length > 0 )
				{
					// 設定値に書き出しPDF情報を格納
					this._o.ConfigSetSheetPrintPDF(sheets);

					for( int i = 0; i < sheets.Length; i++ )
					{
						this._m.WorkerStatus_ExcelSheetItemsAdd(sheets[i]);
						// Print areas are stored in sheet order, matching the index used by
						// GetExcelSheetPrintAreaRange.
						this._vExcelSheetPrintAreaRange.Add(this._oExcel.GetSheetPrintAreaRange(i));
					}

					// The stored sheet number is 1-based while the selector is 0-based.
					this._m.WorkerStatus_ExcelSheetSet( (this._o.GetOpenXLS_Sheet() - 1) );
				}
			}

			// データ関連
			if( this._o.ProcModeOpen() ) 
			{
				// The grids must be bound before StatusData, which walks their columns and rows.
				this.iData.DataSource = this._o.DataGet();
				this.iDataHeader.DataSource = this._o.DataGetHeader();

				// A count above 0 means columns were bound, so row sizing is switched to the
				// visible cells only.
				int dataMax = StatusData();
				foreach( DataGridViewColumn v in iDataHeader.Columns )
				{
					v.SortMode = DataGridViewColumnSortMode.NotSortable;
				}

				// データが取得できた場合、
				// GridViewのスクロールバーをなくす設定＋リサイズ禁止
				// 遅くなってきたため、暫定対処(DisplayedColumns/DisplayedRows) => (Fill/DisplayedCells)
				if( dataMax > 0 )
				{
					this.iData.AllowUserToResizeRows = false;
					this.iData.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;

					this.iDataHeader.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
					this.iDataHeader.AllowUserToResizeRows = false;
					this.iDataHeader.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;

					this.iData.ClearSelection();
					this.iDataHeader.ClearSelection();
				}
			}

			_m.WorkerStatus_ExcelSheetRange();

			_m.iEnabled();

			// Excel読込ができないときForced
			if( forcedExcelLoadEnabled ){
				_m.WorkerStatus_ExcelLoadEnabled();
			}
		}

		void BackgroundWorker_RunWorkerCompletedMake()
		{
			// Refreshes column colours and names, since the job may have changed them.
			this.StatusData();

			if( this._o.ProcDataRowsExists() )
			{
				List<int>	iDataRows = this._o.ProcDataRowsGet();
				if( iDataRows != null ){
					for( int i = 0; i < iDataRows.Count; i++ ){
						// Selects again the rows the make job exported, using the stored grid row
						// indices.
						this.iData.Rows[ iDataRows[i] ].Selected = true;
					}
				}
			}
		}

		void BackgroundWorker_RunWorkerCompletedCellFromExcel()
		{
			// Shows the cell names the scan assigned.
			this.StatusData();

			_m.iEnabled();
		}


	}
}
