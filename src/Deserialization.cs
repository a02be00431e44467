/*
 * Reads servo parameter XML files into nested serializable classes and turns them into the
 * Paras.AllParas structure. FindOutAllParas scans the ParameterData folder and indexes each file
 * by model and software version, so that FindXML can return the path for a drive.
 * LoadParasFromFile then deserializes that file, keeps the tree in a field, and calls Convert to
 * fill servoPara. FindOutAllModels separately loads the model-code and motor tables used by
 * FindServoModel and FindMotorModel. Each lookup reads a dictionary that only its loader creates,
 * so the loader has to run first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace ZenlaZa
{
	public class Deserialization
	{
		/// <summary>
		/// Separator used to build servoFileTable keys: model "A1" and version "2.0" give "A1 &amp;
		/// 2.0". FindXML must build its keys the same way.
		/// </summary>
		private const string conjunction = " & ";
		/// <summary>
		/// XmlSerializer maps each public field to a child element of the same name, so these field
		/// names must match the XML. An int field whose text is not a valid integer makes
		/// Deserialize throw.
		/// </summary>
		[System.Serializable]
		public class ServoParasInXML
		{
			[System.Serializable]
			public class Servos
			{
				[System.Serializable]
				public class VersionInfo
				{
					public string version;
				}

				public string model;
				public VersionInfo[] softWareVersion;
			}
			[System.Serializable]
			public class Paras
			{
				[System.Serializable]
				public class ParaArr
				{
					public string type;
					public string visible;
					public string purview;
					public string num;
					public string parname;
					public int valueSet;
					public int valueDef;
					public int valueMin;
					public int valueMax;
					public string unit;
					public string note;
				}
				public string num;
				public string name;
				public string visiable;
				public ParaArr[] paraArr;
			}

			public Servos[] InfoList;
			public Paras[] paraSectionList;

		}
		[System.Serializable]
		public class ServoModels
		{
			[System.Serializable]
			public class ModelList
			{
				public string servo_model;
				public string model;
			}
			[System.Serializable]
			public class MotorList
			{
				public string motor;
				public int index;
			}
			public MotorList[] motorList;
			public ModelList[] modelList;
		}
		/// <summary>
		/// Set by LoadParasFromFile and read by Convert and GetServoParasInXML. It is null until
		/// the first load.
		/// </summary>
		private ServoParasInXML servoParasInXML;

		/// <summary>
		/// Rejects any DTD, which makes the parse throw XmlException, and resolves no external
		/// resources. Every XML read in this class goes through this reader, and the exception
		/// lands in the caller's catch.
		/// </summary>
		private static XmlReader CreateSafeReader(Stream stream)
		{
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.DtdProcessing = DtdProcessing.Prohibit;
			settings.XmlResolver = null;
			return XmlReader.Create(stream, settings);
		}

		public bool LoadParasFromFile(string filePath, ref Paras.AllParas servoPara)
		{

            FileStream fs = null;
			try
			{
				XmlSerializer xmlSer = new XmlSerializer(typeof(ServoParasInXML));
				
				
				
				fs = new System.IO.FileStream(filePath, FileMode.Open, FileAccess.Read);
				// The new tree replaces the field before Convert runs. If Convert then throws, the
				// field holds the new file while servoPara may be only partly rebuilt, and the
				// method returns false.
				servoParasInXML = (ServoParasInXML)xmlSer.Deserialize(CreateSafeReader(fs));

				fs.Close();

				Convert(ref servoPara);

				return true;


			}
			catch
			{
                // fs is null when the FileStream constructor itself failed, for example on a
                // missing file. Otherwise the stream is closed here because the normal Close was
                // skipped.
                if (fs != null)
                {
                    fs.Close();
                }
				return false;
			}


		}
		/// <summary>
		/// Rebuilds servoPara from the last file loaded by LoadParasFromFile. It returns true when
		/// every section is converted.
		/// </summary>
		public bool Convert(ref Paras.AllParas servoPara)
		{
			// servoPara is replaced outright, so nothing from the caller's value survives. A
			// missing list, or a visible string that bool.Parse rejects, throws out of this
			// method.
			servoPara = new Paras.AllParas();

			servoPara.secs = new Paras.OneSection[servoParasInXML.paraSectionList.Length];

			for (int i = 0; i < servoParasInXML.paraSectionList.Length; i++)
			{
				servoPara.secs[i].paras = new Paras.OnePara[servoParasInXML.paraSectionList[i].paraArr.Length];
			}

			for (int i = 0; i < servoParasInXML.paraSectionList.Length; i++)
			{
				servoPara.secs[i].visible = bool.Parse(servoParasInXML.paraSectionList[i].visiable);

				for (int j = 0; j < servoPara.secs[i].paras.Length; j++)
				{
					// The parameter number, for example "P5-28", becomes the name, and the address
					// below is computed from it. parname goes into description.
					servoPara.secs[i].paras[j].name = servoParasInXML.paraSectionList[i].paraArr[j].num;
					servoPara.secs[i].paras[j].description = servoParasInXML.paraSectionList[i].paraArr[j].parname;
					servoPara.secs[i].paras[j].type = servoParasInXML.paraSectionList[i].paraArr[j].type;
					servoPara.secs[i].paras[j].unit = servoParasInXML.paraSectionList[i].paraArr[j].unit;
					servoPara.secs[i].paras[j].visible = bool.Parse(servoParasInXML.paraSectionList[i].paraArr[j].visible);
					servoPara.secs[i].paras[j].defaultValue = servoParasInXML.paraSectionList[i].paraArr[j].valueDef;
					servoPara.secs[i].paras[j].maxValue = servoParasInXML.paraSectionList[i].paraArr[j].valueMax;
					servoPara.secs[i].paras[j].minValue = servoParasInXML.paraSectionList[i].paraArr[j].valueMin;
					servoPara.secs[i].paras[j].setValue = servoParasInXML.paraSectionList[i].paraArr[j].valueSet;

					// The two 32-bit type strings get length 2. Every other type string, including
					// unknown ones, gets length 1.
					if (servoPara.secs[i].paras[j].type == "INT32_S" || servoPara.secs[i].paras[j].type == "UINT32_S")
					{
						servoPara.secs[i].paras[j].length = 2;
					}
					else
					{
						servoPara.secs[i].paras[j].length = 1;
					}
					servoPara.secs[i].paras[j].address = ConvertAddress(servoPara.secs[i].paras[j].name);
				}

			}
			return true;
		}

		/// <summary>
		/// Reads the second character of the name as one hex digit (the group) and the last two
		/// characters as a decimal index. "P5-28" gives 5 * 256 + 28 = 1308.
		/// </summary>
		private int ConvertAddress(string name)
		{
			int address= 0;
			// Substring throws for a name shorter than three characters, and int.Parse throws if
			// the picked characters are not valid digits.
			string high = name.Substring(1, 1);
			string low = name.Substring(name.Length - 2, 2);

			int high16 = int.Parse(high, System.Globalization.NumberStyles.AllowHexSpecifier);
			int low10 = int.Parse(low);

			address = high16 * (0x01 << 8) + low10;

			return address;
		}
		/// <summary>
		/// Maps the model code to the servo model name. It is filled by FindOutAllModels.
		/// </summary>
		private Dictionary<string, string> driverTable;
		/// <summary>
		/// Maps the motor index to the motor name. It is filled by FindOutAllModels.
		/// </summary>
		private Dictionary<int, string> motorTable;

		/// <summary>
		/// Maps "model &amp; version" keys to full XML file paths. It is filled by FindOutAllParas.
		/// </summary>
		private Dictionary<string, string> servoFileTable;

		public bool FindOutAllParas()
		{
			DirectoryInfo dir = new DirectoryInfo(Application.StartupPath + "\\ParameterData");
			FileInfo[] fi = dir.Exists ? dir.GetFiles("*.xml") : null;
			// The table is reset before the folder check, so a missing ParameterData folder leaves
			// it empty and FindXML returns null for every key.
			servoFileTable = new Dictionary<string, string>();
			if (fi == null)
			{
				return false;

			}

			foreach (FileInfo f in fi)
			{
                FileStream fs = null;
				string filePath = f.FullName;

				try
				{
					XmlSerializer xmlSer = new XmlSerializer(typeof(ServoParasInXML));

					 

					fs = new System.IO.FileStream(filePath, FileMode.Open, FileAccess.Read);
					ServoParasInXML parasInXML = (ServoParasInXML)xmlSer.Deserialize(CreateSafeReader(fs));

					fs.Close();

					for (int i = 0; i < parasInXML.InfoList.Length; i++)
					{
						for (int j = 0; j < parasInXML.InfoList[i].softWareVersion.Length; j++)
						{
							string xmlName = parasInXML.InfoList[i].model + conjunction + parasInXML.InfoList[i].softWareVersion[j].version;
							// Add throws when an earlier file or pair already holds the key. The
							// catch then skips the rest of this file, but the keys it already
							// added stay in the table.
							servoFileTable.Add(xmlName, f.FullName);
						}
					}
				}
				catch
				{
                    if (fs != null)
                    {
                        fs.Close();
                    }

					continue;
				}

			}


			return true;
		}

		public string FindXML(string servoModel,string softwareVersion)
		{

			string filename;
			// TryGetValue leaves filename null when the key is absent, so an unknown model and
			// version yields null rather than an exception.
			servoFileTable.TryGetValue(servoModel+conjunction+softwareVersion, out filename);

			return filename;

		}
		public bool FindOutAllModels()
		{


            FileStream fs = null;
			try
			{
				string filePath = Application.StartupPath + "\\ConfigDefault\\newServoModel.xml";

				XmlSerializer xmlSer = new XmlSerializer(typeof(ServoModels));



				fs = new System.IO.FileStream(filePath, FileMode.Open, FileAccess.Read);
				ServoModels servoModels = (ServoModels)xmlSer.Deserialize(CreateSafeReader(fs));


				fs.Close();
				// The tables are created only after the file has been read, so a failed read keeps
				// the previous tables. A duplicate model or index makes Add throw, which returns
				// false with the tables partly filled.
				driverTable = new Dictionary<string, string>();
				motorTable = new Dictionary<int, string>();

				for (int i = 0; i < servoModels.modelList.Length; i++)
				{
					driverTable.Add(servoModels.modelList[i].model, servoModels.modelList[i].servo_model);
				}

				for (int i = 0; i < servoModels.motorList.Length; i++)
				{
					motorTable.Add(servoModels.motorList[i].index, servoModels.motorList[i].motor);
				}


				return true;

			}
			catch
			{
                if (fs != null)
                {
                    fs.Close();
                }

				return false;
			}

		}
		public string FindServoModel(string modelCode)
		{


			string servoModel;
			// Returns null for an unknown code. driverTable exists only after FindOutAllModels has
			// run.
			driverTable.TryGetValue(modelCode, out servoModel);


			return servoModel;
		}
		public string FindMotorModel(int motorCode)
		{


			string motorModel;
			// Returns null for an unknown index, the same way FindServoModel does.
			motorTable.TryGetValue(motorCode, out motorModel);
			return motorModel;
		}
		/// <summary>
		/// Returns the same object the field holds, so changes made through it affect later Convert
		/// calls.
		/// </summary>
		public ServoParasInXML GetServoParasInXML()
		{
			return servoParasInXML;
		}
	}

}
