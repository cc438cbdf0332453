/*
 * Runs a sampling session on the UI thread. StartSampling configures the interface and sensor and
 * may open a CSV trace file, then loops to read two-byte readings, either when the device flags
 * data available or on a fixed wall-clock schedule. Each reading is converted to primary units
 * plus a raw temperature word, shown, and written as one record. Pause, stop and setting changes
 * come from UI handlers that only set ReqPause, ReqStop and CfgChanged; the loop polls these
 * between Application.DoEvents calls. checkPause blocks while paused and re-primes the sensor and
 * timing on resume. Delta mode stores a reference reading that updateDisplay subtracts.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Diagnostics;
using System.Text;


namespace VELLELIA
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "LocalizableElement")]
    public partial class NDTabEvalForm : Form
    {
        /// <summary>
        /// Last communctaion protocol used
        /// </summary>
        LastComTyp LastComm;
        /// <summary>
        /// Reference reading in primary units, zero while delta mode is off; setDelta copies
        /// fOutValue here and updateDisplay subtracts it, while trace-file records keep the
        /// unadjusted fOutValue.
        /// </summary>
        private double deltaRdg = 0 ;           // subtracted from the computed output
        /// <summary>
        /// Latest reading in primary units from the conversion in StartSampling; secondary units
        /// are this value multiplied by currentUnitsconv.
        /// </summary>
        private double fOutValue=0 ;             // Computed Value
        /// <summary>
        /// Raw 16-bit temperature word from RxData bytes 2 and 3; the display and the file divide
        /// it by 256.
        /// </summary>
        private double fOutTemperature = 0;             // Computed Value
        private double dispOutValue=0 ;          // Computed Value - reference adjusted;
        /// <summary>
        /// Sample period in days so it can be added to OLE Automation dates from DateTime.ToOADate;
        /// see millisecondConv for the conversion.
        /// </summary>
        private double intervalConstant = 0;    // Actual period between samples in days
        /// <summary>
        /// Counts completed samples; printFileRecord runs before the increment and writes k_count +
        /// 1, so record IDs start at 1.
        /// </summary>
        private UInt32 k_count =0 ;             // Total number of samples obtained
        /// <summary>
        /// OLE Automation date when timing began; checkPause resets it on resume.
        /// </summary>
        private double startTime=0 ;             // Start Time of actuall acquisitions
        private double[] FSvalues;              //array of full scale values in sensor units
        /// <summary>
        /// Rewritten by printFileRecord from comboDelimiter on every record: ';' when "Semicolon"
        /// is selected, otherwise ','.
        /// </summary>
        private char Delim = '\0';
        private string UsbDesc;
        /// <summary>
        /// Kind of interface Comm pointed to at the last check; Timer1_Tick compares against it so
        /// configure and reset run only when the connected interface kind changes.
        /// </summary>
        private enum LastComTyp
        {
            SPIInt,
            I2cInt,
            BaseInt
        }
        /// <summary>
        /// Set by the Pause button, cleared by setFieldsforsampling (Resume),
        /// setFieldsforAbortPause and form closing; checkPause spins while it is true.
        /// </summary>
        private bool ReqPause = false;
        /// <summary>
        /// Set by the Stop button and by form closing; the sampling loop and its wait loops check
        /// it after pumping events and leave the loop.
        /// </summary>
        private bool ReqStop = false;
        private UInt32 totalSamples = 0;        // Number of samples to acquire
        private Int32 FSSelindex;               // Index selected thru UI connected to combo entries
        /// <summary>
        /// FSSelindex follows the range combo at once; uFSSelindex is copied from it only after
        /// ConfigureSensor and the read-back succeed, so the conversion in the loop uses the range
        /// the sensor was last configured with.
        /// </summary>
        private Int32 uFSSelindex;               // Index used in the updateDisplay function to sync update with sampling operations
        private Int32 BandIndex;                // Index selected thru UI connected to combo entries
        /// <summary>
        /// Code point cast to char and put in front of the unit labels while delta mode is on.
        /// </summary>
        private const uint deltaSymbol = 8710;
        private byte[] TxData = new byte[4];
        /// <summary>
        /// Receive buffer shared by acquisition and Timer1_Tick: during sampling bytes 0–1 are the
        /// reading, high byte first, and bytes 2–3 the temperature; in Timer1_Tick it carries the
        /// identity block read at the offsets below.
        /// </summary>
        private byte[] RxData = new byte[64];
        /// <summary>
        /// Open trace-file writer, or null when no file is open; every exit path of StartSampling
        /// sets it back to null.
        /// </summary>
        private StreamWriter sw;

        private string Model = "";
        private ulong SerialNum = 0;
        private string softNum = "";
        /// <summary>
        /// Milliseconds to days, 8.64e7 ms per day. Example: a 100 ms interval gives 100 / 8.64e7 ≈
        /// 1.157e-6 days.
        /// </summary>
        private const double millisecondConv = 1 / 8.64e7;
        /// <summary>
        /// Value of k_count when timing was last restarted; the async schedule counts samples from
        /// here, so a pause does not leave a backlog of overdue samples.
        /// </summary>
        private UInt32 k_resume = 0;            // Index to restart sample counter in event of interruption
        /// <summary>
        /// Primary-to-secondary factor, taken from the part's ConvPriToSec in setPartVariables.
        /// </summary>
        private double currentUnitsconv = 0;    // Pri to Sec units converter
        /// <summary>
        /// Maps a range-combo position to the absolute range index that the part tables and the
        /// sensor use: position i holds FSindexOffset + i, so with offset 2, position 0 means range
        /// 2. Eight slots cover the NumFSIndicies limit checked at load.
        /// </summary>
        private UInt32[] FSpartIndex = new UInt32[8];    // Correctly index pointer to array

        /// <summary>
        ///  Configuration Contants
        /// </summary>
        private const Int32 ModelStart = 4;
        /// <summary>
        /// Byte offsets into RxData for the identity block read in Timer1_Tick: model text is 8
        /// bytes from ModelStart, the serial number 4 bytes low-first from SerialStart, and
        /// firmware text 6 bytes from SoftIDStart.
        /// </summary>
        private const Int32 ModelLength = 8;
        private const Int32 SerialStart = 12;
        private const Int32 SoftIDStart = 16;
        private const Int32 SoftIDLength = 6;

        /// <summary>
        /// Both I2C and SPI instances live for the whole session so Timer1_Tick can switch Comm
        /// between them; every acquisition call goes through Comm.
        /// </summary>
        private SPIInterfaceClass SPIComm;
        private I2CInterfaceClass I2CComm;
        private BaseInterface Comm;

        /// <summary>
        /// Has seven slots, so CreateFSDropDown copies only the first seven of the part's eight
        /// bandwidth values here.
        /// </summary>
        private double[] BWvalues = new double[7];
        /// <summary>
        /// Set by notch, bandwidth and range changes; when true, the loop reconfigures the sensor
        /// before its next sample, and initializeSerialOutParams clears it.
        /// </summary>
        private bool CfgChanged = false;
        //---------------------------
        //Dialog Definitions
        //---------------------------
        #region Dialog Variable Definiton

        const string DefaultCaption = "TalreZo";

        //
        //  TOPFORM Specific Strings
        //
        private enum SampleStateEn
        {
            Sampling,
            Stopped
        }
        /// <summary>
        /// Decides whether the start button starts sampling or requests a stop.
        /// </summary>
        private SampleStateEn SampleState = SampleStateEn.Stopped;
        Color samplingcolor = Color.Orange;
        Color stoppedcolor = Color.LimeGreen;
        const string MsgTurnOnDelta = "Turn Delta Reading On";
        const string MsgTurnOffDelta = "Turn Delta Reading Off";

        /// <summary>
        /// Per-range numeric format strings copied from the part definition; indexed by absolute
        /// range index (FSpartIndex[FSSelindex]), not by combo position.
        /// </summary>
        string[] dispFormatPri = new string[8];
        string[] dispFormatSec = new string[8];
        #endregion Dialog Variable Definitions

        /// <summary>
        /// Turns delta mode off: zero reference, hidden reference boxes and plain unit labels. Each
        /// run start and form load also go through here.
        /// </summary>
        private void resetDelta()
        {
            deltaRdg = 0;
            buttonDelta.Text = MsgTurnOnDelta;
            pRef_Sec.Visible = false;
            pRef_Pri.Visible = false;
            Label4.Visible = false;
            updateDisplay();
            lblSecUnits.Text= currentPartProc.SecUnits;
            lblPriUnits.Text = currentPartProc.PriUnits;
            lblSecUnitsRef.Visible = false;
            lblPriUnitsRef.Visible = false;
            Application.DoEvents();
        }

        /// <summary>
        /// Turns delta mode on by capturing the latest unadjusted reading as the reference, so the
        /// next updateDisplay shows zero. The button text set here is not MsgTurnOnDelta, which is
        /// what sends the next click in buttonDelta_Click to the reset branch.
        /// </summary>
        private void setDelta()
        {
            deltaRdg = fOutValue;
            pRef_Sec.Visible = true;
            pRef_Pri.Visible = true;
            Label4.Visible = true;
            pRef_Sec.Text = (deltaRdg*currentUnitsconv).ToString(dispFormatSec[FSpartIndex[FSSelindex]]);
            pRef_Pri.Text = deltaRdg.ToString(dispFormatPri[FSpartIndex[FSSelindex]]);
            buttonDelta.Text = @"Delta Reading On";
            lblSecUnits.Text = @"" + (char)deltaSymbol + currentPartProc.SecUnits;
            lblPriUnits.Text = @"" + (char)deltaSymbol + currentPartProc.PriUnits;
            lblSecUnitsRef.Text = currentPartProc.SecUnits;
            lblSecUnitsRef.Visible = true;
            lblPriUnitsRef.Text = currentPartProc.PriUnits;
            lblPriUnitsRef.Visible = true;
            updateDisplay();
            Application.DoEvents();
        }

        /// <summary>
        /// Runs a whole acquisition and returns only when it ends; Stop, Pause and setting changes
        /// reach it as flags set by handlers that run inside its DoEvents calls. Exits go through
        /// labels: StopAcq after the count is reached or a stop, CloseFile after a failed sample
        /// read, FinishAcq when the trace file was declined, and ErrorClose for setup or resume
        /// failures. Every path reapplies interface setting 20 and restarts Timer1.
        /// </summary>
        private void StartSampling()
        {
            // Conversion terms: [0] the range's mFSrng value, [1] PctHi − PctLo, and [3] FSV minus
            // mFSrng.
            double[] abVal;
            abVal = new double[4];

            //Stop monitoring interface for DAV bit
            //It would interfere with DAV call
            Timer1.Stop();

            // If Reset, make Zero delta and start counters fresh
            resetDelta();

            //Configure interface
            if (!Comm.ConfigureInterface(4))
            {
                // This failure happens before any file is opened, so ErrorClose finds no open
                // writer to footer or close.
                ToolStripStatusLabel_CmdStatus.Text = @"Acquisition Status: TxFerData error configuring interface";
                ToolStripStatusLabel_CmdStatus.ForeColor = Color.Red;
                goto ErrorClose;
            }

            // TxData must be rebuilt from the current controls before ConfigureSensor sends it.
            initializeSerialOutParams();
            if (!Comm.ConfigureSensor(TxData[0], TxData[1]))
            {
                ToolStripStatusLabel_CmdStatus.Text = @"Acquisition Status: Data Acquisition Error during sensor configuration";
                ToolStripStatusLabel_CmdStatus.ForeColor = Color.Red;
                goto ErrorClose;
            }

            // Configure-then-read is the same pair the loop repeats when CfgChanged is set; only
            // after both succeed does uFSSelindex take the new range.
            if (!Comm.ReadData(ref RxData))
            {
                ToolStripStatusLabel_CmdStatus.Text = @"Acquisition Status: Data Acquisition Error during data read";
                ToolStripStatusLabel_CmdStatus.ForeColor = Color.Red;
                goto ErrorClose;
            }

            // From here the conversion uses the range the sensor has just accepted.
            uFSSelindex = FSSelindex;
            ToolStripStatusLabel_CmdStatus.Text = @"Acquisition Status: Device Data OK";
            ToolStripStatusLabel_CmdStatus.ForeColor = Color.Black;

            //Open Trace file if required
            if (openTraceFile() == 1)
            {
                // openTraceFile returns 1 when the user declines to create the directory, to
                // replace the file, or to wait for a lock; FinishAcq skips the footer because no
                // file was opened.
                goto FinishAcq;
            }
            // Set Interval Constant
            intervalConstant = millisecondConv * (double)sampleInterval.Value;

            //Mark stop request as False
            ReqStop = false;

            //Zero delta reading back out
            deltaRdg = 0;

            //Zero Sample number
            sampleNumber.Text = "";

            //Initialize sample counter
            k_count = 0;
            // Both counters start at zero, so the first async sample is due at startTime itself
            // and is taken without waiting.
            k_resume = 0;

            // Counts samples since events were last pumped; at five, the loop calls DoEvents and
            // starts over.
            int bcount = 0;

            //Get Acquisition Start time
            startTime = DateTime.Now.ToOADate();

            // Start sampling loop
            if (!readTotalSamples())
                goto ErrorClose;
            // Just above, a readTotalSamples failure jumps to ErrorClose. The loop runs while
            // fewer than totalSamples have been taken, so 0 takes none. A resume re-reads
            // totalSamples, so a count edited during a pause moves the end of the run.
            while (k_count < totalSamples)
            {
                //Respond to user stop request
                if (ReqStop)
                {
                    break;
                }

                // checkPause returns true at once when no pause is requested; false means the
                // device was unplugged or reconfiguration on resume failed.
                if (!checkPause())
                {
                    goto ErrorClose;
                }

                // Has Configuration Changed?
                if (CfgChanged)
                {
                    //Configure Sensor Data Register To Output
                    initializeSerialOutParams();
                    // Mid-run reconfiguration uses the same configure-then-read sequence as setup,
                    // so a range, bandwidth or notch change takes effect at the next sample
                    // boundary.
                    if (!Comm.ConfigureSensor(TxData[0], TxData[1]))
                    {
                        ToolStripStatusLabel_CmdStatus.Text = @"Acquisition Status: Data Acquisition Error during sensor configuration";
                        ToolStripStatusLabel_CmdStatus.ForeColor = Color.Red;
                        goto ErrorClose;
                    }

                    //Read Back to Lock In Configuration
                    if (!Comm.ReadData(ref RxData))
                    {
                        ToolStripStatusLabel_CmdStatus.Text = @"Acquisition Status: Data Acquisition Error during data read";
                        ToolStripStatusLabel_CmdStatus.ForeColor = Color.Red;
                        goto ErrorClose;
                    }
                    // The conversion switches range only once the new configuration has been read
                    // back.
                    uFSSelindex = FSSelindex;
                }
                //Start of FORMAL SAMPLING
                //Implement Synchronous Sampling vs Asynchronous Sampling
                if (radioSyncMode.Checked)
                {
                    //Wait until Data Ready
                    while (!Comm.CheckDAV())
                    {
                        // Sync mode polls the device's data-available flag and pumps events
                        // between polls so Stop and Pause stay usable; a stop or a failed resume
                        // here leaves through StopAcq.
                        Application.DoEvents();
                        if (ReqStop) goto StopAcq;
                        if (!checkPause())
                        {
                            goto StopAcq;
                        }
                    }
                }
                else
                {
                    //Wait Until Exact Interval
                    while (DateTime.Now.ToOADate() < (startTime + ((k_count - k_resume) * intervalConstant)))
                    {
                        // Async mode waits on an absolute schedule: sample n is due at startTime +
                        // (n − k_resume) × intervalConstant. Example: 100 ms interval, k_resume 0,
                        // k_count 3 → due 300 ms after startTime. Late samples are not pushed
                        // back, so after a delay the loop catches up back to back.
                        Application.DoEvents();
                        // Events were just pumped, so the every-fifth-sample counter starts over.
                        bcount = 0;
                        if (ReqStop) goto StopAcq;
                        if (!checkPause())
                        {
                            goto ErrorClose;
                        }
                    }
                }

                //Request data from Device
                if (!Comm.ReadData(ref RxData))
                {
                    ToolStripStatusLabel_CmdStatus.Text = @"Acquisition Status: Data Acquisition Error during data read";
                    ToolStripStatusLabel_CmdStatus.ForeColor = Color.Red;
                    // A failed sample read goes to CloseFile: the footer is written and the file
                    // closed, but the red status is not replaced by the completion message.
                    goto CloseFile;
                }

                //Calculate Digital Output
                int rangeIndex = uFSSelindex+currentPartProc.FSindexOffset;

                // rangeIndex turns the combo position into an absolute table index; position 1
                // with FSindexOffset 2 reads entry 3 of FSV and mFSrng.
                abVal[3] = currentPartProc.FSV[rangeIndex]- currentPartProc.mFSrng[rangeIndex];
                abVal[1] = currentPartProc.PctHi-currentPartProc.PctLo;
                abVal[0] = currentPartProc.mFSrng[rangeIndex];

                // Bytes 0 and 1 arrive high byte first, so they are swapped before BitConverter on
                // a little-endian machine. Model8B reads them as signed, Model8BU as unsigned, and
                // any other AcqModel leaves the value at 0.
                Int64 adAdjVal = 0;
                switch (currentPartProc.AcqModel)
                {
                    case Model8BStr:
                        adAdjVal = BitConverter.ToInt16(new[] { RxData[1], RxData[0] }, 0);
                        break;
                    case Model8BUStr:
                        adAdjVal = BitConverter.ToUInt16(new[] { RxData[1], RxData[0] }, 0);
                        break;
                }
                // Linear map from counts to units: a count of PctLo × 65536 gives the mFSrng value
                // and PctHi × 65536 gives FSV. Example: PctLo 0.1, PctHi 0.9, mFSrng −1, FSV 1 and
                // count 32768 give (32768 − 6553.6) × 2 / 52428.8 − 1 = 0.
                fOutValue = (adAdjVal-(currentPartProc.PctLo *Math.Pow(2,16))) * abVal[3] / (abVal[1]*Math.Pow(2,16)) + abVal[0];

                //Calculate Temperature Output
                fOutTemperature = BitConverter.ToUInt16(new[] { RxData[3], RxData[2] }, 0);

                //Update Display
                updateDisplay();
                // The temperature word stays raw and is divided by 256 when shown or written, e.g.
                // 6400 → 25.00. The record is written before k_count increments, so its ID is the
                // sample's 1-based number.
                printFileRecord();
                LED1.Checked = true;
                // Timer2's next tick turns LED1 off, so it blinks once per sample.
                Timer2.Start();

                k_count++;
                sampleNumber.Text = k_count.ToString();
                bcount++;
                // Pumping events every fifth sample keeps the form responsive when the waits above
                // pump none, e.g. when async samples are overdue or sync data is already
                // available.
                if (bcount > 4)
                {
                    Application.DoEvents();
                    bcount = 0;
                }
            }
            //If required, close file
            StopAcq:
            {
                //Last acquisition complete - Close file if open
                ToolStripStatusLabel_CmdStatus.Text = @"Acquisition Status: Data Acquisition Complete";
                // StopAcq is reached when the count is done, after a break on a stop request, or
                // from the sync wait; it sets the completion status before the shared file
                // cleanup.
                ToolStripStatusLabel_CmdStatus.ForeColor = Color.ForestGreen;
            }

            // CloseFile footers and closes the file only while saving is checked; the file group
            // is disabled while sampling and paused, so that setting cannot change mid-run.
            CloseFile:
            printFileFooter();
            if (checkSaveFile.Checked && sw != null) sw.Close();
            sw = null;

            // FinishAcq restores the start button's stopped look and re-enables the setup
            // controls.
            FinishAcq:
            //Acquisition complete - enable start button
            SampleState = SampleStateEn.Stopped;
            buttonStartSample.BackColor = stoppedcolor;
            buttonStartSample.Text = @"Start Sampling";

            //Acquisition complete - Re-enable options
            setFormFieldsforStopped();

            // Reapplies the interface argument that Form Load uses before Timer1 resumes polling.
            Comm.ConfigureInterface(20);

            //Next acquisition complete - Re-enable Timer
            Timer1.Start();
            return;

            // ErrorClose repeats the file cleanup and restores controls, interface and Timer1. It
            // writes no completion status, so the red error set before the jump stays visible, and
            // it leaves the start button's text and colour as they were.
            ErrorClose:
            //Close file if open
            printFileFooter();
            if (checkSaveFile.Checked && sw != null) sw.Close();
            sw = null;

            //Acquisition complete - Re-enable options
            setFormFieldsforStopped();

            //Acquisition complete - enable start button
            SampleState = SampleStateEn.Stopped;
            
            Comm.ConfigureInterface(20);

            //Next acquisition complete - Re-enable Timer
            Timer1.Start();
        }

        /// <summary>
        /// Probes by opening with FileShare.None: any exception, including a lock held by another
        /// program or denied access, counts as in use. FileMode.OpenOrCreate would create a missing
        /// file; openTraceFile calls this only after File.Exists.
        /// </summary>
        public bool IsFileInUse(string filename)
        {
            var inuse = false;
            try
            {
                var fs = File.Open(filename, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                fs.Close();
            }
            catch (Exception)
            {
                inuse = true;
            }
            return inuse;
        }
        /// <summary>
        /// Returns 0 when no file is wanted or the writer is open with its header written. Returns
        /// 1 when the user refuses to create the directory, refuses replacement or cancels while
        /// the file is locked; StartSampling then skips the run.
        /// </summary>
        private int openTraceFile()
        {
            //This is a convoluted process, but helps gain full control of encoding type
            //Create the streamwriter
            if (checkSaveFile.Checked == false)
            {
                return 0;
            }
            var fname = Path.Combine(saveRootDIR.Text, saveFileName.Text+".csv");
            if (!Directory.Exists(saveRootDIR.Text))
            {
                if (MessageBox.Show(@"Directory Does Not Exist. Create Directory?", DefaultCaption, MessageBoxButtons.YesNo) ==
                    DialogResult.Yes)
                    Directory.CreateDirectory(saveRootDIR.Text);
                else
                    return 1;
            }
                
            if (File.Exists(fname))
            {
                if (MessageBox.Show(@"File Already Exists. Replace Existing File?", DefaultCaption, MessageBoxButtons.YesNo) ==
                    DialogResult.No)
                {
                    return 1;
                }
                // Keeps asking until the lock is gone or the user presses Cancel.
                while(IsFileInUse(fname))
                    if (MessageBox.Show(@"File Is Currently Locked...", DefaultCaption, MessageBoxButtons.RetryCancel) ==
                        DialogResult.Cancel)
                    {
                        return 1;
                    }
            }

            // Overwrites any existing file, writing Windows-1252 so the degree sign in the header
            // takes a single byte.
            sw = new StreamWriter(fname, false, Encoding.GetEncoding("Windows-1252"));
            printFileHeader();
            return 0;
        }

        /// <summary>
        /// Full mode writes metadata, a blank line and a 13-column title row whose order matches
        /// printFileRecord. Basic mode writes the metadata and one title naming the primary units,
        /// matching its one-value records. The local Delim string hides the char field of the same
        /// name.
        /// </summary>
        private void printFileHeader()
        {
            //print file header
            string Delim;
            if (comboDelimiter.Text == "Semicolon") Delim = ";";
            else Delim = ",";
            string degree = "°";
            if (checkSaveFile.Checked)
            {
                if (chkSimple.Checked == false)
                {
                    sw.WriteLine(DefaultCaption);
                    sw.WriteLine("Evaluation Data Trace");
                    sw.WriteLine("Software: "+SoftwareAndVersion);
                    sw.WriteLine("Selected Device: " + comboModelSelect.SelectedItem);
                    sw.WriteLine("Reported Model: "+Model);
                    sw.WriteLine("Reported Serial Number: "+SerialNum.ToString("X08"));
                    sw.WriteLine("Reported Firmware Number: "+softNum);
                    sw.WriteLine("Start Time Stamp: "+DateTime.Now);
                    sw.WriteLine();
                    sw.WriteLine("ID" + Delim +
                                 "TimeStamp" + Delim +
                                 "DataSent" + Delim +
                                 "DataRec" + Delim +
                                 "Mode" + Delim +
                                 "Range" + Delim +
                                 BWHdr + Delim +
                                 currentPartProc.PriUnits + Delim +
                                 currentPartProc.SecUnits + Delim +
                                 "Temp " + degree + "C" + Delim +
                                 "User1" + Delim +
                                 "User2" + Delim +
                                 "User3");
                }
                else
                {
                    sw.WriteLine(DefaultCaption);
                    sw.WriteLine("Evaluation Data Trace");
                    sw.WriteLine("Software: " + SoftwareAndVersion);
                    sw.WriteLine("Selected Device: " + comboModelSelect.SelectedItem);
                    sw.WriteLine("Reported Model: " + Model);
                    sw.WriteLine("Reported Serial Number: " + SerialNum.ToString("X08"));
                    sw.WriteLine("Reported Firmware Number: " + softNum);
                    sw.WriteLine("Start Time Stamp: " + DateTime.Now);
                    sw.WriteLine(currentPartProc.PriUnits);
                }
            }
        }

        /// <summary>
        /// Called on every exit path that may follow an open file; writes nothing when no writer
        /// exists or saving is unchecked.
        /// </summary>
        private void printFileFooter()
        {
            if (checkSaveFile.Checked && sw != null)
                sw.WriteLine("\r\nEnd Time Stamp: " + DateTime.Now + "\r\n");
        }

        /// <summary>
        /// Full records hold, in header order: 1-based ID, timestamp as an OLE Automation date, and
        /// TxData and RxData bytes 0–1 as 4-digit hex (e.g. 0x80, 0x03 → 0x8003). Then come mode,
        /// range and bandwidth text, the reading in both units without delta, temperature in °C and
        /// the three user fields, plus a trailing delimiter. Basic records hold only fOutValue. sw
        /// must be open whenever saving is checked.
        /// </summary>
        private void printFileRecord()
        {
            //Print File Record
            if (comboDelimiter.Text == "Semicolon")
                Delim = ';';
            else
                Delim = ',';

            if (checkSaveFile.Checked)
            {
                string chk_bx_mode;
                if (radioSyncMode.Checked) chk_bx_mode = "Sync";
                else chk_bx_mode = "Async";
                if (chkSimple.Checked == false)
                {
                    sw.WriteLine((k_count + 1).ToString() + Delim +
                            DateTime.Now.ToOADate() + Delim +
                            "0x" + (TxData[0]*256 + TxData[1]).ToString("X4") + Delim +
                            "0x" + (RxData[0]*256 + RxData[1]).ToString("X4") + Delim +
                            chk_bx_mode + Delim +
                            comboFSselect.Text + Delim +
                            comboBWselect.Text + Delim +
                            fOutValue + Delim +
                            fOutValue * currentUnitsconv + Delim +
                            (fOutTemperature / 256.0) + Delim +
                            userField1.Text + Delim +
                            userField2.Text + Delim +
                            userField3.Text + Delim);
                }
                else
                {
                    sw.WriteLine(fOutValue);
                }
            }
        }
        //-------------


        private void CreateFSDropDown(int numents)
        {
            // Fills the range combo, FSvalues and FSpartIndex in step, so combo position i maps to
            // absolute index FSindexOffset + i; FSindexOffset + numents must not exceed 8, the
            // part arrays' length. Bandwidths of 10 or more get one decimal (12.5 → "12.5"),
            // smaller ones two (2.5 → "2.50").
            FSvalues = new double[numents];
            comboFSselect.Items.Clear();
            for (var i = 0; i < numents; i++)
            {
                FSpartIndex[i] = (uint)(currentPartProc.FSindexOffset + i);
                FSvalues[i] = currentPartProc.FSV[i + currentPartProc.FSindexOffset];
                comboFSselect.Items.Add(currentPartProc.strRng[i + currentPartProc.FSindexOffset]);

            }
            Array.Copy(currentPartProc.BW, BWvalues, BWvalues.Length);
            comboBWselect.Items.Clear();
            foreach (var bw in currentPartProc.BW)
            {
                comboBWselect.Items.Add(bw.ToString((bw >= 10) ? "00.0" : "0.00"));
            }
        }

        /// <summary>
        /// Blocks while a pause is requested, pumping events and checking the connection; an unplug
        /// resets the controls and returns false. On resume it rebuilds TxData from controls edited
        /// during the pause, restarts timing, stops the blinking status, reconfigures and reads
        /// back the sensor, and re-reads the sample count. Any failure returns false.
        /// </summary>
        private bool checkPause()
        {
            if (ReqPause)
            {
                while (ReqPause)
                {
                    Application.DoEvents();

                    //Figure out if Un-plugged
                    if (!Comm.CheckConnection())
                    {
                        setFieldsforAbortPause();
                        Timer3.Stop();
                        return false;
                    }
                }
                initializeSerialOutParams();
                    
                // Reset Interval Constant
                intervalConstant = millisecondConv * (double)sampleInterval.Value;

                // Reset Start Time
                startTime = DateTime.Now.ToOADate();
                // With startTime reset and k_resume = k_count, the next async sample is due at
                // once and later ones count from now, not from the pre-pause start.
                k_resume = k_count;

                ToolStripStatusLabel_CmdStatus.Text = @"Acquisition Status: Data Acquisition In Progress";
                ToolStripStatusLabel_CmdStatus.ForeColor = Color.Black;
                ToolStripStatusLabel_CmdStatus.Visible = true;
                Timer3.Stop();

                if (!Comm.ConfigureSensor(TxData[0], TxData[1]))
                {
                    ToolStripStatusLabel_CmdStatus.Text = @"Acquisition Status: Data Acquisition Error during sensor configuration";
                    ToolStripStatusLabel_CmdStatus.ForeColor = Color.Red;
                    return false;
                }

                if (!Comm.ReadData(ref RxData))
                {
                    ToolStripStatusLabel_CmdStatus.Text = @"Acquisition Status: Data Acquisition Error on Resume";
                    ToolStripStatusLabel_CmdStatus.ForeColor = Color.Red;
                    return false;
                }
                uFSSelindex = FSSelindex;
                if (!readTotalSamples())
                    return false;
                ToolStripStatusLabel_CmdStatus.Text = @"Acquisition Status: Data OK";
                ToolStripStatusLabel_CmdStatus.ForeColor = Color.Black;
                return true;
            }
            return true;
        }

        //
        // Number of samples to acquire, from the form
        //
        private bool readTotalSamples()
        {
            // UInt32.TryParse rejects empty, negative, fractional or too-large text and leaves
            // totalSamples at 0.
            if (UInt32.TryParse(sampleCount.Text, out totalSamples))
                return true;
            ToolStripStatusLabel_CmdStatus.Text = @"Acquisition Status: Invalid number of samples";
            ToolStripStatusLabel_CmdStatus.ForeColor = Color.Red;
            return false;
        }

        //
        //  Control Modification Events
        //

        private void Timer2_Tick(object sender, EventArgs e)
        {
            // One-shot: the first tick after a sample turns the LED off and stops the timer until
            // the next sample starts it.
            LED1.Checked = false;
            Timer2.Stop();
        }

        private void Timer3_Tick(object sender, EventArgs e)
        {
            // Toggles the status label on each tick so it blinks while paused; checkPause stops
            // the timer on resume or abort.
            if (ToolStripStatusLabel_CmdStatus.Visible)
                ToolStripStatusLabel_CmdStatus.Visible = false;
            else
                ToolStripStatusLabel_CmdStatus.Visible = true;

        }
        /// <summary>
        /// Decides by button text: only MsgTurnOnDelta turns delta on, and any other text turns it
        /// off.
        /// </summary>
        private void buttonDelta_Click(object sender, EventArgs e)
        {
            if (buttonDelta.Text == MsgTurnOnDelta)
            {
                setDelta();
            }
            else
            {
                resetDelta();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Lets a running acquisition loop, which may be inside DoEvents while the form closes,
        /// exit: a stop is requested and any pause wait is released. The close itself is not
        /// cancelled.
        /// </summary>
        private void NDTabEvalForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ReqStop = true;
            ReqPause = false;
        }

        private void checkNotchEnable_CheckedChanged(object sender, EventArgs e)
        {
            CfgChanged = true;
        }

        /// <summary>
        /// Shows the delta-adjusted reading in both units with the selected range's format strings.
        /// Temperature appears only when Model matches a loaded part; Timer1_Tick sets Model to
        /// "---" for absent or unknown devices, which shows "---" here.
        /// </summary>
        private void updateDisplay()
        {
            dispOutValue = fOutValue - deltaRdg;

            // Display Values
            pOut_Sec.Text = (dispOutValue*currentUnitsconv).ToString(dispFormatSec[FSpartIndex[FSSelindex]]);
            pOut_Pri.Text = dispOutValue.ToString(dispFormatPri[FSpartIndex[FSSelindex]]);
            if (Model != null)
            {
                if (AllParts.Contains(Model))
                    txtTemperature.Text = (fOutTemperature / 256.0).ToString("0.00");
                else
                {
                    txtTemperature.TextAlign=HorizontalAlignment.Center;
                    txtTemperature.Text = "---";
                }
            }
            else
            {
                txtTemperature.TextAlign = HorizontalAlignment.Center;
                txtTemperature.Text = "---";
            }
        }

        /// <summary>
        /// Packs the configuration byte: bit 7 is the notch, the band index × 16 sits above the
        /// absolute range index in the low bits. Example: notch on, band 2, range 3 → 0x80 | 0x20 |
        /// 0x03 = 0xA3. TxData[1] is the DAV count, or 0 with auto DAV. Clearing CfgChanged marks
        /// these bytes as the pending configuration.
        /// </summary>
        private void initializeSerialOutParams()
        {
            //Calculate FS and BW Bits
            TxData[0] = 0;
            if (checkNotchEnable.Checked)
                TxData[0] = 0x80;
            TxData[0] |= (byte)(FSpartIndex[FSSelindex] | (BandIndex * 16));

            if (checkAutoDAV.Checked)
                TxData[1] = 0;
            else
                TxData[1] = (byte)DAVcounter.Value;

            CfgChanged = false;
        }

        //
        // Form Settings Enable and Disable
        //
        //FormSet_Stopped
        private void enableFormFields()
        {
            // Reopens the four setup groups after a stop request; setFormFieldsforStopped also
            // reopens the sample count, the user fields and the start button.
            boxSensorControls.Enabled = true;
            boxAcqMode.Enabled = true;
            boxFile.Enabled = true;
            boxModelSelection.Enabled = true;
        }

        /// <summary>
        /// Async mode edits the interval directly and disables the DAV inputs. Sync mode derives
        /// the interval, so only the DAV count is editable, and only while auto DAV is off.
        /// </summary>
        private void setConditionalFieldEnable()
        {
            if (radioAsyncMode.Checked == true)
            {
                sampleInterval.Enabled = true;
                DAVcounter.Enabled = false;
                checkAutoDAV.Enabled = false;
            }
            else
            {
                sampleInterval.Enabled = false;
                if (checkAutoDAV.Checked)
                    DAVcounter.Enabled = false;
                else
                    DAVcounter.Enabled = true;
                checkAutoDAV.Enabled = true;
            }
        }
        
        /// <summary>
        /// Combo items come from the PDefList models, so First always finds a row; with duplicate
        /// model rows the first one is used.
        /// </summary>
        private void comboModelSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            var query =
                from x in PDefList
                where x.Model == comboModelSelect.SelectedItem.ToString()
                select x;

            currentPartProc = query.First();
            
            setPartVariables();
        }

        /// <summary>
        /// Copies the selected part's defaults into the controls. The range and bandwidth combos
        /// must be rebuilt before their SelectedIndex is set; setting them fires handlers that
        /// update BandIndex, FSSelindex and CfgChanged. DefFSDex is absolute, so 5 with offset 3
        /// selects combo position 2. NumericUpDown throws if DefSampInt or DefDAV lies outside its
        /// limits.
        /// </summary>
        private void setPartVariables()
        {
            sampleInterval.Value = currentPartProc.DefSampInt;
            DAVcounter.Value = currentPartProc.DefDAV;

            CreateFSDropDown(currentPartProc.NumFSIndicies);


            comboBWselect.SelectedIndex = currentPartProc.DefBWdex;

            if (currentPartProc.DefSyncAsync == @"Async")
            {
                radioAsyncMode.Checked = true;
                sampleInterval.Value = currentPartProc.DefSampInt;
            }
            else
            {
                radioSyncMode.Checked = true;
                DAVcounter.Value = currentPartProc.DefDAV;
            }

            checkAutoDAV.Checked = currentPartProc.DefAutoDAV;

            comboFSselect.SelectedIndex = currentPartProc.DefFSDex - currentPartProc.FSindexOffset;

            comboDelimiter.Items.Clear();
            comboDelimiter.Items.Add("Comma");
            comboDelimiter.Items.Add("Semicolon");
            // FindString matches by prefix; no match gives −1, an empty selection that
            // printFileRecord treats as comma.
            comboDelimiter.SelectedIndex =comboDelimiter.FindString(currentPartProc.DefFileDelim);
            
            Array.Copy(currentPartProc.DispFormPri, dispFormatPri, dispFormatPri.Length);
            Array.Copy(currentPartProc.DispFormSec, dispFormatSec, dispFormatSec.Length);
            
             

            checkNotchEnable.Checked = currentPartProc.DefNotch;
            sampleCount.Text = currentPartProc.DefNumSamp.ToString();
            checkSaveFile.Checked = currentPartProc.DefFileSave;
            chkSimple.Checked = currentPartProc.DefBasicData;
            saveFileName.Text = currentPartProc.DefFileName;
            saveRootDIR.Text = currentPartProc.DefRootDir;
            txtPrtDesc.Text = currentPartProc.PartDesc;

            userField1.Text = currentPartProc.DefUser[0];
            userField2.Text = currentPartProc.DefUser[1];
            userField3.Text = currentPartProc.DefUser[2];

            lblPriUnits.Text = lblPriUnitsRef.Text = currentPartProc.PriUnits;
            lblSecUnits.Text = currentPartProc.SecUnits;
            lblFSUnits.Text = @"Selected Range (" + currentPartProc.PriUnits + ")";
            currentUnitsconv = currentPartProc.ConvPriToSec;
        }
        //
        // Form Settings Enable and Disable
        //
        //FormSet_Stopped
        private void setFormFieldsforStopped()
        {
            // Pause and delta stay disabled until the next start.
            buttonStartSample.Enabled = true;
            buttonPause.Enabled = false;
            buttonDelta.Enabled = false;
            
            boxUserFields.Enabled = true;
            boxSample.Enabled = true;
            boxSensorControls.Enabled = true;
            boxAcqMode.Enabled = true;
            boxFile.Enabled = true;
            boxModelSelection.Enabled = true;
        }
        // Acquisition Mode Settings

        private void setStartEnabledStopped()
        {
            // Restores the flat coloured start button that setStartDisabled replaced; Timer1_Tick
            // calls this on every tick with a connected interface.
            buttonStartSample.BackColor = stoppedcolor;
            buttonStartSample.UseVisualStyleBackColor = false;
            buttonStartSample.FlatStyle = FlatStyle.Flat;
            buttonStartSample.Enabled = true;
        }

        /// <summary>
        /// With auto DAV on, the DAV count comes from the part's table for the selected bandwidth.
        /// Assigning it also raises DAVcounter_ValueChanged, which runs the same interval
        /// calculation as the explicit call.
        /// </summary>
        private void CalcAutoDAV()
        {
            if (!checkAutoDAV.Checked) return;

            DAVcounter.Value = currentPartProc.AutoDAVValues[comboBWselect.SelectedIndex];
            CalculateSampleFromDAV();
        }
        /// <summary>
        /// Interval in ms = DAV × 1000 / BaseDivisor, clamped to the interval box limits and
        /// applied only in sync mode. Example: DAV 12, BaseDivisor 100 → 120 ms.
        /// </summary>
        private void CalculateSampleFromDAV()
        {
            decimal value = (DAVcounter.Value * 1000m) / (decimal)currentPartProc.BaseDivisor;

            if (value < sampleInterval.Minimum) value = sampleInterval.Minimum;
            if (value > sampleInterval.Maximum) value = sampleInterval.Maximum;

            if (radioSyncMode.Checked == true) sampleInterval.Value = value;
        }

        /// <summary>
        /// Inverse of CalculateSampleFromDAV, rounded with decimal's default to-even rounding and
        /// then clamped: 108 ms with BaseDivisor 100 → 10.8 → 11.
        /// </summary>
        private void CalculateDAVFromSample()
        {
            var value = Math.Round((sampleInterval.Value * (decimal)currentPartProc.BaseDivisor) / 1000);
            if (value > DAVcounter.Maximum) value = DAVcounter.Maximum;
            if (value < DAVcounter.Minimum) value = DAVcounter.Minimum;
            DAVcounter.Value = value;
        }

        /// <summary>
        /// Clearing ReqPause here is what ends the wait in checkPause when Resume is pressed; the
        /// start of a run uses the same setup.
        /// </summary>
        private void setFieldsforsampling()
        {
            buttonPause.Text = @"Pause";
            ReqPause = false;
            buttonStartSample.UseVisualStyleBackColor = false;
            buttonStartSample.FlatStyle = FlatStyle.Flat;
            buttonStartSample.Enabled = true;
            buttonDelta.Enabled = true;
            boxSample.Enabled = false;
            boxUserFields.Enabled = false;
            boxAcqMode.Enabled = false;
            boxFile.Enabled = false;
            boxModelSelection.Enabled = false;
            
        }

        /// <summary>
        /// DoEvents paints the style change before the button is disabled.
        /// </summary>
        private void setStartDisabled()
        {
            buttonStartSample.FlatStyle = FlatStyle.Standard;
            buttonStartSample.UseVisualStyleBackColor = true;
            Application.DoEvents();
            buttonStartSample.Enabled = false;
        }

        /// <summary>
        /// While paused, the sample count, user fields and acquisition mode become editable;
        /// checkPause picks up their values on resume.
        /// </summary>
        private void setFieldsforPaused()
        {
            boxSample.Enabled = true;
            boxUserFields.Enabled = true;
            boxAcqMode.Enabled = true;
            buttonDelta.Enabled = false;
        }

        /// <summary>
        /// Used by checkPause when the device disappears during a pause: resets the pause button,
        /// reopens every setup group and clears ReqPause.
        /// </summary>
        private void setFieldsforAbortPause()
        {

            buttonPause.Text = @"Pause";
            buttonPause.Enabled = false;
            buttonDelta.Enabled = false;

            //Enable other fields
            boxUserFields.Enabled = true;
            boxSample.Enabled = true;
            boxSensorControls.Enabled = true;
            boxAcqMode.Enabled = true;
            boxFile.Enabled = true;
            boxModelSelection.Enabled = true;

            ReqPause = false;
        }

    }
}
