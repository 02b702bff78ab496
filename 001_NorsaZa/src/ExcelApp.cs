/*
 * Drives an Excel instance through COM interop to open a workbook, export the whole book or one
 * sheet to PDF, write to the active cell and shut Excel down again. Open checks that the file
 * exists, then calls Load and OpenBook in that order. The _fInit and _fInitBook flags gate every
 * later call, so each method quietly does nothing when its stage is not ready. Release closes the
 * book at once, then quits and releases the application on a background task. Exceptions are
 * caught per call and appended to a log string that Logs() returns and empties.
 */
namespace Report {
    using System;
    using System.IO;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;

    using Report;
    using ExcelInterop = Microsoft.Office.Interop.Excel;

    public partial class ExcelApp {
        /// <summary>
        /// Polling step in milliseconds shared by every wait loop below. Each loop checks, stops
        /// once its counter reaches a limit, then adds this step and sleeps, so a 1000 ms limit
        /// gives 21 checks and at most 20 sleeps of 50 ms.
        /// </summary>
        private static int _DEF_WAIT_RELEASE_COM_OBJECT             = 50;
        private static int _DEF_WAIT_RELEASE_COM_OBJECT_SAVE        = 1000;
        /// <summary>
        /// Limits for the waits in _CloseBook (book stops answering) and Release (_oAppBook becomes
        /// null before Quit).
        /// </summary>
        private static int _DEF_WAIT_RELEASE_COM_OBJECT_CLOSE_BOOK  = 1000;
        private static int _DEF_WAIT_RELEASE_COM_OBJECT_CLOSE       = 1000;
        /// <summary>
        /// Extra pause after the exported PDF is first seen with data, before SaveAsPDF returns.
        /// </summary>
        private static int _DEF_WAIT_SAVE                           = 500;
        public delegate void eClose() ;
        /// <summary>
        /// Raised from the background task in _CloseBook after the workbook reference is released,
        /// so handlers run off the caller's thread.
        /// </summary>
        public event eClose Close;
        private ExcelInterop.Application _oApp = null;
        /// <summary>
        /// True while a release task is running; a second Release or close in that window is
        /// ignored rather than starting another task.
        /// </summary>
        private bool _fReleaseApp = false;
        private ExcelInterop.Workbook _oAppBook = null;
        private bool _fReleaseAppBook = false;
        private ExcelInterop.Worksheet _oAppBookSheet = null;
        /// <summary>
        /// Starts as null, so Logs() returns null if nothing was ever logged; appended to from
        /// background tasks as well as callers, hence the lock.
        /// </summary>
        private string _Logs = null;
        private readonly object _LogsLock = new object();
        private bool _fInit = false;
        private bool _fInitBook = false;

