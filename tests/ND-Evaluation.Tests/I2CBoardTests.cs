using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using ClosedXML.Excel;
using Xunit;

namespace ND_Evaluation.Tests
{
    public class I2CBoardTests
    {
        private const string Complete = "Acquisition Status: Data Acquisition Complete";

        // Starts the identified form in Async mode at the shortest interval
        private static VELLELIA.NDTabEvalForm StartAsync(FormHarness h, string count)
        {
            var form = h.Start();
            Assert.True(h.Identified());
            form.radioAsyncMode.Checked = true;
            form.sampleInterval.Value = 25;
            form.sampleCount.Text = count;
            return form;
        }

        [Fact]
        public void DetectsAndIdentifiesTheSensor()
        {
            using (var h = new FormHarness("MCP2221_SENSOR", "ND015A", 0, 6400))
            {
                // A model listed first whose name holds the sensor's
                using (var book = new XLWorkbook(FormHarness.Workbook))
                {
                    // The copy in the harness folder is saved before Start. The selection must
                    // still come out as the exact name ND015A.
                    book.Worksheet(1).Cell(2, 1).Value = "ND015AX";
                    book.Save();
                }
                var form = h.Start();
                Assert.Equal("Interface Status: I2C CONNECTED", form.ToolStripStatusLabel_AppStatus.Text);
                Assert.True(h.Until(() => form.lblModelSelect.Text == "Model Detected", 1000));
                Assert.Equal("ND015A", form.txtModel.Text);
                // Identification alone leaves the temperature at 0.00, even though the sample
                // holds 6400 counts.
                Assert.Equal("0.00", form.txtTemperature.Text);
                Assert.Equal("1A2B3C4D", form.txtSerNum.Text);
                Assert.Equal("4A0101", form.txtSoftNum.Text);
                Assert.Equal("ND015A", form.comboModelSelect.SelectedItem);

                // The board stays plugged while the model changes, so the form has to notice the
                // change without a restart.
                h.WriteSensor("ND999X", 0, 6400);
                Assert.True(h.Until(() => form.ToolStripStatusLabel_CmdStatus.Text == " Device unknown"));
                Assert.Equal("---", form.txtModel.Text);
                Assert.Equal("---", form.txtSerNum.Text);
                Assert.Equal("---", form.txtSoftNum.Text);
            }
        }

        [Fact]
        public void SamplesInAsyncAndSyncModeAndConvertsUnsignedCounts()
        {
            // ND015A: unsigned counts, 10% to 90% of 2^16 over the 0-10 psi range
            using (var h = new FormHarness("MCP2221_SENSOR", "ND015A", 39322, 6400))
            {
                var form = h.Start();
                Assert.True(h.Identified());
                Assert.True(form.radioAsyncMode.Checked);
                form.checkSaveFile.Checked = false;
                form.sampleCount.Text = "5";
                form.buttonStartSample.PerformClick();
                // The click returns only after all samples are taken, so the results can be
                // checked right away.
                Assert.Equal("5", form.sampleNumber.Text);
                Assert.Equal(Complete, form.ToolStripStatusLabel_CmdStatus.Text);
                // 39322 / 65536 = 0.60001; (0.60001 - 0.1) / 0.8 x 10 = 6.250 psi, and x 6.8948 =
                // 43.09. 6400 / 256 = 25.00 °C.
                Assert.Equal("6.250", form.pOut_Pri.Text);
                Assert.Equal("43.09", form.pOut_Sec.Text);
                Assert.Equal("25.00", form.txtTemperature.Text);

                h.WriteSensor("ND015A", 26214, 6656);
                form.radioSyncMode.Checked = true;
                form.buttonStartSample.PerformClick();
                Assert.Equal("5", form.sampleNumber.Text);
                Assert.Equal(Complete, form.ToolStripStatusLabel_CmdStatus.Text);
                // 26214 / 65536 = 0.39999 gives 3.750 and 25.85, not 25.86. 6656 / 256 = 26.00 °C.
                Assert.Equal("3.750", form.pOut_Pri.Text);
                Assert.Equal("25.85", form.pOut_Sec.Text);
                Assert.Equal("26.00", form.txtTemperature.Text);
            }
        }

