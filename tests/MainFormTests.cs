using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Classic;
using ELLATRO.Communication;
using ELLATRO.STConfigurator.AppMain;
using ELLATRO.STConfigurator.BLL;
using Xunit;

namespace ELLATRO.STConfigurator.Tests
{
    /// <summary>
    /// The start of the program (J1): the main window as Program.Main opens it, against the drive stand-in.
    /// </summary>
    [Collection("Drive link")]
    public class MainFormTests : IDisposable
    {
        private readonly DriveSimulator.DriveSimulator m_Drive = new DriveSimulator.DriveSimulator(0);

        public MainFormTests()
        {
            m_Drive.Start();
            AppSettings.IPAddress = "127.0.0.1:" + m_Drive.Port;
        }

        public void Dispose()
        {
            m_Drive.Stop();
        }

        [Fact]
        public void LoadFillsTheRegisterGridAndOpensTheLinkToTheDrive()
        {
            MainForm form = new MainForm();
            try
            {
                form.Show();

                string err;
                DataTable registers = new DataRegisters().GetDataRegistersList("Servo_YN = 1", out err);
                Assert.Equal(registers.Rows.Count + 1, form.grd_DataRegister.Rows);
                Assert.Equal(registers.Rows[0]["RegisterCode"].ToString(), form.grd_DataRegister.get_Cell(CellPropertySettings.flexcpText, 1, 0).ToString());

                CommunicationWrapper link = AppSettings.CurrentCommunicationWrapper;
                Assert.Equal(CommunicationType.Ethernet, link.CommunicationType);
                Assert.True(link.IsOpen);
                Assert.NotEqual(string.Empty, link.ExecuteSCLCommandWithResponse("VER"));
            }
            finally
            {
                CloseLinkAndDispose(form);
            }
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
