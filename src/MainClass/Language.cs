/*
 * Loads the text shown by the application's forms from one INI file into static holders that the
 * rest of the program can read. Each nested struct stands for one INI section, whose name is the
 * struct name without the Lang_ prefix. Each struct's constructor reads one key per field, and
 * every key is spelled the same as its field. Building a Language from an IniFile fills all 22
 * static fields in one pass, and code elsewhere then reads a value such as
 * Language.lang_FrmMain.Warning. Until a Language has been built, each static field holds its
 * struct default, in which every string is null.
 */
namespace ZenlaZa.MainClass
{
    /// <summary>
    /// The class keeps no instance data. Its constructor only writes the static fields below, so
    /// the object that new Language(file) returns can be thrown away once the constructor ends.
    /// </summary>
    class Language
    {
        /// <summary>
        /// Messages for the Common section. FrmParameter, FrmHistoryInf and other sections have
        /// their own Wrong and ParaFileBreak keys, so changing the text here does not change what
        /// those forms show.
        /// </summary>
        public struct Lang_Common
        {
            public string NoConnect;
            public string Wrong;
            public string SoftWareNOMatch;
            public string ParaFileBreak;
            public string RestoreFactoryFalse;

            /// <summary>
            /// Each value is read with IniReadValue(section, key), section first, and the key must
            /// match the INI file exactly as it is spelled here. A field can be renamed without
            /// touching the file, but changing a key string needs the same change in the INI file.
            /// Nothing here checks for an empty or missing result.
            /// </summary>
            public Lang_Common(IniFile file)
            {
                this.NoConnect = file.IniReadValue("Common", "NoConnect");
                this.Wrong = file.IniReadValue("Common", "Wrong");
                this.SoftWareNOMatch = file.IniReadValue("Common", "SoftWareNOMatch");
                this.ParaFileBreak = file.IniReadValue("Common", "ParaFileBreak");
                this.RestoreFactoryFalse = file.IniReadValue("Common", "RestoreFactoryFalse");
            }
        }

        /// <summary>
        /// Texts for the PrintDGV section. This struct only holds the strings; any page numbers are
        /// combined with Which, PageAndTotal and Page by the code that uses them.
        /// </summary>
        public struct Lang_PrintDGV
        {
            public string Which;
            public string PageAndTotal;
            public string Page;
            public Lang_PrintDGV(IniFile file)
            {
                this.Which = file.IniReadValue("PrintDGV", "Which");
                this.PageAndTotal = file.IniReadValue("PrintDGV", "PageAndTotal");
                this.Page = file.IniReadValue("PrintDGV", "Page");
            }
        }

        /// <summary>
        /// This struct has one field but still reads its own section, so the INI file needs a
        /// FrmAlarmCase section that contains an AlarmCode key.
        /// </summary>
        public struct Lang_FrmAlarmCase
        {
            public string AlarmCode;
            public Lang_FrmAlarmCase(IniFile file)
            {
                this.AlarmCode = file.IniReadValue("FrmAlarmCase", "AlarmCode");              
            }
        }

        /// <summary>
        /// InPutWrong is read here from FrmCodeOffSet. FrmCodeTurn and FrmFeedbackCurrent read a
        /// key of the same name from their own sections, so each form can show its own wording for
        /// the same message.
        /// </summary>
        public struct Lang_FrmCodeOffSet
        {
            public string InPutWrong;
            public string EncodeOffSet;
            public Lang_FrmCodeOffSet(IniFile file)
            {
                this.InPutWrong = file.IniReadValue("FrmCodeOffSet", "InPutWrong");
                this.EncodeOffSet = file.IniReadValue("FrmCodeOffSet", "EncodeOffSet");
            }
        }

        /// <summary>
        /// Matches Lang_FrmCodeOffSet field for field. Only the section name and the second key,
        /// EncodeRotary rather than EncodeOffSet, are different.
        /// </summary>
        public struct Lang_FrmCodeTurn
        {
            public string InPutWrong;
            public string EncodeRotary;
            public Lang_FrmCodeTurn(IniFile file)
            {
                this.InPutWrong = file.IniReadValue("FrmCodeTurn", "InPutWrong");
                this.EncodeRotary = file.IniReadValue("FrmCodeTurn", "EncodeRotary");
            }
        }

