using System.Linq;
using System.Windows.Forms;
using ZenlaZa.WinForms;

// One stand-in drive and FrmMain's statics serve every test.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ZenlaZa.Tests
{
    /// <summary>
    /// The main window connected to the stand-in drive, as the tests use it.
    /// </summary>
    static class Drive
    {
        /// <summary>
        /// Creates the main window and chooses Connect, as a user does. The window is not shown.
        /// </summary>
        public static FrmMain Connect()
        {
            FrmMain main = new FrmMain();
            ((MenuStrip)main.Controls["menuStrip1"]).Items["menuConnect"].PerformClick();
            return main;
        }

        /// <summary>
        /// Puts the output-terminal values of the parameter file that Connect loaded back on the drive.
        /// </summary>
        public static void PutBackFileValues()
        {
            FrmMain.common.WriteMultipleDataToServo(1308, 11, FrmMain.common.FileParameter.paraSectionList[5].paraArr.Skip(28).Select(p => (short)p.valueSet).ToArray());
        }
    }
}
