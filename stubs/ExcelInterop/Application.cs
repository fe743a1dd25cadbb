// STAND-IN FOR THE EXCEL INTEROP ASSEMBLY, not part of the product. Excel can't be had on these machines, so this
// assembly, named Microsoft.Office.Interop.Excel, holds the types, enums and members that ExcelUpdater uses and does
// the work with served packages: ClosedXML opens the template, writes values and styles and saves copies, and
// LibreOffice (soffice --headless) turns a sheet or the workbook into PDF. Under Mono the engine is created through
// Microsoft.VisualBasic.Interaction.CreateObject("Excel.Application"), which finds the [ProgId] below.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlCalculation { xlCalculationAutomatic = -4105, xlCalculationManual = -4135, xlCalculationSemiautomatic = 2 }
    public enum XlFixedFormatType { xlTypePDF = 0, xlTypeXPS = 1 }
    public enum XlFixedFormatQuality { xlQualityStandard = 0, xlQualityMinimum = 1 }
    public enum XlHAlign { xlHAlignCenter = -4108, xlHAlignLeft = -4131, xlHAlignRight = -4152 }
    public enum XlVAlign { xlVAlignCenter = -4108, xlVAlignTop = -4160, xlVAlignBottom = -4107 }
    public enum XlLineStyle { xlContinuous = 1, xlLineStyleNone = -4142 }
    public enum XlBordersIndex { xlEdgeLeft = 7, xlEdgeTop = 8, xlEdgeBottom = 9, xlEdgeRight = 10 }
    public enum XlBorderWeight { xlThin = 2, xlMedium = -4138 }
    public enum XlFindLookIn { xlValues = -4163 }
    public enum XlLookAt { xlPart = 2, xlWhole = 1 }
    public enum XlSearchOrder { xlByRows = 1 }
    public enum XlSearchDirection { xlNext = 1, xlPrevious = 2 }
    public enum XlInsertShiftDirection { xlShiftDown = -4121 }
    public enum XlPasteType { xlPasteValues = -4163 }
    public enum XlPasteSpecialOperation { xlPasteSpecialOperationNone = -4142 }
    public enum XlCutCopyMode { xlCopy = 1 }

    [ComVisible(true)]
    [ProgId("Excel.Application")]
    public class Application
    {
        private readonly List<Workbook> _open = new List<Workbook>();

        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        /// <summary>
        /// Visible, ScreenUpdating, DisplayAlerts and EnableEvents are only stored and change
        /// nothing here, unlike Excel.
        /// </summary>
        public bool Visible { get; set; }
        public bool ScreenUpdating { get; set; }
        public bool DisplayAlerts { get; set; }
        public bool EnableEvents { get; set; }
        public object Calculation { get; set; } = XlCalculation.xlCalculationAutomatic;
        public Workbooks Workbooks { get; }
        /// <summary>
        /// This is the last opened workbook that is still open, not the workbook in the active
        /// window as in Excel.
        /// </summary>
        public Workbook ActiveWorkbook => _open.LastOrDefault();
        public XlCutCopyMode CutCopyMode { get; set; }
        internal Range Clipboard { get; set; }

        // Formulas are recalculated by LibreOffice when a sheet is converted.
        public void Calculate() { }
        public void CalculateFull() { }
        public void CalculateFullRebuild() { }

        internal void Opened(Workbook book) { _open.Add(book); }
        internal void Closed(Workbook book) { _open.Remove(book); }

        public void Quit()
        {
            // Open workbooks are closed without saving; no Excel process exists to end.
            foreach (var book in _open.ToList()) book.Close(false);
        }
    }

    public class Workbooks
    {
        private readonly Application _app;
        internal Workbooks(Application app) { _app = app; }

        public Workbook Open(string Filename)
        {
            // Files open through ClosedXML, so only the xlsx family loads, unlike Excel, which
            // also opens xls. Excel's other Open arguments are absent.
            var book = new Workbook(_app, new XLWorkbook(Filename), Filename);
            _app.Opened(book);
            return book;
        }
    }

    public class Workbook
    {
        internal readonly XLWorkbook Book;
        internal readonly Application App;
        private readonly string _path;

        internal Workbook(Application app, XLWorkbook book, string path)
        {
            App = app;
            Book = book;
            _path = path;
            Sheets = new Sheets(this);
        }

        public Sheets Sheets { get; }
        public void Calculate() { }
        public void Save() { Book.Save(); }

        public void Close(object SaveChanges = null)
        {
            // Saves only when SaveChanges is true. If it is omitted or null, the workbook closes
            // unsaved, where Excel asks the user when there are changes.
            if (SaveChanges is bool save && save) Book.Save();
            Book.Dispose();
            App.Closed(this);
        }

        public void ExportAsFixedFormat(XlFixedFormatType Type, object Filename, object Quality = null, object IncludeDocProperties = null,
            object IgnorePrintAreas = null, object From = null, object To = null, object OpenAfterPublish = null, object FixedFormatExtClassPtr = null)
        {
            // Type, Quality, IncludeDocProperties, IgnorePrintAreas and OpenAfterPublish are
            // ignored, so xlTypeXPS still produces a PDF.
            Pdf.Export(Book, null, Filename.ToString(), From, To);
        }
    }

    public class Sheets
    {
        private readonly Workbook _book;
        internal Sheets(Workbook book) { _book = book; }

        /// <summary>A sheet by 1-based position or by name.</summary>
        public dynamic this[object index]
        {
            get
            {
                IXLWorksheet sheet = index is string name ? _book.Book.Worksheet(name) : _book.Book.Worksheet(Convert.ToInt32(index));
                return new Worksheet(_book, sheet);
            }
        }
    }

    public class PageSetup
    {
        private readonly IXLWorksheet _sheet;
        internal PageSetup(IXLWorksheet sheet) { _sheet = sheet; }

        public string CenterHeader
        {
            get { return _sheet.PageSetup.Header.Center.GetText(XLHFOccurrence.AllPages); }
            set
            {
                _sheet.PageSetup.Header.Center.Clear();
                _sheet.PageSetup.Header.Center.AddText(value ?? "");
            }
        }
    }

    public class Worksheet
    {
        internal readonly Workbook Book;
        internal readonly IXLWorksheet Sheet;

        internal Worksheet(Workbook book, IXLWorksheet sheet)
        {
            Book = book;
            Sheet = sheet;
        }

        public PageSetup PageSetup => new PageSetup(Sheet);
        public RangeAccessor Range => new RangeAccessor(this);
        public Range Cells => new Range(this, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber);
        public Range Rows => new Range(this, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber, rows: true);
        public void Calculate() { }

        public void ExportAsFixedFormat(XlFixedFormatType Type, object Filename, object Quality = null, object IncludeDocProperties = null,
            object IgnorePrintAreas = null, object From = null, object To = null, object OpenAfterPublish = null, object FixedFormatExtClassPtr = null)
        {
            Pdf.Export(Book.Book, Sheet.Name, Filename.ToString(), From, To);
        }
    }

    /// <summary>Worksheet.Range[...]: an address ("C7", "A1:B2", a defined name) or two corner cells.</summary>
    public class RangeAccessor
    {
        private readonly Worksheet _ws;
        internal RangeAccessor(Worksheet ws) { _ws = ws; }

        public Range this[object Cell1]
        {
            get
            {
                if (Cell1 is Range r) return r;
                string address = Cell1.ToString();
                var named = _ws.Book.Book.DefinedNames.Where(n => n.Name == address).Select(n => n.Ranges.FirstOrDefault()).FirstOrDefault()
                            ?? _ws.Sheet.DefinedNames.Where(n => n.Name == address).Select(n => n.Ranges.FirstOrDefault()).FirstOrDefault();
                var xl = named ?? _ws.Sheet.Range(address);
                return new Range(_ws, xl.RangeAddress.FirstAddress.RowNumber, xl.RangeAddress.FirstAddress.ColumnNumber,
                    xl.RangeAddress.LastAddress.RowNumber, xl.RangeAddress.LastAddress.ColumnNumber);
            }
        }

        public Range this[object Cell1, object Cell2]
        {
            get
            {
                Range a = this[Cell1], b = this[Cell2];
                return new Range(_ws, Math.Min(a.Row, b.Row), Math.Min(a.Column, b.Column), Math.Max(a.LastRow, b.LastRow), Math.Max(a.LastColumn, b.LastColumn));
            }
        }
    }

    public class Font
    {
        private readonly Range _range;
        internal Font(Range range) { _range = range; }
        public object Name { get { return _range.Xl.Style.Font.FontName; } set { _range.Xl.Style.Font.FontName = value.ToString(); } }
        public object Size { get { return _range.Xl.Style.Font.FontSize; } set { _range.Xl.Style.Font.FontSize = Convert.ToDouble(value); } }
    }

    public class Border
    {
        private readonly Range _range;
        private readonly XlBordersIndex _edge;
        private XLBorderStyleValues _style = XLBorderStyleValues.Thin;

        internal Border(Range range, XlBordersIndex edge)
        {
            _range = range;
            _edge = edge;
        }

        public object LineStyle
        {
            // The getter always answers xlContinuous, and the setter removes the edge for any
            // other style, such as a dashed one. Excel reports and draws the real style.
            get { return XlLineStyle.xlContinuous; }
            set { Apply(Equals(value, XlLineStyle.xlContinuous) ? _style : XLBorderStyleValues.None); }
        }

        public object Weight
        {
            get { return _style == XLBorderStyleValues.Medium ? XlBorderWeight.xlMedium : XlBorderWeight.xlThin; }
            set
            {
                _style = Equals(value, XlBorderWeight.xlMedium) ? XLBorderStyleValues.Medium : XLBorderStyleValues.Thin;
                Apply(_style);
            }
        }

        private void Apply(XLBorderStyleValues style)
        {
            var border = _range.Xl.Style.Border;
            switch (_edge)
            {
                case XlBordersIndex.xlEdgeLeft: border.LeftBorder = style; break;
                case XlBordersIndex.xlEdgeTop: border.TopBorder = style; break;
                case XlBordersIndex.xlEdgeBottom: border.BottomBorder = style; break;
                default: border.RightBorder = style; break;
            }
        }
    }

    public class Borders
    {
        private readonly Range _range;
        internal Borders(Range range) { _range = range; }
        public Border this[XlBordersIndex Index] => new Border(_range, Index);
    }

    /// <summary>A rectangle of cells of one sheet.</summary>
    public class Range
    {
        private readonly Worksheet _ws;
        private readonly bool _rows;
        internal readonly int LastRow, LastColumn;

        internal Range(Worksheet ws, int row, int column, int lastRow, int lastColumn, bool rows = false)
        {
            _ws = ws;
            Row = row;
            Column = column;
            LastRow = lastRow;
            LastColumn = lastColumn;
            _rows = rows;
        }

        internal IXLRange Xl => _ws.Sheet.Range(Row, Column, LastRow, LastColumn);
        public int Row { get; }
        public int Column { get; }
        public Worksheet Worksheet => _ws;
        public Font Font => new Font(this);
        public Borders Borders => new Borders(this);
        public string Address => "$" + XLHelper.GetColumnLetterFromNumber(Column) + "$" + Row;

        /// <summary>Cells[row, column], relative to the top-left cell.</summary>
        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int r = Row + Convert.ToInt32(RowIndex) - 1, c = Column + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(_ws, r, c, r, c);
            }
        }

        /// <summary>Rows[i]: the i-th row.</summary>
        public dynamic this[object RowIndex]
        {
            get
            {
                int r = Row + Convert.ToInt32(RowIndex) - 1;
                return _rows ? new Range(_ws, r, 1, r, XLHelper.MaxColumnNumber) : new Range(_ws, r, Column, r, Column);
            }
        }

        public dynamic Value
        {
            get
            {
                // Only the top-left cell is read, even for a larger range, where Excel returns a
                // two-dimensional array.
                var v = _ws.Sheet.Cell(Row, Column).Value;
                if (v.IsBlank) return null;
                if (v.IsNumber) return v.GetNumber();
                if (v.IsBoolean) return v.GetBoolean();
                if (v.IsDateTime) return v.GetDateTime();
                return v.ToString();
            }
            set { Write(value); }
        }

        public dynamic Value2
        {
            // Same as Value here, so dates come back as DateTime; Excel's Value2 gives dates as
            // serial numbers.
            get { return Value; }
            set { Write(value); }
        }

        private void Write(object value)
        {
            if (value is object[,] grid)
            {
                for (int i = 0; i < grid.GetLength(0); i++)
                    for (int j = 0; j < grid.GetLength(1); j++)
                        SetCell(_ws.Sheet.Cell(Row + i, Column + j), grid[i, j]);
                return;
            }
            foreach (var cell in Xl.Cells()) SetCell(cell, value);
        }

        private static void SetCell(IXLCell cell, object value)
        {
            switch (value)
            {
                case null: cell.Value = Blank.Value; break;
                case double d: cell.Value = d; break;
                case int i: cell.Value = i; break;
                case bool b: cell.Value = b; break;
                case DateTime t: cell.Value = t; break;
                // Any other type, such as decimal, long or float, is written as text, where Excel
                // would store a number.
                default: cell.Value = value.ToString(); break;
            }
        }

        public object RowHeight
        {
            get { return _ws.Sheet.Row(Row).Height; }
            set
            {
                double height = Convert.ToDouble(value);
                // At most 1001 rows from the first are changed, so setting the height on the whole
                // sheet's Rows reaches only rows 1 to 1001; Excel sets every row.
                for (int r = Row; r <= Math.Min(LastRow, Row + 1000); r++)
                {
                    if (height < 0) _ws.Sheet.Row(r).AdjustToContents();
                    else _ws.Sheet.Row(r).Height = height;
                }
            }
        }

        public object WrapText { get { return Xl.Style.Alignment.WrapText; } set { Xl.Style.Alignment.WrapText = Convert.ToBoolean(value); } }

        public object HorizontalAlignment
        {
            get { return Xl.Style.Alignment.Horizontal; }
            set
            {
                Xl.Style.Alignment.Horizontal = Equals(value, XlHAlign.xlHAlignCenter) ? XLAlignmentHorizontalValues.Center
                    : Equals(value, XlHAlign.xlHAlignRight) ? XLAlignmentHorizontalValues.Right : XLAlignmentHorizontalValues.Left;
            }
        }

        public object VerticalAlignment
        {
            get { return Xl.Style.Alignment.Vertical; }
            set
            {
                Xl.Style.Alignment.Vertical = Equals(value, XlVAlign.xlVAlignCenter) ? XLAlignmentVerticalValues.Center
                    : Equals(value, XlVAlign.xlVAlignBottom) ? XLAlignmentVerticalValues.Bottom : XLAlignmentVerticalValues.Top;
            }
        }

        public void AutoFit()
        {
            // Only row heights are fitted, never column widths, again for at most 1001 rows.
            for (int r = Row; r <= Math.Min(LastRow, Row + 1000); r++) _ws.Sheet.Row(r).AdjustToContents();
        }

        public void Merge()
        {
            if (Row != LastRow || Column != LastColumn) Xl.Merge();
        }

        public void Copy()
        {
            // The range is only recorded in the application object; nothing reaches the system
            // clipboard, unlike Excel.
            _ws.Book.App.Clipboard = this;
        }

        public void PasteSpecial(XlPasteType Paste = XlPasteType.xlPasteValues, XlPasteSpecialOperation Operation = XlPasteSpecialOperation.xlPasteSpecialOperationNone, object SkipBlanks = null, object Transpose = null)
        {
            var source = _ws.Book.App.Clipboard;
            if (source == null) return;
            // Values are always pasted cell for cell; Paste, Operation, SkipBlanks and Transpose
            // are ignored.
            for (int r = 0; r <= source.LastRow - source.Row; r++)
                for (int c = 0; c <= source.LastColumn - source.Column; c++)
                    _ws.Sheet.Cell(Row + r, Column + c).Value = source._ws.Sheet.Cell(source.Row + r, source.Column + c).Value;
        }

        public void Insert(object Shift = null)
        {
            Xl.InsertRowsAbove(LastRow - Row + 1);
        }

        /// <summary>Find("*", after, ..., xlPrevious): the last used cell; any other text: its first cell holding it.</summary>
        public Range Find(object What, object After = null, object LookIn = null, object LookAt = null, object SearchOrder = null,
            object SearchDirection = null, object MatchCase = null)
        {
            // After, LookIn, LookAt and SearchOrder are ignored, so xlWhole still matches part of
            // a cell's text. "*" gives the first or last used cell of the whole sheet, not of this
            // range.
            string what = What?.ToString() ?? "";
            IXLCell found;
            if (what == "*")
                found = Equals(SearchDirection, XlSearchDirection.xlPrevious) ? _ws.Sheet.LastCellUsed() : _ws.Sheet.FirstCellUsed();
            else
                found = Xl.CellsUsed().FirstOrDefault(c => c.GetString().IndexOf(what, Equals(MatchCase, true) ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase) >= 0);
            if (found == null) return null;
            int row = found.Address.RowNumber, column = found.Address.ColumnNumber;
            return new Range(_ws, row, column, row, column);
        }
    }

    /// <summary>Turns a workbook, or one of its sheets, into PDF with LibreOffice.</summary>
    internal static class Pdf
    {
        internal static void Export(XLWorkbook book, string sheetName, string pdfPath, object from, object to)
        {
            string dir = Path.Combine(Path.GetTempPath(), "pep3-excel-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string xlsx = Path.Combine(dir, "export.xlsx");
                book.SaveAs(xlsx);
                if (sheetName != null)
                {
                    using (var copy = new XLWorkbook(xlsx))
                    {
                        foreach (var other in copy.Worksheets.Where(w => w.Name != sheetName).ToList()) other.Delete();
                        copy.Save();
                    }
                }
                string filter = "pdf";
                if (from is int || to is int)
                {
                    string pages = (from is int f ? f : 1) + "-" + (to is int t ? t.ToString() : "");
                    filter = "pdf:calc_pdf_Export:{\"PageRange\":{\"type\":\"string\",\"value\":\"" + pages + "\"}}";
                }
                var psi = new ProcessStartInfo("soffice", "--headless --norestore \"-env:UserInstallation=file://" + dir + "/profile\" --convert-to \"" + filter.Replace("\"", "\\\"") + "\" --outdir \"" + dir + "\" \"" + xlsx + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                };
                using (var process = Process.Start(psi))
                {
                    string errors = process.StandardError.ReadToEnd();
                    process.StandardOutput.ReadToEnd();
                    process.WaitForExit(120000);
                    string produced = Path.Combine(dir, "export.pdf");
                    if (!File.Exists(produced)) throw new IOException("LibreOffice did not produce a PDF: " + errors);
                    File.Copy(produced, pdfPath, true);
                }
            }
            finally
            {
                try { Directory.Delete(dir, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
            }
        }
    }
}
