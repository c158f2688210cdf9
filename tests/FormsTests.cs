using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ELLATRO.ControlHelper;
using ELLATRO.STConfigurator.AppMain;
using ELLATRO.STConfigurator.BLL;
using Xunit;
using static ELLATRO.STConfigurator.Tests.TestHelper;

namespace ELLATRO.STConfigurator.Tests
{
    /// <summary>
    /// The motor editor, alarm history, script, register picker and waveform wizard windows, against the
    /// database and the drive stand-in.
    /// </summary>
    [Collection("Drive link")]
    public class FormsTests : LinkTestBase
    {
        /// <summary>
        /// Combo boxes and list boxes here both hold ComboBoxItem; joining as "Text|Value" lets one
        /// string check both.
        /// </summary>
        private static string[] Texts(IEnumerable items)
        {
            return items.Cast<ComboBoxItem>().Select(i => i.Text + "|" + i.Value).ToArray();
        }

        [Fact]
        public void MotorEditorListsTheDrivePhasesMotorsAndReturnsTheChosenOne()
        {
            string err = string.Empty;
            // The list is checked without Show, so the form fills it from the drive model read in
            // its constructor; sub-model 2 lists one motor, sub-model 1 lists two.
            AppSettings.CurrentSelectedDriveModelInfo = new DriveModels().GetDriveModelsInfo("ELLATRO", 30, 2, ref err);
            using (MotorEditorForm form = new MotorEditorForm())
            {
                Assert.Equal(new[] { "M23T-90|M23T-90" }, Texts(Field<ComboBox>(form, "m_ComboBox_StandardMotors").Items));
            }

            AppSettings.CurrentSelectedDriveModelInfo = new DriveModels().GetDriveModelsInfo("ELLATRO", 30, 1, ref err);
            using (MotorEditorForm form = new MotorEditorForm())
            {
                ComboBox motors = Field<ComboBox>(form, "m_ComboBox_StandardMotors");
                Assert.Equal(new[] { "M17-40|M17-40", "M23-120|M23-120" }, Texts(motors.Items));
                form.Show();
                motors.SelectedIndex = 1;
                Field<Button>(form, "m_Button_OK").PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("M23-120", form.MotorInfo.PartNumber_TX);
                Assert.Equal(4, form.MotorInfo.Current_NR);
                Assert.Equal(1.2, form.MotorInfo.Torque_NR);
                // The chosen motor's current (4) also becomes DriveRunningCurrent.
                Assert.Equal(4, form.DriveRunningCurrent);
            }
        }

        [Fact]
        public void AlarmHistoryShowsTheDrivesHistoryAndClearEmptiesIt()
        {
            // MD comes first so the drive is disabled before FP; the window is then opened in ACL
            // mode.
            CommandHelper.ExecuteSCLCommand("MD");
            CommandHelper.ExecuteSCLCommand("FP");      // a move while disabled: no-move alarm, bit 12
            CommandHelper.ForceToACLMode();
            using (AlarmHistoryForm form = new AlarmHistoryForm())
            {
                form.Show();
                // The orange box at [12, 0] is the no-move alarm bit, and it is the only box not
                // in the default colour.
                PictureBox[,] grid = Field<PictureBox[,]>(form, "_PicBox");
                PictureBox[] boxes = grid.Cast<PictureBox>().ToArray();
                Assert.Equal(Color.Orange, grid[12, 0].BackColor);
                Assert.Single(boxes, b => b.BackColor != SystemColors.Control);

                // Clear resets every box to SystemColors.Control.
                Field<Button>(form, "ClearBtn").PerformClick();

                Assert.All(boxes, b => Assert.Equal(SystemColors.Control, b.BackColor));

                // A new alarm shows on Refresh, and the window stays open.
                CommandHelper.ForceToSCLMode();
                CommandHelper.ExecuteSCLCommand("FP");
                CommandHelper.ForceToACLMode();
                Field<Button>(form, "RefreshBtn").PerformClick();
                Assert.True(form.Visible);
                Assert.Equal(Color.Orange, grid[12, 0].BackColor);
                m_Drive.Stop();         // no reply: the history shown stays
                Field<Button>(form, "RefreshBtn").PerformClick();
                Assert.Equal(Color.Orange, grid[12, 0].BackColor);
                form.Close();
            }
            // Closing the window leaves ACL mode.
            Assert.False(AppSettings.IsACLMode);
        }

