/*
 * Fills spreadsheet report templates through EPPlus: it opens a workbook, picks a data sheet,
 * copies sheets and row blocks for repeated records, writes values, styles and pictures into
 * cells, sets page breaks and print areas, and saves under a new name. _o, _oBook and _oSheet hold
 * the open package, its workbook and the current sheet, and most methods return false or do
 * nothing while no sheet is selected. Cell styling is driven by a Hashtable wrapped in mainConfig,
 * whose checks decide which properties are applied. Exceptions are caught per method and appended
 * to a text log that Logs() hands out and clears. A typical order is construct (which opens),
 * check Init, optionally OpenSheet/CreateSheet/CreateRange, call SetCell per value, then SaveAs
 * and Release.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualBasic;
using System.Text.RegularExpressions;
using System.IO;
using System.Drawing;
using System.Security.Cryptography;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using OfficeOpenXml.Drawing;
namespace Report
{
    /// <summary>
    /// One instance holds at most one open package; Open and Release replace the package, workbook
    /// and sheet handles together, so handles taken from an earlier workbook must not be reused
    /// after reopening.
    /// </summary>
    public class Excel
    {
        /// <summary>
        /// 914400 EMU per inch divided by 96 pixels per inch gives 9525, so a 41 px offset becomes
        /// 41 * 9525 = 390525 EMU in a drawing anchor.
        /// </summary>
        const int EMU_PER_PIXEL = 9525;
        /// <summary>
        /// Loaded images are forced to this resolution, and the anchor width calculation divides by
        /// dpi / STANDARD_DPI, which is 1 when this same constant is passed.
        /// </summary>
        const float STANDARD_DPI = 96.0F;

        ExcelPackage _o = null;
        ExcelWorkbook _oBook = null;
        /// <summary>
        /// Point size of the default cell font, read in Open from a temporary sheet; it is only
        /// reported in the image information text.
        /// </summary>
        float _oBook_MaxFont = 9.0F;
        /// <summary>
        /// Pixel width that w2px scales column widths by; Open overwrites the workbook's own value
        /// with the truncated font size times 0.75, so an 11 pt default font gives 8.
        /// </summary>
        decimal _oBook_MaxFontWidth = 7;
        ExcelWorksheet _oSheet = null;
        /// <summary>
        /// Default column width of the current sheet, captured by Open and OpenSheet and used only
        /// in the image information text.
        /// </summary>
        double _oSheet_DefaultColWidth = 0;
        /// <summary>
        /// Zero means the height has not been learned yet; once it holds a value, Open, OpenSheet
        /// and SetDefaultRowHeight() push it onto each sheet selected afterwards instead of reading
        /// that sheet's own default.
        /// </summary>
        double _oSheet_DefaultRowHeight = 0;
        /// <summary>
        /// Only stores the value; it reaches a sheet at the next Open, OpenSheet or parameterless
        /// SetDefaultRowHeight, and zero makes those calls read the sheet's default instead.
        /// </summary>
        public void SetDefaultRowHeight(double v) {
            _oSheet_DefaultRowHeight = v;
        }
        /// <summary>
        /// Mode for converting plain text in SetCellProc: 1 follows the style's own convert
        /// setting, 2 tries date, integer then decimal, 3 does the same after narrowing full-width
        /// characters; any other value leaves text as text.
        /// </summary>
        int _oSheet_ConvertCellValue = 0;
        public void SetConvertCellValue(int v)
        {
            _oSheet_ConvertCellValue = v;
        }
        /// <summary>
        /// When true, each placed picture also writes a multi-line report of the cell and image
        /// sizes into its cell.
        /// </summary>
        bool _oSheet_ImageInfo = false;
        public void SetImageInfo(bool v)
        {
            _oSheet_ImageInfo = v;
        }
        /// <summary>
        /// Null until the first error is recorded; each entry is one line of the form
        /// "Excel.&lt;method&gt;|&lt;message&gt;".
        /// </summary>
        string _Logs = null;
        /// <summary>
        /// Set only by the constructor from Open's result, so a later successful Open or OpenSheet
        /// does not change what Init reports.
        /// </summary>
        bool _fInit = false;
        /// <summary>
        /// When false, SetCellProc leaves ordinary values unwritten and pictures are placed without
        /// the size, padding, anchoring, print and lock options.
        /// </summary>
        bool _fStyle = true;
        /// <summary>
        /// _vSheets and the two print area arrays are parallel, indexed by the sheet's position
        /// when Open ran; A holds the print area's start address and B its end address.
        /// </summary>
        string[] _vSheets = null;
        string[] _vSheetsPrintAreaRangeA = null;
        string[] _vSheetsPrintAreaRangeB = null;
        /// <summary>
        /// Name of the sheet after which CreateSheet inserts the next copy; an empty string means
        /// no copy has been made since Open.
        /// </summary>
        string _vSheetName_CopyBefore = "";
        /// <summary>
        /// Stored and returned only; SetSheetTarget is the one place in this class that changes it
        /// besides its setter.
        /// </summary>
        int _vDataSheetIndex = 0;
        /// <summary>
        /// Maps a cell address to the summed width and height of the merged area it anchored,
        /// created on first use; a later picture at the same address whose cell is not reported as
        /// merged reuses these sizes.
        /// </summary>
        Hashtable _vSheetMergeCell = null;
        // シートの動的コピー対象となるシートのインデックスを変更する
        public void SetDataSheetIndex(int v)
        {
            _vDataSheetIndex = v;
        }
        public int GetDataSheetIndex()
        {
            return _vDataSheetIndex;
        }
        // 列幅をピクセルに変換
        private int w2px(double v)
        {
            // Turns a column width in characters into pixels: with width 8.43 and font width 8,
            // 128 / 8 = 16, (256 * 8.43 + 16) / 256 = 8.4925, times 8 is 67.94, truncated to 67
            // px.
            int px = (int)decimal.Truncate(((256 * (decimal)v + decimal.Truncate(128 / _oBook_MaxFontWidth)) / 256) * _oBook_MaxFontWidth);
            return px;
        }
        // 行高をピクセルに変換
        private int h2px(double v)
        {
            // Row heights are in points and there are 0.75 points per pixel at 96 DPI, so 15 pt
            // becomes 20 px; the cast drops any fraction.
            int px = (int)(v / 0.75);
            return px;
        }
        // 列番号の列幅をピクセルで取得
        private int col2px(int v)
        {
            // Takes a 1-based column number as Column() expects and returns 0 when no sheet is
            // selected, which makes the anchor search in SetCellProc_TypeImgSetSize_PixelWidth
            // treat that column as having no width.
            int px = 0;
            if (_oSheet != null)
            {
                px = w2px(_oSheet.Column(v).Width);
            }
            return px;
        }
        // ピクセルをEMUに変換
        private int px2emu(int v)
        {
            // Multiplies by 9525 without an overflow check; 10 px gives 95250 EMU.
            int emu = v * EMU_PER_PIXEL;
            return emu;
        }
        //
        // コンストラクタ - ファイル名、データシートのインデックス
        //
        public Excel(string fname, int nSheet, bool fStyle)
        {
            // Open's result decides _fInit; if it fails the object still exists but has no sheet,
            // so callers should check Init before anything else and can read the reason through
            // Logs().
            if (Open(fname, nSheet))
            {
                _fInit = true;
            }
            _fStyle = fStyle;
        }
        // 処理の初期化が完了しているかの判定
        public bool Init()
        {
            // Reflects only the constructor's Open call.
            return _fInit;
        }
        // 処理の初期化が完了しているかの判定（シート名の一覧を返す）
        public bool Init(out string[] vSheets)
        {
            // The array is null when the file was not found, because Open returns before
            // allocating it.
            vSheets = _vSheets;
            return _fInit;
        }
        // ログ情報の取り出し
        public string Logs()
        {
            // Returns the accumulated text and resets the buffer, so each entry is handed out
            // once; before any error has been logged it returns null.
            string v = _Logs;
            _Logs = "";
            return v;
        }
        private void Logs(string name, Exception e)
        {
            // Carriage returns and line feeds are removed from the message so that each entry
            // stays on one line of the log.
            _Logs += "Excel." + name + "|" + e.Message.Replace("\r", "").Replace("\n", "") + "\n";
        }
        private void Logs(string name, Exception e, string msg)
        {
            // Records the supplied message instead of the exception's own text, again flattened to
            // one line.
            _Logs += "Excel." + name + "|" + msg.Replace("\r", "").Replace("\n", "") + "\n";
        }
        // 対象シート名の一覧
        public string[] GetSheets()
        {
            // Returns the field itself, so callers see the list as last rebuilt by Open or
            // SetSheetTarget.
            return _vSheets;
        }
        // 印刷範囲（指定シート）
        public string GetSheetPrintAreaRange(int n)
        {
            // Joins the stored start and end addresses, for example "A1" and "H40" into "A1:H40";
            // a sheet without a print area yields just ":", and an index at or past the end yields
            // an empty string.
            string v = "";
            if (n < _vSheetsPrintAreaRangeA.Length)
            {
                v = _vSheetsPrintAreaRangeA[n] + ":" + _vSheetsPrintAreaRangeB[n];
            }
            return v;
        }
        //
        // エクセルを開く - ファイル名
        //
        public bool Open(string fname, int nSheet)
        {
            // Release runs first, so any previously opened package is disposed and its unsaved
            // changes are dropped. The method returns true only when the file exists, loads
            // without an exception, has at least one sheet and nSheet is at least 1; otherwise no
            // sheet is selected.
            bool v = false;
            Release();
            if (File.Exists(fname))
            {
                try
                {
                    _o = new ExcelPackage(new FileInfo(fname));
                    // Turns off EPPlus's automatic resizing of drawings when row heights or column
                    // widths change, so pictures keep the sizes set by this class.
                    _o.DoAdjustDrawings = false;
                    _oBook = _o.Workbook;
                    _oBook_MaxFontWidth = _oBook.MaxFontWidth;
                    int n;
                    // A throwaway sheet is added only to read the default font size of a fresh
                    // cell, then deleted again so it never appears in the sheet list or the saved
                    // file.
                    string n_Name = "____________________________SYS";
                    ExcelWorksheet n_Sheet = _oBook.Worksheets.Add(n_Name);
                    ExcelRange n_Cell = n_Sheet.Cells[1, 1];
                    _oBook_MaxFont = n_Cell.Style.Font.Size;
                    _oBook_MaxFontWidth = decimal.Truncate((decimal)(n_Cell.Style.Font.Size * 0.75));
                    _oBook.Worksheets.Delete(n_Sheet);
                    //
                    n = 0;
                    // Arrays are sized after the temporary sheet is removed, so they match the
                    // real sheets one to one.
                    _vSheets = new string[_oBook.Worksheets.Count];
                    _vSheetsPrintAreaRangeA = new string[_oBook.Worksheets.Count];
                    _vSheetsPrintAreaRangeB = new string[_oBook.Worksheets.Count];
                    _vSheetName_CopyBefore = "";
                    foreach (var worksheet in _oBook.Worksheets)
                    {
                        _vSheets[n] = worksheet.Name;
                        // Sheets without a print area get empty strings so that both arrays always
                        // have an entry at every position.
                        if (worksheet.PrinterSettings.PrintArea == null)
                        {
                            _vSheetsPrintAreaRangeA[n] = "";
                            _vSheetsPrintAreaRangeB[n] = "";
                        }
                        else
                        {
                            _vSheetsPrintAreaRangeA[n] = worksheet.PrinterSettings.PrintArea.Start.Address;
                            _vSheetsPrintAreaRangeB[n] = worksheet.PrinterSettings.PrintArea.End.Address;
                        }
                        n++;
                    }
                    if (n > 0)
                    {
                        // Sheet numbers below 1 still fill the name and print area lists but leave
                        // _oSheet null and the result false.
                        if (nSheet >= 1)
                        {
                            _oSheet = _oBook.Worksheets[nSheet];
                            _oSheet_DefaultColWidth = _oSheet.DefaultColWidth;
                            // Either pushes a height set earlier onto this sheet or remembers this
                            // sheet's own default for later sheets.
                            if (_oSheet_DefaultRowHeight != 0)
                            {
                                _oSheet.DefaultRowHeight = _oSheet_DefaultRowHeight;
                            }
                            else
                            {
                                _oSheet_DefaultRowHeight = _oSheet.DefaultRowHeight;
                            }
                            v = true;
                        }
                    }
                }
                catch (Exception e)
                {
                    Logs("Open", e);
                }
            }
            return v;
        }
        public bool OpenSheet(int nSheet)
        {
            // Switches the current sheet within the already open package and applies the same
            // default row height rule as Open; an index the workbook rejects is logged and returns
            // false, keeping the previous sheet.
            bool v = false;
            try
            {
                if (_o != null)
                {
                    _oSheet = _oBook.Worksheets[nSheet];
                    _oSheet_DefaultColWidth = _oSheet.DefaultColWidth;
                    if (_oSheet_DefaultRowHeight != 0)
                    {
                        _oSheet.DefaultRowHeight = _oSheet_DefaultRowHeight;
                    }
                    else
                    {
                        _oSheet_DefaultRowHeight = _oSheet.DefaultRowHeight;
                    }
                    v = true;
                }
            }
            catch (Exception e)
            {
                Logs("OpenSheet", e);
            }
            return v;
        }
        public bool CreateSheet(string nameTo)
        {
            // Copies the current sheet under nameTo without renaming it.
            return CreateSheet(null, nameTo);
        }
        public bool CreateSheet(string name, string nameTo)
        {
            // A non-null name renames the current sheet first and is then used as the copy source;
            // nameTo null only renames. The name list cached by Open is left as it was.
            bool v = false;
            try
            {
                if (_oSheet != null)
                {
                    if (name == null)
                    {
                        name = _oSheet.Name;
                    }
                    else
                    {
                        _oSheet.Name = name;
                    }
                    if (nameTo != null)
                    {
                        // The copy lands at the end of the workbook and is then moved, so copies
                        // stay grouped behind the source.
                        _oBook.Worksheets.Copy(name, nameTo);
                        // The first copy since Open goes right after the source; each later one
                        // goes right after the previous copy, so copying "Tpl" to "P1" then "P2"
                        // yields Tpl, P1, P2.
                        if (_vSheetName_CopyBefore == "")
                        {
                            _vSheetName_CopyBefore = name;
                            _oBook.Worksheets.MoveAfter(nameTo, _vSheetName_CopyBefore);
                            _vSheetName_CopyBefore = nameTo;
                        }
                        else {
                            _oBook.Worksheets.MoveAfter(nameTo, _vSheetName_CopyBefore);
                            _vSheetName_CopyBefore = nameTo;
                        }

                    }
                    v = true;
                }
            }
            catch (Exception e)
            {
                Logs("CreateSheet", e);
            }
            return v;
        }
        public bool CreateRange(string CellSrcA, string CellSrcB, int nData, out int nDataNext)
        {
            // Duplicates the block CellSrcA:CellSrcB below itself for the nData-th record; nData
            // below 1 returns false with nDataNext -1.
            bool v = false;
            nDataNext = -1;
            if (nData >= 1)
            {
                try
                {
                    if (_oSheet != null)
                    {
                        ExcelRange CellA = _oSheet.Cells[CellSrcA];
                        ExcelRange CellB = _oSheet.Cells[CellSrcB];
                        ExcelRange CellAB = _oSheet.Cells[CellSrcA + ":" + CellSrcB];
                        //
                        int nR = nDataNext = CellAB.Rows * nData; // 行カウント
                        int nRowTo = CellA.Start.Row + nR; // 開始行
                        int nColTo = CellA.Start.Column; // 開始列
                        //
                        ExcelRange CellATo = _oSheet.Cells[nRowTo, nColTo];
                        ExcelRange CellBTo = _oSheet.Cells[CellB.Start.Row + nR, CellB.Start.Column];
                        // 表の範囲文のコピー
                        CellAB.Copy(CellATo);
                        // Row heights are set one by one so the copied rows match the template
                        // rows' heights.
                        for (int i = 0; i < CellAB.Rows; i++)
                        {
                            _oSheet.Row(CellATo.Start.Row + i).Height = _oSheet.Row(CellA.Start.Row + i).Height;
                        }
                        // 印刷範囲の更新
                        _oSheet.PrinterSettings.PrintArea = _oSheet.Cells[CellSrcA + ":" + CellBTo.Start.Address];
                        // 終了
                        v = true;
                    }
                }
                catch (Exception e)
                {
                    Logs("CreateRange", e);
                }
            }

            return v;
        }
        public int[,] GetSheetRange()
        {
            // Returns start and one-past-end row and column of the used range, so loops can use i
            // < v[0, 1]; with no sheet all four values stay 0.
            int[,] v = new int[2, 2];
            if (_oSheet != null)
            {
                v[0, 0] = _oSheet.Dimension.Start.Row;
                v[0, 1] = _oSheet.Dimension.End.Row + 1;
                v[1, 0] = _oSheet.Dimension.Start.Column;
                v[1, 1] = _oSheet.Dimension.End.Column + 1;
            }
            return v;
        }
        public string GetSheetRangeFind(int nRow, int nCol, string v)
        {
            // Compares the cell's displayed text with v after lowercasing both, and returns the
            // cell's address on a match or an empty string otherwise.
            string r = "";
            if (_oSheet != null)
            {
                ExcelRange cell = _oSheet.Cells[nRow, nCol];
                string cv = cell.Text;
                if (cv.ToLower() == v.ToLower())
                {
                    r = cell.Address;
                }
            }
            return r;
        }
        public void SetSheetTarget(List<string> delSheetNames, int dataSheetIdx)
        {
            
            // An empty or null first name means nothing is deleted and the cached lists stay
            // unchanged.
            if (String.IsNullOrEmpty(delSheetNames[0]))
            {
            }
            else{
                try
                {
                    int i = 0;
                    foreach (string sheetName in delSheetNames)
                    {
                        // For each deleted sheet whose position is below dataSheetIdx the counter
                        // rises by one and the running count is stored through SetDataSheetIndex;
                        // the position is read before the sheet is deleted.
                        if(dataSheetIdx > _o.Workbook.Worksheets[sheetName].Index)
                        {
                            i = i + 1;
                            SetDataSheetIndex(i);
                        }
                            
                        _o.Workbook.Worksheets.Delete(sheetName);
                        
                    }
                    
                    var _sheetNames = new List<string>();
                    var _sheetAddressA = new List<string>();
                    var _sheetAddressB = new List<string>();
                    var _sheetIndexNo = new List<int>();

                    // Rebuilds the cached lists keeping only names that still exist in the
                    // workbook, in their original order, and carries each one's print area over by
                    // its old index.
                    for (int n = 0; n < _vSheets.Length; n++)
                    {
                        for (int o = 0; o < _o.Workbook.Worksheets.Count; o++)
                        {
                            if (_o.Workbook.Worksheets[o + 1].Name.Equals(_vSheets[n]))
                            {
                                _sheetNames.Add(_o.Workbook.Worksheets[o + 1].Name);
                                _sheetIndexNo.Add(n);
                            }
                        }
                    }

                    foreach (int n in _sheetIndexNo)
                    {
                        _sheetAddressA.Add(_vSheetsPrintAreaRangeA[n]);
                        _sheetAddressB.Add(_vSheetsPrintAreaRangeB[n]);
                    }

                    _vSheets = _sheetNames.ToArray();
                    _vSheetsPrintAreaRangeA = _sheetAddressA.ToArray();
                    _vSheetsPrintAreaRangeB = _sheetAddressB.ToArray();

                }
                catch (Exception e)
                {
                    Logs("SetSheetTarget", e);
                }
            }
        }
        //
        // オフセットによるセルの範囲設定
        //
        public string GetCell(string range, int row, int col)
        {
            // Returns the address reached by moving range by row rows and col columns, for example
            // "B3" with (2, 1) gives "C5"; zero offsets, no sheet or an error return range
            // unchanged.
            string v = range;
            if (_oSheet != null)
            {
                if (row != 0 || col != 0)
                {
                    try
                    {
                        ExcelRange cell = _oSheet.Cells[range];
                        ExcelRangeBase newCell = cell.Offset(row, col);
                        v = newCell.Address;
                    }
                    catch (Exception e)
                    {
                        Logs("GetCell", e);
                    }
                }
            }
            return v;
        }
        //
        // セルの行列数を取得するメソッド
        //
        public bool GetCellAddress(string range, out int row, out int col)
        {
            // Reports the size of a range rather than its position: "A1:C4" gives 4 rows and 3
            // columns; failures are logged under the label GetCell.
            bool v = false;
            row = 0;col = 0;
            if (_oSheet != null)
            {
                try
                {
                    ExcelRange cell = _oSheet.Cells[range];
                    row = cell.Rows;col = cell.Columns;
                    v = true;
                }
                catch (Exception e)
                {
                    Logs("GetCell", e);
                }
            }
            return v;
        }
        public bool SetCell(string range, string value, Hashtable style)
        {
            // Writes to the range as given; the result is false when no sheet is selected or
            // SetCellProc fails.
            bool v = false;
            if (_oSheet != null)
            {
                try
                {
                    ExcelRange n_Cell = _oSheet.Cells[range];
                    v = SetCellProc(n_Cell, value, style);
                }
                catch (Exception e)
                {
                    Logs("SetCell", e);
                }
            }
            return v;
        }
        public bool SetCell(string range, string value, Hashtable style, int nData)
        {
            bool v = false;
            if (_oSheet != null)
            {
                try
                {
                    ExcelRange n_Cell = _oSheet.Cells[range];
                    // Targets the cell nData rows below the range's top-left cell, so passing
                    // nDataNext from CreateRange writes into the copied block: template C6 with
                    // offset 10 becomes C16.
                    ExcelRange n_CellNext = _oSheet.Cells[n_Cell.Start.Row + nData, n_Cell.Start.Column];

                    v = SetCellProc(n_CellNext, value, style);
                }
                catch (Exception e)
                {
                    Logs("SetCell", e);
                }
            }
            return v;
        }
        //
        // セルデータの貼り付け
        //
        private bool SetCellProc(ExcelRange vCell, string value, Hashtable style)
        {
            // Picks one path from the style's "type": image types hand off to SetCellProc_TypeImg,
            // colour types paint fill and font from the value, and every other type is styled and
            // converted below.
            bool vRet = false;
            if (_oSheet != null)
            {
                mainConfig n_Conf = new mainConfig(style);
                try
                {

                    if (n_Conf.TypeFormatImg((string)style["type"]))
                    {
                        vRet = SetCellProc_TypeImg(vCell, value, style);
                    }
                    else if (n_Conf.TypeFormatColor((string)style["type"]))
                    {
                        // The value itself names the colours here; fill and font colour are
                        // applied independently and nothing is written into the cell.
                        Color tColor = new Color();

                        if (n_Conf.StyleColorFill(value, out tColor))
                        {
                            vCell.Style.Fill.PatternType = ExcelFillStyle.Solid;
                            vCell.Style.Fill.BackgroundColor.SetColor(tColor);
                        }

                        if (n_Conf.StyleColorFont(value, out tColor))
                        {
                            vCell.Style.Font.Color.SetColor(tColor);
                        }
                        vRet = true;
                    }
                    else
                    {

                        // Without _fStyle ordinary values are neither styled nor written, yet the
                        // method still reports success.
                        if (_fStyle)
                        {

                            bool ncSetValue = true;
                            // Literal backslash-n pairs become line breaks in the text that is
                            // written later, unless a string or bool format replaces it.
                            string tTxt = SetCellText(value);
                            string n_str;
                            int n_int = 0;
                            float n_float = 0;
                            bool n_bool = false;
                            Color n_color = new Color();

                            bool nFormatTypeDefault = n_Conf.StyleFormatTypeDefault();
                            bool nFormatTypeString = n_Conf.StyleFormatTypeString();
                            bool nFormatTypeBool = n_Conf.StyleFormatTypeBool();
                            // A default format type cancels the string and bool types, so none of
                            // the text rewriting or the "@" format happens.
                            if (nFormatTypeDefault)
                            {
                                nFormatTypeString = false;
                                nFormatTypeBool = false;
                            }
                            // 文字式定義の場合は無条件でStringとして取り扱う
                            if (nFormatTypeString || nFormatTypeBool)
                            {
                                if (nFormatTypeString)
                                {
                                    // Each rewrite runs only when its option is present and
                                    // enabled: commas become line breaks, literal backslash-n
                                    // becomes a line break, and the configured text gets a line
                                    // break after each occurrence, so ";" turns "x;y" into "x;"
                                    // and "y" on two lines.
                                    if (n_Conf.StyleTextCnvTypeComma(out n_bool))
                                    {
                                        if (n_bool)
                                        {
                                            value = value.Replace(",", Environment.NewLine);
                                        }
                                    }
                                    if (n_Conf.StyleTextCnvTypeLF(out n_bool))
                                    {
                                        if (n_bool)
                                        {
                                            value = value.Replace(@"\n", Environment.NewLine);
                                        }
                                    }
                                    if (n_Conf.StyleTextCnv(out n_str))
                                    {
                                        if (n_str != "")
                                        {
                                            value = value.Replace(n_str, n_str + Environment.NewLine);
                                        }
                                    }
                                }
                                if (nFormatTypeString || nFormatTypeBool)
                                {
                                    // Trimmed, case-insensitive "on" or "1" and "off" or "0" are
                                    // swapped for the configured texts when those are non-empty,
                                    // so " ON " can display as the configured on-text.
                                    if (value.Trim().ToLower() == "on" || value.Trim().ToLower() == "1")
                                    {
                                        if (n_Conf.StyleSelectOn(out n_str))
                                        {
                                            if (n_str != "")
                                            {
                                                value = n_str;
                                            }
                                        }
                                    }
                                    else if (value.Trim().ToLower() == "off" || value.Trim().ToLower() == "0")
                                    {
                                        if (n_Conf.StyleSelectOff(out n_str))
                                        {
                                            if (n_str != "")
                                            {
                                                value = n_str;
                                            }
                                        }
                                    }
                                }
                                // Text format keeps Excel from reinterpreting the value, and tTxt
                                // takes the rewritten value instead of the SetCellText result.
                                vCell.Style.Numberformat.Format = "@"; // 文字列書式
                                tTxt = value;
                            }
                            // Each font, alignment and protection setting is applied only when the
                            // style provides it; absent keys leave the template cell's own
                            // formatting alone.
                            if (n_Conf.StyleFontName(out n_str))
                            {
                                vCell.Style.Font.Name = n_str;
                            }
                            if (n_Conf.StyleFontSize(out n_float))
                            {
                                vCell.Style.Font.Size = n_float;
                            }
                            if (n_Conf.StyleFontBold(out n_bool))
                            {
                                vCell.Style.Font.Bold = n_bool;
                            }
                            if (n_Conf.StyleFontItalic(out n_bool))
                            {
                                vCell.Style.Font.Italic = n_bool;
                            }
                            if (n_Conf.StyleFontStrike(out n_bool))
                            {
                                vCell.Style.Font.Strike = n_bool;
                            }
                            if (n_Conf.StyleFontUnderLine(out n_str))
                            {
                                vCell.Style.Font.UnderLine = true;
                                // Underline is switched on first; if none of the four kinds
                                // matches, the type set on the template cell stays.
                                if (n_Conf.StyleFontUnderLine_Single())
                                {
                                    vCell.Style.Font.UnderLineType = ExcelUnderLineType.Single;
                                }
                                else if (n_Conf.StyleFontUnderLine_Double())
                                {
                                    vCell.Style.Font.UnderLineType = ExcelUnderLineType.Double;
                                }
                                else if (n_Conf.StyleFontUnderLine_SingleAccounting())
                                {
                                    vCell.Style.Font.UnderLineType = ExcelUnderLineType.SingleAccounting;
                                }
                                else if (n_Conf.StyleFontUnderLine_DoubleAccounting())
                                {
                                    vCell.Style.Font.UnderLineType = ExcelUnderLineType.DoubleAccounting;
                                }
                            }
                            // If both superscript and subscript are enabled, subscript wins
                            // because it is applied last.
                            if (n_Conf.StyleFontSuperscript(out n_bool))
                            {
                                if (n_bool)
                                {
                                    vCell.Style.Font.VerticalAlign = ExcelVerticalAlignmentFont.Superscript;
                                }
                            }
                            if (n_Conf.StyleFontSubscript(out n_bool))
                            {
                                if (n_bool)
                                {
                                    vCell.Style.Font.VerticalAlign = ExcelVerticalAlignmentFont.Subscript;
                                }
                            }
                            if (n_Conf.StyleFontFill(out n_color))
                            {
                                vCell.Style.Fill.PatternType = ExcelFillStyle.Solid;
                                vCell.Style.Fill.BackgroundColor.SetColor(n_color);
                            }
                            if (n_Conf.StyleFontColor(out n_color))
                            {
                                vCell.Style.Font.Color.SetColor(n_color);
                            }
                            if (n_Conf.StylePositionVerticalAlignment(out n_str))
                            {
                                if (n_Conf.StylePositionVerticalAlignment_Top())
                                {
                                    vCell.Style.VerticalAlignment = ExcelVerticalAlignment.Top;
                                }
                                else if (n_Conf.StylePositionVerticalAlignment_Center())
                                {
                                    vCell.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
                                }
                                else if (n_Conf.StylePositionVerticalAlignment_Bottom())
                                {
                                    vCell.Style.VerticalAlignment = ExcelVerticalAlignment.Bottom;
                                }
                                else if (n_Conf.StylePositionVerticalAlignment_Distributed())
                                {
                                    vCell.Style.VerticalAlignment = ExcelVerticalAlignment.Distributed;
                                }
                            }
                            if (n_Conf.StylePositionHorizontalAlignment(out n_str))
                            {
                                if (n_Conf.StylePositionHorizontalAlignment_Left())
                                {
                                    vCell.Style.HorizontalAlignment = ExcelHorizontalAlignment.Left;
                                }
                                else if (n_Conf.StylePositionHorizontalAlignment_Center())
                                {
                                    vCell.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
                                }
                                else if (n_Conf.StylePositionHorizontalAlignment_Right())
                                {
                                    vCell.Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                                }
                                else if (n_Conf.StylePositionHorizontalAlignment_Distributed())
                                {
                                    vCell.Style.HorizontalAlignment = ExcelHorizontalAlignment.Distributed;
                                }
                            }
                            if (n_Conf.StylePositionShrinkToFit(out n_bool))
                            {
                                vCell.Style.ShrinkToFit = n_bool;
                            }
                            if (n_Conf.StylePositionWrapText(out n_bool))
                            {
                                vCell.Style.WrapText = n_bool;
                            }
                            if (n_Conf.StylePositionIndent(out n_int))
                            {
                                vCell.Style.Indent = n_int;
                            }
                            if (n_Conf.StyleProtectionLocked(out n_bool))
                            {
                                vCell.Style.Locked = n_bool;
                            }
                            if (n_Conf.StyleProtectionHidden(out n_bool))
                            {
                                vCell.Style.Hidden = n_bool;
                            }
                            // A number format skips conversion for default types; a positive
                            // decimal-digit count parses with decimal.Parse, otherwise int.Parse,
                            // so "1.5" fails the integer path and stays text for the later steps.
                            // The format string is applied whether or not parsing worked.
                            if (n_Conf.StyleNumberFormat(out n_str))
                            {
                                if (!nFormatTypeDefault)
                                {
                                    bool fDecimalDigit = false;
                                    if (n_Conf.StyleNumberFormatDecimalDigit(out n_int))
                                    {
                                        if (n_int > 0)
                                        {
                                            fDecimalDigit = true;
                                        }
                                    }
                                    if (fDecimalDigit)
                                    {
                                      if (SetCellProc_ConvertValue_NumberDecimal(tTxt, ref vCell))
                                        {
                                            ncSetValue = false;
                                        }
                                    }
                                    else
                                    {
                                        if (SetCellProc_ConvertValue_Number(tTxt, ref vCell))
                                        {
                                            ncSetValue = false;
                                        }
                                    }
                                    vCell.Style.Numberformat.Format = n_str;
                                }
                            }
                            // ncSetValue stays true until some conversion has stored a typed
                            // value; the first success ends the chain.
                            if (ncSetValue)
                            {
                                // String date or number format types convert regardless of the
                                // sheet's conversion mode.
                                if (n_Conf.StyleFormatTypeStringDateTime())
                                {
                                    if (SetCellProc_ConvertValue_DateTime(tTxt, ref vCell))
                                    {
                                        ncSetValue = false;
                                    }
                                }
                                else if (n_Conf.StyleFormatTypeStringNumber())
                                {
                                    if (SetCellProc_ConvertValue_NumberDecimal(tTxt, ref vCell))
                                    {
                                        ncSetValue = false;
                                    }
                                }
                                if (ncSetValue)
                                {
                                    if (_oSheet_ConvertCellValue == 1)
                                    {
                                        // Mode 1 defers to the style's convert type; the date path
                                        // here refuses cells whose format is "General".
                                        if (n_Conf.StyleTypeConvertDateTime())
                                        {
                                            if (SetCellProc_ConvertValue_DateTime(tTxt, ref vCell, true))
                                            {
                                                ncSetValue = false;
                                            }
                                        }
                                        else if (n_Conf.StyleTypeConvertNumber())
                                        {
                                            if (SetCellProc_ConvertValue_Number(tTxt, ref vCell))
                                            {
                                                ncSetValue = false;
                                            }
                                        }
                                        else if (n_Conf.StyleTypeConvertNumberDecimal())
                                        {
                                            if (SetCellProc_ConvertValue_NumberDecimal(tTxt, ref vCell))
                                            {
                                                ncSetValue = false;
                                            }
                                        }
                                    }
                                    else if (_oSheet_ConvertCellValue == 2 || _oSheet_ConvertCellValue == 3)
                                    {
                                        string s = tTxt;
                                        if (_oSheet_ConvertCellValue == 3)
                                        {
                                            // Mode 3 first narrows full-width digits, Latin
                                            // letters, colon, hyphen and the ideographic space, so
                                            // "１２３" becomes "123" before parsing.
                                            Regex re = new Regex("[０-９Ａ-Ｚａ-ｚ：－　]+");
                                            s = re.Replace(s, SetCellProc_ConvertValue_Regex);
                                        }
                                        // The order is date, then integer, then decimal, and the
                                        // first parser that accepts the text decides the cell
                                        // type.
                                        if (SetCellProc_ConvertValue_DateTime(s, ref vCell, true))
                                        {
                                            ncSetValue = false;
                                        }
                                        else if (SetCellProc_ConvertValue_Number(s, ref vCell))
                                        {
                                            ncSetValue = false;
                                        }
                                        else if (SetCellProc_ConvertValue_NumberDecimal(s, ref vCell))
                                        {
                                            ncSetValue = false;
                                        }
                                    }
                                    if (ncSetValue)
                                    {
                                        // Nothing parsed, so the cell keeps the text, including
                                        // line breaks from SetCellText or the string rewrites.
                                        vCell.Value = tTxt;
                                    }
                                }
                            }
                        }
                        // Success only means the chosen path finished; it is also reported when
                        // _fStyle suppressed writing.
                        vRet = true;
                    }
                }
                catch (Exception e)
                {
                    Logs("SetCellProc", e);
                }
            }
            return vRet;
        }
        private static string SetCellProc_ConvertValue_Regex(Match m)
        {
            // Visual Basic's StrConv with VbStrConv.Narrow maps each full-width character in the
            // match to its half-width form.
            return Strings.StrConv(m.Value,VbStrConv.Narrow,0);
        }
        private bool SetCellProc_ConvertValue_DateTime(string value, ref ExcelRange vCell)
        {
            // Without the format check the date path converts even cells formatted as General.
            return SetCellProc_ConvertValue_DateTime(value, ref vCell, false);
        }
        private bool SetCellProc_ConvertValue_DateTime(string value, ref ExcelRange vCell, bool vCellFormat)
        {
            bool v = false;
            bool fFormat = true;
            // With the check enabled, a cell whose number format is "General" is never given a
            // date, since a bare serial number would show there.
            if (vCellFormat)
            {
                if (vCell.Style.Numberformat.Format.ToLower() == "general")
                {
                    fFormat = false;
                }
            }
            if (fFormat)
            {
                try
                {
                    DateTime vCellDate = DateTime.Parse(value);
                    // Dates are stored as OLE Automation serial numbers, the form Excel keeps
                    // dates in; a parse failure leaves the cell untouched and returns false.
                    vCell.Value = vCellDate.ToOADate();
                    v = true;
                }
                catch (Exception)
                {
                }
            }
            return v;
        }
        private bool SetCellProc_ConvertValue_Number(string value, ref ExcelRange vCell)
        {
            
            bool v = false;
            try
            {
                // Uses the default integer style, so "1,234" and "12.0" both fail and the caller
                // tries the next conversion.
                vCell.Value = int.Parse(value);
                v = true;
            }
            catch (Exception) {
            }
            return v;
        }
        private bool SetCellProc_ConvertValue_NumberDecimal(string value, ref ExcelRange vCell)
        {
            bool v = false;
            try
            {
                // decimal.Parse accepts thousands separators and a decimal point in the current
                // culture, so "1,234.5" becomes 1234.5.
                vCell.Value = decimal.Parse(value);
                v = true;
            }
            catch (Exception)
            {
            }
            return v;
        }
        private bool SetCellProc_TypeImg(ExcelRange vCell, string value, Hashtable style)
        {
            // The style's "name", "_ROW" and "_COL" entries form the picture name, and "type" must
            // again be an image type. The marker value counts as success without a picture, a
            // missing or blank path returns false, and in every image case the cell's text is then
            // overwritten.
            bool v = false;
            string n_dMsg = "";
            mainConfig n_Conf = new mainConfig(style);
            if (n_Conf.TypeFormatImg((string)style["type"]))
            {
                if(value == "[未設定]")
                {
                    v = true;
                }
                else if (value.Trim() != "" && File.Exists(value))
                {
                    bool n_bool = false;

                    // Four sizing modes: A_C fits the cell, A_A fits the longer side of the image
                    // to the given size, A_AW and A_AH scale by width or height only; none of them
                    // means both explicit sizes are used.
                    bool fStyleImageSizeA_C = n_Conf.StyleImageSizeA_C();
                    bool fStyleImageSizeA_A = n_Conf.StyleImageSizeA_A();
                    bool fStyleImageSizeA_AW = n_Conf.StyleImageSizeA_AW();
                    bool fStyleImageSizeA_AH = n_Conf.StyleImageSizeA_AH();

                    // Missing size settings become -1 and a missing padding becomes 0, so later
                    // checks can tell configured sizes from absent ones.
                    int ncStyleImageSizeW = -1;
                    if (!n_Conf.StyleImageSizeW(out ncStyleImageSizeW)) {
                        ncStyleImageSizeW = -1;
                    }
                    int ncStyleImageSizeH = -1;
                    if (!n_Conf.StyleImageSizeH(out ncStyleImageSizeH)) {
                        ncStyleImageSizeH = -1;
                    }
                    int ncStyleImagePadding = 0;
                    if (!n_Conf.StyleImagePadding(out ncStyleImagePadding)) {
                        ncStyleImagePadding = 0;
                    }
                    bool fStyleImageResize = false;
                    if(!n_Conf.StyleImageResize(out fStyleImageResize)) {
                        fStyleImageResize = false;
                    }
                    bool fStyleImageEditAs_OneCell = n_Conf.StyleImageEditAs_OneCell();
                    bool fStyleImageEditAs_TwoCell = n_Conf.StyleImageEditAs_TwoCell();
                    bool fStyleImageEditAs_Absolute = n_Conf.StyleImageEditAs_Absolute();
                    // With no anchoring mode configured, the picture moves with its top-left cell
                    // only.
                    if (!fStyleImageEditAs_OneCell && !fStyleImageEditAs_TwoCell && !fStyleImageEditAs_Absolute)
                    {
                        fStyleImageEditAs_OneCell = true;
                    }
                    bool fStyleImagePrint = false;
                    if (!n_Conf.StyleImagePrint(out fStyleImagePrint)) { 
                        fStyleImagePrint = false; 
                    }
                    bool fStyleImageLock = false;
                    if (!n_Conf.StyleImageLock(out fStyleImageLock)) {
                        fStyleImageLock = false; 
                    }


                    double nImageCellWidth = 0;
                    int nImageCellWidthPx = 0;
                    double nImageCellHeight = 0;
                    int nImageCellHeightPx = 0;
                    // For a merged cell the matching merged area is found and the widths and
                    // heights of all its columns and rows are summed; B2:C3 with widths 10 and 10
                    // and heights 15 and 15 gives 20 and 30.
                    if (vCell.Merge)
                    {
                        ExcelWorksheet.MergeCellsCollection mergedCells = _oSheet.MergedCells;
                        for (int i = 0; i < mergedCells.Count; i++)
                        {
                            if (mergedCells[i] == mergedCells[vCell.Start.Row, vCell.Start.Column])
                            {
                                ExcelRange tCell = _oSheet.Cells[mergedCells[i]];
                                for (int n = tCell.Start.Column; n < tCell.End.Column +1; n++)
                                {
                                    nImageCellWidth += _oSheet.Column(n).Width;
                                }
                                for (int n = tCell.Start.Row; n < tCell.End.Row + 1; n++)
                                {
                                    nImageCellHeight += _oSheet.Row(n).Height;
                                }
                                // 結合セルのサイズを保持
                                if (_vSheetMergeCell == null)
                                {
                                    _vSheetMergeCell = new Hashtable();
                                }
                                _vSheetMergeCell[vCell.Address] = new double[] { nImageCellWidth, nImageCellHeight };
                                break;
                            }
                        }
                    }
                    else
                    {
                        // A plain cell uses the size cached for its address by an earlier merged
                        // lookup, if any, and otherwise its own column width and row height.
                        bool tMergeCell = false;
                        if(_vSheetMergeCell != null)
                        {
                            if (_vSheetMergeCell.Contains(vCell.Address))
                            {
                                double[] tMergeCellSize = (double[])_vSheetMergeCell[vCell.Address];
                                if (tMergeCellSize.Length == 2)
                                {
                                    nImageCellWidth = tMergeCellSize[0];
                                    nImageCellHeight = tMergeCellSize[1];
                                    tMergeCell = true;
                                }
                            }
                        }
                        if (!tMergeCell)
                        {
                            nImageCellWidth = _oSheet.Column(vCell.Start.Column).Width;
                            nImageCellHeight = _oSheet.Row(vCell.Start.Row).Height;
                        }
                    }
                    // The cell size in pixels is the target for A_C and the limit for its second
                    // pass; 30 pt high becomes 40 px.
                    nImageCellWidthPx = w2px(nImageCellWidth);
                    nImageCellHeightPx = h2px(nImageCellHeight);
                    // A_C takes the cell's pixel size as the target and then behaves like A_A; the
                    // other modes fall back to no sizing when the size they need is missing.
                    if (fStyleImageSizeA_C)
                    {
                        ncStyleImageSizeW = nImageCellWidthPx;
                        ncStyleImageSizeH = nImageCellHeightPx;
                        fStyleImageSizeA_A = true;
                    }
                    else if (fStyleImageSizeA_A)
                    {
                        if (ncStyleImageSizeW < 0 || ncStyleImageSizeH < 0)
                        {
                            ncStyleImageSizeW = -1;
                            ncStyleImageSizeH = -1;
                            fStyleImageSizeA_A = false;
                        }
                    }
                    else if(fStyleImageSizeA_AW)
                    {
                        if (ncStyleImageSizeW < 0)
                        {
                            ncStyleImageSizeW = -1;
                            ncStyleImageSizeH = -1;
                            fStyleImageSizeA_AW = false;
                        }
                    }
                    else if (fStyleImageSizeA_AH)
                    {
                        if (ncStyleImageSizeH < 0)
                        {
                            ncStyleImageSizeW = -1;
                            ncStyleImageSizeH = -1;
                            fStyleImageSizeA_AH = false;
                        }
                    }
                    else {
                        // Explicit sizing needs both dimensions; if either is missing both are
                        // cleared and bitmap resizing is turned off.
                        if (ncStyleImageSizeW < 0 || ncStyleImageSizeH < 0)
                        {
                            ncStyleImageSizeW = -1;
                            ncStyleImageSizeH = -1;
                            fStyleImageResize = false;
                        } 
                    }

                    Bitmap n_img;
                    // Reading the bytes and copying into a new Bitmap means the file is closed
                    // once loading ends and the copy does not depend on the stream.
                    using (Image n_src = Image.FromStream(new MemoryStream(File.ReadAllBytes(value)))) n_img = new Bitmap(n_src);
                    int n_imgsetWidth = n_img.Width;
                    int n_imgsetHeight = n_img.Height;
                    // The pixel data is untouched; only the resolution tag changes so that sizes
                    // in pixels match the 96 DPI used for anchors.
                    if (n_img.HorizontalResolution != STANDARD_DPI || n_img.VerticalResolution != STANDARD_DPI)
                    {
                        n_img.SetResolution(STANDARD_DPI, STANDARD_DPI);
                    }

                    if (_fStyle)
                    {
                        // 余白を計算
                        int imgPaddingWidth = 0;
                        int imgPaddingHeight = 0;
                        // Padding is applied on both sides, so 5 px removes 10 px from the width;
                        // the height share is worked out per mode below.
                        if (ncStyleImagePadding > 0)
                        {
                            imgPaddingWidth = imgPaddingHeight = ncStyleImagePadding * 2;
                        }

                        // A_A follows the longer side: landscape or square images scale by width,
                        // portrait by height. A_C gets a second pass in case the first result
                        // overflows the cell.
                        int nicSizeCheck = 1;
                        if (fStyleImageSizeA_A)
                        {
                            fStyleImageSizeA_AW = true;
                            fStyleImageSizeA_AH = false;
                            if (n_img.Width < n_img.Height)
                            {
                                fStyleImageSizeA_AW = false;
                                fStyleImageSizeA_AH = true;
                            }
                            if (fStyleImageSizeA_C)
                            {
                                nicSizeCheck = 2;
                            }
                        }
                        int tSize_W = ncStyleImageSizeW;
                        int tSize_H = ncStyleImageSizeH;
                        int n_imgW = n_img.Width;
                        int n_imgH = n_img.Height;
                        // tSize_W and tSize_H keep the targets so the second pass can restart from
                        // them after the first pass changed the other dimension.
                        for (int nicSize = 0; nicSize < nicSizeCheck; nicSize++)
                        {
                            if (nicSize == 1)
                            {
                                ncStyleImageSizeW = tSize_W;
                                ncStyleImageSizeH = tSize_H;
                            }
                            if (fStyleImageSizeA_AW)
                            {
                                // Keeps the aspect ratio from the width: a 400x300 image with
                                // target width 200 gives a ratio of 2 and height 150; with 5 px
                                // padding the width loses 10, 190 / 200 = 0.95, and the height
                                // loses 150 - 142 = 8.
                                double n_imgWH_incTmp = (1.0 * n_imgW) / (1.0 * ncStyleImageSizeW);
                                if (ncStyleImageSizeW > n_imgW)
                                {
                                    n_imgWH_incTmp = (1.0 * ncStyleImageSizeW) / (1.0 * n_imgW);
                                    ncStyleImageSizeH = (int)(n_imgH * n_imgWH_incTmp);
                                }
                                else
                                {
                                    ncStyleImageSizeH = (int)(n_imgH / n_imgWH_incTmp);
                                }
                                int n_imgWH_sizeWTmp = ncStyleImageSizeW - imgPaddingWidth;
                                double n_imgWH_decTmp = (1.0 * n_imgWH_sizeWTmp) / (1.0 * ncStyleImageSizeW);
                                imgPaddingHeight = ncStyleImageSizeH - (int)(ncStyleImageSizeH * n_imgWH_decTmp);
                            }
                            else if (fStyleImageSizeA_AH)
                            {
                                // Same rule driven by the height: the width follows the image
                                // ratio, and the width padding is scaled from the height padding.
                                double n_imgWH_incTmp = (1.0 * n_imgH) / (1.0 * ncStyleImageSizeH);
                                if (ncStyleImageSizeH > n_imgH)
                                {
                                    n_imgWH_incTmp = (1.0 * ncStyleImageSizeH) / (1.0 * n_imgH);
                                    ncStyleImageSizeW = (int)(n_imgW * n_imgWH_incTmp);
                                }
                                else
                                {
                                    ncStyleImageSizeW = (int)(n_imgW / n_imgWH_incTmp);
                                }
                                int n_imgWH_sizeHTmp = ncStyleImageSizeH - imgPaddingHeight;
                                double n_imgWH_decTmp = (1.0 * n_imgWH_sizeHTmp) / (1.0 * ncStyleImageSizeH);
                                imgPaddingWidth = ncStyleImageSizeW - (int)(ncStyleImageSizeW * n_imgWH_decTmp);
                            }
                        // After the first A_C pass an overflow switches the driving side: a
                        // 400x300 image in a 100x50 px cell first gets 100x75, the height
                        // overflows, so the second pass fits height 50 and width 400 / 6 = 66.
                        if (nicSizeCheck == 2)
                        {
                                if (nicSize == 0)
                                {
                                    if (ncStyleImageSizeW > nImageCellWidthPx)
                                    {
                                        fStyleImageSizeA_AW = true;
                                        fStyleImageSizeA_AH = false;
                                        tSize_W = nImageCellWidthPx;
                                    }
                                    else if (ncStyleImageSizeH > nImageCellHeightPx)
                                    {
                                        fStyleImageSizeA_AW = false;
                                        fStyleImageSizeA_AH = true;
                                        tSize_H = nImageCellHeightPx;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        // The padding computed for the driving side and its scaled partner shrink
                        // the final size, so the picture fits inside the padded area.
                        if (ncStyleImagePadding > 0)
                        {
                            ncStyleImageSizeW -= imgPaddingWidth;
                            ncStyleImageSizeH -= imgPaddingHeight;
                        }

                        // Only with resize enabled is a new bitmap drawn at the target size with
                        // bicubic interpolation; the original bitmap is disposed and replaced.
                        if (fStyleImageResize)
                        {
                            if (n_Conf.StyleImageResize(out n_bool))
                            {
                                if (n_bool)
                                {
                                    Bitmap n_imgTmp = new Bitmap(ncStyleImageSizeW, ncStyleImageSizeH);
                                    Graphics grp1 = Graphics.FromImage(n_imgTmp);
                                    grp1.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                    grp1.DrawImage(n_img, 0, 0, ncStyleImageSizeW, ncStyleImageSizeH);
                                    grp1.Dispose();
                                    n_img.Dispose();
                                    n_img = n_imgTmp;
                                }
                            }
                        }
                    }

                    // CustomHeight=True　はセルサイズ変更を不許可とする
                    bool n_fcustomHeight = _oSheet.CustomHeight;
                    // The sheet's previous setting is restored once the picture has been added.
                    _oSheet.CustomHeight = true;

                    // Combining the style name with its row and column keys gives each placed cell
                    // its own drawing name.
                    using (ExcelPicture n_picture = _oSheet.Drawings.AddPicture((string)style["name"] + "_" + style["_ROW"] + "_" + style["_COL"], n_img))
                    {
                        if (_fStyle)
                        {
                            if (fStyleImageEditAs_OneCell)
                            {
                                n_picture.EditAs = eEditAs.OneCell;
                            }
                            else if (fStyleImageEditAs_TwoCell)
                            {
                                n_picture.EditAs = eEditAs.TwoCell;
                            }
                            else if (fStyleImageEditAs_Absolute)
                            {
                                n_picture.EditAs = eEditAs.Absolute;
                            }
                            if (fStyleImagePrint)
                            {
                                n_picture.Print = true;
                            }
                            else
                            {
                                n_picture.Print = false;
                            }
                            if (fStyleImageLock)
                            {
                                n_picture.Locked = true;
                            }
                            else
                            {
                                n_picture.Locked = false;
                            }
                            // Rows and columns are zero-based here, and the padding is the offset
                            // from the top-left corner of the cell.
                            n_picture.SetPosition(vCell.Start.Row - 1, ncStyleImagePadding, vCell.Start.Column - 1, ncStyleImagePadding);
                            // Resized pictures take the computed size; otherwise any configured
                            // size is used, and with none the bitmap's own pixel size.
                            if (fStyleImageResize)
                            {
                                SetCellProc_TypeImgSetSize(n_picture, ncStyleImageSizeW, ncStyleImageSizeH);
                            }
                            else
                            {
                                if (ncStyleImageSizeW > 0 || ncStyleImageSizeH > 0)
                                {
                                    SetCellProc_TypeImgSetSize(n_picture, ncStyleImageSizeW, ncStyleImageSizeH);
                                }
                                else {
                                    SetCellProc_TypeImgSetSize(n_picture, n_img.Width, n_img.Height);
                                }
                            }
                        }
                    }

                    // Restores the CustomHeight value read before the picture was added.
                    _oSheet.CustomHeight = n_fcustomHeight;
                    n_img.Dispose();
                    v = true;

                    // The report lists the default font size in points and pixels, the default
                    // column width and row height, the cell size in both units, and the source and
                    // placed image sizes, with wrapping switched on so each item shows on its own
                    // line.
                    if (_oSheet_ImageInfo)
                    {
                        string n_dTxt = "";
                        n_dTxt += "既定のフォントサイズ[" + decimal.Truncate((decimal)_oBook_MaxFont).ToString() + "]（PT)" + Environment.NewLine;
                        n_dTxt += "既定のフォントサイズ[" + decimal.Truncate(_oBook_MaxFontWidth).ToString() + "]（PX)" + Environment.NewLine;
                        n_dTxt += "既定のセル幅[" + _oSheet_DefaultColWidth.ToString() + "]" + Environment.NewLine;
                        n_dTxt += "既定のセル高[" + _oSheet_DefaultRowHeight.ToString() + "]" + Environment.NewLine;
                        n_dTxt += "セル幅[" + nImageCellWidth.ToString() + "]（" + nImageCellWidthPx.ToString("#,###") + "PX）" + Environment.NewLine;
                        n_dTxt += "セル高[" + nImageCellHeight.ToString() + "]（" + nImageCellHeightPx.ToString("#,###") + "PX）" + Environment.NewLine;
                        n_dTxt += "画像サイズ[" + n_imgsetWidth.ToString("#,###") + "：" + n_imgsetHeight.ToString("#,###") + "PX]（元画像）" + Environment.NewLine;
                        if ((fStyleImageResize || ncStyleImageSizeW > 0) || ncStyleImageSizeH > 0)
                        {
                            n_dTxt += "画像サイズ[" + ncStyleImageSizeW.ToString("#,###") + "：" + ncStyleImageSizeH.ToString("#,###") + "PX]（貼り付け）" + Environment.NewLine;
                        }
                        else
                        {
                            n_dTxt += "画像サイズ[" + n_imgsetWidth.ToString("#,###") + "：" + n_imgsetHeight.ToString("#,###") + "PX]（貼り付け）" + Environment.NewLine;
                        }
                        n_dMsg = n_dTxt;
                        vCell.Style.WrapText = true;
                    }
                }
                // n_dMsg is only filled by the information report, so without it the cell text is
                // replaced by the empty message.
                vCell.Value = SetCellText(n_dMsg);
            }
            return v;
        }
        private void SetCellProc_TypeImgSetSize( ExcelPicture img, int nImageSizeW, int nImageSizeH)
        {
            // Sets the size first and then recomputes which column and offset the right edge ends
            // in, using the pixel widths of the columns.
            img.SetSize(nImageSizeW, nImageSizeH);
            SetCellProc_TypeImgSetSize_PixelWidth(img, nImageSizeW, img.From.Column, img.From.ColumnOff, STANDARD_DPI);
        }
        private void SetCellProc_TypeImgSetSize_PixelWidth(ExcelPicture img, int pixels, int col, int colOff, float dpi)
        {
            // 画像サイズがDPI指定による場合は微調整を行う
            pixels = (int)((pixels / (dpi / STANDARD_DPI))+0.5);

            // img.From.Column is zero-based, so col + 1 is the start column in Column() numbering.
            // Starting 5 px into a 64 px column A with 100 px: space left past A is 100 - 59 = 41
            // and the loop keeps subtracting the widths of further columns until the remainder
            // turns negative.
            int nextCellSpace = pixels - (col2px(col + 1) - colOff / EMU_PER_PIXEL);
            int overRemainPoint = colOff / EMU_PER_PIXEL + pixels;
            int chkCol = col + 2;

            while (nextCellSpace >= 0)
            {
                overRemainPoint = nextCellSpace;
                nextCellSpace -= col2px(chkCol++);
            }

            // In that example the loop runs once, so the end anchor is zero-based column 1 (column
            // B) at 41 * 9525 EMU.
            img.To.Column = chkCol - 2;
            img.To.ColumnOff = overRemainPoint * EMU_PER_PIXEL;
        }
        public string SetCellText(string v)
        {
            // Only the two-character sequence backslash and n is replaced; real line breaks pass
            // through unchanged. A null value throws.
            return v.Replace(@"\n",Environment.NewLine);
        }
        //
        // 既定の行の高さの設定
        //
        public void SetDefaultRowHeight()
        {
            // Requires a selected sheet: a stored height is pushed onto it, otherwise the sheet's
            // own default is remembered.
            if (_oSheet_DefaultRowHeight != 0)
            {
                _oSheet.DefaultRowHeight = _oSheet_DefaultRowHeight;
            }
            else
            {
                _oSheet_DefaultRowHeight = _oSheet.DefaultRowHeight;
            }
        }
        //
        // 改ページの設定
        //
        public void SetPrintPageBreak(string[] area, int dataCount)
        {
            // Rows per block come from the digits of the two addresses: "A1" and "H40" give 40 - 1
            // + 1 = 40. Letters are removed before parsing, so "AB12" counts as row 12.
            int rangeRows = int.Parse(Regex.Replace(area[1], "[^0-9]", "")) - int.Parse(Regex.Replace(area[0], "[^0-9]", "")) + 1;
            int intRow = 0;
            int idxSheet = 0;
            if (_oSheet != null)
            {
                idxSheet = _oSheet.Index;
            }
            if (idxSheet > 0)
            {
                try
                {
                    for (int count = 0; count < dataCount; count++)
                    {
                        if (count == 0)
                        {
                            // The first break falls on the template's last row and each later one
                            // one block further down: with dataCount 3 the breaks are rows 40, 80
                            // and 120.
                            intRow = int.Parse(Regex.Replace(area[1], "[^0-9]", ""));
                        }
                        else
                        {
                            intRow += rangeRows;
                        }

                        _o.Workbook.Worksheets[idxSheet].Row(intRow).PageBreak = true;
                        // The caller's array is changed in place; area[1] keeps its column letters
                        // and takes the latest break row, ending as "H120".
                        area[1] = Regex.Replace(area[1], "[0-9]", "") + intRow;
                    }

                    // The print area becomes the first cell through the last block, "A1:H120" in
                    // the example; errors are logged under the label SaveAs.
                    string n_str = string.Format("{0}:{1}", area[0], area[1]);
                    _o.Workbook.Worksheets[idxSheet].PrinterSettings.PrintArea = _o.Workbook.Worksheets[idxSheet].Cells[n_str];
                }
                catch (Exception e)
                {
                    Logs("SaveAs", e);
                }
            }
        }
        //
        // エクセルファイルを保存する - ファイル
        //
        public bool SaveAs(string fname)
        {
            // Returns false when no package is open or writing fails; the open package stays
            // usable either way.
            bool v = false;
            if (_o != null)
            {
                try
                {
                    _o.SaveAs(new FileInfo(fname));
                    v = true;
                }
                catch (Exception e) {

                    // An out-of-memory exception wrapped inside the save error gets a message
                    // naming the file, otherwise the exception's own text is logged.
                    if (e.InnerException != null && e.InnerException.GetType().ToString() == "System.OutOfMemoryException")
                    {
                        Logs("SaveAs", e, "ファイル名[" + fname + "]ファイルサイズが大きいため保存できません");
                    }
                    else
                    {
                        Logs("SaveAs", e);
                    }
                }
            }
            return v;
        }
        //
        // エクセルを解放する
        //
        public void Release()
        {
            // Disposes sheet, workbook and package in that order and clears all three handles, so
            // later calls see no open workbook and Open can start fresh.
            if (_oSheet != null)
            {
                _oSheet.Dispose();
            }
            if (_oBook != null)
            {
                _oBook.Dispose();
            }
            if (_o != null)
            {
                _o.Dispose();
            }
            _o = null;
            _oBook = null;
            _oSheet = null;
        }
    }
}
