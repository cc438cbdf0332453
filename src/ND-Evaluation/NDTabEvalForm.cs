/*
 * Loads part definitions from one spreadsheet in the working directory into PDefList, the model
 * combo and AllParts, and selecting a model copies that row's defaults into the controls through
 * setPartVariables. Form Load also picks the first connected interface (I2C, then SPI, else a
 * placeholder BaseInterface). Timer1 then polls every 500 ms, re-detecting the interface when a
 * read fails and selecting the model the device reports. Mode handlers keep DAV count and sample
 * interval consistent through BaseDivisor (ms = DAV × 1000 / BaseDivisor). The Start/Stop and
 * Pause buttons only switch state and flags; the sampling loop itself lives in StartSampling.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Text;


namespace VELLELIA
{
    [SuppressMessage("ReSharper", "LocalizableElement")]
    public partial class NDTabEvalForm : Form
    {
        private const string BaseSoftwareNumber = "SYREVAN-0148";
        private const string CurrentRev = "C";
        /// <summary>
        /// Evaluates to "SYREVAN-0148C01"; it appears in the version label, trace-file headers and
        /// load error messages. The spreadsheet search pattern in Form Load spells out the same
        /// base number and revision letter separately.
        /// </summary>
        private const string SoftwareAndVersion = BaseSoftwareNumber + CurrentRev + "01";

        // Process Control Variables
        //----------------------------------------------
        
        public class PartDef_struct
        {
            /// <summary>
            /// Each PartDef_struct holds one spreadsheet data row. Model links the row to the model
            /// combo and to the model text a device reports.
            /// </summary>
            public string Model;
            public string PartDesc;
            public string Class;
            /// <summary>
            /// Compared with Model8BStr and Model8BUStr to choose signed or unsigned decoding of
            /// the reading.
            /// </summary>
            public string AcqModel;
            public string SensType;
            /// <summary>
            /// Fractions of the 65536-count scale that map to the ends of the range in the
            /// acquisition conversion.
            /// </summary>
            public double PctLo;
            public double PctHi;
            /// <summary>
            /// Checked to 0–8 at load; sets how many ranges the range combo lists, starting at
            /// absolute index FSindexOffset.
            /// </summary>
            public int NumFSIndicies;
            public int FSindexOffset;
            /// <summary>
            /// Links DAV count and sample interval: ms = DAV × 1000 / BaseDivisor.
            /// </summary>
            public double BaseDivisor;

            /// <summary>
            /// Absolute range index, checked against FSindexOffset..7 at load; setPartVariables
            /// subtracts the offset to get the combo position.
            /// </summary>
            public int DefFSDex;
            public int DefBWdex;
            public bool DefNotch;
            public string DefSyncAsync;
            public int DefSampInt;
            public int DefDAV;
            public bool DefAutoDAV;
            public int DefNumSamp;
            public bool DefFileSave;
            public bool DefBasicData;
            public string DefFileDelim;
            public string DefFileName;
            public string DefRootDir;

            public string PriUnits;
            public string SecUnits;
            public double ConvPriToSec;

            public string Comment;
            public string RowRev;
            public string RowDate;
            public string Revby;

            /// <summary>
            /// Eight-slot tables filled from columns whose titles end in a digit 0–7; FSV is parsed
            /// from the FSRng text of the same column.
            /// </summary>
            public string[] strRng = new string[8];
            public double[] mFSrng = new double[8];
            public string[] FSRng = new string[8];
            public double[] FSV = new double[8];
            public double[] BW = new double[8];
            public int[] AutoDAVValues = new int[8];
            /// <summary>
            /// Filled from the columns DefUserFld1 to DefUserFld3.
            /// </summary>
            public string[] DefUser = new string[3];
            public string[] DispFormPri = new string[8];
            public string[] DispFormSec = new string[8];
        }

        /// <summary>
        /// Column titles expected in row 0 of the spreadsheet; indexed fields add a digit, e.g.
        /// "HPrng3" or "DefUserFld1". Some titles differ from the field names: mFSrng reads
        /// "LPrng", FSRng reads "HPrng" and BaseDivisor reads "Divisor".
        /// </summary>
        public const string ModelHdr = "Model";
        public const string PartDescHdr = "PartDesc";
        public const string ClassHdr = "Class";
        public const string AcqModelHdr = "AcqModel";
        public const string SensTypeHdr = "SensType";
        public const string PctLoHdr = "PctLo";
        public const string PctHiHdr = "PctHi";
        public const string strRngHdr = "strRng";
        public const string mFSrngHdr = "LPrng";
        public const string NumFSIndiciesHdr = "NumFSindicies";
        public const string FSindexOffsetHdr = "FSindexOffset";
        public const string BaseDivisorHdr = "Divisor";
        public const string FSrngHdr = "HPrng";
        /// <summary>
        /// Also used as the bandwidth column title in trace-file headers.
        /// </summary>
        public const string BWHdr = "BW";
        public const string AutoDAVHdr = "AutoDAV";
        public const string DefFSDexHdr = "DefFSDex";
        public const string DefBWdexHdr = "DefBWdex";
        public const string DefNotchHdr = "DefNotch";
        public const string DefSyncAsyncHdr = "DefSyncAsync";
        public const string DefSampIntHdr = "DefSampInt";
        public const string DefDAVHdr = "DefDAV";
        public const string DefAutoDAVHdr = "DefAutoDAV";
        public const string DefNumSampHdr = "DefNumSamp";
        public const string DefFileSaveHdr = "DefFileSave";
        public const string DefBasicDataHdr = "DefBasicData";
        public const string DefFileDelimHdr = "DefFileDelim";
        public const string DefFileNameHdr = "DefFileName";
        public const string DefRootDirHdr = "DefRootDir";
        public const string DefUserHdr = "DefUserFld";
        public const string PriUnitsHdr = "PriUnits";
        public const string SecUnitsHdr = "SecUnits";
        public const string ConvPriToSecHdr = "ConvPriToSec";
        public const string DispFormPriHdr = "DispFormPri";
        public const string DispFormSecHdr = "DispFormSec";
        public const string CommentHdr = "Comment";
        public const string RowRevHdr = "RowRev";
        public const string RowDateHdr = "Date";
        public const string RevByHdr = "RevBy";
        public const string Model8BStr = "Model8B";
        public const string Model8BUStr = "Model8BU";

        /// <summary>
        /// Header text to column index, built from row 0; if a title repeats, the later column
        /// wins.
        /// </summary>
        private readonly Dictionary<string, int> ProcVarDict = new Dictionary<string, int>();
        private readonly List<PartDef_struct> PDefList = new List<PartDef_struct>();
        private PartDef_struct currentPartProc = new PartDef_struct();
        /// <summary>
        /// Distinct model names from PDefList; updateDisplay and Timer1_Tick count a device as
        /// known only if its model is listed here.
        /// </summary>
        private List<string> AllParts = new List<string>();
        /// <summary>
        /// Header of the last cell lookup, set before each read so the error handler in
        /// FillPDefList can name the failing column.
        /// </summary>
        public string CurHdr = "";
        //-------------------------------
        #region Excel Process Variable File Processing
        private void NDTabEvalForm_Load(object sender, EventArgs e)
        {
            //
            // Load Product Definition Data from latest excel file
            //
            var currdir = Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar;
            // Directory.GetFiles wildcard, matched in the working directory; exactly one file must
            // match, or GetProcessVariableFileName shows a message and throws.
            const string pattern = @"_SYREVAN-0148C.ModelInf.R*.xlsx";
            string efilename;
            try
            {
                efilename = GetProcessVariableFileName(currdir, pattern);
            }
            catch
            {
                // Each load failure has already shown its message; exiting and returning keeps the
                // rest of Load from running without part data.
                Application.Exit();
                return;
            }

            try
            {
                FillPDefList(efilename);
            }
            catch
            {
                Application.Exit();
                return;
            }

            // Distinct keeps first-appearance order, so the combo follows the spreadsheet's row
            // order.
            var partModels = PDefList.Select(x => x.Model).Distinct();
            comboModelSelect.Items.Clear();
            foreach (var partmodel in partModels)
            {
                comboModelSelect.Items.Add(partmodel);
                AllParts.Add(partmodel);
            }

            // The spreadsheet needs at least one data row. Setting SelectedIndex to 0 fires
            // comboModelSelect_SelectedIndexChanged, which applies that part's defaults.
            currentPartProc = PDefList.First();
            comboModelSelect.SelectedIndex = 0;
            //--------------------------------

            // Setup Interfaces
            I2CComm = new I2CInterfaceClass();
            SPIComm = new SPIInterfaceClass();
            // I2C wins when both report a connection; with neither, a BaseInterface keeps Comm
            // assigned and LastComm marks that no real interface is present.
            if (I2CComm.GetConnectionStatus())
            {
                Comm = I2CComm;
                ToolStripStatusLabel_AppStatus.Text = @"Interface Status: I2C CONNECTED";
                ToolStripStatusLabel_AppStatus.ForeColor = Color.Black;
                LastComm = LastComTyp.I2cInt;
            }
            else if (SPIComm.GetConnectionStatus())
            {
                Comm = SPIComm;
                ToolStripStatusLabel_AppStatus.Text = @"Interface Status: SPI CONNECTED";
                ToolStripStatusLabel_AppStatus.ForeColor = Color.Black;
                LastComm = LastComTyp.SPIInt;
            }
            else
            {
                Comm = new BaseInterface();
                ToolStripStatusLabel_CmdStatus.Text = "";
                ToolStripStatusLabel_AppStatus.Text = @"Interface Status: NOT CONNECTED";
                ToolStripStatusLabel_AppStatus.ForeColor = Color.Red;
                MessageBox.Show(@"Interface not found!");
                LastComm = LastComTyp.BaseInt;
            }

            // Only a real interface gets setting 20 and a reset pulse (ApplyReset, then
            // RemoveReset).
            if (LastComm != LastComTyp.BaseInt)
            {
                Comm.ConfigureInterface(20);
                Comm.ApplyReset();
                Comm.RemoveReset();
            }
            // The minimum comes from the active interface and is refreshed on every Timer1 tick.
            sampleInterval.Minimum = Comm.GetMinimumSampleInterval();

            //Set up form first time
            setFormFieldsforStopped();
            SampleState = SampleStateEn.Stopped;
            buttonStartSample.BackColor = stoppedcolor;
            buttonStartSample.FlatStyle = FlatStyle.Standard;
            buttonStartSample.UseVisualStyleBackColor = true;
            // Paints the standard style before the button is enabled, in the same order
            // setStartDisabled uses.
            Application.DoEvents();
            buttonStartSample.Enabled = true;
            buttonPause.Enabled = false;
            buttonDelta.Enabled = false;
            resetDelta();
            version.Text = SoftwareAndVersion;

            //Start Connection Checker
            Timer1.Enabled = true;
            // Timer1's 500 ms tick tracks interface and device model; StartSampling stops it for
            // the length of a run.
            Timer1.Start();

        }

        /// <summary>
        /// Reads sheet 1 of the workbook: row 0 fills ProcVarDict and every later row becomes a
        /// PartDef_struct. Any exception in the loop, whether a missing column, an unparsable
        /// number or a failed check, is caught, reported with the cell address from CurHdr and row,
        /// and rethrown so Form Load exits.
        /// </summary>
        private void FillPDefList(string efilename)
        {
            var row = 0;
            try
            {
                using (var excel = new ExcelSpace.Excel(efilename, 1))
                {
                    var numRows = excel.NumRows;
                    var numCols = excel.NumCols;

                    // Map column headers to column indices
                    for (var col = 0; col < numCols; col++)
                        ProcVarDict[excel.ReadCell(0, col)] = col;

                    for (row = 1; row < numRows; row++)
                    {
                        var partDef = new PartDef_struct();
                        partDef.Model = GetTableString(excel, row, ModelHdr);
                        partDef.PartDesc = GetTableString(excel, row, PartDescHdr);
                        partDef.Class = GetTableString(excel, row, ClassHdr);
                        partDef.AcqModel = GetTableString(excel, row, AcqModelHdr);
                        partDef.SensType = GetTableString(excel, row, SensTypeHdr);
                        partDef.PctHi = GetTableDouble(excel, row, PctHiHdr);
                        partDef.PctLo = GetTableDouble(excel, row, PctLoHdr);
                        partDef.NumFSIndicies = GetTableInt(excel, row, NumFSIndiciesHdr, 0, 8);
                        partDef.FSindexOffset = GetTableInt(excel, row, FSindexOffsetHdr);
                        partDef.BaseDivisor = GetTableDouble(excel, row, BaseDivisorHdr);
                        partDef.DefFSDex = GetTableInt(excel, row, DefFSDexHdr, partDef.FSindexOffset, 7);
                        partDef.DefBWdex = GetTableInt(excel, row, DefBWdexHdr);
                        partDef.DefNotch = GetTableBool(excel, row, DefNotchHdr, "Y", "N");
                        partDef.DefSyncAsync = GetTableString(excel, row, DefSyncAsyncHdr);
                        Utils.EitherOr(partDef.DefSyncAsync, "Sync", "Async");
                        partDef.DefSampInt = GetTableInt(excel, row, DefSampIntHdr);
                        partDef.DefDAV = GetTableInt(excel, row, DefDAVHdr, 0, 255);
                        partDef.DefAutoDAV = GetTableBool(excel, row, DefAutoDAVHdr, "Y", "N");
                        partDef.DefNumSamp = GetTableInt(excel, row, DefNumSampHdr);
                        partDef.DefFileSave = GetTableBool(excel, row, DefFileSaveHdr, "Y", "N");
                        partDef.DefBasicData = GetTableBool(excel, row, DefBasicDataHdr, "Y", "N");
                        partDef.DefFileDelim = GetTableString(excel, row, DefFileDelimHdr);
                        Utils.EitherOr(partDef.DefFileDelim, "Comma", "Semicolon");
                        partDef.DefFileName = GetTableString(excel, row, DefFileNameHdr);
                        partDef.DefRootDir = GetTableString(excel, row, DefRootDirHdr);

                        for (var i = 0; i < 3; i++)
                            partDef.DefUser[i] = GetTableString(excel, row, DefUserHdr + (i + 1));

                        for (var i = 0; i < 8; i++)
                        {
                            partDef.FSRng[i] = GetTableString(excel, row, FSrngHdr + i);
                            // double.Parse uses the current culture, so decimal separators in the
                            // sheet must match the machine's settings.
                            partDef.FSV[i] = double.Parse(partDef.FSRng[i]);
                            partDef.BW[i] = GetTableDouble(excel, row, BWHdr + i);
                            partDef.AutoDAVValues[i] = GetTableInt(excel, row, AutoDAVHdr + i);
                            partDef.DispFormPri[i] = GetTableString(excel, row, DispFormPriHdr + i);
                            partDef.DispFormSec[i] = GetTableString(excel, row, DispFormSecHdr + i);
                            partDef.strRng[i] = GetTableString(excel, row, strRngHdr + i);
                            partDef.mFSrng[i] = GetTableDouble(excel, row, mFSrngHdr + i);
                        }

                        partDef.PriUnits = GetTableString(excel, row, PriUnitsHdr);
                        partDef.SecUnits = GetTableString(excel, row, SecUnitsHdr);
                        partDef.ConvPriToSec = GetTableDouble(excel, row, ConvPriToSecHdr);
                        partDef.Comment = GetTableString(excel, row, CommentHdr);
                        partDef.RowRev = GetTableString(excel, row, RowRevHdr);
                        partDef.RowDate = GetTableString(excel, row, RowDateHdr);
                        partDef.Revby = GetTableString(excel, row, RevByHdr);
                        PDefList.Add(partDef);
                    }
                }
            }
            catch
            {
                // If CurHdr itself is not in ProcVarDict, the column title is missing, and that is
                // reported without a cell address.
                int col;
                string cellName;
                try
                {
                    col = ProcVarDict[CurHdr];
                }
                catch
                {
                    MessageBox.Show(SoftwareAndVersion + "\r\nCouldn't find \"" + CurHdr + "\" column in file:\r\n" + efilename + "\r\nApplication closing");
                    throw new Exception();
                }

                // Build spreadsheet style cell name (e.g. B12 or AC7)
                if (col > 25)
                    cellName = ((char)(col / 26 + 64)).ToString() + ((char)(col % 26 + 65)) + (row + 1);
                else
                    cellName = ((char)(col % 26 + 65)).ToString() + (row + 1);

                // The address is built above: column index 2 → "C" and 28 → "AC" (28 / 26 = 1 →
                // 'A', 28 % 26 = 2 → 'C'); row + 1 turns the zero-based index into the sheet's row
                // number. The two-letter form covers column indices up to 701.
                MessageBox.Show(SoftwareAndVersion + "Problem with cell value " + cellName + " in file:\r\n" + efilename + "\r\nApplication closing");
                throw new Exception();
            }
        }

        /// <summary>
        /// Returns the single match; none or several show a message and throw, which Form Load
        /// turns into an exit.
        /// </summary>
        private string GetProcessVariableFileName(string procdir, string ProcSearchfile)
        {
            var files = Directory.GetFiles(procdir, ProcSearchfile);
            if (files.Length > 1)
            {
                MessageBox.Show(SoftwareAndVersion + "\r\nMultiple Process Variable files found: " + ProcSearchfile + "\r\nApplication closing");
                throw new Exception();
            }
            if (files.Length == 0)
            {
                MessageBox.Show(SoftwareAndVersion + "\r\nNo process variable file found\r\nApplicaiton closing");
                throw new Exception();
            }
            return files[0];
        }

        /// <summary>
        /// Each GetTable helper stores the header in CurHdr before the lookup, so a
        /// KeyNotFoundException or parse failure can be traced to its column; number parsing uses
        /// the current culture.
        /// </summary>
        private string GetTableString(ExcelSpace.Excel efile, int rowdex, string Hdr)
        {
            CurHdr = Hdr;
            return efile.ReadCell(rowdex, ProcVarDict[CurHdr]);
        }

        private int GetTableInt(ExcelSpace.Excel efile, int rowdex, string Hdr)
        {
            CurHdr = Hdr;
            return int.Parse(efile.ReadCell(rowdex, ProcVarDict[CurHdr]));
        }

        /// <summary>
        /// The parsed value is passed with its bounds to Utils.Checkit before it is returned.
        /// </summary>
        private int GetTableInt(ExcelSpace.Excel efile, int rowdex, string Hdr, int lowval, int highval)
        {
            CurHdr = Hdr;
            var value = int.Parse(efile.ReadCell(rowdex, ProcVarDict[CurHdr]));
            Utils.Checkit(value, lowval, highval);
            return value;
        }

        private uint GetTableUint(ExcelSpace.Excel efile, int rowdex, string Hdr, uint lowval, uint highval)
        {
            CurHdr = Hdr;
            var value = uint.Parse(efile.ReadCell(rowdex, ProcVarDict[CurHdr]));
            Utils.Checkit(value, lowval, highval);
            return value;
        }

        private double GetTableDouble(ExcelSpace.Excel efile, int rowdex, string Hdr)
        {
            CurHdr = Hdr;
            return double.Parse(efile.ReadCell(rowdex, ProcVarDict[CurHdr]));
        }

        private double GetTableDouble(ExcelSpace.Excel efile, int rowdex, string Hdr, double lowval, double highval)
        {
            CurHdr = Hdr;
            var value = double.Parse(efile.ReadCell(rowdex, ProcVarDict[CurHdr]));
            Utils.Checkit(value, lowval, highval);
            return value;
        }

        private float GetTableFloat(ExcelSpace.Excel efile, int rowdex, string Hdr)
        {
            CurHdr = Hdr;
            return float.Parse(efile.ReadCell(rowdex, ProcVarDict[CurHdr]));
        }

        private float GetTableFloat(ExcelSpace.Excel efile, int rowdex, string Hdr, float lowval, float highval)
        {
            CurHdr = Hdr;
            var value = float.Parse(efile.ReadCell(rowdex, ProcVarDict[CurHdr]));
            Utils.Checkit(value, lowval, highval);
            return value;
        }

        /// <summary>
        /// True only for an exact, case-sensitive match with trueval; the cell is first passed to
        /// Utils.EitherOr with both accepted values.
        /// </summary>
        private bool GetTableBool(ExcelSpace.Excel efile, int rowdex, string Hdr, string trueval, string falseval)
        {
            CurHdr = Hdr;
            var cell = efile.ReadCell(rowdex, ProcVarDict[CurHdr]);
            Utils.EitherOr(cell, trueval, falseval);
            return cell == trueval;
        }
        #endregion Excel Process Variable File Processing
        //---------------------------------------

        //
        // Main GUI
        //
        public NDTabEvalForm()
        {
            // Only builds the controls; part data and interfaces are set up later in Form Load.
            InitializeComponent();
        }

        /// <summary>
        /// Runs every 500 ms while no acquisition is active. A failed ReadData triggers
        /// re-detection, I2C first and then SPI, and resets the device only when the interface kind
        /// changed. With a connection it switches to setting 22, reads the identity block and, for
        /// a known model, selects it in the combo.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            //this timer checks the connection status of the interface
            //it will also enable the Start Button
            //It is disabled when acquisition is in progress

            if (!Comm.ReadData(ref RxData))
            {
                if (I2CComm.GetConnectionStatus())
                {
                    Comm = I2CComm;
                    UsbDesc = Comm.GetDescriptor();
                    ToolStripStatusLabel_AppStatus.Text = @"Interface Status: " + UsbDesc + @" CONNECTED";
                    ToolStripStatusLabel_AppStatus.ForeColor = Color.Black;
                    if (LastComm != LastComTyp.I2cInt)
                    {
                        Comm.ConfigureInterface(20);
                        Comm.ApplyReset();
                        Comm.RemoveReset();
                    }
                    LastComm = LastComTyp.I2cInt;
                }
                else if (SPIComm.GetConnectionStatus())
                {
                    Comm = SPIComm;
                    UsbDesc = Comm.GetDescriptor();
                    ToolStripStatusLabel_AppStatus.Text = @"Interface Status: " + UsbDesc + @" CONNECTED";
                    ToolStripStatusLabel_AppStatus.ForeColor = Color.Black;
                    if (LastComm != LastComTyp.SPIInt)
                    {
                        Comm.ConfigureInterface(20);
                        Comm.ApplyReset();
                        Comm.RemoveReset();
                    }
                    LastComm = LastComTyp.SPIInt;
                }
                else
                {
                    // Nothing responds: the old interface is released and Comm falls back to a
                    // BaseInterface with LastComm BaseInt, so the next connection counts as a
                    // change and gets reset.
                    Comm.delete();
                    Comm = new BaseInterface();
                    ToolStripStatusLabel_AppStatus.Text = @"Interface Status: NOT CONNECTED";
                    ToolStripStatusLabel_CmdStatus.Text = "";
                    ToolStripStatusLabel_AppStatus.ForeColor = Color.Red;

                    lblModelSelect.Text = @"Select Model";
                    Model = @"---";
                    softNum = @"---";
                    SerialNum = 0;
                    txtModel.Text = @"---";
                    txtSoftNum.Text = @"---";
                    txtSerNum.Text = @"---";

                    LastComm = LastComTyp.BaseInt;
                    setStartDisabled();
                    return;
                }
            }

            if (LastComm != LastComTyp.BaseInt)
            {
                setStartEnabledStopped();
                Comm.ConfigureInterface(22);
                Model = @"---";
                softNum = @"---";
                SerialNum = 0;
                if (Comm.ReadData(ref RxData))
                {
                    // Trailing NULs are trimmed so the model text can match AllParts; the firmware
                    // field is taken as read.
                    Model = Encoding.ASCII.GetString(RxData, ModelStart, ModelLength).TrimEnd('\0');
                    softNum = Encoding.ASCII.GetString(RxData, SoftIDStart, SoftIDLength);
                    // Serial bytes are little-endian: 0x78, 0x56, 0x34, 0x12 from SerialStart give
                    // 0x12345678.
                    SerialNum = RxData[SerialStart] +
                                RxData[SerialStart + 1] * 256UL +
                                RxData[SerialStart + 2] * (ulong)Math.Pow(2, 16) +
                                RxData[SerialStart + 3] * (ulong)Math.Pow(2, 24);


                    if (AllParts.Contains(Model))
                    {
                        txtModel.Text = Model;
                        txtSoftNum.Text = softNum;
                        txtSerNum.Text = SerialNum.ToString("X8");
                        // Setting the same index again raises no SelectedIndexChanged, so part
                        // defaults reload only when a different model appears, not on every tick.
                        comboModelSelect.SelectedIndex = comboModelSelect.Items.IndexOf(Model);
                        ToolStripStatusLabel_CmdStatus.Text = @" Able to read device";
                        ToolStripStatusLabel_CmdStatus.ForeColor = Color.Black;
                        lblModelSelect.Text = @"Model Detected";
                        lblModelSelect.ForeColor = Color.Black;
                        updateDisplay();
                    }
                    else
                    {
                        Model = @"---";
                        softNum = @"---";
                        SerialNum = 0;
                        txtModel.Text = @"---";
                        txtSoftNum.Text = @"---";
                        txtSerNum.Text = @"---";
                        lblModelSelect.Text = @"Select Model";
                        ToolStripStatusLabel_CmdStatus.Text = @" Device unknown";
                    }
                }
                else
                {
                    // After a failed identity read, the reset line is cycled: release, assert,
                    // release.
                    Comm.RemoveReset();
                    Comm.ApplyReset();
                    Comm.RemoveReset();
                    txtModel.Text = @"---";
                    txtSoftNum.Text = @"---";
                    txtSerNum.Text = @"---";
                    ToolStripStatusLabel_CmdStatus.Text = @" Unable to read device";
                    ToolStripStatusLabel_CmdStatus.ForeColor = Color.Red;
                }
            }

            sampleInterval.Minimum = Comm.GetMinimumSampleInterval();
        }

        /// <summary>
        /// Both radios are wired here, so one switch runs it twice, once for the radio losing its
        /// check and once for the one gaining it. In sync mode the DAV count comes from the auto
        /// table or from the current interval, then setSampleInterval recomputes the interval from
        /// it.
        /// </summary>
        private void radioSyncAcqMode_CheckedChanged(object sender, EventArgs e)
        {
            //Enables correct "interval" box entry and sets correct visibility
            if (radioAsyncMode.Checked)
            {
                DAVcounter.Visible = false;
                lblDAVDivisor.Visible = false;
                checkAutoDAV.Visible = false;
                sampleInterval.Enabled = true;
            }
            if (radioSyncMode.Checked)
            {
                DAVcounter.Visible = true;
                lblDAVDivisor.Visible = true;
                checkAutoDAV.Visible = true;
                sampleInterval.Enabled = false;


                if (checkAutoDAV.Checked)
                    CalcAutoDAV();
                else
                    CalculateDAVFromSample();
            }

            setConditionalFieldEnable();
            setSampleInterval();
        }

        /// <summary>
        /// Sync only: the DAV count (the auto-table value when auto DAV is on) is clamped to
        /// 1..DAVcounter.Maximum. The interval becomes round(1000 × DAV / BaseDivisor), clamped to
        /// the interval box; DAV 12 with BaseDivisor 111.1 → 108.01 → 108 ms. Each DAVcounter.Value
        /// assignment also fires DAVcounter_ValueChanged.
        /// </summary>
        private void setSampleInterval()
        {
            if (radioSyncMode.Checked)
            {
                var value = (int)DAVcounter.Value;
                if (checkAutoDAV.Checked)
                {
                    value = currentPartProc.AutoDAVValues[comboBWselect.SelectedIndex];
                    DAVcounter.Value = value;
                }
                if (value < 1) value = 1;
                if (value > DAVcounter.Maximum) value = (int)DAVcounter.Maximum;
                DAVcounter.Value = value;
                
                var value2 = (int)Math.Round(1000d * value / currentPartProc.BaseDivisor);
                if (value2 < sampleInterval.Minimum) value2 = (int)sampleInterval.Minimum;
                if (value2 > sampleInterval.Maximum) value2 = (int)sampleInterval.Maximum;
                   
                sampleInterval.Value = value2;

            }
        }

        private void checkSaveFile_CheckedChanged(object sender, EventArgs e)
        {
            //This enables and disables data savefile Name and Directory fields
            if (checkSaveFile.Checked)
            {
                saveFileName.Enabled = true;
                saveRootDIR.Enabled = true;
            }
            else
            {
                saveFileName.Enabled = false;
                saveRootDIR.Enabled = false;
            }
        }

        /// <summary>
        /// Resume only calls setFieldsforsampling, whose clearing of ReqPause releases the wait in
        /// checkPause, which does the rest. Pause sets the flag, which the loop sees at its next
        /// checkPause, and disables Start so no stop can be requested while paused.
        /// </summary>
        private void buttonPause_Click(object sender, EventArgs e)
        {
            if (buttonPause.Text == @"Resume")
            {
                setFieldsforsampling();
            }
            else
            {
                setStartDisabled();
                buttonPause.Text = @"Resume";
                ReqPause = true;
                ToolStripStatusLabel_CmdStatus.Text = @"Acquisition Status: Data Acquisition Paused - Click Resume When Ready";
                ToolStripStatusLabel_CmdStatus.ForeColor = Color.DarkOrange;
                // Timer3 blinks the status label until checkPause stops it.
                Timer3.Start();
                ToolStripStatusLabel_CmdStatus.Visible = true;
                boxFile.Enabled = false;
                boxModelSelection.Enabled = false;

                setFieldsforPaused();
            }
        }

        /// <summary>
        /// BandIndex feeds initializeSerialOutParams; CfgChanged makes a running acquisition
        /// reconfigure before its next sample.
        /// </summary>
        private void comboBWselect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Update Band Index When Selection Changed
            BandIndex = comboBWselect.SelectedIndex;
            if (checkAutoDAV.Checked && radioSyncMode.Checked) CalcAutoDAV();
            CfgChanged =true;
        }

        /// <summary>
        /// FSSelindex is the combo position; updateDisplay reformats at once, while the conversion
        /// waits for uFSSelindex after reconfiguration.
        /// </summary>
        private void comboFSselect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Update Full Scale Index When Selection Changed
            FSSelindex = comboFSselect.SelectedIndex;

            setConditionalFieldEnable();
            updateDisplay();
            CfgChanged =true;
        }

        /// <summary>
        /// Start calls StartSampling directly, so this handler does not return until the run ends.
        /// The Stop click arrives re-entrantly through DoEvents inside it: that branch only sets
        /// ReqStop and restores controls, and the loop exits at its next check.
        /// </summary>
        private void buttonStartSample_Click(object sender, EventArgs e)
        {
            //This button toggles between "Start Sampling" and "Stop Sampling"
            if (SampleState == SampleStateEn.Stopped)
            {
                SampleState = SampleStateEn.Sampling;
                buttonStartSample.Text = @"Stop Sampling";
                buttonStartSample.BackColor = samplingcolor;
                buttonStartSample.Enabled = false;
                buttonPause.Focus();
                buttonStartSample.Enabled = true;
                buttonPause.Enabled = true;
                boxSample.Enabled = false;
                buttonDelta.Enabled = true;
                setFieldsforsampling();
                StartSampling();
            }
            else
            {
                ReqStop = true;
                buttonPause.Enabled = false;
                buttonDelta.Enabled = false;
                enableFormFields();
                buttonStartSample.Text = @"Start Sampling";
                Timer1.Start();
                buttonStartSample.BackColor = stoppedcolor;
                buttonStartSample.Text = @"Start Sampling";
                boxSample.Enabled = true;
                buttonDelta.Enabled = false;
                setFormFieldsforStopped();
            }
        }

        /// <summary>
        /// Auto DAV locks the DAV box and recomputes from the bandwidth table; turning it off only
        /// unlocks the box.
        /// </summary>
        private void checkAutoDAV_CheckedChanged(object sender, EventArgs e)
        {
            if (checkAutoDAV.Checked)
            {
                DAVcounter.Enabled = false;
                CalcAutoDAV();
            }
            else
            {
                DAVcounter.Enabled = true;
            }
        }
        /// <summary>
        /// Every change, including programmatic ones from CalcAutoDAV and setSampleInterval,
        /// recomputes the sync-mode interval.
        /// </summary>
        private void DAVcounter_ValueChanged(object sender, EventArgs e)
        {
            CalculateSampleFromDAV();
        }

    }
}