        [Fact]
        public void WritesTheTraceFileFullAndBasic()
        {
            // ND005D: signed counts, -40% to +40% of 2^16 over the +/-5 inH2O range
            using (var h = new FormHarness("MCP2221_SENSOR", "ND005D", 6554, 6400, -3277, 6425))
            {
                var form = h.Start();
                Assert.True(h.Identified());
                form.checkNotchEnable.Checked = true;
                form.checkSaveFile.Checked = true;
                form.saveRootDIR.Text = h.Folder + "/";
                form.saveFileName.Text = "full";
                // Index 1 makes the records ';'-separated; the default splits on ',' further down.
                form.comboDelimiter.SelectedIndex = 1;
                form.sampleCount.Text = "4";
                form.userField3.Text = "U3";
                form.buttonStartSample.PerformClick();

                // Read as code page 1252 because the header holds "°".
                var lines = File.ReadAllLines(Path.Combine(h.Folder, "full.csv"), Encoding.GetEncoding(1252));
                Assert.Equal(new[] { "TalreZo", "Evaluation Data Trace", "Software: SYREVAN-0148C01", "Selected Device: ND005D",
                    "Reported Model: ND005D", "Reported Serial Number: 1A2B3C4D", "Reported Firmware Number: 4A0101" }, lines.Take(7));
                Assert.StartsWith("Start Time Stamp: ", lines[7]);
                Assert.Equal("ID;TimeStamp;DataSent;DataRec;Mode;Range;BW;inH2O;Pa;Temp °C;User1;User2;User3", lines[9]);
                var records = lines.Skip(10).TakeWhile(l => l != "").Select(l => l.Split(';')).ToList();
                Assert.Equal(4, records.Count);
                for (var i = 0; i < records.Count; i++)
                {
                    var r = records[i];
                    Assert.Equal((i + 1).ToString(), r[0]);
                    Assert.Equal(new[] { "0xB000", "Sync", "+/-5", "10.0" }, new[] { r[2], r[4], r[5], r[6] });
                    var expected = r[3] == "0x199A" ? new[] { 1.25008, 311.3803, 25.0 } : new[] { -0.62504, -155.6901, 25.09766 };
                    Assert.Equal(expected[0], double.Parse(r[7]), 4);
                    Assert.Equal(expected[1], double.Parse(r[8]), 3);
                    Assert.Equal(expected[2], double.Parse(r[9]), 4);
                    Assert.Equal(new[] { "Operator", "Bench 1", "U3", "" }, r.Skip(10));
                }
                // Identification has already consumed samples, so the trace may start on either
                // one, but consecutive records differ.
                Assert.Contains(new[] { "0x199A", "0xF333" }, d => d == records[0][3]);
                Assert.NotEqual(records[0][3], records[1][3]);
                // The end stamp follows the 4 records and one blank line.
                Assert.StartsWith("End Time Stamp: ", lines[10 + 4 + 1]);

                form.chkSimple.Checked = true;
                form.saveFileName.Text = "basic";
                form.sampleCount.Text = "3";
                form.buttonStartSample.PerformClick();
                lines = File.ReadAllLines(Path.Combine(h.Folder, "basic.csv"), Encoding.GetEncoding(1252));
                var values = lines.SkipWhile(l => l != "inH2O").Skip(1).TakeWhile(l => l != "").Select(double.Parse).ToList();
                Assert.Equal(3, values.Count);
                // Rounded to 4 places, 1.25008 becomes 1.2501.
                Assert.All(values, v => Assert.Contains(Math.Round(v, 4), new[] { 1.2501, -0.6250 }));

                // The board fails to configure before a new trace file is opened
                File.Delete(h.SensorFile);
                form.saveFileName.Text = "unplugged";
                form.buttonStartSample.PerformClick();
                Assert.Equal("Acquisition Status: TxFerData error configuring interface", form.ToolStripStatusLabel_CmdStatus.Text);
                Assert.False(File.Exists(Path.Combine(h.Folder, "unplugged.csv")));
                Assert.True(h.Until(() => form.ToolStripStatusLabel_AppStatus.Text == "Interface Status: NOT CONNECTED"));
            }
        }