        /// <summary>
        /// OffLine and ONLine are separate keys from FrmMain's Status_ON, Status_OFF,
        /// ConnectInfo_ON and ConnectInfo_OFF. Changing one of these texts does not change the
        /// others.
        /// </summary>
        public struct Lang_FrmConnect
        {
            public string OffLine;
            public string SerialCommOK;
            public string ONLine;
            public string SerialCommTimeOut;
            public string SerialPortONExist;
            /// <summary>
            /// SerialCommTimeOut is also a FrmMain key. The two are read from different sections
            /// and can hold different text.
            /// </summary>
            public Lang_FrmConnect(IniFile file)
            {
                this.OffLine = file.IniReadValue("FrmConnect", "OffLine");
                this.SerialCommOK = file.IniReadValue("FrmConnect", "SerialCommOK");
                this.ONLine = file.IniReadValue("FrmConnect", "ONLine");
                this.SerialCommTimeOut = file.IniReadValue("FrmConnect", "SerialCommTimeOut");
                this.SerialPortONExist = file.IniReadValue("FrmConnect", "SerialPortONExist");
            }
        }

        /// <summary>
        /// Unit is read from FrmDataMonitor here and separately from FrmParameter in
        /// Lang_FrmParameter, so the two forms do not share this text.
        /// </summary>
        public struct Lang_FrmDataMonitor
        {
            public string ParaName;
            public string CurStatus;
            public string Unit;
            public Lang_FrmDataMonitor(IniFile file)
            {
                this.ParaName = file.IniReadValue("FrmDataMonitor", "ParaName");
                this.CurStatus = file.IniReadValue("FrmDataMonitor", "CurStatus");
                this.Unit = file.IniReadValue("FrmDataMonitor", "Unit");
            }
        }

        /// <summary>
        /// Holds 23 texts. The fourteen keys from ProgramBreak to EncodeABZCut are also read by
        /// Lang_FrmHistoryInf, but from its own section, so both FrmDisplayAlarm and FrmHistoryInf
        /// must contain all fourteen keys. UTerminalCurrent through T_REFValue and Normal appear
        /// only in this section.
        /// </summary>
        public struct Lang_FrmDisplayAlarm
        {
            public string UTerminalCurrent;
            public string VTerminalCurrent;
            public string BusVoltage;
            public string IGBTModlueTemperature;
            public string Speed;
            public string InTorqueDirect;
            public string V_REFValue;
            public string T_REFValue;
            public string Normal;
            public string ProgramBreak;
            public string ParaBreak;
            public string BusOverVoltage;
            public string BusBelowVoltage;
            public string Regenerative;
            public string ModlueTempretrueOver;
            public string OverCurrent;
            public string OverSpeed;
            public string AnalogInputException;
            public string PositionOffSet;
            public string MotorUVWShortCircuit;
            public string MotorUVWException;
            public string EncodeUVWCut;
            public string EncodeABZCut;
            /// <summary>
            /// Assigns every field declared above, one read per field. Adding a field means adding
            /// a read here, with a key of the same name under FrmDisplayAlarm.
            /// </summary>
            public Lang_FrmDisplayAlarm(IniFile file)
            {
                this.UTerminalCurrent = file.IniReadValue("FrmDisplayAlarm", "UTerminalCurrent");
                this.VTerminalCurrent = file.IniReadValue("FrmDisplayAlarm", "VTerminalCurrent");
                this.BusVoltage = file.IniReadValue("FrmDisplayAlarm", "BusVoltage");
                this.IGBTModlueTemperature = file.IniReadValue("FrmDisplayAlarm", "IGBTModlueTemperature");
                this.Speed = file.IniReadValue("FrmDisplayAlarm", "Speed");
                this.InTorqueDirect = file.IniReadValue("FrmDisplayAlarm", "InTorqueDirect");
                this.V_REFValue = file.IniReadValue("FrmDisplayAlarm", "V_REFValue");
                this.T_REFValue = file.IniReadValue("FrmDisplayAlarm", "T_REFValue");
                this.Normal = file.IniReadValue("FrmDisplayAlarm", "Normal");
                this.ProgramBreak = file.IniReadValue("FrmDisplayAlarm", "ProgramBreak");
                this.ParaBreak = file.IniReadValue("FrmDisplayAlarm", "ParaBreak");
                this.BusOverVoltage = file.IniReadValue("FrmDisplayAlarm", "BusOverVoltage");
                this.BusBelowVoltage = file.IniReadValue("FrmDisplayAlarm", "BusBelowVoltage");
                this.Regenerative = file.IniReadValue("FrmDisplayAlarm", "Regenerative");
                this.ModlueTempretrueOver = file.IniReadValue("FrmDisplayAlarm", "ModlueTempretrueOver");
                this.OverCurrent = file.IniReadValue("FrmDisplayAlarm", "OverCurrent");
                this.OverSpeed = file.IniReadValue("FrmDisplayAlarm", "OverSpeed");
                this.AnalogInputException = file.IniReadValue("FrmDisplayAlarm", "AnalogInputException");
                this.PositionOffSet = file.IniReadValue("FrmDisplayAlarm", "PositionOffSet");
                this.MotorUVWShortCircuit = file.IniReadValue("FrmDisplayAlarm", "MotorUVWShortCircuit");
                this.MotorUVWException = file.IniReadValue("FrmDisplayAlarm", "MotorUVWException");
                this.EncodeUVWCut = file.IniReadValue("FrmDisplayAlarm", "EncodeUVWCut");
                this.EncodeABZCut = file.IniReadValue("FrmDisplayAlarm", "EncodeABZCut");
            }
        }

