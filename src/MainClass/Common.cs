using System;
using System.IO.Ports;
using System.Windows.Forms;
using ZenlaZa.WinForms;

namespace ZenlaZa.MainClass
{
    /// <summary>
    /// The link to one servo drive: Modbus RTU over a serial port, with the port settings from
    /// ConfigDefault/Config.ini. Every status is 0 when the drive took or gave the words and
    /// nonzero otherwise.
    /// </summary>
    public class Common
    {
        /// <summary>The drive's identity: model code, software version and motor code, in this order.</summary>
        private const int ServoInfoAddress = 0x2000;
        /// <summary>Writing RestoreCommand here makes the drive restore its factory values.</summary>
        private const int RestoreAddress = 0x2010;
        private const short RestoreCommand = 1;
        /// <summary>P5-28, the first output-terminal assignment.</summary>
        private const int ExportAddress = 0x0500 + 28;
        private const int ReplyTimeout = 500;

        public readonly int ExportPointNum = 4;
        public readonly int ExportSignalNum = 11;
        public Deserialization.ServoParasInXML FileParameter;

        private readonly SerialPort port = new SerialPort();
        private byte slaveAddress;

        /// <summary>
        /// Opens the port that the [Serial] section of config names, with its BaudRate and
        /// SlaveAddress. Returns false when the port cannot be opened.
        /// </summary>
        public bool OpenPort(IniFile config)
        {
            try
            {
                if (port.IsOpen)
                {
                    port.Close();
                }
                port.PortName = config.IniReadValue("Serial", "PortName");
                port.BaudRate = int.Parse(config.IniReadValue("Serial", "BaudRate"));
                slaveAddress = byte.Parse(config.IniReadValue("Serial", "SlaveAddress"));
                port.ReadTimeout = ReplyTimeout;
                port.Open();
                return true;
            }
            catch (Exception)
            {
                FrmMain.IsOnline = false;
                return false;
            }
        }

        public int ReadServoInfo(out string modelCode, out string softwareVersion, out int motorCode)
        {
            ushort[] info = new ushort[3];
            int status = ReadDataFromServo(ServoInfoAddress, info);
            modelCode = info[0].ToString();
            softwareVersion = info[1].ToString();
            motorCode = info[2];
            return status;
        }

        /// <summary>
        /// Reads the output-terminal assignments, creating the buffer the first time.
        /// </summary>
        public int ReadExportInfo(ref ushort[] Buffer)
        {
            if (Buffer == null)
            {
                Buffer = new ushort[ExportSignalNum];
            }
            return ReadDataFromServo(ExportAddress, Buffer);
        }

        public int WriteMultipleDataToServo(short address, int num, short[] buffer)
        {
            byte[] data = new byte[5 + num * 2];
            data[0] = (byte)(address >> 8);
            data[1] = (byte)address;
            data[2] = (byte)(num >> 8);
            data[3] = (byte)num;
            data[4] = (byte)(num * 2);
            for (int i = 0; i < num; i++)
            {
                data[5 + i * 2] = (byte)(buffer[i] >> 8);
                data[6 + i * 2] = (byte)buffer[i];
            }
            return Request(0x10, data, 4) == null ? -1 : 0;
        }

        public void RestoreDefaultValue()
        {
            if (WriteMultipleDataToServo(RestoreAddress, 1, new short[] { RestoreCommand }) != 0)
            {
                MessageBox.Show(Language.lang_Common.RestoreFactoryFalse, Language.lang_FrmMain.Warning, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private int ReadDataFromServo(int address, ushort[] buffer)
        {
            byte[] data = { (byte)(address >> 8), (byte)address, (byte)(buffer.Length >> 8), (byte)buffer.Length };
            byte[] reply = Request(0x03, data, 1 + buffer.Length * 2);
            if (reply == null)
            {
                return -1;
            }
            for (int i = 0; i < buffer.Length; i++)
            {
                buffer[i] = (ushort)(reply[3 + i * 2] << 8 | reply[4 + i * 2]);
            }
            return 0;
        }

        /// <summary>
        /// Sends one request and returns the whole reply, whose data part is replyLength bytes
        /// long. Returns null for an exception reply or a broken one, and also when the drive
        /// does not answer in time, which sets FrmMain.IsOnline to false.
        /// </summary>
        private byte[] Request(byte function, byte[] data, int replyLength)
        {
            byte[] frame = new byte[data.Length + 4];
            frame[0] = slaveAddress;
            frame[1] = function;
            data.CopyTo(frame, 2);
            ushort crc = Crc16(frame, frame.Length - 2);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);

            byte[] reply = new byte[replyLength + 4];
            int length = reply.Length;
            int count = 0;
            try
            {
                port.DiscardInBuffer();
                port.Write(frame, 0, frame.Length);
                while (count < length)
                {
                    count += port.Read(reply, count, length - count);
                    // An exception reply is slave, function | 0x80, code and CRC.
                    if (count >= 2 && reply[1] == (function | 0x80))
                    {
                        length = 5;
                    }
                }
            }
            catch (Exception)
            {
                FrmMain.IsOnline = false;
                return null;
            }
            if (length != reply.Length || reply[0] != slaveAddress || reply[1] != function || Crc16(reply, length) != 0)
            {
                return null;
            }
            return reply;
        }

        /// <summary>
        /// Modbus CRC-16. Over a whole frame with its CRC appended, low byte first, it gives 0.
        /// </summary>
        private static ushort Crc16(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return crc;
        }
    }
}
