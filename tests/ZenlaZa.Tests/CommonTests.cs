/*
 * Checks Common's Modbus reads and writes through FrmMain.common after the main window's Connect,
 * so every test shares one port. It covers these cases: the output-terminal registers match the
 * parameter file, written words read back, restore gives the factory values, an exception reply
 * fails without going offline, and an unanswered slave address fails and goes offline. Tests that
 * change the drive write the file values back in finally, so later tests start from them.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenlaZa.MainClass;
using ZenlaZa.WinForms;

namespace ZenlaZa.Tests
{
    /// <summary>
    /// Common against the running stand-in drive, connected as the main window connects it.
    /// </summary>
    public class CommonTests
    {
        [Fact]
        public void TerminalRegistersHoldTheFileValues()
        {
            // The window is disposed at the end of the using, while the static common and its open
            // port remain.
            using (Drive.Connect())
            {
                // A null buffer makes ReadExportInfo allocate ExportSignalNum (11) words starting
                // at P5-28.
                ushort[] buffer = null;
                Assert.Equal(0, FrmMain.common.ReadExportInfo(ref buffer));
                // Section 5 has 39 entries, so entries 28 onward are 39 - 28 = 11, one for each
                // register read.
                Assert.Equal(FrmMain.common.FileParameter.paraSectionList[5].paraArr.Skip(28).Select(p => (ushort)p.valueSet), buffer);
            }
        }

        [Fact]
        public void WrittenValuesReadBack()
        {
            short[] written = { 0x11, 0x12, 0x13, 0x14, 1, 2, 3, 4, 0, 0x0101, 0 };
            using (Drive.Connect())
            {
                try
                {
                    // 1308 is 0x051C, the same as ExportAddress (0x0500 + 28), so the read below
                    // covers exactly these eleven registers.
                    Assert.Equal(0, FrmMain.common.WriteMultipleDataToServo(1308, 11, written));
                    ushort[] buffer = null;
                    FrmMain.common.ReadExportInfo(ref buffer);
                    Assert.Equal(written.Select(v => (ushort)v), buffer);
                }
                finally
                {
                    Drive.PutBackFileValues();
                }
            }
        }

        [Fact]
        public void RestoreBringsBackTheFactoryValues()
        {
            using (Drive.Connect())
            {
                try
                {
                    // RestoreDefaultValue reports failure only with a message box, so the check is
                    // the read-back against valueDef.
                    FrmMain.common.RestoreDefaultValue();
                    ushort[] buffer = null;
                    FrmMain.common.ReadExportInfo(ref buffer);
                    Assert.Equal(FrmMain.common.FileParameter.paraSectionList[5].paraArr.Skip(28).Select(p => (ushort)p.valueDef), buffer);
                }
                finally
                {
                    Drive.PutBackFileValues();
                }
            }
        }

        [Fact]
        public void ExceptionReplyFailsButKeepsTheDriveOnline()
        {
            using (Drive.Connect())
            {
                // The drive must send an exception frame. Request spots it after two bytes and
                // stops at 5 bytes, so this fails without waiting for a timeout.
                Assert.NotEqual(0, FrmMain.common.WriteMultipleDataToServo(0x3000, 1, new short[] { 1 }));
                // Only an exception from the port clears IsOnline, so it keeps the value Connect
                // set.
                Assert.True(FrmMain.IsOnline);
            }
        }

        [Fact]
        public void NoDriveAnsweringFailsAndGoesOffline()
        {
            using (Drive.Connect())
            {
                // Reuses the configured port name so that only the slave address differs.
                string portName = new IniFile(Path.Combine(Application.StartupPath, "ConfigDefault", "Config.ini")).IniReadValue("Serial", "PortName");
                string path = Path.GetTempFileName();
                File.WriteAllText(path, "[Serial]\nPortName=" + portName + "\nBaudRate=115200\nSlaveAddress=9\n");

                // OpenPort closes the open port and reopens it, so common now addresses slave 9
                // until the next Connect.
                Assert.True(FrmMain.common.OpenPort(new IniFile(path)));
                Assert.NotEqual(0, FrmMain.common.WriteMultipleDataToServo(1308, 1, new short[] { 1 }));
                // The read timeout throws inside Request, whose catch sets IsOnline to false.
                Assert.False(FrmMain.IsOnline);
            }
        }
    }
}