        /// <summary>
        /// The output terminal group covers terminals SI1 to SI4 only. The input terminal group
        /// below covers SI1 to SI7. Adding a terminal means adding both a field and a key in the
        /// matching section.
        /// </summary>
        public struct Lang_FrmExtTerminal
        {
            public string SI1PositiveSignal;
            public string SI1InvertedSignal;
            public string SI2PositiveSignal;
            public string SI2InvertedSignal;
            public string SI3PositiveSignal;
            public string SI3InvertedSignal;
            public string SI4PositiveSignal;
            public string SI4InvertedSignal;
            /// <summary>
            /// The last three fields are read from FrmExtTerminal like the terminal texts. The key
            /// InitiParaIsSure is spelled differently from InitilParaIsSure in FrmIntTerminal, so
            /// each section must carry the spelling its own struct asks for.
            /// </summary>
            public string WriteParaFalse;
            public string InitiParaIsSure;
            public string OutPutTerminal;
            /// <summary>
            /// Reads eleven keys, all from the FrmExtTerminal section. The SI keys here never fall
            /// back to the values of the same names in FrmIntTerminal.
            /// </summary>
            public Lang_FrmExtTerminal(IniFile file)
            {
                this.SI1PositiveSignal = file.IniReadValue("FrmExtTerminal", "SI1PositiveSignal");
                this.SI1InvertedSignal = file.IniReadValue("FrmExtTerminal", "SI1InvertedSignal");
                this.SI2PositiveSignal = file.IniReadValue("FrmExtTerminal", "SI2PositiveSignal");
                this.SI2InvertedSignal = file.IniReadValue("FrmExtTerminal", "SI2InvertedSignal");
                this.SI3PositiveSignal = file.IniReadValue("FrmExtTerminal", "SI3PositiveSignal");
                this.SI3InvertedSignal = file.IniReadValue("FrmExtTerminal", "SI3InvertedSignal");
                this.SI4PositiveSignal = file.IniReadValue("FrmExtTerminal", "SI4PositiveSignal");
                this.SI4InvertedSignal = file.IniReadValue("FrmExtTerminal", "SI4InvertedSignal");
                this.WriteParaFalse = file.IniReadValue("FrmExtTerminal", "WriteParaFalse");
                this.InitiParaIsSure = file.IniReadValue("FrmExtTerminal", "InitiParaIsSure");
                this.OutPutTerminal = file.IniReadValue("FrmExtTerminal", "OutPutTerminal");
            }
        }

        /// <summary>
        /// Note is also a key in FrmIntTerminal, and InPutWrong is also a key in FrmCodeOffSet and
        /// FrmCodeTurn. Each struct reads only its own section.
        /// </summary>
        public struct Lang_FrmFeedbackCurrent
        {
            public string InPutWrong;
            public string Note;
            public Lang_FrmFeedbackCurrent(IniFile file)
            {
                this.InPutWrong = file.IniReadValue("FrmFeedbackCurrent", "InPutWrong");
                this.Note = file.IniReadValue("FrmFeedbackCurrent", "Note");
            }
        }

