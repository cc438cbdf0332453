using System.Drawing;
using System.IO;
using Xunit;

namespace ND_Evaluation.Tests
{
    public class SPIBoardTests
    {
        [Fact]
        public void ConnectsIdentifiesAndSamplesOverSPI()
        {
            using (var h = new FormHarness("MCP2210_SENSOR", "ND015A", 39322, 6400))
            {
                var form = h.Start();
                Assert.Equal("Interface Status: SPI CONNECTED", form.ToolStripStatusLabel_AppStatus.Text);
                Assert.True(h.Identified());
                Assert.Equal("ND015A", form.txtModel.Text);
                Assert.Equal("1A2B3C4D", form.txtSerNum.Text);
                Assert.Equal("4A0101", form.txtSoftNum.Text);

                // The save box starts checked, so it is cleared before sampling; the results are
                // read only from the form fields.
                form.checkSaveFile.Checked = false;
                form.sampleCount.Text = "3";
                form.buttonStartSample.PerformClick();
                Assert.Equal("3", form.sampleNumber.Text);
                Assert.Equal("Acquisition Status: Data Acquisition Complete", form.ToolStripStatusLabel_CmdStatus.Text);
                Assert.Equal("6.250", form.pOut_Pri.Text);
                Assert.Equal("25.00", form.txtTemperature.Text);
            }
        }

        [Fact]
        public void ConnectsTheSPIBoardWhenItIsPluggedIn()
        {
            using (var h = new FormHarness("MCP2210_SENSOR", "ND005D", 6554, 6400))
            {
                var form = h.Start();
                File.Delete(h.SensorFile);
                // Until is used because the status is not expected to change during File.Delete
                // itself, only some time after it.
                Assert.True(h.Until(() => form.ToolStripStatusLabel_AppStatus.Text == "Interface Status: NOT CONNECTED"));
                Assert.Equal(Color.Red, form.ToolStripStatusLabel_AppStatus.ForeColor);
                Assert.False(form.buttonStartSample.Enabled);

                h.WriteSensor("ND005D", 6554, 6400);
                // A board found after start reports the MCP2210 name, not the "SPI CONNECTED" text
                // shown when it was present at start.
                Assert.True(h.Until(() => form.ToolStripStatusLabel_AppStatus.Text == "Interface Status: MCP2210 USB to SPI Master CONNECTED"));
                Assert.True(h.Identified());
                Assert.Equal("ND005D", form.txtModel.Text);
                Assert.True(form.buttonStartSample.Enabled);
            }
        }
    }
}
