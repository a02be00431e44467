/*
 * Checks that the English text file fills Language, and that IniFile matches names regardless of
 * case, trims values and skips ';' lines.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using ZenlaZa.MainClass;

namespace ZenlaZa.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void ShippedFileFillsTheTextAndMissingKeysAreEmpty()
        {
            new Language(new IniFile(Path.Combine(Application.StartupPath, "Language", "English.ini")));

            Assert.Equal("Terminal 2 inverted", Language.lang_FrmExtTerminal.SI2InvertedSignal);
            // Keys absent from the file read as empty strings.
            Assert.Equal("", Language.lang_FrmMain.TopUser);
            Assert.Equal("", Language.lang_FrmWave.Sampling);
        }

        [Fact]
        public void IniFileIgnoresCaseTrimsAndSkipsComments()
        {
            string path = Path.GetTempFileName();
            // BaudRate under [Serial] is commented out, and the one under [Other] must not leak
            // into Serial.
            File.WriteAllText(path, "[Serial]\n  portname =  COM3  \n;BaudRate=9600\n[Other]\nBaudRate=1\n");
            IniFile ini = new IniFile(path);

            // "SERIAL" matches [Serial], "PortName" matches "portname", and "  COM3  " is trimmed.
            Assert.Equal("COM3", ini.IniReadValue("SERIAL", "PortName"));
            Assert.Equal("", ini.IniReadValue("Serial", "BaudRate"));
        }
    }
}