        /// <summary>
        /// Holds 20 texts. It has the same fourteen condition keys as Lang_FrmDisplayAlarm, from
        /// ProgramBreak to EncodeABZCut, plus SpeedChangeQuickly, OverLoad and RunShortCurrent,
        /// which only this section has. It also has NOMatchWarningCode, Wrong and WaringCode.
        /// </summary>
        public struct Lang_FrmHistoryInf
        {
            public string ProgramBreak;
            public string ParaBreak;
            public string BusOverVoltage;
            public string BusBelowVoltage;
            public string Regenerative;
            public string ModlueTempretrueOver;
            public string OverCurrent;
            public string OverSpeed;
            public string AnalogInputException;
            public string PositionOffSet;
            public string MotorUVWShortCircuit;
            public string MotorUVWException;
            public string EncodeUVWCut;
            public string EncodeABZCut;
            public string SpeedChangeQuickly;
            public string OverLoad;
            public string RunShortCurrent;
            public string NOMatchWarningCode;
            public string Wrong;
            /// <summary>
            /// The key is WaringCode exactly as written, and it is separate from
            /// NOMatchWarningCode. The INI file must spell both keys the way this code does.
            /// </summary>
            public string WaringCode;
            /// <summary>
            /// All keys come from FrmHistoryInf, so a text that matches FrmDisplayAlarm still has
            /// to be entered twice in the INI file.
            /// </summary>
            public Lang_FrmHistoryInf(IniFile file)
            {
                this.ProgramBreak = file.IniReadValue("FrmHistoryInf", "ProgramBreak");
                this.ParaBreak = file.IniReadValue("FrmHistoryInf", "ParaBreak");
                this.BusOverVoltage = file.IniReadValue("FrmHistoryInf", "BusOverVoltage");
                this.BusBelowVoltage = file.IniReadValue("FrmHistoryInf", "BusBelowVoltage");
                this.Regenerative = file.IniReadValue("FrmHistoryInf", "Regenerative");
                this.ModlueTempretrueOver = file.IniReadValue("FrmHistoryInf", "ModlueTempretrueOver");
                this.OverCurrent = file.IniReadValue("FrmHistoryInf", "OverCurrent");
                this.OverSpeed = file.IniReadValue("FrmHistoryInf", "OverSpeed");
                this.AnalogInputException = file.IniReadValue("FrmHistoryInf", "AnalogInputException");
                this.PositionOffSet = file.IniReadValue("FrmHistoryInf", "PositionOffSet");
                this.MotorUVWShortCircuit = file.IniReadValue("FrmHistoryInf", "MotorUVWShortCircuit");
                this.MotorUVWException = file.IniReadValue("FrmHistoryInf", "MotorUVWException");
                this.EncodeUVWCut = file.IniReadValue("FrmHistoryInf", "EncodeUVWCut");
                this.EncodeABZCut = file.IniReadValue("FrmHistoryInf", "EncodeABZCut");
                this.SpeedChangeQuickly = file.IniReadValue("FrmHistoryInf", "SpeedChangeQuickly");
                this.OverLoad = file.IniReadValue("FrmHistoryInf", "OverLoad");
                this.RunShortCurrent = file.IniReadValue("FrmHistoryInf", "RunShortCurrent");
                this.NOMatchWarningCode = file.IniReadValue("FrmHistoryInf", "NOMatchWarningCode");
                this.Wrong = file.IniReadValue("FrmHistoryInf", "Wrong");
                this.WaringCode = file.IniReadValue("FrmHistoryInf", "WaringCode");
            }
        }

