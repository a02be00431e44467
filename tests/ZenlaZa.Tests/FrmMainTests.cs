/*
 * Checks connecting from the main window and loading the shipped parameter file. It covers the
 * status text and FileParameter after Connect, the name-to-address and type-to-length conversion,
 * a lookup miss for an unknown software version, and rejection of a visible flag that is neither
 * true nor false.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using ZenlaZa.WinForms;

namespace ZenlaZa.Tests
{
    public class FrmMainTests
    {
        [Fact]
        public void ConnectNamesTheDriveAndLoadsItsParameterFile()
        {
            // Cleared first so the assertion below shows that Connect set it.
            FrmMain.IsOnline = false;
            // Another reader holds both files open and lets no one write them, as a read-only install does.
            using (File.OpenRead(Path.Combine(Application.StartupPath, "ConfigDefault", "newServoModel.xml")))
            using (File.OpenRead(Path.Combine(Application.StartupPath, "ParameterData", "SD400.xml")))
            using (FrmMain main = Drive.Connect())
            {
                // The label is private, so it is reached through the control collections by name.
                string status = ((StatusStrip)main.Controls["statusStrip1"]).Items["lblStatus"].Text;
                Assert.Equal("Online    Servo model: SD400    Motor model: M60-400W", status);
                Assert.True(FrmMain.IsOnline);
                Assert.Equal("SD400", FrmMain.common.FileParameter.InfoList[0].model);
                // Index 28 of these 39 entries is P5-28, as the address check in the next test
                // shows.
                Assert.Equal(39, FrmMain.common.FileParameter.paraSectionList[5].paraArr.Length);
            }
        }

        [Fact]
        public void ShippedFileConvertsNamesToAddressesAndTypesToLengths()
        {
            Deserialization deserialization = new Deserialization();
            // Called as FrmMain's constructor calls it, before any FindXML lookup.
            Assert.True(deserialization.FindOutAllParas());
            Paras.AllParas paras = null;

            Assert.True(deserialization.LoadParasFromFile(deserialization.FindXML("SD400", "103"), ref paras));
            Assert.True(deserialization.Convert(ref paras));
            // 5 * 256 + 28 = 1308, the address Common uses for P5-28.
            Assert.Equal(1308, paras.secs[5].paras[28].address);
            Assert.Equal(1, paras.secs[5].paras[28].length);
            // P5-28 is one register; the first parameter of section 1 spans two, the length of a
            // 32-bit type.
            Assert.Equal(2, paras.secs[1].paras[0].length);
            // A version with no file gives null, the case menuConnect_Click reports as no match.
            Assert.Null(deserialization.FindXML("SD400", "104"));
        }

        [Fact]
        public void VisibleFlagThatIsNotTrueOrFalseFailsTheLoad()
        {
            string shipped = File.ReadAllText(Path.Combine(Application.StartupPath, "ParameterData", "SD400.xml"));
            string path = Path.GetTempFileName();
            // Changes only the visible flag just before P5-28.
            File.WriteAllText(path, shipped.Replace("<visible>true</visible><num>P5-28", "<visible>yes</visible><num>P5-28"));
            Paras.AllParas paras = null;

            // The bad flag comes back as false, the result menuConnect_Click reports as a broken
            // file.
            Assert.False(new Deserialization().LoadParasFromFile(path, ref paras));
        }
    }
}
