using System;
using ELLATRO.Communication;
using ELLATRO.STConfigurator.BLL;

namespace ELLATRO.STConfigurator.Tests
{
    /// <summary>
    /// Starts the drive stand-in on a free port and opens the Ethernet link to it in SCL mode for each
    /// test; closes both after.
    /// </summary>
    public abstract class LinkTestBase : IDisposable
    {
        protected readonly DriveSimulator.DriveSimulator m_Drive = new DriveSimulator.DriveSimulator(0);

        protected LinkTestBase()
        {
            m_Drive.Start();
            AppSettings.CurrentCommunicationWrapper = new CommunicationWrapper(CommunicationType.Ethernet);
            AppSettings.CurrentCommunicationWrapper.Address = "127.0.0.1:" + m_Drive.Port;
            AppSettings.CurrentCommunicationWrapper.Open();
            AppSettings.IsACLMode = false;
        }

        public void Dispose()
        {
            AppSettings.CurrentCommunicationWrapper.Close();
            m_Drive.Stop();
        }
    }
}
