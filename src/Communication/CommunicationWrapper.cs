using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ELLATRO.Communication
{
    /// <summary>
    /// The link to one drive, over a serial port or over Ethernet.
    /// Framing:
    /// - SCL: [RS485Address] text [checksum] CR. The reply has the same shape; callers get its text
    ///   without address, checksum and CR. On Ethernet the frame travels in one UDP datagram behind
    ///   the header 00 07, and the reply carries the same header. The checksum (UseCheckSum) is a
    ///   serial-line matter; a datagram has its own.
    /// - ACL text: text CR. ACL bytes and raw commands (ExecuteCommand) go out as given. Their
    ///   replies are raw bytes.
    /// Ethernet Address is "host" or "host:port" (DefaultEthernetPort when no port is given).
    /// </summary>
    public class CommunicationWrapper
    {
        #region Constants

        /// <summary>
        /// UDP port used when Address names none.
        /// </summary>
        public const int DefaultEthernetPort = 7775;

        /// <summary>
        /// Reply timeout (ms) of the overloads that take none.
        /// </summary>
        public const int DefaultTimeOut = 100;

        private const byte CR = 0x0D;
        private static readonly byte[] EthernetSCLHeader = { 0x00, 0x07 };

        /// <summary>
        /// Reply of the drive to a Q segment request while the segments are password protected
        /// (SCL error 9, bad password).
        /// </summary>
        private const string PasswordProtectedReply = "?9";

        #endregion

        #region Fields

        private readonly CommunicationType m_CommunicationType;
        private readonly List<byte> m_ReceiveBuffer = new List<byte>();
        private readonly object m_BufferLock = new object();
        private readonly object m_EventLock = new object();
        private SerialPort m_SerialPort;
        private UdpClient m_UdpClient;
        private Thread m_ReceiveThread;
        private List<byte> m_LatestReceivedBuf = new List<byte>();
        private volatile bool m_IsOpen;
        private volatile bool m_Receiving;
        private string m_ErrorMessage = string.Empty;
        private int m_BaudRate = 9600;

        #endregion

        #region Constructor and events

        /// <summary>
        /// Creates a closed link of the given type.
        /// </summary>
        public CommunicationWrapper(CommunicationType communicationType)
        {
            m_CommunicationType = communicationType;
            Address = string.Empty;
            RS485Address = string.Empty;
            CheckSumFormat = CheckSumFormat.Binary;
        }

        /// <summary>
        /// Raised (on a pool thread) when bytes arrive while no command is under way.
        /// </summary>
        public event ReceiveDataEventHandler OnReceiveData;

        #endregion

        #region Properties

        /// <summary>
        /// The link type given at construction.
        /// </summary>
        public CommunicationType CommunicationType
        {
            get { return m_CommunicationType; }
        }

        /// <summary>
        /// Serial port name (e.g. "COM1") or Ethernet "host[:port]".
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// Serial baud rate; applied at once when the port is open.
        /// </summary>
        public int BaudRate
        {
            get { return m_BaudRate; }
            set
            {
                m_BaudRate = value;
                if (m_SerialPort != null && m_SerialPort.IsOpen)
                {
                    m_SerialPort.BaudRate = value;
                }
            }
        }

        /// <summary>
        /// RS-485 address character put before every SCL command; empty for none.
        /// </summary>
        public string RS485Address { get; set; }

        /// <summary>
        /// Whether SCL frames on the serial line carry a checksum.
        /// </summary>
        public bool UseCheckSum { get; set; }

        /// <summary>
        /// Form of the checksum when UseCheckSum is on.
        /// </summary>
        public CheckSumFormat CheckSumFormat { get; set; }

        /// <summary>
        /// Whether the link is open.
        /// </summary>
        public bool IsOpen
        {
            get { return m_IsOpen; }
        }

        /// <summary>
        /// True while a command is under way (sent, its reply not yet in).
        /// </summary>
        public bool Receiving
        {
            get { return m_Receiving; }
        }

        /// <summary>
        /// The last error (open or send failure); empty when none.
        /// </summary>
        public string ErrorMessage
        {
            get { return m_ErrorMessage; }
        }

        /// <summary>
        /// The bytes that raised the current OnReceiveData.
        /// </summary>
        public List<byte> LatestReceivedBuf
        {
            get { return m_LatestReceivedBuf; }
        }

        #endregion

        #region Open and close

        /// <summary>
        /// Opens the link. On failure IsOpen stays false and ErrorMessage tells why.
        /// </summary>
        public void Open()
        {
            try
            {
                switch (m_CommunicationType)
                {
                    case CommunicationType.SerialPort:
                        m_SerialPort = new SerialPort(Address, m_BaudRate, Parity.None, 8, StopBits.One);
                        m_SerialPort.DataReceived += SerialPort_DataReceived;
                        m_SerialPort.Open();
                        break;
                    case CommunicationType.Ethernet:
                        string host = Address;
                        int port = DefaultEthernetPort;
                        int colon = Address.LastIndexOf(':');
                        if (colon > 0)
                        {
                            host = Address.Substring(0, colon);
                            port = int.Parse(Address.Substring(colon + 1));
                        }
                        m_UdpClient = new UdpClient();
                        m_UdpClient.Connect(host, port);
                        m_ReceiveThread = new Thread(EthernetReceiveThreadProc);
                        m_ReceiveThread.IsBackground = true;
                        m_ReceiveThread.Name = "Ethernet receive";
                        break;
                    default:
                        throw new InvalidOperationException(string.Format("{0} links are not supported.", m_CommunicationType));
                }

                m_IsOpen = true;
                if (m_ReceiveThread != null)
                {
                    m_ReceiveThread.Start();
                }
            }
            catch (Exception ex)
            {
                Close();
                m_ErrorMessage = ex.Message;
            }
        }

        /// <summary>
        /// Closes the link.
        /// </summary>
        public void Close()
        {
            m_IsOpen = false;
            try
            {
                if (m_SerialPort != null)
                {
                    m_SerialPort.DataReceived -= SerialPort_DataReceived;
                    m_SerialPort.Close();
                }
                if (m_UdpClient != null)
                {
                    m_UdpClient.Close();
                }
            }
            catch (Exception ex)
            {
                m_ErrorMessage = ex.Message;
            }
            m_SerialPort = null;
            m_UdpClient = null;
            m_ReceiveThread = null;
        }

        /// <summary>
        /// Clears ErrorMessage.
        /// </summary>
        public void ClearErrorMessage()
        {
            m_ErrorMessage = string.Empty;
        }

        #endregion

        #region Buffer

        /// <summary>
        /// Drops every byte received and not yet read.
        /// </summary>
        public void DiscardInBuffer()
        {
            lock (m_BufferLock)
            {
                m_ReceiveBuffer.Clear();
            }
        }

        /// <summary>
        /// Returns the bytes received and not yet read as text, and drops them.
        /// </summary>
        public string ReadExisting()
        {
            lock (m_BufferLock)
            {
                string text = ToText(m_ReceiveBuffer, 0, m_ReceiveBuffer.Count);
                m_ReceiveBuffer.Clear();
                return text;
            }
        }

        #endregion

        #region Send only

        /// <summary>
        /// Sends the text as it is, without framing.
        /// </summary>
        public void SendCommand(string command)
        {
            Write(ToBytes(command));
        }

        /// <summary>
        /// Sends an SCL command without waiting for the reply.
        /// </summary>
        public void SendSCLCommand(string command)
        {
            string framed;
            Write(BuildSCLFrame(command, out framed));
        }

        /// <summary>
        /// Sends an ACL text command without waiting for the reply.
        /// </summary>
        public void SendACLCommand(string command)
        {
            Write(BuildACLFrame(command));
        }

        #endregion

        #region Exchanges

        /// <summary>
        /// Sends raw bytes and returns what arrived once requestLength bytes are in, or at the
        /// timeout (ms). requestLength 0 sends only.
        /// </summary>
        public List<byte> ExecuteCommand(byte[] command, int requestLength, int timeOut)
        {
            m_Receiving = true;
            try
            {
                if (!Write(command) || requestLength <= 0)
                {
                    return new List<byte>();
                }
                return ReadBytes(requestLength, timeOut);
            }
            finally
            {
                m_Receiving = false;
            }
        }

        /// <summary>
        /// ACL command given as bytes; see ExecuteCommand.
        /// </summary>
        public List<byte> ExecuteACLCommand(byte[] command, int requestLength, int timeOut)
        {
            return ExecuteCommand(command, requestLength, timeOut);
        }

        /// <summary>
        /// ACL text command; see ExecuteCommand.
        /// </summary>
        public List<byte> ExecuteACLCommand(string command, int requestLength, int timeOut)
        {
            return ExecuteCommand(BuildACLFrame(command), requestLength, timeOut);
        }

        /// <summary>
        /// ACL text command with the default timeout.
        /// </summary>
        public List<byte> ExecuteACLCommand(string command, int requestLength)
        {
            return ExecuteACLCommand(command, requestLength, DefaultTimeOut);
        }

        /// <summary>
        /// Sends an SCL command and returns its reply text as bytes (empty at the timeout).
        /// </summary>
        public List<byte> ExecuteSCLCommand(string command, int timeOut)
        {
            return new List<byte>(ToBytes(ExecuteSCLCommandWithResponse(command, timeOut)));
        }

        /// <summary>
        /// ExecuteSCLCommand with the default timeout.
        /// </summary>
        public List<byte> ExecuteSCLCommand(string command)
        {
            return ExecuteSCLCommand(command, DefaultTimeOut);
        }

        /// <summary>
        /// Sends an SCL command and returns the reply text; empty at the timeout.
        /// </summary>
        public string ExecuteSCLCommandWithResponse(string command)
        {
            return ExecuteSCLCommandWithResponse(command, DefaultTimeOut);
        }

        /// <summary>
        /// Sends an SCL command and returns the reply text; empty at the timeout (ms).
        /// </summary>
        public string ExecuteSCLCommandWithResponse(string command, int timeOut)
        {
            string commandWithCheckSum = string.Empty;
            string responseWithCheckSum = string.Empty;
            return ExecuteSCLCommandWithResponse(command, timeOut, ref commandWithCheckSum, ref responseWithCheckSum);
        }

        /// <summary>
        /// Sends an SCL command and returns the reply text; empty at the timeout (ms). The two ref
        /// strings receive the frames as they went over the line (address and checksum included).
        /// </summary>
        public string ExecuteSCLCommandWithResponse(string command, int timeOut, ref string commandWithCheckSum, ref string responseWithCheckSum)
        {
            m_Receiving = true;
            try
            {
                if (!Write(BuildSCLFrame(command, out commandWithCheckSum)))
                {
                    return string.Empty;
                }
                return ReadSCLReply(DateTime.Now.AddMilliseconds(timeOut), ref responseWithCheckSum) ?? string.Empty;
            }
            finally
            {
                m_Receiving = false;
            }
        }

        /// <summary>
        /// Sends an SCL query and returns the data of a reply that starts with prefix (an "="
        /// after the prefix is dropped). Any other reply is returned whole; empty at the timeout.
        /// </summary>
        public string ExecuteSCLCommandWithData(string command, string prefix, int timeOut)
        {
            string reply = ExecuteSCLCommandWithResponse(command, timeOut);
            if (prefix.Length > 0 && reply.StartsWith(prefix))
            {
                reply = reply.Substring(prefix.Length);
                if (reply.StartsWith("="))
                {
                    reply = reply.Substring(1);
                }
            }
            return reply;
        }

        /// <summary>
        /// ExecuteSCLCommandWithData with the default timeout.
        /// </summary>
        public string ExecuteSCLCommandWithData(string command, string prefix)
        {
            return ExecuteSCLCommandWithData(command, prefix, DefaultTimeOut);
        }

        /// <summary>
        /// Reads Q segment n back ("QU n"): the drive answers one reply per stored line and "%"
        /// at the end. lines receives the lines read.
        /// </summary>
        public QueryUploadResponse ExecuteQueueUpload(int segment, ref List<string> lines, int timeOut)
        {
            lines = new List<string>();
            string framed;
            m_Receiving = true;
            try
            {
                if (!Write(BuildSCLFrame(string.Format("QU{0}", segment), out framed)))
                {
                    return QueryUploadResponse.SendError;
                }

                DateTime deadline = DateTime.Now.AddMilliseconds(timeOut);
                string raw = string.Empty;
                string reply;
                while ((reply = ReadSCLReply(deadline, ref raw)) != null)
                {
                    if (reply == "%")
                    {
                        return QueryUploadResponse.Success;
                    }
                    if (reply == PasswordProtectedReply)
                    {
                        return QueryUploadResponse.PasswordProtected;
                    }
                    if (reply.StartsWith("?"))
                    {
                        return QueryUploadResponse.SendError;
                    }
                    lines.Add(reply);
                }
                return QueryUploadResponse.SendError;
            }
            finally
            {
                m_Receiving = false;
            }
        }

        /// <summary>
        /// ExecuteQueueUpload with a timeout of 1500 ms.
        /// </summary>
        public QueryUploadResponse ExecuteQueueUpload(int segment, ref List<string> lines)
        {
            return ExecuteQueueUpload(segment, ref lines, 1500);
        }

        /// <summary>
        /// Stores the lines loaded into the drive's queue buffer as Q segment n ("QS n").
        /// </summary>
        public QueryUploadResponse ExecuteQueueSave(int segment, int timeOut)
        {
            string reply = ExecuteSCLCommandWithResponse(string.Format("QS{0}", segment), timeOut);
            if (reply == "%" || reply == "*")
            {
                return QueryUploadResponse.Success;
            }
            return reply == PasswordProtectedReply ? QueryUploadResponse.PasswordProtected : QueryUploadResponse.SendError;
        }

        #endregion

        #region Framing

        private byte[] BuildSCLFrame(string command, out string framed)
        {
            framed = RS485Address + command;
            if (UseCheckSum && m_CommunicationType == CommunicationType.SerialPort)
            {
                framed += CheckSum(framed);
            }

            List<byte> frame = new List<byte>();
            if (m_CommunicationType == CommunicationType.Ethernet)
            {
                frame.AddRange(EthernetSCLHeader);
            }
            frame.AddRange(ToBytes(framed));
            frame.Add(CR);
            return frame.ToArray();
        }

        private static byte[] BuildACLFrame(string command)
        {
            return ToBytes(command + "\r");
        }

        /// <summary>
        /// The checksum of text in the current CheckSumFormat.
        /// </summary>
        private string CheckSum(string text)
        {
            int sum = 0;
            foreach (char c in text)
            {
                sum += (byte)c;
            }
            sum &= 0xFF;

            switch (CheckSumFormat)
            {
                case CheckSumFormat.Binary:
                    return ((char)sum).ToString();
                case CheckSumFormat.Hex:
                    return sum.ToString("X2");
                default:
                    return sum.ToString("D3");
            }
        }

        /// <summary>
        /// Waits for one SCL reply frame and returns its text; null at the deadline. raw receives
        /// the frame text with address and checksum.
        /// </summary>
        private string ReadSCLReply(DateTime deadline, ref string raw)
        {
            bool checkSum = UseCheckSum && m_CommunicationType == CommunicationType.SerialPort;
            int checkSumLength = CheckSumFormat == CheckSumFormat.Binary ? 1 : (CheckSumFormat == CheckSumFormat.Hex ? 2 : 3);

            lock (m_BufferLock)
            {
                while (true)
                {
                    int start = 0;
                    if (m_CommunicationType == CommunicationType.Ethernet && m_ReceiveBuffer.Count >= 2
                        && m_ReceiveBuffer[0] == EthernetSCLHeader[0] && m_ReceiveBuffer[1] == EthernetSCLHeader[1])
                    {
                        start = 2;
                    }

                    for (int end = m_ReceiveBuffer.IndexOf(CR, start); end >= 0; end = m_ReceiveBuffer.IndexOf(CR, end + 1))
                    {
                        string text = ToText(m_ReceiveBuffer, start, end - start);
                        // With a binary checksum the checksum byte itself may be a CR, so a frame
                        // ends at the first CR before which the checksum holds.
                        if (!checkSum || (text.Length >= checkSumLength
                            && CheckSum(text.Substring(0, text.Length - checkSumLength)) == text.Substring(text.Length - checkSumLength)))
                        {
                            m_ReceiveBuffer.RemoveRange(0, end + 1);
                            raw = text;
                            if (checkSum)
                            {
                                text = text.Substring(0, text.Length - checkSumLength);
                            }
                            if (RS485Address.Length > 0 && text.StartsWith(RS485Address))
                            {
                                text = text.Substring(RS485Address.Length);
                            }
                            return text;
                        }
                    }

                    int left = (int)(deadline - DateTime.Now).TotalMilliseconds;
                    if (left <= 0 || !m_IsOpen)
                    {
                        return null;
                    }
                    Monitor.Wait(m_BufferLock, left);
                }
            }
        }

        /// <summary>
        /// Waits until requestLength bytes are in (or the timeout) and takes everything received.
        /// </summary>
        private List<byte> ReadBytes(int requestLength, int timeOut)
        {
            DateTime deadline = DateTime.Now.AddMilliseconds(timeOut);
            lock (m_BufferLock)
            {
                int left;
                while (m_ReceiveBuffer.Count < requestLength && m_IsOpen
                    && (left = (int)(deadline - DateTime.Now).TotalMilliseconds) > 0)
                {
                    Monitor.Wait(m_BufferLock, left);
                }
                List<byte> reply = new List<byte>(m_ReceiveBuffer);
                m_ReceiveBuffer.Clear();
                return reply;
            }
        }

        #endregion

        #region Transport

        /// <summary>
        /// Writes bytes to the link; false (and ErrorMessage) when it is closed or the write fails.
        /// </summary>
        private bool Write(byte[] bytes)
        {
            try
            {
                if (!m_IsOpen)
                {
                    throw new InvalidOperationException("The link is not open.");
                }
                if (m_SerialPort != null)
                {
                    m_SerialPort.Write(bytes, 0, bytes.Length);
                }
                else
                {
                    m_UdpClient.Send(bytes, bytes.Length);
                }
                return true;
            }
            catch (Exception ex)
            {
                m_ErrorMessage = ex.Message;
                return false;
            }
        }

        private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            SerialPort port = m_SerialPort;
            if (port == null || !port.IsOpen)
            {
                return;
            }
            byte[] data = new byte[port.BytesToRead];
            int count = port.Read(data, 0, data.Length);
            Array.Resize(ref data, count);
            Received(data);
        }

        private void EthernetReceiveThreadProc()
        {
            UdpClient client = m_UdpClient;
            while (m_IsOpen)
            {
                try
                {
                    IPEndPoint remote = null;
                    Received(client.Receive(ref remote));
                }
                catch (SocketException)
                {
                    // No drive listening yet (port unreachable) or the link was closed.
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Adds arrived bytes to the buffer, wakes a waiting exchange, and raises OnReceiveData when
        /// none is under way.
        /// </summary>
        private void Received(byte[] data)
        {
            if (data.Length == 0)
            {
                return;
            }
            lock (m_BufferLock)
            {
                m_ReceiveBuffer.AddRange(data);
                Monitor.PulseAll(m_BufferLock);
            }

            // Raised on a pool thread, so a handler that waits for the UI thread never holds up
            // the reception a command on that thread waits for.
            if (!m_Receiving && OnReceiveData != null)
            {
                ThreadPool.QueueUserWorkItem(RaiseReceiveData, new List<byte>(data));
            }
        }

        private void RaiseReceiveData(object data)
        {
            lock (m_EventLock)
            {
                m_LatestReceivedBuf = (List<byte>)data;
                ReceiveDataEventHandler handler = OnReceiveData;
                // Nothing is reported once the link is closed.
                if (handler != null && m_IsOpen)
                {
                    handler(this);
                }
            }
        }

        private static byte[] ToBytes(string text)
        {
            byte[] bytes = new byte[text.Length];
            for (int i = 0; i < text.Length; i++)
            {
                bytes[i] = (byte)text[i];
            }
            return bytes;
        }

        private static string ToText(List<byte> bytes, int start, int count)
        {
            StringBuilder text = new StringBuilder(count);
            for (int i = start; i < start + count; i++)
            {
                text.Append((char)bytes[i]);
            }
            return text.ToString();
        }

        #endregion
    }
}
