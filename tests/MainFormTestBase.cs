using System;
using System.Threading;
using System.Windows.Forms;
using ELLATRO.STConfigurator.AppMain;
using ELLATRO.STConfigurator.BLL;

namespace ELLATRO.STConfigurator.Tests
{
    /// <summary>
    /// Starts the drive stand-in on a free port and opens the main window on it, as Program.Main does,
    /// for each test; closes both after.
    /// </summary>
    public abstract class MainFormTestBase : IDisposable
    {
        protected DriveSimulator.DriveSimulator m_Drive = new DriveSimulator.DriveSimulator(0);
        protected readonly MainForm m_Form;

        protected MainFormTestBase()
        {
            m_Drive.Start();
            AppSettings.IPAddress = "127.0.0.1:" + m_Drive.Port;
            m_Form = new MainForm();
            m_Form.Show();
        }

        public void Dispose()
        {
            CloseLinkAndDispose(m_Form);
            m_Drive.Stop();
        }

        /// <summary>
        /// A control or other field of the main window.
        /// </summary>
        protected T Control<T>(string name)
        {
            return TestHelper.Field<T>(m_Form, name);
        }

        /// <summary>
        /// Closes the link first and lets the replies it already reported reach the form, then
        /// disposes the form, so no reply is handed to a form that is gone.
        /// </summary>
        internal static void CloseLinkAndDispose(MainForm form)
        {
            form.m_ReconnectThreadStopped = true;
            AppSettings.CurrentCommunicationWrapper.Close();
            for (int i = 0; i < 30; i++)
            {
                Thread.Sleep(10);
                Application.DoEvents();
            }
            form.Dispose();
        }
    }
}