        /// <summary>
        /// Seven terminals, SI1 to SI7, each with a positive and an inverted text, give fourteen
        /// keys. The first eight share names with Lang_FrmExtTerminal but are read from
        /// FrmIntTerminal, so the two forms' labels can differ.
        /// </summary>
        public struct Lang_FrmIntTerminal
        {
            public string SI1PositiveSignal;
            public string SI1InvertedSignal;
            public string SI2PositiveSignal;
            public string SI2InvertedSignal;
            public string SI3PositiveSignal;
            public string SI3InvertedSignal;
            public string SI4PositiveSignal;
            public string SI4InvertedSignal;
            public string SI5PositiveSignal;
            public string SI5InvertedSignal;
            public string SI6PositiveSignal;
            public string SI6InvertedSignal;
            public string SI7PositiveSignal;
            public string SI7InvertedSignal;
            /// <summary>
            /// InPutFilterTime appears only in this section. Note, WriteParaFalse and Wrong also
            /// exist in other sections under the same names.
            /// </summary>
            public string InPutFilterTime;
            public string Note;
            public string WriteParaFalse;
            public string Wrong;
            /// <summary>
            /// The key is InitilParaIsSure. Lang_FrmExtTerminal reads InitiParaIsSure, so the two
            /// keys are not the same and cannot be merged in the file.
            /// </summary>
            public string InitilParaIsSure;
            /// <summary>
            /// Reads 19 keys, the same number as the fields declared above, all from
            /// FrmIntTerminal.
            /// </summary>
            public Lang_FrmIntTerminal(IniFile file)
            {
                this.SI1PositiveSignal = file.IniReadValue("FrmIntTerminal", "SI1PositiveSignal");
                this.SI1InvertedSignal = file.IniReadValue("FrmIntTerminal", "SI1InvertedSignal");
                this.SI2PositiveSignal = file.IniReadValue("FrmIntTerminal", "SI2PositiveSignal");
                this.SI2InvertedSignal = file.IniReadValue("FrmIntTerminal", "SI2InvertedSignal");
                this.SI3PositiveSignal = file.IniReadValue("FrmIntTerminal", "SI3PositiveSignal");
                this.SI3InvertedSignal = file.IniReadValue("FrmIntTerminal", "SI3InvertedSignal");
                this.SI4PositiveSignal = file.IniReadValue("FrmIntTerminal", "SI4PositiveSignal");
                this.SI4InvertedSignal = file.IniReadValue("FrmIntTerminal", "SI4InvertedSignal");
                this.SI5PositiveSignal = file.IniReadValue("FrmIntTerminal", "SI5PositiveSignal");
                this.SI5InvertedSignal = file.IniReadValue("FrmIntTerminal", "SI5InvertedSignal");
                this.SI6PositiveSignal = file.IniReadValue("FrmIntTerminal", "SI6PositiveSignal");
                this.SI6InvertedSignal = file.IniReadValue("FrmIntTerminal", "SI6InvertedSignal");
                this.SI7PositiveSignal = file.IniReadValue("FrmIntTerminal", "SI7PositiveSignal");
                this.SI7InvertedSignal = file.IniReadValue("FrmIntTerminal", "SI7InvertedSignal");
                this.InPutFilterTime = file.IniReadValue("FrmIntTerminal", "InPutFilterTime");
                this.Note = file.IniReadValue("FrmIntTerminal", "Note");
                this.WriteParaFalse = file.IniReadValue("FrmIntTerminal", "WriteParaFalse");
                this.Wrong = file.IniReadValue("FrmIntTerminal", "Wrong");
                this.InitilParaIsSure = file.IniReadValue("FrmIntTerminal", "InitilParaIsSure");
            }
        }

        /// <summary>
        /// Two texts for the FrmIOMonitor section: InPutPoint and OutPut.
        /// </summary>
        public struct Lang_FrmIOMonitor
        {
            public string InPutPoint;
            public string OutPut;
            public Lang_FrmIOMonitor(IniFile file)
            {
                this.InPutPoint = file.IniReadValue("FrmIOMonitor", "InPutPoint");
                this.OutPut = file.IniReadValue("FrmIOMonitor", "OutPut");
            }
        }

        /// <summary>
        /// CommWrong is a key of this section only. It is separate from Common's NoConnect and
        /// Wrong.
        /// </summary>
        public struct Lang_FrmJOG
        {
            public string CommWrong;
            public string SpeedSetFalse;
            public Lang_FrmJOG(IniFile file)
            {
                this.CommWrong = file.IniReadValue("FrmJOG", "CommWrong");
                this.SpeedSetFalse = file.IniReadValue("FrmJOG", "SpeedSetFalse");
            }
        }
        
        /// <summary>
        /// Holds 19 texts for the FrmMain section, including the save and exit prompts, the online
        /// and offline state texts and the model labels. TopUser here is separate from the TopUser
        /// key in FrmUser_Top.
        /// </summary>
        public struct Lang_FrmMain
        {
            public string IsSave;
            public string IsModify;
            public string Servo;
            public string IsSaveModifyPara;
            public string IsSureExitApp;
            public string OffLineFalse;
            public string OffLineOK;
            public string EnterTopUser;
            public string TopUser;
            /// <summary>
            /// SerialCommTimeOut and SerialCommTimeFasle are two different keys. The second must
            /// keep this exact spelling in the INI file, or the read will not find it.
            /// </summary>
            public string SerialCommTimeOut;
            public string SerialCommTimeFasle;
            public string Status_ON;
            public string Status_OFF;
            public string ServoModel;
            public string MotorModel;
            public string ConnectInfo_ON;
            public string ConnectInfo_OFF;
            public string ServoCutConn;
            public string Warning;
            /// <summary>
            /// Assigns all 19 fields from FrmMain in the order they are declared. The order has no
            /// effect, because each read goes into a different field.
            /// </summary>
            public Lang_FrmMain(IniFile file)
            {
                this.IsSave = file.IniReadValue("FrmMain", "IsSave");
                this.IsModify = file.IniReadValue("FrmMain", "IsModify");
                this.Servo = file.IniReadValue("FrmMain", "Servo");
                this.IsSaveModifyPara = file.IniReadValue("FrmMain", "IsSaveModifyPara");
                this.IsSureExitApp = file.IniReadValue("FrmMain", "IsSureExitApp");
                this.OffLineFalse = file.IniReadValue("FrmMain", "OffLineFalse");
                this.OffLineOK = file.IniReadValue("FrmMain", "OffLineOK");
                this.EnterTopUser = file.IniReadValue("FrmMain", "EnterTopUser");
                this.TopUser = file.IniReadValue("FrmMain", "TopUser");
                this.SerialCommTimeOut = file.IniReadValue("FrmMain", "SerialCommTimeOut");
                this.SerialCommTimeFasle = file.IniReadValue("FrmMain", "SerialCommTimeFasle");
                this.Status_ON = file.IniReadValue("FrmMain", "Status_ON");
                this.Status_OFF = file.IniReadValue("FrmMain", "Status_OFF");
                this.ServoModel = file.IniReadValue("FrmMain", "ServoModel");
                this.MotorModel = file.IniReadValue("FrmMain", "MotorModel");
                this.ConnectInfo_ON = file.IniReadValue("FrmMain", "ConnectInfo_ON");
                this.ConnectInfo_OFF = file.IniReadValue("FrmMain", "ConnectInfo_OFF");
                this.ServoCutConn = file.IniReadValue("FrmMain", "ServoCutConn");
                this.Warning = file.IniReadValue("FrmMain", "Warning");
            }
        }

