/*
 * Loads application settings from an XML file whose name is the executable's config path plus
 * .config, and passes each value to a setter on the main object. Read returns false and changes no
 * setting when the file cannot be opened. Save deletes that file and, when asked, calls Create to
 * make it again.
 */
using System;

namespace Report {
	public class main_config {
		private main _o = null;	// アプリケーション基本クラス

		public main_config(main o) {
			_o = o;
		}

		/// <summary>
		/// 構成ファイル取得
		/// </summary>
		/// <returns></returns>
		private string Fname() {
			// Appends .config to whatever path GetExeConfig returns.
			return _o.GetExeConfig() + ".config";
		}

		/// <summary>
		/// システム Systemフォルダ内の構成ファイル読み込み
		/// </summary>
		/// <returns></returns>
		public bool Read() {
			return Read(Fname());
		}

		/// <summary>
		/// Systemフォルダ内の構成ファイル読み込み
		/// </summary>
		/// <returns></returns>
		private bool Read(string fname) {
			bool ret = false;
			mainConfig _xml = new mainConfig();
			// For the boolean items below, only the exact string 1 turns a feature on; any other
			// value turns it off.
			if (_xml.ConfigOpenReader(fname)) {
				//Xmlの各項目をチェックし、主変数に反映
				if (_xml.ConfigReader("SysLog") == "1") {
					_o.SetSysLog(true);
				} else {
					_o.SetSysLog(false);
				}
				if (_xml.ConfigReader("SysExcelImageInfo") == "1") {
					_o.SetSysExcelImageInfo(true);
				} else {
					_o.SetSysExcelImageInfo(false);
				}
				if (_xml.ConfigReader("FunctionDatabase") == "1") {
					_o.SetFunctionDatabase(true);
				} else {
					_o.SetFunctionDatabase(false);
				}
				if (_xml.ConfigReader("FunctionLorralinPcm") == "1") {
					_o.SetFunctionLorralinPcm(true);
				} else {
					_o.SetFunctionLorralinPcm(false);
				}
				if (_xml.ConfigReader("DataType") == "1") {
					_o.SetDataType(true);
				} else {
					_o.SetDataType(false);
				}
				// DlgType works the other way round: only 0 turns it off, so any other value
				// leaves it on.
				if (_xml.ConfigReader("DlgType") == "0") {
					_o.SetDlgType(false);
				} else {
					_o.SetDlgType(true);
				}
				string rowHeight = _xml.ConfigReader("ExcelDefaultRowHeight");
                string exeName;
                // A value of 0, a number that is not positive, or any exception from trimming or
                // parsing leaves the default row height unchanged, because the catch discards the
                // error.
                try{
                    if (rowHeight.Trim() != "0")
                    {
                        double height = double.Parse(rowHeight);
                        if (height > 0) _o.SetExcelDefaultRowHeight(height);
                    }
                }
                catch (Exception)
                {
                }
			
				_o.SetSupportLink(_xml.ConfigReader("SupportLink"));	// サポートサイト設定
				// Only 0 through 3 are accepted; any other value falls back to 0.
				if (_xml.ConfigReader("ExcelConvertCellValue") == "0") {
					_o.SetExcelConvertCellValue(0);
				} else if (_xml.ConfigReader("ExcelConvertCellValue") == "1") {
					_o.SetExcelConvertCellValue(1);
				} else if (_xml.ConfigReader("ExcelConvertCellValue") == "2") {
					_o.SetExcelConvertCellValue(2);
				} else if (_xml.ConfigReader("ExcelConvertCellValue") == "3") {
					_o.SetExcelConvertCellValue(3);
				} else {
					_o.SetExcelConvertCellValue(0);
				}
				// 以下の場合はデータベース機能、地図コンポ機能を使用不可に変更
				exeName = System.IO.Path.GetFileName(_o.GetExe());
				if(exeName == "NorsaZa.exe"){
					_o.SetFunctionDatabase(false);
					_o.SetFunctionLorralinPcm(false);
				}
				// ここまで
				ret = true;
			}
			return ret;
		}

		/// <summary>
		/// 構成ファイルを作成
		/// </summary>
		/// <param name="sw">構成ファイルを作成する場合：true</param>
		/// <returns></returns>
		public void Save(bool sw) {
			// If the delete fails, the error is ignored, and Create still runs when sw is true.
			string fname = Fname();
			if (System.IO.File.Exists(fname)) {
				try {
					System.IO.File.Delete(fname);
				} catch (Exception) {
					// 処理なし
				}
			}
			// 構成XMLファイル登録
			if (sw) {
				Create(fname);
			}
		}

		/// <summary>
		/// 構成ファイルを作成
		/// </summary>
		/// <param name="fname">ファイル名</param>
		/// <returns></returns>
		public void Create(string fname) {
		}
	}
}
