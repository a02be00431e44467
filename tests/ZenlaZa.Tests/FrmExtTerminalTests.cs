/*
 * Works the output-terminal screen as a user would, through its grid, its drop-down and its
 * buttons, after the main window's Connect. It checks the rows and terminal texts shown on
 * opening, and that Write sends the chosen terminal. It checks that closing after a change stores
 * the choice in FileParameter and sets IsParaIsModify. It also checks that the buttons disable
 * once IsOnline goes false. Controls are found by name, so renaming them in the screen breaks
 * these tests.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenlaZa.MainClass;
using ZenlaZa.WinForms;

namespace ZenlaZa.Tests
{
    /// <summary>
    /// The output-terminal screen under X, against the stand-in drive.
    /// </summary>
    public class FrmExtTerminalTests
    {
        /// <summary>
        /// Find searches child controls recursively; [0] throws if no control has that name.
        /// </summary>
        private static DataGridView Grid(Form screen)
        {
            return (DataGridView)screen.Controls.Find("dataGridView1", true)[0];
        }

        /// <summary>
        /// Moves to the row's terminal cell and picks an entry in the drop-down laid over it.
        /// </summary>
        private static void Choose(Form screen, int row, int entry)
        {
            DataGridView grid = Grid(screen);
            grid.CurrentCell = grid.Rows[row].Cells[1];
            // Single throws unless exactly one ComboBox is then a child of the grid.
            grid.Controls.OfType<ComboBox>().Single().SelectedIndex = entry;
        }

        [Fact]
        public void OpeningShowsTheSignalsAndTheirTerminals()
        {
            using (Drive.Connect())
            using (FrmExtTerminal screen = new FrmExtTerminal())
            {
                // Show raises Load, so the rows exist before they are read.
                screen.Show();
                DataGridView grid = Grid(screen);

                // Eleven rows, one for each register from P5-28, in this order.
                Assert.Equal(new[] { "COIN", "V-CMP", "TGON", "S-RDY", "CLT", "VLT", "BK", "WARN", "NEAR", "ALM", "Z" },
                    grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                // The texts reflect the registers read at opening: terminals 1 and 3 positive,
                // terminal 2 inverted.
                Assert.Equal(Language.lang_FrmExtTerminal.SI1PositiveSignal, grid.Rows[0].Cells[1].Value);
                Assert.Equal(Language.lang_FrmExtTerminal.SI2InvertedSignal, grid.Rows[1].Cells[1].Value);
                Assert.Equal(Language.lang_FrmExtTerminal.SI3PositiveSignal, grid.Rows[2].Cells[1].Value);
            }
        }

        [Fact]
        public void WriteSendsTheChosenTerminalAndKeepsTheHighByte()
        {
            using (Drive.Connect())
            using (FrmExtTerminal screen = new FrmExtTerminal())
            {
                try
                {
                    screen.Show();
                    // Row 2 (TGON), drop-down entry 6.
                    Choose(screen, 2, 6);
                    ((Button)screen.Controls["btWrite"]).PerformClick();

                    ushort[] buffer = null;
                    FrmMain.common.ReadExportInfo(ref buffer);
                    // buffer[2] is the register at 1308 + 2, the row chosen above.
                    Assert.Equal(0x0113, buffer[2]);
                }
                finally
                {
                    Drive.PutBackFileValues();
                }
            }
        }

        [Fact]
        public void ClosingAfterAChangeRecordsItAndALaterCloseKeepsTheFlag()
        {
            using (Drive.Connect())
            {
                FrmMain.IsParaIsModify = false;
                // Not in a using, because Close on a form shown with Show also disposes it.
                FrmExtTerminal screen = new FrmExtTerminal();
                screen.Show();
                Choose(screen, 4, 1);
                screen.Close();

                Assert.True(FrmMain.IsParaIsModify);
                // Row 4 maps to paraArr[28 + 4] = paraArr[32], so picking entry 1 stores valueSet
                // 1.
                Assert.Equal(1, FrmMain.common.FileParameter.paraSectionList[5].paraArr[32].valueSet);

                screen = new FrmExtTerminal();
                screen.Show();
                // A close with no change leaves the flag true, so the screen does not reset it.
                screen.Close();
                Assert.True(FrmMain.IsParaIsModify);
                // The flag is static, so it is cleared for the tests that follow.
                FrmMain.IsParaIsModify = false;
            }
        }

        [Fact]
        public void DriveButtonsAreDisabledWhileOffline()
        {
            using (Drive.Connect())
            using (FrmExtTerminal screen = new FrmExtTerminal())
            {
                screen.Show();
                // Only the flag changes; the port stays open.
                FrmMain.IsOnline = false;
                // Gives the screen up to two seconds, pumping messages with DoEvents, to notice
                // the change before the buttons are checked.
                DateTime end = DateTime.Now.AddSeconds(2);
                while (screen.Controls["btRead"].Enabled && DateTime.Now < end)
                {
                    Application.DoEvents();
                }

                Assert.False(screen.Controls["btInital"].Enabled);
                Assert.False(screen.Controls["btWrite"].Enabled);
                Assert.False(screen.Controls["btRead"].Enabled);
            }
        }
    }
}
