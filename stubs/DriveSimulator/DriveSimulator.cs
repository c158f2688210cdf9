// Stand-in for the drive (a stepper/servo drive with SCL and ACL command sets). It plays one drive
// on the configurator's Ethernet link: UDP datagrams on 127.0.0.1, framed as CommunicationWrapper
// frames them. Start: mono DriveSimulator.exe [port]   (default port 7775).
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ELLATRO.DriveSimulator
{
    /// <summary>
    /// Receives the configurator's datagrams on 127.0.0.1 and sends back the drive's answers.
    /// </summary>
    public class DriveSimulator
    {
        #region Constants

        /// <summary>
        /// Port used when none is given.
        /// </summary>
        public const int DefaultPort = 7775;

        #endregion

        #region Fields

        private readonly UdpClient m_UdpClient;
        private readonly Drive m_Drive = new Drive();
        private Thread m_Thread;

        #endregion

        #region Constructor

        /// <summary>
        /// Binds 127.0.0.1:port (0 = any free port, see Port).
        /// </summary>
        public DriveSimulator(int port)
        {
            m_UdpClient = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
        }

        #endregion

        #region Properties

        /// <summary>
        /// The port listened on.
        /// </summary>
        public int Port
        {
            get { return ((IPEndPoint)m_UdpClient.Client.LocalEndPoint).Port; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Entry point: DriveSimulator.exe [port].
        /// </summary>
        public static int Main(string[] args)
        {
            DriveSimulator simulator = new DriveSimulator(args.Length > 0 ? int.Parse(args[0]) : DefaultPort);
            Console.WriteLine("Drive stand-in listening on 127.0.0.1:{0} (UDP). Ctrl+C ends it.", simulator.Port);
            simulator.Run();
            return 0;
        }

        /// <summary>
        /// Serves on a background thread.
        /// </summary>
        public void Start()
        {
            m_Thread = new Thread(Run);
            m_Thread.IsBackground = true;
            m_Thread.Start();
        }

        /// <summary>
        /// Stops serving.
        /// </summary>
        public void Stop()
        {
            m_UdpClient.Close();
        }

        /// <summary>
        /// Answers every datagram until the socket is closed.
        /// </summary>
        private void Run()
        {
            while (true)
            {
                try
                {
                    IPEndPoint remote = null;
                    byte[] request = m_UdpClient.Receive(ref remote);
                    foreach (byte[] reply in m_Drive.Handle(request))
                    {
                        m_UdpClient.Send(reply, reply.Length, remote);
                    }
                }
                catch (SocketException)
                {
                    // The last reply could not be delivered (the configurator went away).
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                catch (NullReferenceException)
                {
                    // Mono's Receive on a client that Stop closed meanwhile.
                    return;
                }
            }
        }

        #endregion
    }
}
