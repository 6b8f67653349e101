/*
 * Opens the program's windows as a user would and checks what they leave behind: the main window's
 * grid after the folder loads, and the values that the text-list and slipsheet dialogs write into
 * Settings.Default when OK is clicked. Each test finds controls by name, fills them and clicks
 * buttons through PerformClick. Through PdfFolder, each test gets a fresh temporary folder as
 * CurrentFolder and settings reloaded from storage.
 */
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PDFXHelper;
using PDFXHelper.Properties;
using Xunit;

namespace PDFX.Tests
{
    //The windows as a user opens them (under xvfb-run where there is no display)
    public class FormsTests : PdfFolder
    {
        [Fact]
        public void MainWindowOpensAndLoadsTheSavedFolder()
        {
            makePdf("a.pdf", Letter, Letter);
            // With this context on the test thread, work posted back to it runs only when messages
            // are pumped, which the loop below does with DoEvents.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            using (MainForm form = new MainForm())
            {
                form.Show();
                DataGridView grid = (DataGridView)form.Controls.Find("grdPDFs", true)[0];
                // Waits up to 3000 rounds of 10 ms, about 30 seconds, for the first row; if none
                // arrives, grid.Rows[0] throws and the test fails.
                for (int i = 0; i < 3000 && grid.Rows.Count == 0; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Assert.Equal("a.pdf", grid.Rows[0].Cells[0].Value);
                // The second column holds the page count: the two Letter pages made above give 2.
                Assert.Equal(2, grid.Rows[0].Cells[1].Value);
            }
        }

        /// <summary>
        /// The blank middle line is dropped, so three lines of text give two entries; an empty box
        /// then clears HasMulti.
        /// </summary>
        [Fact]
        public void TextListSetsTheLinesAndAnEmptyListTheSingleText()
        {
            using (GetTextList textList = new GetTextList())
            {
                textList.Show();
                textList.Controls.Find("txtLines", true)[0].Text = "Tab #\r\n\r\nBinder #";
                ((Button)textList.Controls.Find("btnOk", true)[0]).PerformClick();
                Assert.Equal(DialogResult.OK, textList.DialogResult);
            }
            // Checked after the form is disposed, so the values must already be in
            // Settings.Default when OK is clicked.
            Assert.True(Settings.Default.HasMulti);
            Assert.Equal(new[] { "Tab #", "Binder #" }, Settings.Default.MultiLines.Cast<string>());

            using (GetTextList textList = new GetTextList())
            {
                textList.Show();
                textList.Controls.Find("txtLines", true)[0].Text = string.Empty;
                ((Button)textList.Controls.Find("btnOk", true)[0]).PerformClick();
            }
            Assert.False(Settings.Default.HasMulti);
        }

        /// <summary>
        /// With chkSave cleared, OK must still put the typed text into Settings.Default for use in
        /// this run.
        /// </summary>
        [Fact]
        public void SlipsheetsOkWithoutSavingKeepsTheChoicesForTheRun()
        {
            using (Slipsheets slipsheets = new Slipsheets())
            {
                slipsheets.Show();
                ((CheckBox)slipsheets.Controls.Find("chkSave", true)[0]).Checked = false;
                slipsheets.Controls.Find("txtSlipsheetText", true)[0].Text = "Tab";
                ((Button)slipsheets.Controls.Find("btnOk", true)[0]).PerformClick();
            }
            Assert.Equal("Tab", Settings.Default.SlipsheetText);
        }
    }
}
