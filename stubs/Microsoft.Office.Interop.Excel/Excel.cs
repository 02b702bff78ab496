// Stand-in for Microsoft.Office.Interop.Excel: Excel itself, a host program that these machines lack.
// Only the members that Report's ExcelApp calls. A book's sheets are read from the file (EPPlus); the active
// cell is A1 until one is chosen (Worksheet.get_Range(...).Select()); values written to it are kept in memory;
// closing a book raises WorkbookBeforeClose, as Excel does. ExportAsFixedFormat(xlTypePDF) hands the
// conversion on to LibreOffice (soffice --headless --convert-to pdf); a sheet's export converts a copy of the
// book that holds only that sheet. Nothing is shown on screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using OfficeOpenXml;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFixedFormatType
    {
        xlTypePDF = 0
    }

    public delegate void AppEvents_WorkbookBeforeCloseEventHandler(Workbook Wb, ref bool Cancel);

    public class Application
    {
        internal Workbook _active;

        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public event AppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose;

        public bool Visible { get; set; }
        public Workbooks Workbooks { get; }
        public Worksheet ActiveSheet => _active?.ActiveSheet;
        public Range ActiveCell => ActiveSheet?.ActiveCell;

        internal bool BeforeClose(Workbook book)
        {
            bool cancel = false;
            WorkbookBeforeClose?.Invoke(book, ref cancel);
            return !cancel;
        }

        public void Quit()
        {
            foreach (Workbook book in new List<Workbook>(Workbooks._books))
            {
                book.Close(false);
            }
        }
    }

    public class Workbooks
    {
        private readonly Application _app;
        internal readonly List<Workbook> _books = new List<Workbook>();

        internal Workbooks(Application app)
        {
            _app = app;
        }

        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null)
        {
            var book = new Workbook(_app, Path.GetFullPath(Filename));
            _books.Add(book);
            _app._active = book;
            return book;
        }
    }

    public class Workbook
    {
        private readonly Application _app;
        private readonly string _fname;
        private bool _closed;
        internal Worksheet ActiveSheet;

        internal Workbook(Application app, string fname)
        {
            _app = app;
            _fname = fname;
            var sheets = new List<Worksheet>();
            using (var package = new ExcelPackage(new FileInfo(fname)))
            {
                foreach (ExcelWorksheet s in package.Workbook.Worksheets)
                {
                    sheets.Add(new Worksheet(this, s.Name, sheets.Count + 1));
                }
            }
            Sheets = new Sheets(sheets);
            ActiveSheet = sheets.Count > 0 ? sheets[0] : null;
        }

        public Sheets Sheets { get; }

        public string FullName
        {
            get
            {
                if (_closed)
                {
                    throw new InvalidOperationException("The workbook is closed.");
                }
                return _fname;
            }
        }

        public void Close(object SaveChanges = null)
        {
            if (!_closed && _app.BeforeClose(this))
            {
                _closed = true;
                _app.Workbooks._books.Remove(this);
                if (_app._active == this)
                {
                    _app._active = null;
                }
            }
        }

        public void ExportAsFixedFormat(XlFixedFormatType Type, object Filename, object Quality = null, object IncludeDocProperties = null,
            object IgnorePrintAreas = null, object From = null, object To = null, object OpenAfterPublish = null, object FixedFormatExtClassPtr = null)
        {
            Export(FullName, (string)Filename);
        }

        internal static void Export(string xlsx, string Filename)
        {
            string pdf = Path.GetFullPath(Filename);
            string dir = Path.Combine(Path.GetTempPath(), "excel-standin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string profile = new Uri(Path.Combine(Path.GetTempPath(), "excel-standin-profile")).AbsoluteUri;
                var start = new ProcessStartInfo("soffice",
                    "-env:UserInstallation=" + profile + " --headless --convert-to pdf --outdir \"" + dir + "\" \"" + xlsx + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                };
                using (Process p = Process.Start(start))
                {
                    p.StandardOutput.ReadToEnd();
                    p.StandardError.ReadToEnd();
                    p.WaitForExit();
                }
                string made = Path.Combine(dir, Path.GetFileNameWithoutExtension(xlsx) + ".pdf");
                if (!File.Exists(made))
                {
                    throw new IOException("PDF was not written: " + pdf);
                }
                File.Copy(made, pdf, true);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly List<Worksheet> _sheets;

        internal Sheets(List<Worksheet> sheets)
        {
            _sheets = sheets;
        }

        public int Count => _sheets.Count;

        public object this[object Index] => _sheets[Convert.ToInt32(Index) - 1];

        public IEnumerator GetEnumerator()
        {
            return _sheets.GetEnumerator();
        }
    }

    public class Worksheet
    {
        private readonly Workbook _book;
        internal readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        internal Range ActiveCell;

        internal Worksheet(Workbook book, string name, int index)
        {
            _book = book;
            Name = name;
            Index = index;
            ActiveCell = new Range(this, "A1");
        }

        public string Name { get; }
        public int Index { get; }

        public void Activate()
        {
            _book.ActiveSheet = this;
        }

        public Range get_Range(object Cell1, object Cell2 = null)
        {
            return new Range(this, (string)Cell1);
        }

        public void ExportAsFixedFormat(XlFixedFormatType Type, object Filename, object Quality = null, object IncludeDocProperties = null,
            object IgnorePrintAreas = null, object From = null, object To = null, object OpenAfterPublish = null, object FixedFormatExtClassPtr = null)
        {
            string one = Path.Combine(Path.GetTempPath(), "excel-standin-" + Guid.NewGuid().ToString("N") + ".xlsx");
            try
            {
                using (var package = new ExcelPackage(new FileInfo(_book.FullName)))
                {
                    foreach (ExcelWorksheet s in new List<ExcelWorksheet>(package.Workbook.Worksheets))
                    {
                        if (s.Name != Name)
                        {
                            package.Workbook.Worksheets.Delete(s);
                        }
                    }
                    package.SaveAs(new FileInfo(one));
                }
                Workbook.Export(one, (string)Filename);
            }
            finally
            {
                File.Delete(one);
            }
        }
    }

    public class Range
    {
        private readonly Worksheet _sheet;
        private readonly string _cell;

        internal Range(Worksheet sheet, string cell)
        {
            Match m = Regex.Match(cell.Replace("$", "").ToUpper(), "^([A-Z]+)([0-9]+)$");
            if (!m.Success)
            {
                throw new ArgumentException("Not a cell address: " + cell);
            }
            _sheet = sheet;
            _cell = m.Groups[1].Value + "$" + m.Groups[2].Value;
        }

        public string Address => "$" + _cell;

        public object Value
        {
            get
            {
                object v;
                return _sheet._values.TryGetValue(_cell, out v) ? v : null;
            }
            set { _sheet._values[_cell] = value; }
        }

        public void Select()
        {
            _sheet.Activate();
            _sheet.ActiveCell = this;
        }
    }
}