        [Fact]
        public void ScriptRunsEachLineAndListsTheReplies()
        {
            using (ScriptForm form = new ScriptForm())
            {
                form.Show();
                Field<TextBox>(form, "txt_ScriptCommand").Text = "VA5\r\n%100\r\nVA";
                using (Timer focus = new Timer { Interval = 20 })
                {
                    // The window loses and regains the focus during the run: no second run starts.
                    focus.Tick += delegate
                    {
                        focus.Stop();
                        Call(form, "ScriptForm_Deactivate", form, EventArgs.Empty);
                        Call(form, "ScriptForm_Activated", form, EventArgs.Empty);
                    };
                    focus.Start();
                    Field<Button>(form, "btn_Start").PerformClick();
                }

                string response = Field<TextBox>(form, "txt_Response").Text;
                // Each line is echoed; the middle line replies only "%", and the final query
                // returns "VA=5".
                Assert.Equal(new[] { "VA5", "%", "VA", "VA=5" }, response.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
                // The flag is already clear when PerformClick returns, so the run ends within the
                // click.
                Assert.False(AppSettings.IsRunningScript);
            }
        }

        [Fact]
        public void RegisterPickerListsRegistersByClassAndReturnsTheChosenCode()
        {
            string err;
            AppSettings.DataRegistersTable = new DataRegisters().GetDataRegistersList(out err);
            // The added row sits in the integer class with the code "Pd[1]", which the prefix
            // match below selects.
            AppSettings.DataRegistersTable.Rows.Add("Pd[1]", "Position error", "Integer");
            using (DataRegisterSelectForm form = new DataRegisterSelectForm())
            {
                form.Show();
                ListBox integer = Field<ListBox>(form, "lbDataInteger");
                ListBox floats = Field<ListBox>(form, "lbDataFloat");
                // Registers are split into the three lists by their type column, each item as
                // "Description|code".
                Assert.Equal(new[] { "Digital inputs|R1", "Digital outputs|R2" }, Texts(Field<ListBox>(form, "lbDataBinary").Items));
                Assert.Equal(new[] { "Encoder position|R3", "Commanded position|R4", "Position error|Pd[1]" }, Texts(integer.Items));
                Assert.Equal(new[] { "Bus voltage|R5", "Drive temperature|R6" }, Texts(floats.Items));

                form.RegisterCode = "R4";
                Assert.Equal(1, integer.SelectedIndex);

                floats.SelectedIndex = 1;
                // Choosing in the float list clears the integer list's selection, and RegisterCode
                // follows the new choice.
                Assert.Equal(-1, integer.SelectedIndex);
                Assert.Equal("R6", form.RegisterCode);

                form.RegisterCode = "P[1]";     // the short prefix of "Pd[1]"
                // The match lands on the added "Pd[1]" item, at index 2 of the integer list.
                Assert.Equal(2, integer.SelectedIndex);
            }
        }

        [Fact]
        public void WaveformWizardReturnsTheValuesItsStepsSet()
        {
            using (WaveformSmoothingWizardForm form = new WaveformSmoothingWizardForm(2))
            using (Answering(f => f.Close()))     // message boxes: the finish notice, or an error
            {
                form.Show();
                NumericUpDown value = Field<NumericUpDown>(form, "valueNumericUpDown");
                Button set = Field<Button>(form, "button1");
                // Next comes first; then three Set clicks give, in order, the phase entry, the
                // gain and the final phase, and the third click finishes the wizard with OK.
                Field<Button>(form, "btn_next").PerformClick();
                value.Value = 1.5m;
                set.PerformClick();
                Assert.Equal(1500, value.Value);    // the H1 phase the drive holds
                value.Value = 1200;
                set.PerformClick();
                value.Value = -20;
                set.PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(1200, form.HarmonicGain);
                Assert.Equal(-20, form.HarmonicPhase);
                // The drive holds the gain the wizard set, read back with these two message
                // constants.
                Assert.Equal("1200", CommandHelper.ExecuteSCLCommandWithData(AppMain.Message.SCL_CLEAN_CURRENT_HARMONICS, AppMain.Message.SCL_HARMONICS_ACTIVE_PROFILE));
            }

            // Exit before Finish returns no values.
            using (WaveformSmoothingWizardForm form = new WaveformSmoothingWizardForm(2))
            {
                form.Show();
                // Exit before Finish gives Cancel.
                Field<Button>(form, "btn_exit").PerformClick();
                Assert.Equal(DialogResult.Cancel, form.DialogResult);
            }
        }
    }
}
