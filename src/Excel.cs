/*
 * Wraps one worksheet of a workbook opened through Excel COM interop, reading and writing cells by
 * position and saving the workbook. The constructor opens the file and caches the sheet name and
 * used-range size. Dispose closes the workbook, quits the Excel instance this object started and
 * releases the COM references.
 */
using System;
using _Excel=Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace ExcelSpace
{
    public class Excel:IDisposable
    {
        private _Excel.Workbook wb;
        private _Excel.Worksheet ws;
        private string _loSName;
        private int _numcols;
        private int _numrows;

        public int NumRows
        {
            get { return _numrows; }
            set { _numrows = value; }
        }
        public int NumCols
        {
            get { return _numcols; }
            set { _numcols = value; }
        }
        public string SName
        {
            get { return _loSName;}
            set { _loSName = value;}
        }

        private string path = "";

        /// <summary>
        /// Each instance starts its own Excel application as soon as it is constructed.
        /// </summary>
        private _Excel._Application excel = new _Excel.Application();

        public Excel(string path, int sheet)
        {
            this.path=path;
            wb = excel.Workbooks.Open(path);
            // Here sheet is Excel's 1-based index, so 1 selects the first worksheet.
            ws = wb.Worksheets[sheet];
            _loSName = ws.Name;
            // These are the dimensions of the used range, which need not start at cell A1.
            _numcols = ws.UsedRange.Columns.Count;
            _numrows = ws.UsedRange.Rows.Count;
        }

        public string ReadCell(int i, int j)
        {
            string strout=string.Empty;
            // Converts 0-based indices to Excel's 1-based cells, so (0,0) reads A1.
            i++;
            j++;
            object cellval = ws.Cells[i, j].Value;
            // An empty cell yields null and returns an empty string.
            if (cellval != null)
                strout=Convert.ToString(cellval);
            return (strout);
        }

        public void WriteToCell(int i, int j, string s)
        {
            i++;
            j++;
            ws.Cells[i, j].Value2 = s;
        }


        /// <summary>
        /// Unlike ReadCell, row and columns here are 1-based. Every value is followed by a comma,
        /// so three cells give "a,b,c,". On an exception, strout holds the exception text and false
        /// is returned.
        /// </summary>
        public bool Readrow(int row, int colcount,ref string strout)
        {
            strout = "";
            for(int i=1; i<=colcount; i++)
            {
                try
                {
                        strout += (ws.Cells[row, i].Value2 + ",");
                }
                catch (Exception ex)
                {
                    strout = ex.ToString();
                    return(false);
                }
               
            }


            return(true);
        }
 


        public void Save()
        {
            wb.Save();
        }

        public void SaveAs(string path)
        {
            wb.SaveAs(path, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, _Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
        }

        public void Dispose()
        {
            // Collecting first lets wrappers left by cell accesses be finalized before the
            // explicit releases below.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            if (Marshal.IsComObject(ws)) Marshal.ReleaseComObject(ws);

            // The workbook is closed before its reference is released, because Close needs the
            // live object.
            wb.Close();
            if (Marshal.IsComObject(wb)) Marshal.ReleaseComObject(wb);

            excel.Quit();
            if (Marshal.IsComObject(excel)) Marshal.ReleaseComObject(excel);
        }
    }
}
