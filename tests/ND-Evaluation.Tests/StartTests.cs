using System;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using VELLELIA;
using Xunit;

namespace ND_Evaluation.Tests
{
    public class StartTests
    {
        [Fact]
        public void LoadsEveryModelOfTheWorkbookAndTheSelectedModelsSettings()
        {
            using (var h = new FormHarness("MCP2221_SENSOR", "ND005D", 0, 6400))
            {
                var form = h.Start();
                Assert.Equal(new object[] { "ND005D", "ND015A" }, form.comboModelSelect.Items.Cast<object>());
                Assert.Equal(0, form.comboModelSelect.SelectedIndex);
                Assert.Equal("+/-5", form.comboFSselect.Text);
                Assert.Equal("SYREVAN-0148C01", form.version.Text);

                // Changing the selected model reloads its ranges, bandwidths, units and form
                // settings, which the asserts below depend on.
                form.comboModelSelect.SelectedIndex = 1;
                Assert.Equal(new object[] { "0-15", "0-10", "0-7.5", "0-5" }, form.comboFSselect.Items.Cast<object>());
                Assert.Equal("0-10", form.comboFSselect.Text);
                Assert.Equal(new object[] { "0.50", "1.00", "2.50", "5.00", "10.0", "25.0", "50.0", "100.0" }, form.comboBWselect.Items.Cast<object>());
                Assert.Equal("2.50", form.comboBWselect.Text);
                Assert.Equal("Selected Range (psi)", form.lblFSUnits.Text);
                Assert.Equal("psi", form.lblPriUnits.Text);
                Assert.Equal("kPa", form.lblSecUnits.Text);
                Assert.True(form.radioAsyncMode.Checked);
                Assert.Equal(50, form.sampleInterval.Value);
                Assert.True(form.checkNotchEnable.Checked);
                Assert.False(form.checkAutoDAV.Checked);
                Assert.Equal("10", form.sampleCount.Text);
                Assert.True(form.checkSaveFile.Checked);
                Assert.False(form.chkSimple.Checked);
                Assert.Equal("Semicolon", form.comboDelimiter.Text);
                Assert.Equal("ND015A_trace", form.saveFileName.Text);
                Assert.Equal("./", form.saveRootDIR.Text);
                Assert.Equal("Bench 2", form.userField2.Text);
            }
        }

        [Fact]
        public void WorkbookRulesRejectValuesOutOfRangeOrChoice()
        {
            // Checkit bounds are inclusive: 8 passes against 0 to 8, while 9 and -0.5 throw.
            Utils.Checkit(8, 0, 8);
            Assert.ThrowsAny<Exception>(() => Utils.Checkit(9, 0, 8));
            Assert.ThrowsAny<Exception>(() => Utils.Checkit(-0.5, 0.0, 2.0));
            // EitherOr accepts only one of its two choices; any other value throws.
            Utils.EitherOr("N", "Y", "N");
            Assert.ThrowsAny<Exception>(() => Utils.EitherOr("X", "Y", "N"));
        }

        [Fact]
        public void ExcelHelperReadsCellsAndRowsAndSavesWrittenCells()
        {
            // A Guid in the folder name keeps parallel or leftover runs from sharing files.
            var folder = Path.Combine(Path.GetTempPath(), "nd-excel-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var source = Path.Combine(folder, "in.xlsx");
            var saved = Path.Combine(folder, "out.xlsx");
            try
            {
                using (var book = new XLWorkbook())
                {
                    var sheet = book.AddWorksheet("Models");
                    sheet.Cell(1, 1).Value = "Model";
                    sheet.Cell(1, 2).Value = "PctHi";
                    sheet.Cell(1, 3).Value = "Flag";
                    sheet.Cell(2, 1).Value = "ND005D";
                    sheet.Cell(2, 2).Value = 0.9;
                    sheet.Cell(2, 3).Value = true;
                    book.SaveAs(source);
                }

                string row = null;
                using (var excel = new ExcelSpace.Excel(source, 1))
                {
                    Assert.Equal("Models", excel.SName);
                    Assert.Equal(2, excel.NumRows);
                    Assert.Equal(3, excel.NumCols);
                    // ReadCell indices are zero-based, so (1, 0) is the sheet's second row; every
                    // value comes back as text, 0.9 as "0.9" and true as "True".
                    Assert.Equal("ND005D", excel.ReadCell(1, 0));
                    Assert.Equal("0.9", excel.ReadCell(1, 1));
                    Assert.Equal("True", excel.ReadCell(1, 2));
                    // Row index 2 lies past the last used row and reads as an empty string.
                    Assert.Equal("", excel.ReadCell(2, 0));
                    // Readrow joins cells with commas and pads with empty fields past the last
                    // filled cell; a row argument of 0 returns false.
                    Assert.True(excel.Readrow(2, 4, ref row));
                    Assert.Equal("ND005D,0.9,True,,", row);
                    Assert.False(excel.Readrow(0, 2, ref row));

                    // Writing into the empty row adds a third row, which the saved copy must keep.
                    excel.WriteToCell(2, 0, "ND015A");
                    excel.SaveAs(saved);
                }
                using (var excel = new ExcelSpace.Excel(saved, 1))
                {
                    Assert.Equal(3, excel.NumRows);
                    Assert.Equal("ND015A", excel.ReadCell(2, 0));
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
