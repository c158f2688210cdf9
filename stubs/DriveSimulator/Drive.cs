// Stand-in for the drive: its state (parameter block, registers, position, Q segments, alarms, I/O)
// and the answers it computes from that state to the configurator's SCL and ACL commands.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace ELLATRO.DriveSimulator
{
    /// <summary>
    /// One drive. Error replies are "?code" with the SCL codes (0 command error, 5 parameter out of
    /// range, 7 cannot process command, 9 bad password). Handle takes a datagram of the Ethernet link and returns the datagrams to answer:
    /// 00 07 + SCL text + CR (SCL, answered the same way); 00 06 (parameter block upload);
    /// 00 05 00 A1 + block (download); 00 63 (block checksum and part number); any other datagram is
    /// an ACL command (text + CR, or bytes), obeyed only in ACL mode ("0AL" enters it, an SCL line
    /// feed leaves it).
    /// </summary>
    public class Drive
    {
        #region Constants

        private const string Revision = "107";
        private const char FirmwareType = 'A';
        private const int ModelNo = 30;
        private const int SubModelNo = 1;
        private const int BlockLength = 168;
        private const int PartNumberIndex = 80;
        private const int StepPerRevIndex = 4;
        private const int RunningCurrentIndex = 20;
        private const int IdleCurrentIndex = 22;
        private const int AlarmNoMove = 12;
        private const int AlarmBlankQSegment = 14;
        private const string PasswordProtected = "?9";

        /// <summary>
        /// A Q program line the queue takes (comment and outer spaces removed).
        /// </summary>
        private static readonly Regex QueueLine = new Regex(@"^[A-Z]+ ?([-+]?\d+(\.\d+)?)?[A-Z]?$");

        /// <summary>
        /// Registers set by "NAME value" and read by "NAME", with their power-up values.
        /// </summary>
        private static readonly string[,] RegisterDefaults =
        {
            { "PA", "0" }, { "PR", "0" }, { "VA", "1" }, { "ADA", "100" }, { "DEA", "100" },
            { "D", "0" }, { "V", "1" }, { "A", "100" }, { "DA", "100" },
            { "LL", "0" }, { "LH", "0" }, { "LE", "0" }, { "FL(1)", "0" },
            { "INPUT.PROFILE.Subdivision", "4000" }, { "HARMONICS.ACTIVE.PROFILE.H1Gain", "0" },
            { "HARMONICS.ACTIVE.PROFILE.H1Phase", "1500" }, { "HARMONICS.ADJUSTMENT.PROFILE.H2Gain", "0" },
            { "DRIVE.CURRENTCONFIGURATION.motor_current.Value", "2" }, { "HARMONICS.PROFILE.Active", "0" }
        };

        #endregion

        #region Fields

        private readonly byte[] m_Block = FactoryBlock();
        private readonly Dictionary<string, string> m_Registers = new Dictionary<string, string>();
        private readonly List<string>[] m_Segments = new List<string>[13];
        private readonly List<string> m_QueueBuffer = new List<string>();
        private readonly int[] m_AlarmHistory = new int[8];
        private readonly Stopwatch m_Clock = Stopwatch.StartNew();
        private bool m_AclMode;
        private bool m_Enabled = true;
        private bool m_HexFormat;
        private bool m_Loading;
        private int m_RunningSegment;
        private int m_Alarm;
        private int m_Outputs = 0xFF;
        private string m_Password = string.Empty;
        private string m_PendingPassword = string.Empty;
        private bool m_LastDistanceRelative;
        private double m_MoveFrom;
        private double m_MoveTo;
        private double m_MoveStart;
        private double m_MoveSeconds;
        private double m_Velocity;

        #endregion

        #region Constructor

        /// <summary>
        /// A drive at power-up: SCL mode, motor enabled, factory parameters, empty segments.
        /// </summary>
        public Drive()
        {
            for (int i = 0; i < RegisterDefaults.GetLength(0); i++)
            {
                m_Registers[RegisterDefaults[i, 0]] = RegisterDefaults[i, 1];
            }
            for (int i = 0; i < m_Segments.Length; i++)
            {
                m_Segments[i] = new List<string>();
            }
        }

        #endregion

        #region Datagrams

        /// <summary>
        /// Obeys one datagram and returns the answering datagrams.
        /// </summary>
        public List<byte[]> Handle(byte[] request)
        {
            List<byte[]> replies = new List<byte[]>();
            if (request.Length >= 2 && request[0] == 0x00)
            {
                switch (request[1])
                {
                    case 0x07:
                        string text = ToText(request, 2, Math.Max(0, Array.IndexOf(request, (byte)0x0D, 2) - 2));
                        if (text == "\n")
                        {
                            m_AclMode = false;
                        }
                        else if (!m_AclMode)
                        {
                            foreach (string reply in ExecuteSCL(text.Trim(' ')))
                            {
                                replies.Add(Frame(new byte[] { 0x00, 0x07 }, ToBytes(reply + "\r")));
                            }
                        }
                        break;
                    case 0x06:
                        replies.Add(Frame(new byte[] { 0x00, 0x06 }, BlockWithSum()));
                        break;
                    case 0x05:
                        replies.Add(new byte[] { 0x00, 0x05, Download(request, 4) ? (byte)0x06 : (byte)0x15 });
                        break;
                    case 0x63:
                        int sum = BlockSum();
                        byte[] identity = new byte[10];
                        identity[0] = (byte)(sum >> 24);
                        identity[1] = (byte)(sum >> 16);
                        identity[2] = (byte)(sum >> 8);
                        identity[3] = (byte)sum;
                        Array.Copy(m_Block, PartNumberIndex, identity, 4, 6);
                        replies.Add(Frame(new byte[] { 0x00, 0x63 }, identity));
                        break;
                }
            }
            else if (request.Length > 0)
            {
                byte[] reply = ExecuteACL(request);
                if (reply != null)
                {
                    replies.Add(reply);
                }
            }
            return replies;
        }

        #endregion

        #region ACL

        /// <summary>
        /// One ACL command; the reply bytes, or null for none.
        /// </summary>
        private byte[] ExecuteACL(byte[] request)
        {
            string command = request[request.Length - 1] == 0x0D ? ToText(request, 0, request.Length - 1) : null;
            if (command == "0AL")
            {
                m_AclMode = true;
                return null;
            }
            if (!m_AclMode)
            {
                return null;
            }

            if (command == null)
            {
                // 78 52 00 'D'|'H': data format of the displays.
                if (request.Length >= 4 && request[0] == 0x78 && request[1] == 0x52)
                {
                    m_HexFormat = request[3] == 'H';
                }
                return null;
            }

            switch (command)
            {
                case "TAH":
                    byte[] history = new byte[16];
                    for (int i = 0; i < 8; i++)
                    {
                        history[2 * i] = (byte)(m_AlarmHistory[i] >> 8);
                        history[2 * i + 1] = (byte)m_AlarmHistory[i];
                    }
                    return history;
                case "TAH,0x0":
                    Array.Clear(m_AlarmHistory, 0, m_AlarmHistory.Length);
                    break;
                case "FD":
                    Array.Copy(FactoryBlock(), m_Block, BlockLength);
                    break;
                case "ME":
                case "MD":
                case "AR":
                    ExecuteSCL(command);
                    break;
            }
            return null;
        }

        #endregion

        #region SCL

        /// <summary>
        /// One SCL command (several when joined by '|'); the reply lines.
        /// </summary>
        private List<string> ExecuteSCL(string command)
        {
            List<string> replies = new List<string>();
            if (m_Loading && !command.StartsWith("QS") && !command.StartsWith("PROGRAM END") && command != "SK")
            {
                // Queue load: store the line, or refuse one the queue cannot hold and drop the load.
                if (QueueLine.IsMatch(command))
                {
                    m_QueueBuffer.Add(command);
                    replies.Add("*");
                }
                else
                {
                    m_Loading = false;
                    m_QueueBuffer.Clear();
                    replies.Add("?0");
                }
                return replies;
            }

            if (command.Contains("|"))
            {
                string last = "%";
                foreach (string part in command.Split('|'))
                {
                    last = ExecuteSCL(part)[0];
                }
                replies.Add(last);
                return replies;
            }

            Match match;
            if ((match = Regex.Match(command, @"^(QU|QS|DP|QRUN|QSTATUS|PROGRAM END |_S|_X)(\d+)(T| 0)?$")).Success)
            {
                ExecuteSegmentCommand(match.Groups[1].Value, int.Parse(match.Groups[2].Value), replies);
                return replies;
            }

            replies.Add(Execute(command));
            return replies;
        }

        /// <summary>
        /// Commands on Q segment n (1..12).
        /// </summary>
        private void ExecuteSegmentCommand(string name, int n, List<string> replies)
        {
            if (n < 1 || n > 12)
            {
                replies.Add("?5");
                return;
            }
            bool locked = m_Password.Length > 0;
            switch (name)
            {
                case "QU":
                    if (locked)
                    {
                        replies.Add(PasswordProtected);
                        return;
                    }
                    replies.AddRange(m_Segments[n]);
                    replies.Add("%");
                    break;
                case "QS":
                case "PROGRAM END ":
                case "DP":
                    if (locked)
                    {
                        replies.Add(PasswordProtected);
                        return;
                    }
                    m_Segments[n] = name == "DP" ? new List<string>() : new List<string>(m_QueueBuffer);
                    m_QueueBuffer.Clear();
                    m_Loading = false;
                    replies.Add("%");
                    break;
                case "QRUN":
                case "_S":
                    replies.Add(RunSegment(n) ? (name == "QRUN" ? "OK" : "%") : "?7");
                    break;
                case "QSTATUS":
                    replies.Add(m_RunningSegment == n ? "S1" : "S0");
                    break;
                case "_X":
                    replies.Add(m_RunningSegment == n ? "1" : "0");
                    break;
            }
        }

        /// <summary>
        /// Every other SCL command.
        /// </summary>
        private string Execute(string command)
        {
            switch (command)
            {
                case "":
                case "!":
                    return "%";
                case "VER":
                    return string.Format("{0}{1}{2:000}{3}", Revision, FirmwareType, ModelNo, (char)('A' + SubModelNo - 1));
                case "RV":
                    return string.Format("V{0}{1:000}{2}#", Revision, ModelNo, (char)('A' + SubModelNo - 1));
                case "ME":
                    m_Enabled = true;
                    return "%";
                case "MD":
                    StopMotion();
                    m_Enabled = false;
                    return "%";
                case "AR":
                    m_Alarm = 0;
                    return "%";
                case "SK":
                    StopMotion();
                    m_RunningSegment = 0;
                    m_Loading = false;
                    m_QueueBuffer.Clear();
                    return "%";
                case "STOP":
                    StopMotion();
                    return "%";
                case "QSTOP":
                    m_RunningSegment = 0;
                    return "%";
                case "QRUN":
                    return RunSegment(1) ? "OK" : "?7";
                case "QL":
                case "PRGMSTART":
                    m_Loading = true;
                    m_QueueBuffer.Clear();
                    return "%";
                case "PROGRAM STATUS":
                    return string.Format("PROGRAM STATUS={0}", m_Segments[m_RunningSegment].Count);
                case "HX":
                    return m_HexFormat ? "HX=-1" : "HX=1";
                case "SC":
                    return "SC=" + StatusCode().ToString("X4");
                case "IU":
                    // IU always answers 48.0 and IT always answers 35.0 here, whatever the motor
                    // is doing, while a drive reports its measured bus voltage and temperature.
                    return "IU=48.0";
                case "IT":
                    return "IT=35.0";
                case "IC":
                    double current = !m_Enabled ? 0 : BlockWord(IsMoving() ? RunningCurrentIndex : IdleCurrentIndex) / 100.0;
                    return "IC=" + current.ToString("0.00", CultureInfo.InvariantCulture);
                case "IV":
                    return "IV=" + (IsMoving() ? m_Velocity : 0).ToString("0.00", CultureInfo.InvariantCulture);
                case "IE":
                case "IP":
                    return command + "=" + Math.Round(Position()).ToString(CultureInfo.InvariantCulture);
                case "IO":
                    return "IO=" + Convert.ToString(m_Outputs, 2).PadLeft(8, '0');
                case "IS":
                    // Nothing is wired to the inputs, so all of them read open (1).
                    return "IS=11111111";
                case "E":
                    return SwitchPassword();
                case "FP":
                    return Move(m_LastDistanceRelative ? Position() + Register("PR") : Register("PA"));
                case "FL":
                    return Move(Position() + Register(m_LastDistanceRelative ? "PR" : "PA"));
                case "H":
                    return Move(0);
            }

            Match match;
            if (Regex.IsMatch(command, @"^E\d[LHRF]$"))
            {
                // Feed to sensor: no sensor changes here, so the whole distance is travelled.
                return Execute("FP");
            }
            if (Regex.IsMatch(command, @"^(IMP|IMT)\d+$"))
            {
                return "OK>";
            }
            if ((match = Regex.Match(command, @"^SO(\d)([LH])$")).Success)
            {
                // As the inputs: 1 = high (open, off), 0 = low (closed, on); all open at power-up.
                int bit = 1 << (int.Parse(match.Groups[1].Value) - 1);
                m_Outputs = match.Groups[2].Value == "L" ? m_Outputs & ~bit : m_Outputs | bit;
                return "%";
            }
            if ((match = Regex.Match(command, @"^Z(.+)$")).Success)
            {
                m_PendingPassword = match.Groups[1].Value;
                return "%";
            }
            if ((match = Regex.Match(command, @"^DI (R[1-6])\?$")).Success)
            {
                // Data registers R1..R6: inputs, outputs, encoder and commanded position, bus voltage,
                // temperature.
                string query = new[] { "IS", "IO", "IE", "IP", "IU", "IT" }[match.Groups[1].Value[1] - '1'];
                return string.Format("I DI({0})={1}", match.Groups[1].Value, Execute(query).Substring(3));
            }
            if ((match = Regex.Match(command, @"^([A-Za-z_.]+)\.Get(\w+)\(\)$")).Success)
            {
                string key = match.Groups[1].Value + "." + (match.Groups[2].Value == "InputPulseCount" ? "Subdivision" : match.Groups[2].Value);
                return m_Registers.ContainsKey(key) ? string.Format("{0}.{1}={2}", match.Groups[1].Value, match.Groups[2].Value, m_Registers[key]) : "?0";
            }
            if ((match = Regex.Match(command, @"^([A-Za-z_.]+)\.Set(\w+)\((.+)\)$")).Success)
            {
                string key = match.Groups[1].Value + "." + match.Groups[2].Value;
                if (!m_Registers.ContainsKey(key))
                {
                    return "?0";
                }
                m_Registers[key] = match.Groups[3].Value;
                return "%";
            }
            if (Regex.IsMatch(command, @"^[A-Za-z_.]+\.[A-Za-z]+(\(\))?$"))
            {
                // Object actions such as Save(), PREflash() or SAVeall.
                return "%";
            }
            if ((match = Regex.Match(command, @"^([A-Z]+(\(\d+\))?) ?([-+]?\d+(\.\d+)?)?$")).Success && m_Registers.ContainsKey(match.Groups[1].Value))
            {
                string name = match.Groups[1].Value;
                if (match.Groups[3].Value.Length == 0)
                {
                    return name + "=" + m_Registers[name];
                }
                m_Registers[name] = match.Groups[3].Value;
                if (name == "PA" || name == "PR")
                {
                    m_LastDistanceRelative = name == "PR";
                }
                return "%";
            }
            return "?0";
        }

        #endregion

        #region State

        /// <summary>
        /// Starts segment n; an empty segment raises the blank-segment alarm instead.
        /// </summary>
        private bool RunSegment(int n)
        {
            if (m_Segments[n].Count == 0)
            {
                RaiseAlarm(AlarmBlankQSegment);
                return false;
            }
            // Starting a segment only records its number here, and none of its stored lines is
            // obeyed. It counts as running until SK or QSTOP clears it, whereas a drive executes
            // the stored commands.
            m_RunningSegment = n;
            return true;
        }

        /// <summary>
        /// "E" after "Z password": locks the segments with that password when they are open, and
        /// opens them when it matches the password they are locked with.
        /// </summary>
        private string SwitchPassword()
        {
            string pending = m_PendingPassword;
            m_PendingPassword = string.Empty;
            if (m_Password.Length == 0 && pending.Length > 0)
            {
                m_Password = pending;
                return "%";
            }
            if (m_Password.Length > 0 && pending == m_Password)
            {
                m_Password = string.Empty;
                return "%";
            }
            return PasswordProtected;
        }

        /// <summary>
        /// Moves to target at VA rev/s; refused (no-move alarm) while the motor is disabled.
        /// </summary>
        private string Move(double target)
        {
            if (!m_Enabled)
            {
                RaiseAlarm(AlarmNoMove);
                return "?7";
            }
            // The move runs at the constant speed VA for its whole length, with no acceleration or
            // deceleration ramp, so Position changes linearly in time. A drive ramps its speed up
            // and down with its acceleration settings.
            double stepsPerSecond = Math.Abs(Register("VA")) * Math.Max(1, BlockWord(StepPerRevIndex));
            m_MoveFrom = Position();
            m_MoveTo = target;
            m_MoveStart = m_Clock.Elapsed.TotalSeconds;
            m_MoveSeconds = stepsPerSecond > 0 ? Math.Abs(target - m_MoveFrom) / stepsPerSecond : 0;
            m_Velocity = Math.Sign(target - m_MoveFrom) * Math.Abs(Register("VA"));
            return "%";
        }

        private void StopMotion()
        {
            m_MoveTo = m_MoveFrom = Position();
            m_MoveSeconds = 0;
        }

        private bool IsMoving()
        {
            return m_Clock.Elapsed.TotalSeconds - m_MoveStart < m_MoveSeconds;
        }

        /// <summary>
        /// Commanded position (steps) now.
        /// </summary>
        private double Position()
        {
            if (!IsMoving())
            {
                return m_MoveTo;
            }
            double part = (m_Clock.Elapsed.TotalSeconds - m_MoveStart) / m_MoveSeconds;
            return m_MoveFrom + (m_MoveTo - m_MoveFrom) * part;
        }

        /// <summary>
        /// Status word: bit 0 enabled, 2 fault, 4 moving, 9 alarm present, 14 Q program running.
        /// </summary>
        private int StatusCode()
        {
            return (m_Enabled ? 1 : 0) | (m_Alarm != 0 ? 0x204 : 0) | (IsMoving() ? 0x10 : 0) | (m_RunningSegment > 0 ? 0x4000 : 0);
        }

        private void RaiseAlarm(int bit)
        {
            m_Alarm |= 1 << bit;
            Array.Copy(m_AlarmHistory, 0, m_AlarmHistory, 1, m_AlarmHistory.Length - 1);
            m_AlarmHistory[0] = m_Alarm;
        }

        private double Register(string name)
        {
            return double.Parse(m_Registers[name], CultureInfo.InvariantCulture);
        }

        #endregion

        #region Parameter block

        /// <summary>
        /// The factory parameters (168 bytes, big-endian fields, value / ratio).
        /// </summary>
        private static byte[] FactoryBlock()
        {
            byte[] block = new byte[BlockLength];
            block[0] = 21;                  // control mode
            block[1] = 2;                   // power-up mode
            SetWord(block, 4, 20000);       // steps per revolution
            SetWord(block, 8, 9);           // noise filter 40000 / (10 * 9 + 2) = 435 kHz
            SetWord(block, 18, 15000);      // max accel 1500 (ratio 0.1)
            SetWord(block, 20, 200);        // running current 2.00 A
            SetWord(block, 22, 100);        // idle current 1.00 A
            SetWord(block, 24, 100);        // accel current 1.00 A
            SetWord(block, 26, 400);        // idle delay 400 ms
            SetWord(block, 38, 200);        // motor current 2.00 A
            SetWord(block, 54, 25);         // lead angle 25 rps
            SetWord(block, 56, 120);        // lead angle 120 deg
            block[58] = 100;                // PWM max %
            Array.Copy(ToBytes("M23-120      "), 0, block, PartNumberIndex, 13);
            SetWord(block, 112, 4000);      // encoder counts
            SetWord(block, 114, 100);       // error limit
            SetWord(block, 116, 2);         // encoder attempts
            for (int i = 122; i <= 127; i++)
            {
                block[i] = 3;               // inputs and outputs not used
            }
            block[148] = (byte)'0';         // RS-485 address
            SetWord(block, 152, 1);         // protocol
            return block;
        }

        /// <summary>
        /// Takes a downloaded block (168 bytes + 16-bit sum) when its sum holds.
        /// </summary>
        private bool Download(byte[] request, int offset)
        {
            if (request.Length < offset + BlockLength + 2)
            {
                return false;
            }
            int sum = 0;
            for (int i = 0; i < BlockLength; i++)
            {
                sum += request[offset + i];
            }
            if (sum != request[offset + BlockLength] * 256 + request[offset + BlockLength + 1])
            {
                return false;
            }
            Array.Copy(request, offset, m_Block, 0, BlockLength);
            return true;
        }

        private byte[] BlockWithSum()
        {
            int sum = BlockSum();
            byte[] data = new byte[BlockLength + 2];
            Array.Copy(m_Block, data, BlockLength);
            data[BlockLength] = (byte)(sum >> 8);
            data[BlockLength + 1] = (byte)sum;
            return data;
        }

        private int BlockSum()
        {
            int sum = 0;
            foreach (byte b in m_Block)
            {
                sum += b;
            }
            return sum;
        }

        private int BlockWord(int index)
        {
            return m_Block[index] * 256 + m_Block[index + 1];
        }

        private static void SetWord(byte[] block, int index, int value)
        {
            block[index] = (byte)(value >> 8);
            block[index + 1] = (byte)value;
        }

        #endregion

        #region Bytes

        private static byte[] Frame(byte[] header, byte[] data)
        {
            byte[] frame = new byte[header.Length + data.Length];
            header.CopyTo(frame, 0);
            data.CopyTo(frame, header.Length);
            return frame;
        }

        private static byte[] ToBytes(string text)
        {
            return Encoding.ASCII.GetBytes(text);
        }

        private static string ToText(byte[] bytes, int start, int count)
        {
            return Encoding.ASCII.GetString(bytes, start, count);
        }

        #endregion
    }
}