        /// <summary>
        /// Has the same shape as Lang_FrmNewPara. Only the section name differs, so NoMatchPara and
        /// Wrong can read differently on the two forms.
        /// </summary>
        public struct Lang_FrmModelSelecte
        {
            public string NoMatchPara;
            public string Wrong;
            public Lang_FrmModelSelecte(IniFile file)
            {
                this.NoMatchPara = file.IniReadValue("FrmModelSelecte", "NoMatchPara");
                this.Wrong = file.IniReadValue("FrmModelSelecte", "Wrong");
            }
        }

        /// <summary>
        /// Reads NoMatchPara and Wrong from FrmNewPara. It shares no values with
        /// Lang_FrmModelSelecte even though the field names match.
        /// </summary>
        public struct Lang_FrmNewPara
        {
            public string NoMatchPara;
            public string Wrong;
            public Lang_FrmNewPara(IniFile file)
            {
                this.NoMatchPara = file.IniReadValue("FrmNewPara", "NoMatchPara");
                this.Wrong = file.IniReadValue("FrmNewPara", "Wrong");
            }
        }

        /// <summary>
        /// Holds seventeen fields. Model is also a key in FrmSetDisPara, and ParaFileBreak and
        /// Wrong are also keys in Common. Each copy is read from its own section.
        /// </summary>
        public struct Lang_FrmParameter
        {
            public string Model;
            public string PerfessionUser;
            public string SetValue;
            public string ValueFormate;
            public string ValueNORange;
            public string ParaReadOnly;
            public string ParaRunProtect;
            public string ParaSet;
            public string InitilPara;
            public string ParaFileBreak;
            public string Wrong;

            public string Name; // "参数名称"
            public string Def_Value; // "默认值"
            public string Min_Value; // "最小值"
            public string Max_Value;// "最大值"
            public string Unit; // "单位"
            public string Num; // "序号"

            /// <summary>
            /// Every field comes from the FrmParameter section. Adding a heading text means
            /// declaring a field and adding a read here with a key of the same name.
            /// </summary>
            public Lang_FrmParameter(IniFile file)
            {
                this.Model = file.IniReadValue("FrmParameter", "Model");
                this.PerfessionUser = file.IniReadValue("FrmParameter", "PerfessionUser");
                this.SetValue = file.IniReadValue("FrmParameter", "SetValue");
                this.ValueFormate = file.IniReadValue("FrmParameter", "ValueFormate");
                this.ValueNORange = file.IniReadValue("FrmParameter", "ValueNORange");
                this.ParaReadOnly = file.IniReadValue("FrmParameter", "ParaReadOnly");
                this.ParaRunProtect = file.IniReadValue("FrmParameter", "ParaRunProtect");
                this.ParaSet = file.IniReadValue("FrmParameter", "ParaSet");
                this.InitilPara = file.IniReadValue("FrmParameter", "InitilPara");
                this.ParaFileBreak = file.IniReadValue("FrmParameter", "ParaFileBreak");
                this.Wrong = file.IniReadValue("FrmParameter", "Wrong");

                this.Name = file.IniReadValue("FrmParameter", "Name");
                this.Def_Value = file.IniReadValue("FrmParameter", "Def_Value");
                this.Min_Value = file.IniReadValue("FrmParameter", "Min_Value");
                this.Max_Value = file.IniReadValue("FrmParameter", "Max_Value");
                this.Unit = file.IniReadValue("FrmParameter", "Unit");
                this.Model = file.IniReadValue("FrmParameter", "Model");
                this.Num = file.IniReadValue("FrmParameter", "Num");

            }
        }

