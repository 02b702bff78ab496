namespace Report {
    using System;
    using System.IO;

    using ExcelInterop = Microsoft.Office.Interop.Excel;

    public partial class ExcelApp {
        /// <summary>
        /// Excel起動（起動済みの場合は再利用）
        /// </summary>
        private bool Load(bool visible) {
            try {
                if(_oApp == null) {
                    _oApp = new ExcelInterop.Application();
                    _oApp.WorkbookBeforeClose += new ExcelInterop.AppEvents_WorkbookBeforeCloseEventHandler(_Close);
                }
                _oApp.Visible = visible;
                _fInit = true;
            }
            catch(Exception e) {
                Logs("Load", e);
                _fInit = false;
            }
            return _fInit;
        }
        /// <summary>
        /// ブックを開く（nSheet：1～ 指定時はそのシートをアクティブにする）
        /// </summary>
        private bool OpenBook(string fname, int nSheet, bool ReadOnly) {
            _fInitBook = false;
            try {
                _oAppBook = _oApp.Workbooks.Open(fname, Type.Missing, ReadOnly);
                if(nSheet > 0 && nSheet <= _oAppBook.Sheets.Count) {
                    _oAppBookSheet = (ExcelInterop.Worksheet)_oAppBook.Sheets[nSheet];
                    _oAppBookSheet.Activate();
                }
                _fInitBook = true;
            }
            catch(Exception e) {
                Logs("OpenBook", e);
            }
            return _fInitBook;
        }
        /// <summary>
        /// 選択中セルのアドレス（B3 形式）
        /// </summary>
        public string GetCellAddress() {
            string v = "";
            if(Init()) {
                try {
                    ExcelInterop.Range c = _oApp.ActiveCell;
                    if(c != null) {
                        v = c.Address.Replace("$", "");
                    }
                }
                catch(Exception e) {
                    Logs("GetCellAddress", e);
                }
            }
            return v;
        }
    }
}
