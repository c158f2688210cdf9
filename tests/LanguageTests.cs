using System;
using System.Linq;
using System.Windows.Forms;
using ELLATRO.Globalization;
using ELLATRO.STConfigurator.AppMain;
using ELLATRO.STConfigurator.BLL;
using ELLATRO.STConfigurator.Common;
using Xunit;
using static ELLATRO.STConfigurator.Tests.TestHelper;

namespace ELLATRO.STConfigurator.Tests
{
    /// <summary>
    /// Tests that switch the language run alone: the language is global, and the main window also
    /// replaces the drive link.
    /// </summary>
    [CollectionDefinition("Language", DisableParallelization = true)]
    public class LanguageCollection
    {
    }

    /// <summary>
    /// The language switch: the main window's menu, every open window, and the preference the
    /// next start reads.
    /// </summary>
    [Collection("Language")]
    public class LanguageTests : IDisposable
    {
        private readonly DriveSimulator.DriveSimulator m_Drive = new DriveSimulator.DriveSimulator(0);

        public LanguageTests()
        {
            m_Drive.Start();
            AppSettings.IPAddress = "127.0.0.1:" + m_Drive.Port;
        }

        public void Dispose()
        {
            m_Drive.Stop();
            Language.SetCurrentLanguage("en-US");
        }

        [Fact]
        public void MenuSwitchesEveryOpenWindowAndExitStoresTheChoice()
        {
            string key = StringResource.GetString((int)AppEnum.StringIndex.RegistryKeyNameLanguage);
            object saved = AppSettings.Registery.ReadRegeditKey(key);
            MainForm form = new MainForm();
            Form profile = null;
            try
            {
                form.Show();
                Call(form, "PopVelocityAccelDecelForm_ClickHandler", null, EventArgs.Empty);
                profile = Application.OpenForms.OfType<MoveProfileForm>().Single();
                ToolStripMenuItem chinese = Field<ToolStripMenuItem>(form, "LanguageMenuItem1");

                chinese.PerformClick();
                Assert.Equal("文件", Field<ToolStripDropDownButton>(form, "btn_File_M").Text);
                Assert.Equal("使能", Field<Button>(form, "btn_ConfigEthernet").Text);
                Assert.Equal("运动参数", profile.Text);

                Field<ToolStripMenuItem>(form, "LanguageMenuItem2").PerformClick();
                Assert.Equal("File", Field<ToolStripDropDownButton>(form, "btn_File_M").Text);
                Assert.Equal("Enable", Field<Button>(form, "btn_ConfigEthernet").Text);
                Assert.Equal("Move Profile", profile.Text);

                // Exit asks for confirmation (closed), then stores the preferences.
                chinese.PerformClick();
                using (Answering(f => f.Close()))
                {
                    form.Close();
                }
                Assert.Equal("zh-CN", AppSettings.Registery.ReadRegeditKey(key));
            }
            finally
            {
                MainFormTestBase.CloseLinkAndDispose(form);
                if (profile != null)
                {
                    profile.Close();
                }
                AppSettings.Registery.WriteRegeditKey(key, saved ?? "en-US");
            }
        }

        /// <summary>
        /// The script window renames its start button Start or Stop by its state; the caption is the
        /// language's text for that name, in English as well.
        /// </summary>
        [Fact]
        public void ScriptButtonCaptionFollowsItsNameInBothLanguages()
        {
            using (ScriptForm form = new ScriptForm())
            {
                Button start = Field<Button>(form, "btn_Start");
                form.Show();
                Call(form, "EnableControls", false);
                Assert.Equal("Stop", start.Text);
                Language.SetCurrentLanguage("zh-CN");
                Call(form, "EnableControls", true);
                Assert.Equal("开始", start.Text);
                Call(form, "EnableControls", false);
                Assert.Equal("停止", start.Text);
            }
        }
    }
}