        /// <summary>
        /// InPutAdjustCurrent and CurrentReference are read from FrmReferenceCurrent only.
        /// </summary>
        public struct Lang_FrmReferenceCurrent
        {
            public string InPutAdjustCurrent;
            public string CurrentReference;
            public Lang_FrmReferenceCurrent(IniFile file)
            {
                this.InPutAdjustCurrent = file.IniReadValue("FrmReferenceCurrent", "InPutAdjustCurrent");
                this.CurrentReference = file.IniReadValue("FrmReferenceCurrent", "CurrentReference");
            }
        }

        /// <summary>
        /// FilterItem and Model are read from FrmSetDisPara. This Model is separate from the Model
        /// key in FrmParameter.
        /// </summary>
        public struct Lang_FrmSetDisPara
        {
            public string FilterItem;
            public string Model;
            public Lang_FrmSetDisPara(IniFile file)
            {
                this.FilterItem = file.IniReadValue("FrmSetDisPara", "FilterItem");
                this.Model = file.IniReadValue("FrmSetDisPara", "Model");
            }
        }

        /// <summary>
        /// These are display texts only. PSWWrong is the message shown for a wrong password, and
        /// the check itself is not done in this struct.
        /// </summary>
        public struct Lang_FrmUser_Top
        {
            public string WelcomeEnterTopUser;
            public string PSWWrong;
            public string TopUser;
            public Lang_FrmUser_Top(IniFile file)
            {
                this.WelcomeEnterTopUser = file.IniReadValue("FrmUser_Top", "WelcomeEnterTopUser");
                this.PSWWrong = file.IniReadValue("FrmUser_Top", "PSWWrong");
                this.TopUser = file.IniReadValue("FrmUser_Top", "TopUser");
            }
        }

        /// <summary>
        /// Holds 19 texts for the FrmWave section. SelectePara1 to SelectePara4 are four separate
        /// keys, so a fifth selection text would need a new field and a new key.
        /// </summary>
        public struct Lang_FrmWave
        {
            public string CharacterStyle;
            public string NOSampling;
            public string ClearZeroWrong;
            public string Wrong;
            public string SamplingCompelte;
            public string SamplingCut;
            public string SamplingFalse;
            public string SelectePara1;
            public string SelectePara2;
            public string SelectePara3;
            public string SelectePara4;
            /// <summary>
            /// The key is SamplingPeriodFromateWrong, exactly as written. As with every key here,
            /// the INI file must use the same spelling.
            /// </summary>
            public string SamplingPeriodFromateWrong;
            public string SamplingNote;
            public string Warning;
            public string Sampling;
            public string SamplingTime;
            public string SamplingMatchServoModel;
            public string SamplingPeriod;
            public string NOSelectePara;
            /// <summary>
            /// Reads all 19 FrmWave keys. A section missing from the file leaves these fields with
            /// whatever IniReadValue returns, and nothing here checks that value.
            /// </summary>
            public Lang_FrmWave(IniFile file)
            {
                this.CharacterStyle = file.IniReadValue("FrmWave", "CharacterStyle");
                this.NOSampling = file.IniReadValue("FrmWave", "NOSampling");
                this.ClearZeroWrong = file.IniReadValue("FrmWave", "ClearZeroWrong");
                this.Wrong = file.IniReadValue("FrmWave", "Wrong");
                this.SamplingCompelte = file.IniReadValue("FrmWave", "SamplingCompelte");
                this.SamplingCut = file.IniReadValue("FrmWave", "SamplingCut");
                this.SamplingFalse = file.IniReadValue("FrmWave", "SamplingFalse");
                this.SelectePara1 = file.IniReadValue("FrmWave", "SelectePara1");
                this.SelectePara2 = file.IniReadValue("FrmWave", "SelectePara2");
                this.SelectePara3 = file.IniReadValue("FrmWave", "SelectePara3");
                this.SelectePara4 = file.IniReadValue("FrmWave", "SelectePara4");
                this.SamplingPeriodFromateWrong = file.IniReadValue("FrmWave", "SamplingPeriodFromateWrong");
                this.SamplingNote = file.IniReadValue("FrmWave", "SamplingNote");
                this.Warning = file.IniReadValue("FrmWave", "Warning");
                this.Sampling = file.IniReadValue("FrmWave", "Sampling");
                this.SamplingTime = file.IniReadValue("FrmWave", "SamplingTime");
                this.SamplingMatchServoModel = file.IniReadValue("FrmWave", "SamplingMatchServoModel");
                this.SamplingPeriod = file.IniReadValue("FrmWave", "SamplingPeriod");
                this.NOSelectePara = file.IniReadValue("FrmWave", "NOSelectePara");
            }
        }

