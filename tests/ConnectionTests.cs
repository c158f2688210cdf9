using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ELLATRO.STConfigurator.AppMain;
using ELLATRO.STConfigurator.BLL;
using ELLATRO.WinControl;
using Microsoft.Win32;
using Xunit;
using static ELLATRO.STConfigurator.Tests.TestHelper;

namespace ELLATRO.STConfigurator.Tests
{
    /// <summary>
    /// Connection, drive model, drive buttons, terminal, script, firmware, about, ping, help and exit, through
    /// the main window against the drive stand-in. The status tick's format query is a hidden string
    /// (""), so no tick keeps the drive marked found: the drive buttons stay disabled and are clicked
    /// here through their Click event.
    /// </summary>
    [Collection("Drive link")]
    public class ConnectionTests : MainFormTestBase
    {
        private readonly List<string> m_Dialogs = new List<string>();

        /// <summary>
        /// Raises a control's Click event as a click does (whether or not it is enabled).
        /// </summary>
        private void Click(string name)
        {
            Call(Control<object>(name), "OnClick", EventArgs.Empty);
        }

        private void Tick()
        {
            Call(m_Form, "tmr_RefreshDriveStatus_Tick", null, EventArgs.Empty);
        }

        private string Terminal(string command)
        {
            SCLTerminal terminal = m_Form.uc_SCLTerminal;
            terminal.Command = command;
            Call(Field<TextBox>(terminal, "txt_Command"), "OnKeyPress", new KeyPressEventArgs('\r'));
            return terminal.History.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries).Last();
        }

        /// <summary>
        /// Runs action while each dialog is noted (type, text, poll timer running) and answered.
        /// </summary>
        private void WithDialogs(string answer, Action action)
        {
            using (Answering(dialog =>
            {
                m_Dialogs.Add(string.Format("{0}:{1}:{2}", dialog.GetType().Name, DialogText(dialog), Field<Timer>(m_Form, "t_Send").Enabled));
                Button button = dialog.Controls.OfType<Button>().FirstOrDefault(b => b.Text == answer);
                if (button != null)
                {
                    button.PerformClick();
                }
                else
                {
                    dialog.Close();
                }
            }))
            {
                action();
            }
        }

        [Fact]
        public void ModelChoiceFollowsTheDriveFoundByEachTickAlsoAfterTheStandInRestarts()
        {
            DriveSelection selection = Field<DriveSelection>(m_Form, "uc_DriveSelection");
            ComboBox models = Field<ComboBox>(selection, "cmb_Model");
            TabControl pages = Field<TabControl>(m_Form, "tabControl1");
            TabPage qProgrammer = Field<TabPage>(m_Form, "tabPage1");

            // The user chooses the DS drive: no Q programmer page.
            models.SelectedIndex = 1;
            Assert.Equal(31, AppSettings.CurrentSelectedDriveModelInfo.ModelNo_ID);
            Assert.DoesNotContain(qProgrammer, pages.TabPages.Cast<TabPage>());

            // A tick identifies the stand-in (model 30, sub-model 1, a Q drive).
            Tick();
            Assert.Equal(new[] { 30, 1 }, new[] { selection.ModelID, selection.SubModelID });
            Assert.Contains(qProgrammer, pages.TabPages.Cast<TabPage>());

            // Stand-in stopped: nothing answers, the choice stays and the drive buttons stay disabled.
            int port = m_Drive.Port;
            m_Drive.Stop();
            models.SelectedIndex = 1;
            Tick();
            Assert.Equal(31, selection.ModelID);
            Assert.False(Field<Button>(m_Form, "btn_ConfigEthernet").Enabled);

            // Started again on the same port: the next tick finds the drive on the same link.
            m_Drive = new DriveSimulator.DriveSimulator(port);
            m_Drive.Start();
            Tick();
            Assert.Equal(30, selection.ModelID);
        }