        /// <summary>
        /// Calls Load with the window hidden and no workbook; the result is discarded, so callers
        /// must check Init().
        /// </summary>
        public ExcelApp() {
            Load(false);
        }
        /// <summary>
        /// Opens fname in a visible, writable window at sheet nSheet; a missing file or an
        /// exception only leaves InitBook() false.
        /// </summary>
        public ExcelApp(string fname, int nSheet) {
            Open(true, fname, nSheet, false);
        }
        public bool Init() {
            return _fInit;
        }
        /// <summary>
        /// Returns the state before Release; Excel may still be running when this returns, because
        /// quitting happens on a background task.
        /// </summary>
        public bool InitRelease() {
            bool f = _fInit;
            Release();
            return f;
        }
        public bool InitBook() {
            return _fInitBook;
        }
        public string Logs() {
            lock(_LogsLock) {
                string m = _Logs;
                _Logs = "";
                return m;
            }
        }
        /// <summary>
        /// One line per error, "ExcelApp.&lt;name&gt;|&lt;message&gt;", with CR and LF stripped
        /// from the message so a multi-line message cannot split the entry.
        /// </summary>
        private void Logs(string name, Exception e) {
            lock(_LogsLock) {
                _Logs += "ExcelApp." + name + "|" + e.Message.Replace("\r", "").Replace("\n", "") + "\n";
            }
        }
        private bool Open(bool visible, string fname, bool ReadOnly) {
            return Open(visible, fname, -1, ReadOnly);
        }
        /// <summary>
        /// A missing file returns false without starting Excel; OpenBook runs only when Load
        /// reported success.
        /// </summary>
        private bool Open(bool visible, string fname, int nSheet, bool ReadOnly) {
            bool f = false;
            try {
                if(File.Exists(fname)) {
                    f = Load(visible);
                    if(f) {
                        f = OpenBook(fname, nSheet, ReadOnly);
                    }
                }
            }
            catch(Exception e) {
                Logs("Open", e);
            }
            return f;
        }
        /// <summary>
        /// The Wb argument is ignored; the close always acts on _oAppBook.
        /// </summary>
        private void _Close(ExcelInterop.Workbook Wb, ref bool Cancel) {
            _CloseBook(ref Cancel);
        }
        /// <summary>
        /// Runs only when the application is up and no close task is pending; _fInitBook drops at
        /// once, so other calls stop using the book before it is released.
        /// </summary>
        private void _CloseBook(ref bool Cancel) {
            if(_fInit) {
                if(!_fReleaseAppBook) {
                    _fReleaseAppBook = true;
                    _fInitBook = false;
                    ExcelInterop.Workbook book = _oAppBook;
                    if(book != null) {
                        // Polls book.FullName every 50 ms; the first call that throws is taken as
                        // the book being gone, or polling gives up after 1000 ms. The COM
                        // reference is released in either case.
                        Task.Factory.StartNew(() => {
                            int n = 0;
                            while(true) {
                                try {
                                    string s = book.FullName;
                                }
                                catch(Exception) {
                                    break;
                                }
                                if(n >= _DEF_WAIT_RELEASE_COM_OBJECT_CLOSE_BOOK) {
                                    break;
                                }
                                n += _DEF_WAIT_RELEASE_COM_OBJECT;
                                Thread.Sleep(_DEF_WAIT_RELEASE_COM_OBJECT);
                            }
                            bool f = false;
                            try {
                                Marshal.ReleaseComObject(book);
                                f = true;
                            }
                            catch(Exception e) {
                                Logs("_CloseBook", e);
                            }
                            // Clears _oAppBook only if it still holds this book, so a book opened
                            // meanwhile is kept; Release's wait loop watches for this null.
                            Interlocked.CompareExchange(ref _oAppBook, null, book);
                            if(f) {
                                GC.Collect();
                            }
                            if(Close != null) {
                                Close();
                            }
                            // Reset only after the Close handlers return, so a new close cannot
                            // start while they are running.
                            _fReleaseAppBook = false;
                        });
                    }
                }
            }
        }
        /// <summary>
        /// Opens read-only and hidden, exports the whole book, then closes the book even when
        /// opening failed; Excel itself keeps running until Release.
        /// </summary>
        public bool ConvertPDF(string xlsx, string pdf) {
            bool f = false;
            if(Open(false, xlsx, true)) {
                f = SaveAsPDF(pdf);
            }
            ReleaseBook();
            return f;
        }
        /// <summary>
        /// First step of the multi-step conversion: ConvertPDF_Open, then ConvertPDF_Get,
        /// ConvertPDF_Save for each sheet, and finally ConvertPDF_Close.
        /// </summary>
        public bool ConvertPDF_Open(string xlsx) {
            bool f = false;
            if(Open(false, xlsx, true)) {
                f = true;
            }
            return f;
        }
        /// <summary>
        /// vSheetName is an exclusion list matched with case-sensitive ==. The return value is the
        /// book's total sheet count, not the number listed. Example: sheets A, B and C with
        /// vSheetName {B} return 3, with nSheet {1,3} and vSheet {A,C}. An empty vSheetName lists
        /// every sheet, and no open book gives 0 with empty lists.
        /// </summary>
        public int ConvertPDF_Get(List<string> vSheetName, out List<int> nSheet, out List<string> vSheet) {
            int n = 0;
            nSheet = new List<int>();
            vSheet = new List<string>();
            if(_fInitBook) {
                n = (int)_oAppBook.Sheets.Count;
                if(n >0) {
                    foreach(ExcelInterop.Worksheet osheet in _oAppBook.Sheets) {
                        bool f = false;
                        if(vSheetName.Count >0) {
                            f = false;
                            for(int i=0; i < vSheetName.Count; i++) {
                                if(vSheetName[i] == osheet.Name) {
                                    f = true;
                                    break;
                                }
                            }
                            if(f) {
                                continue;
                            }
                        }
                        nSheet.Add(osheet.Index);
                        vSheet.Add(osheet.Name);
                    }
                }
            }
            return n;
        }
        public bool ConvertPDF_Save(int nSheet, string pdf) {
            return SaveAsPDF(nSheet, pdf);
        }
        public void ConvertPDF_Close() {
            ReleaseBook();
        }
        /// <summary>
        /// Writes v into the application's active cell; a failure, such as having no active cell,
        /// is only logged.
        /// </summary>
        public void SetCell(string v) {
            if(Init()) {
                try {
                    ExcelInterop.Range c = _oApp.ActiveCell;
                    if(c != null) {
                        c.Value = v;
                    }
                }
                catch(Exception e) {
                    Logs("SetCell", e);
                }
            }
        }
        /// <summary>
        /// Returns the active sheet's Excel index, or 0 when not initialized or when the call
        /// throws.
        /// </summary>
        public int GetSheetIndex() {
            int n = 0;
            if(Init()) {
                try {
                    n = _oApp.ActiveSheet.Index;
                }
                catch(Exception e) {
                    Logs("GetSheetIndex", e);
                }
            }
            return n;
        }
        public bool SaveAsPDF(string fname) {
            return SaveAsPDF(-1, fname);
        }
        /// <summary>
        /// An existing target is deleted first so that the wait below cannot be satisfied by an old
        /// file; a failed delete is ignored. nSheet greater than 0 exports only Sheets[nSheet], and
        /// anything else exports the whole book.
        /// </summary>
        public bool SaveAsPDF(int nSheet, string fname) {
            bool f = false;
            if(Init()) {
                try {
                    if(File.Exists(fname)) {
                        try {
                            File.Delete(fname);
                        }
                        catch(Exception) {
                        }
                    }
                    bool fSheet = true;
                    if(nSheet > 0) {
                        ((ExcelInterop.Worksheet)_oAppBook.Sheets[nSheet]).ExportAsFixedFormat(ExcelInterop.XlFixedFormatType.xlTypePDF, fname, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        fSheet = false;
                    }
                    if(fSheet) {
                        _oAppBook.ExportAsFixedFormat(ExcelInterop.XlFixedFormatType.xlTypePDF, fname, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    }
                    // Waits until the file exists with a nonzero length, then 500 ms more. After
                    // 1000 ms it stops waiting and still returns true, so true means only that the
                    // export threw nothing.
                    int n = 0;
                    while(true) {
                        if(File.Exists(fname)) {
                            FileInfo o = new FileInfo(fname);
                            if(o.Length > 0) {
                                Thread.Sleep(_DEF_WAIT_SAVE);
                                break;
                            }
                        }
                        if(n >= _DEF_WAIT_RELEASE_COM_OBJECT_SAVE) {
                            break;
                        }
                        n += _DEF_WAIT_RELEASE_COM_OBJECT;
                        Thread.Sleep(_DEF_WAIT_RELEASE_COM_OBJECT);
                    }
                    f = true;
                }
                catch(Exception e) {
                    Logs("SaveAsPDF", e);
                }
            }
            return f;
        }
        public void ReleaseBookSheet() {
            try {
                if(_oAppBookSheet != null) {
                    Marshal.ReleaseComObject(_oAppBookSheet);
                    _oAppBookSheet = null;
                }
            }
            catch(Exception e) {
                Logs("ReleaseBookSheet", e);
            }
        }
        /// <summary>
        /// Closes the book and discards changes; _fInitBook is cleared even when no book was
        /// initialized or Close threw.
        /// </summary>
        public void ReleaseBook() {
            if(_fInitBook) {
                ReleaseBookSheet();
                try {
                    if(_oAppBook != null) {
                        _oAppBook.Close(false);
                    }
                }
                catch(Exception e) {
                    Logs("ReleaseBook", e);
                }
            }
            _fInitBook = false;
        }
        /// <summary>
        /// Closes the book synchronously, then on a task waits up to 1000 ms for _oAppBook to
        /// become null before calling Quit. It then releases the COM reference and nulls _oApp.
        /// _fReleaseApp is reset last, so repeated calls during the task are ignored.
        /// </summary>
        public void Release() {
            if(_fInit) {
                if(!_fReleaseApp) {
                    _fReleaseApp = true;
                    ReleaseBook();
                    _fInit = false;
                    if (_oApp != null) {
                        Task.Factory.StartNew(() => {
                            int n = 0;
                            while(true) {
                                if(_oAppBook == null) {
                                    break;
                                }
                                if(n >= _DEF_WAIT_RELEASE_COM_OBJECT_CLOSE) {
                                    break;
                                }
                                n += _DEF_WAIT_RELEASE_COM_OBJECT;
                                Thread.Sleep(_DEF_WAIT_RELEASE_COM_OBJECT);
                            }
                            try {
                                _oApp.Quit();
                            }
                            catch(Exception e) {
                                Logs("Release", e);
                            }
                            bool f = false;
                            try {
                                Marshal.ReleaseComObject(_oApp);
                                f = true;
                            }
                            catch(Exception e) {
                                Logs("Release", e);
                            }
                            _oApp = null;
                            if(f) {
                                GC.Collect();
                            }
                            _fReleaseApp = false;
                        });
                    }
                }
            }
        }
    }
}