        /// <summary>
        /// The static fields hold struct values. Copying one, for example var t =
        /// Language.lang_FrmWave, copies its string references, and that copy does not see a later
        /// reload. Before a Language has been built, every string field here is null.
        /// </summary>
        public static Lang_Common lang_Common;
        public static Lang_PrintDGV lang_PrintDGV;
        public static Lang_FrmAlarmCase lang_FrmAlarmCase;
        public static Lang_FrmCodeOffSet lang_FrmCodeOffSet;
        public static Lang_FrmCodeTurn lang_FrmCodeTurn;
        public static Lang_FrmConnect lang_FrmConnect;
        public static Lang_FrmDataMonitor lang_FrmDataMonitor;
        public static Lang_FrmDisplayAlarm lang_FrmDisplayAlarm;
        public static Lang_FrmExtTerminal lang_FrmExtTerminal;
        public static Lang_FrmFeedbackCurrent lang_FrmFeedbackCurrent;
        public static Lang_FrmHistoryInf lang_FrmHistoryInf;
        public static Lang_FrmIntTerminal lang_FrmIntTerminal;
        public static Lang_FrmIOMonitor lang_FrmIOMonitor;
        public static Lang_FrmJOG lang_FrmJOG;
        public static Lang_FrmMain lang_FrmMain;
        public static Lang_FrmModelSelecte lang_FrmModelSelecte;
        public static Lang_FrmNewPara lang_FrmNewPara;
        public static Lang_FrmParameter lang_FrmParameter;
        public static Lang_FrmReferenceCurrent lang_FrmReferenceCurrent;
        public static Lang_FrmSetDisPara lang_FrmSetDisPara;
        public static Lang_FrmUser_Top lang_FrmUser_Top;
        public static Lang_FrmWave lang_FrmWave;
        /// <summary>
        /// Each call reads all 22 sections from the given file and overwrites every static field.
        /// The last Language built therefore decides the text that every form reads afterwards.
        /// </summary>
        public Language(IniFile file)
        {
            // The assignments do not depend on one another, so their order makes no difference to
            // the result. If a read throws partway through, the fields already assigned keep the
            // new text and the rest keep their earlier values.
            Language.lang_Common = new Lang_Common(file);
            Language.lang_PrintDGV = new Lang_PrintDGV(file);
            Language.lang_FrmAlarmCase = new Lang_FrmAlarmCase(file);
            Language.lang_FrmCodeOffSet = new Lang_FrmCodeOffSet(file);
            Language.lang_FrmCodeTurn = new Lang_FrmCodeTurn(file);
            Language.lang_FrmConnect = new Lang_FrmConnect(file);
            Language.lang_FrmDataMonitor = new Lang_FrmDataMonitor(file);
            Language.lang_FrmDisplayAlarm = new Lang_FrmDisplayAlarm(file);
            Language.lang_FrmExtTerminal = new Lang_FrmExtTerminal(file);
            Language.lang_FrmFeedbackCurrent = new Lang_FrmFeedbackCurrent(file);
            Language.lang_FrmHistoryInf = new Lang_FrmHistoryInf(file);
            Language.lang_FrmIntTerminal = new Lang_FrmIntTerminal(file);
            Language.lang_FrmIOMonitor = new Lang_FrmIOMonitor(file);
            Language.lang_FrmJOG = new Lang_FrmJOG(file);
            Language.lang_FrmMain = new Lang_FrmMain(file);
            Language.lang_FrmModelSelecte = new Lang_FrmModelSelecte(file);
            Language.lang_FrmNewPara = new Lang_FrmNewPara(file);
            Language.lang_FrmParameter = new Lang_FrmParameter(file);
            Language.lang_FrmReferenceCurrent = new Lang_FrmReferenceCurrent(file);
            Language.lang_FrmSetDisPara = new Lang_FrmSetDisPara(file);
            Language.lang_FrmUser_Top = new Lang_FrmUser_Top(file);
            Language.lang_FrmWave = new Lang_FrmWave(file);
        }
    }
}