        [Fact]
        public void EnteredAddressIsUsedOnEachOpenAndABadOneShowsTheFailure()
        {
            CommunicationSettingsLite settings = m_Form.uc_CommunicationSettingsMSeries;
            TextBox address = Field<TextBox>(settings, "txt_IPAddress");

            address.Text = "300.1.1.1";
            address.Modified = true;
            WithDialogs("OK", () => Call(address, "OnKeyDown", new KeyEventArgs(Keys.Enter)));
            Assert.False(AppSettings.CurrentCommunicationWrapper.IsOpen);
            Assert.Single(m_Dialogs, d => d.StartsWith("MessageBoxForm:") && d.Contains("300.1.1.1"));
            Assert.False(Field<Button>(m_Form, "btn_ConfigEthernet").Enabled);

            address.Text = "127.0.0.1";
            address.Modified = true;
            Call(address, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.True(AppSettings.CurrentCommunicationWrapper.IsOpen);
            Assert.Equal("107A030A", Terminal("VER"));
            // The link search sends no probe on Ethernet, so it finds nothing there.
            Call(m_Form, "DetectCommunicationSettings");
            Assert.False(Field<bool>(m_Form, "_linkSettingsDetected"));

            // The revision the identification shows (the tick clears it again).
            Call(m_Form, "CheckConnection");
            Call(m_Form, "RefreshConnectionInfo");
            Assert.Equal("SCL: V107A", Field<DriveSelection>(m_Form, "uc_DriveSelection").Revision);
        }

        [Fact]
        public void DriveButtonsAndTerminalChangeTheDriveState()
        {
            Click("btn_InitializeMSeries");     // Disable
            Assert.Equal("SC=0000", Terminal("SC"));
            Assert.Equal("?7", Terminal("FP"));  // a move while disabled: no-move alarm
            Assert.Equal("SC=0204", Terminal("SC"));
            Click("btn_HelpMSeries");           // Clear alarms
            Click("btn_ConfigEthernet");        // Enable
            Assert.Equal("SC=0001", Terminal("SC"));
            Assert.Equal("SC=0001", Terminal(""));  // an empty command is not sent

            WithDialogs("OK", () => Click("btn_Action_M"));
            Assert.Equal(new[] { "AlarmHistoryForm:Alarm History:False" }, m_Dialogs);
            Assert.True(Field<Timer>(m_Form, "t_Send").Enabled);
            Assert.False(AppSettings.IsACLMode);
        }

        [Fact]
        public void ScriptFirmwareAboutAndPingPauseOrShowAndPollingResumes()
        {
            Timer poll = Field<Timer>(m_Form, "t_Send");
            Call(Field<Button>(m_Form.uc_SCLTerminal, "btn_Script"), "OnClick", EventArgs.Empty);
            using (ScriptForm script = Application.OpenForms.OfType<ScriptForm>().Single())
            {
                Field<CheckBox>(script, "cb_ShowText").Checked = true;
                Field<TextBox>(script, "txt_ScriptCommand").Text = "VA3\r\n%150\r\nVA";
                bool? pollingWhileRunning = null;
                using (Timer watch = new Timer { Interval = 20 })
                {
                    watch.Tick += delegate { pollingWhileRunning = AppSettings.IsRunningScript ? poll.Enabled : pollingWhileRunning; };
                    watch.Start();
                    Field<Button>(script, "btn_Start").PerformClick();
                }
                Assert.False(pollingWhileRunning);
                Assert.True(poll.Enabled);

                // An empty script is refused and polling goes on.
                Field<TextBox>(script, "txt_ScriptCommand").Text = string.Empty;
                WithDialogs("OK", () => Field<Button>(script, "btn_Start").PerformClick());
                Assert.True(poll.Enabled);
                m_Dialogs.Clear();
            }

            WithDialogs("Close", () => Click("btn_Upgrade_M"));
            WithDialogs("OK", () => Click("pbx_RS485Address"));
            ToolStripItem ping = Field<ToolStripItem>(m_Form, "btn_Ping_M");
            Assert.True(ping.Visible && ping.Enabled);
            WithDialogs("OK", () => ping.PerformClick());
            Assert.Equal(new[] { "FirmwareDownloaderForm:Firmware Download:False", "AboutForm:About:True" }, m_Dialogs.Take(2));
            Assert.StartsWith("MessageBoxForm:Checksum: ", m_Dialogs[2]);
            Assert.EndsWith("Part number: 4D 32 33 2D 31 32:False", m_Dialogs[2]);
            Assert.True(poll.Enabled);
            Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "Help", "helpfile_" + AppSettings.CurrentLanguage + ".chm")));
        }

        [Fact]
        public void ExitAsksAboutUnsavedChangesSavesPreferencesAndClosesTheLink()
        {
            Field<MyNumericUpDown>(m_Form, "nud_MaximumRPM").Value = 20;   // an unsaved change
            const string Preferences = @"Software\ELLATRO\STConfigurator";
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Preferences))
            {
                key.DeleteValue("ShowDialogWhenReconnect", false);
            }

            WithDialogs("No", () => Click("btn_FileExit_M"));
            Assert.Equal("MessageBoxForm:" + Globalization.Language.GetMessage("ExitConfirmWithConfigChanged") + ":True", m_Dialogs.Single());
            Assert.True(m_Form.Visible);

            WithDialogs("Yes", () => Click("btn_FileExit_M"));
            Assert.True(m_Form.IsDisposed);
            Assert.False(AppSettings.CurrentCommunicationWrapper.IsOpen);
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Preferences))
            {
                Assert.Equal(AppSettings.ShowDialogWhenReconnect.ToString(), key.GetValue("ShowDialogWhenReconnect"));
            }
        }
    }
}
