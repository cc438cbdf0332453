// Stand-in for Excel's interop assembly (Microsoft.Office.Interop.Excel): Excel over COM can't be
// had here. It holds only the members that src/Excel.cs calls and hands the real .xlsx reading and
// writing on to ClosedXML.
using System;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveAsAccessMode
    {
        xlExclusive = 3,
        xlNoChange = 1,
        xlShared = 2
    }

    public interface _Application
    {
        Workbooks Workbooks { get; }
        void Quit();
    }

    public class Application : _Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        /// <summary>
        /// Quit does nothing in this stub, whereas Excel's Application.Quit shuts down the running
        /// Excel instance.
        /// </summary>
        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Open(string Filename)
        {
            return new Workbook(Filename);
        }
    }

    public class Workbook
    {
        private readonly XLWorkbook book;
        private string path;

        internal Workbook(string path)
        {
            this.path = path;
            book = new XLWorkbook(path);
            Worksheets = new Sheets(book);
        }

        public Sheets Worksheets { get; }

        public void Save()
        {
            book.SaveAs(path);
        }

        /// <summary>
        /// Only Filename is used, and the file is always written as .xlsx by ClosedXML, whereas
        /// Excel applies FileFormat, the passwords and AccessMode.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode,
            object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            path = (string)Filename;
            book.SaveAs(path);
        }

        public void Close()
        {
            book.Dispose();
        }
    }

    public class Sheets
    {
        private readonly XLWorkbook book;

        internal Sheets(XLWorkbook book)
        {
            this.book = book;
        }

        // Sheets are numbered from 1, as in Excel
        public Worksheet this[int index] => new Worksheet(book.Worksheet(index));
    }

    public class Worksheet
    {
        private readonly IXLWorksheet sheet;

        internal Worksheet(IXLWorksheet sheet)
        {
            this.sheet = sheet;
        }

        public string Name => sheet.Name;

        // An empty sheet's used range is A1, as in Excel
        public Range UsedRange => new Range(sheet.RangeUsed() ?? sheet.Range(1, 1, 1, 1));

        public Range Cells => new Range(sheet.Range(1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber));
    }

    public class Range
    {
        private readonly IXLRange range;
        private readonly int? count;

        internal Range(IXLRange range, int? count = null)
        {
            this.range = range;
            this.count = count;
        }

        // Row and column are counted from 1 within the range
        public Range this[int row, int column] => new Range(range.Cell(row, column).AsRange());

        public Range Rows => new Range(range, range.RowCount());

        public Range Columns => new Range(range, range.ColumnCount());

        public int Count => count ?? range.RowCount() * range.ColumnCount();

        // Value gives a date as DateTime, Value2 as its serial number
        public object Value
        {
            get
            {
                var cell = range.FirstCell();
                return cell.DataType == XLDataType.DateTime ? cell.GetDateTime() : Value2;
            }
            set { Value2 = value; }
        }

        public object Value2
        {
            get
            {
                // Only the range's first cell is read, whereas Excel returns a two-dimensional
                // array for a multi-cell range.
                var value = range.FirstCell().Value;
                switch (value.Type)
                {
                    case XLDataType.Blank: return null;
                    case XLDataType.Boolean: return value.GetBoolean();
                    case XLDataType.Number: return value.GetNumber();
                    case XLDataType.DateTime: return value.GetDateTime().ToOADate();
                    default: return value.ToString();
                }
            }
            set { range.FirstCell().Value = XLCellValue.FromObject(value); }
        }
    }
}
