/*
 * Builds the main window, then lets a connect fill the state that the other screens and the close
 * handler use. The constructor loads the English text first, then asks Deserialization to gather
 * the models and parameter files. Connect opens the port named in Config.ini and reads the drive's
 * identity. It then finds and loads the parameter file for that model and software version, and
 * only then sets paraFilePath, Common.FileParameter and IsOnline. The output-terminal menu needs a
 * finished connect. On closing, a true IsParaIsModify lets the user write FileParameter back over
 * the loaded file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using ZenlaZa.MainClass;

namespace ZenlaZa.WinForms
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Static, so the port, slave address and loaded parameter data outlive any one FrmMain,
        /// and a second window reuses them.
        /// </summary>
        public static Common common = new Common();
        /// <summary>
        /// Set true here only after a full connect; Common sets it false when opening the port
        /// fails or a request throws.
        /// </summary>
        public static bool IsOnline;
        /// <summary>
        /// Read when the window closes, to decide whether to offer saving FileParameter to
        /// paraFilePath.
        /// </summary>
        public static bool IsParaIsModify;

        private readonly Deserialization deserialization = new Deserialization();
        /// <summary>
        /// Filled through ref by LoadParasFromFile and stays null until a connect gets that far.
        /// </summary>
        private Paras.AllParas servoPara;
        /// <summary>
        /// Assigned only after the load succeeds, so the close handler never writes to a file that
        /// failed to load.
        /// </summary>
        private string paraFilePath;

        public FrmMain()
        {
            // The text comes first: FrmExtTerminal reads it while it is constructed.
            new Language(new IniFile(Application.StartupPath + "\\Language\\English.ini"));
            InitializeComponent();
            deserialization.FindOutAllModels();
            deserialization.FindOutAllParas();
            // Shows offline until a connect succeeds.
            lblStatus.Text = Language.lang_FrmMain.Status_OFF;
        }

        private void menuConnect_Click(object sender, EventArgs e)
        {
            string modelCode;
            string softwareVersion;
            int motorCode;
            // Config.ini is read again on each click. The || short-circuits, so ReadServoInfo runs
            // only on an open port. Both failures show the same timeout message.
            if (!common.OpenPort(new IniFile(Application.StartupPath + "\\ConfigDefault\\Config.ini"))
                || common.ReadServoInfo(out modelCode, out softwareVersion, out motorCode) != 0)
            {
                lblStatus.Text = Language.lang_FrmMain.Status_OFF;
                MessageBox.Show(Language.lang_FrmMain.SerialCommTimeOut, Language.lang_FrmMain.Warning, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // ReadServoInfo turns the registers into decimal text, so a register holding 103
            // arrives as "103", the form FindXML is given in FrmMainTests.
            string servoModel = deserialization.FindServoModel(modelCode);
            string filePath = deserialization.FindXML(servoModel, softwareVersion);
            // No file for this model and version: the port stays open, but IsOnline and
            // FileParameter keep their earlier values.
            if (filePath == null)
            {
                MessageBox.Show(Language.lang_Common.SoftWareNOMatch, Language.lang_FrmMain.Warning, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!deserialization.LoadParasFromFile(filePath, ref servoPara))
            {
                MessageBox.Show(Language.lang_Common.ParaFileBreak, Language.lang_FrmMain.Warning, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Reached only when every step succeeded, so paraFilePath, FileParameter and IsOnline
            // change together.
            paraFilePath = filePath;
            common.FileParameter = deserialization.GetServoParasInXML();
            IsOnline = true;
            lblStatus.Text = Language.lang_FrmMain.Status_ON + "    " + Language.lang_FrmMain.ServoModel + " " + servoModel
                + "    " + Language.lang_FrmMain.MotorModel + " " + deserialization.FindMotorModel(motorCode);
        }

        private void menuExtTerminal_Click(object sender, EventArgs e)
        {
            // The screen writes into the loaded parameter file's data when it closes.
            if (common.FileParameter == null)
            {
                // FileParameter is null until the first successful connect, and nothing here
                // clears it afterwards.
                MessageBox.Show(Language.lang_Common.NoConnect, Language.lang_FrmMain.Warning, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A form shown with ShowDialog is not disposed when it closes, so the using disposes
            // it.
            using (FrmExtTerminal frmExtTerminal = new FrmExtTerminal())
            {
                frmExtTerminal.ShowDialog(this);
            }
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The && short-circuits, so the question is asked only after a change; answering No
            // closes without saving.
            if (IsParaIsModify && MessageBox.Show(Language.lang_FrmMain.IsSaveModifyPara, Language.lang_FrmMain.Servo, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // FileMode.Create truncates the loaded parameter file and rewrites it in place.
                // Nothing here catches an exception from opening or writing it.
                using (FileStream fs = new FileStream(paraFilePath, FileMode.Create))
                {
                    // Saves the object that Connect handed to Common, including any changes the
                    // screens made to it.
                    new XmlSerializer(typeof(Deserialization.ServoParasInXML)).Serialize(fs, common.FileParameter);
                }
            }
        }
    }
}