        [Fact]
        public void StopsAndPausesAndResumesWithTheSettingsChangedWhilePaused()
        {
            using (var h = new FormHarness("MCP2221_SENSOR", "ND005D", 6554, 6400))
            {
                var form = StartAsync(h, "400");
                // This click runs while the first click is still sampling, and it stops the run
                // early, within 1 to 399.
                h.At(300, () => form.buttonStartSample.PerformClick());
                form.buttonStartSample.PerformClick();
                Assert.InRange(int.Parse(form.sampleNumber.Text), 1, 399);
                Assert.Equal(Complete, form.ToolStripStatusLabel_CmdStatus.Text);

                form.checkSaveFile.Checked = true;
                form.saveRootDIR.Text = h.Folder + "/";
                form.saveFileName.Text = "pause";
                form.sampleCount.Text = "30";
                string countAtPause = null, countAtResume = null;
                h.At(300, () => form.buttonPause.PerformClick());
                // Both reads fall inside the pause, so equal counts show that no sample was taken
                // while paused.
                h.At(500, () => countAtPause = form.sampleNumber.Text);
                h.At(800, () =>
                {
                    countAtResume = form.sampleNumber.Text;
                    // These settings apply from the resume on: records up to the pause keep 0x3000
                    // and +/-5, later ones get 0x3100 and +/-4.
                    form.comboFSselect.SelectedIndex = 1;
                    form.sampleCount.Text = "40";
                    form.buttonPause.PerformClick();
                });
                form.buttonStartSample.PerformClick();

                Assert.Equal(countAtPause, countAtResume);
                Assert.Equal("40", form.sampleNumber.Text);
                Assert.Equal(Complete, form.ToolStripStatusLabel_CmdStatus.Text);
                var records = File.ReadAllLines(Path.Combine(h.Folder, "pause.csv"), Encoding.GetEncoding(1252))
                    .Skip(10).TakeWhile(l => l != "").Select(l => l.Split(',')).ToList();
                Assert.Equal(Enumerable.Range(1, 40).Select(i => i.ToString()), records.Select(r => r[0]));
                var paused = int.Parse(countAtPause);
                Assert.All(records.Take(paused), r => Assert.Equal(new[] { "0x3000", "+/-5" }, new[] { r[2], r[5] }));
                Assert.All(records.Skip(paused), r => Assert.Equal(new[] { "0x3100", "+/-4" }, new[] { r[2], r[5] }));
                // At +/-4, 0.10001 / 0.4 x 4 = 1.00006.
                Assert.Equal(1.00006, double.Parse(records.Last()[7]), 4);
            }
        }

        [Fact]
        public void UnpluggingAbortsThePauseAndDisconnectsUntilReplugged()
        {
            using (var h = new FormHarness("MCP2221_SENSOR", "ND005D", 6554, 6400))
            {
                var form = StartAsync(h, "400");
                h.At(300, () => form.buttonPause.PerformClick());
                h.At(500, () => File.Delete(h.SensorFile));
                form.buttonStartSample.PerformClick();
                Assert.InRange(int.Parse(form.sampleNumber.Text), 1, 399);
                // Unplugging while paused ends the run and puts the Pause button back to its idle
                // state.
                Assert.Equal("Pause", form.buttonPause.Text);
                Assert.False(form.buttonPause.Enabled);

                Assert.True(h.Until(() => form.ToolStripStatusLabel_AppStatus.Text == "Interface Status: NOT CONNECTED"));
                Assert.Equal(Color.Red, form.ToolStripStatusLabel_AppStatus.ForeColor);
                Assert.False(form.buttonStartSample.Enabled);
                Assert.Equal("---", form.txtModel.Text);

                h.WriteSensor("ND005D", 6554, 6400);
                // The replugged board is found again without restarting the form.
                Assert.True(h.Until(() => form.ToolStripStatusLabel_AppStatus.Text == "Interface Status: MCP2221 USB-I2C/UART Combo CONNECTED"));
                Assert.True(h.Identified());
                Assert.True(form.buttonStartSample.Enabled);
            }
        }

        [Fact]
        public void DeltaReadingTakesTheReferenceAndTurnsOff()
        {
            using (var h = new FormHarness("MCP2221_SENSOR", "ND005D", 6554, 6400))
            {
                var form = StartAsync(h, "80");
                string[] on = null, off = null;
                h.At(300, () => form.buttonDelta.PerformClick());
                h.At(500, () =>
                {
                    on = new[] { form.pRef_Pri.Text, form.pRef_Sec.Text, form.pOut_Pri.Text, form.lblPriUnits.Text, form.pRef_Pri.Visible.ToString() };
                    form.buttonDelta.PerformClick();
                });
                h.At(700, () => off = new[] { form.pOut_Pri.Text, form.lblPriUnits.Text, form.pRef_Pri.Visible.ToString(), form.buttonDelta.Text });
                form.buttonStartSample.PerformClick();

                // All samples are equal, so the delta reading is 0.0000 against the reference of
                // 1.2501 inH2O and 311.38 Pa.
                Assert.Equal(new[] { "1.2501", "311.38", "0.0000", "\u2206inH2O", "True" }, on);
                // Turning delta off brings back the plain reading and hides the reference.
                Assert.Equal(new[] { "1.2501", "inH2O", "False", "Turn Delta Reading On" }, off);
            }
        }
    }
}
