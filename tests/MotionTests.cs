/*
 * Drives the main window's motion panel, Q program editor and output buttons by calling the
 * controls' protected OnClick, OnMouseDown and OnMouseUp through reflection. It then queries the
 * DriveSimulator with SCL commands (IP, SC, IO) to see what the drive did. Buttons that open modal
 * dialogs are run inside Answering, where a WinForms timer fills in file dialogs and answers
 * message boxes with Yes. All tests use the link in the static AppSettings, and the "Drive link"
 * collection keeps them from running in parallel with the other tests of that collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ELLATRO.QProgramPlatform;
using ELLATRO.STConfigurator.AppMain;
using ELLATRO.STConfigurator.Common;
using ELLATRO.WinControl;
using Xunit;
using static ELLATRO.STConfigurator.Tests.TestHelper;

namespace ELLATRO.STConfigurator.Tests
{
    /// <summary>
    /// Motion test, Q programmer and multiple outputs through the main window, against the drive stand-in.
    /// </summary>
    [Collection("Drive link")]
    public class MotionTests : MainFormTestBase
    {
        /// <summary>
        /// Clicks a control (or its child of that name) as the user does. (The status tick, which cannot identify
        /// the drive's data format, keeps the drive buttons disabled, and nothing re-enables the motion buttons.)
        /// </summary>
        private static void Click(Control control, string child = null)
        {
            // OnClick raises the Click event whatever the control's Enabled state is. Find
            // searches all levels and takes the first match, and indexing [0] throws if nothing
            // matches.
            Call(child == null ? control : control.Controls.Find(child, true)[0], "OnClick", EventArgs.Empty);
        }

        private static string Ask(string query)
        {
            // Waits 100 ms so the drive has time to act on the preceding command before it is
            // queried.
            Thread.Sleep(100);
            return CommandHelper.ExecuteSCLCommandWithData(query, query);
        }

        private static IEnumerable<Control> All(Control parent)
        {
            // Lists the controls depth-first, each one before its own children, down through every
            // level.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>
        /// Runs action, answering its message boxes with Yes and its file dialogs (once) with file.
        /// </summary>
        private static void Answering(string file, Action action)
        {
            // The timer is disposed when the using block ends, so a dialog opened after action
            // returns is not answered.
            using (TestHelper.Answering(box =>
            {
                // A file dialog is recognised by a plain ComboBox (exact type) whose text is not a
                // type filter such as "(*.qpg)", and that box holds the file name. A dialog
                // without one is treated as a message box.
                ComboBox name = All(box).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("(*."));
                if (name == null)
                {
                    // Setting DialogResult on a modal form closes it, and the caller receives Yes.
                    box.DialogResult = DialogResult.Yes;
                    return;
                }
                name.Text = file;
                // Presses whichever of Save or Open the dialog shows. First throws if neither is
                // present.
                All(box).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            }))
            {
                // action runs on the UI thread. The timer still ticks because a modal dialog's own
                // message loop pumps its messages.
                action();
            }
        }

        [Fact]
        public void MovesJogsAndMoveToSensorMoveTheDriveEachWay()
        {
            Control<TabControl>("tabControl1").SelectedIndex = 2;
            MotionSimulation motion = Control<MotionSimulation>("motion_test");
            motion.Velocity = motion.JogSpeed = 20;
            motion.CommandDistance = 4000;
            Click(motion, "btn_AbsoluteMove");
            // The drive starts at 0, so an absolute move of 4000 reads back as 4000.
            Assert.Equal("4000", Ask("IP"));

            motion.CommandDistance = -1500;
            Click(motion, "btn_RelativeCWMove");
            // 4000 − 1500 = 2500. The signed distance is used as given.
            Assert.Equal("2500", Ask("IP"));

            MouseEventArgs press = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
            motion.CommandDistance = 1000;
            // One CW and two CCW press and release pairs with CommandDistance 1000 give 2500 +
            // 1000 − 2000 = 1500.
            foreach (string jog in new[] { "btn_CWJog", "btn_CCWJog", "btn_CCWJog" })
            {
                Call(motion.Controls.Find(jog, true)[0], "OnMouseDown", press);
                Call(motion.Controls.Find(jog, true)[0], "OnMouseUp", press);
            }
            Assert.Equal("1500", Ask("IP"));

            motion.MovetoSensorDirection = AppEnum.MoveDirection.Negative;
            Click(motion, "btn_MovetoSensor");
            // The negative move to the sensor leaves the DriveSimulator at 500.
            Assert.Equal("500", Ask("IP"));

            motion.HomingSpeed = 20;
            Click(motion, "btn_StartHome");
            Assert.Equal("0", Ask("IP"));
        }

        [Fact]
        public void DownloadedProgramUploadsUnchangedAndExecutes()
        {
            QProgramEditor editor = Control<QProgramEditor>("uc_QProgramEditor");
            List<string>[] programs = { new List<string> { "VE 5", "FL 20000", "WT 0.5" }, new List<string> { "SO1L", "FL-2000" } };
            editor.SetCommandList(1, programs[0]);
            editor.SetCommandList(3, programs[1]);
            Click(Control<Button>("btn_QProgram_Download"));
            // Both segments are changed locally, so the checks below pass only if Upload reads the
            // programs back from the drive.
            editor.SetCommandList(1, new List<string>());
            editor.SetCommandList(3, new List<string> { "old" });
            Click(Control<Button>("btn_QProgram_Upload"));

            string text = null;
            Assert.Equal(programs[0], editor.GetCommandList(1, ref text));
            Assert.Equal(programs[1], editor.GetCommandList(3, ref text));
            Click(Control<Button>("btn_QProgram_Execute"));
            // After Execute, bit 0x4000 of the hexadecimal status from SC is set, and after Stop
            // it is clear.
            Assert.Equal(0x4000, Convert.ToInt32(Ask("SC"), 16) & 0x4000);
            Click(Control<Button>("btn_QProgram_Stop"));
            Assert.Equal(0, Convert.ToInt32(Ask("SC"), 16) & 0x4000);

            // The drive stops answering: the upload is refused and the editor keeps its program.
            m_Drive.Stop();
            // With the drive stopped, the upload's message box is answered Yes, and no file dialog
            // is expected.
            Answering(null, () => Click(Control<Button>("btn_QProgram_Upload")));
            Assert.Equal(programs[0], editor.GetCommandList(1, ref text));
        }

        [Fact]
        public void SegmentButtonsRefuseABadLineStoreTheirSegmentAndSaveAndOpenItsFile()
        {
            QProgramEditor editor = Control<QProgramEditor>("uc_QProgramEditor");
            TabControl pages = (TabControl)editor.Controls.Find("tabSegments", true)[0];
            pages.SelectedIndex = 1;
            editor.SetCommandList(2, new List<string> { "SO1L ; on", "move fast" });
            // The line "move fast" fails the check, so Download shows a message box, answered Yes,
            // and the drive's QU2 reply stays "%".
            Answering(null, () => Click(pages.TabPages[1], "btn_Download"));
            Assert.Equal("%", CommandHelper.ExecuteSCLCommandWithResponse("QU2"));

            editor.SetCommandList(2, new List<string> { "SO1L ; on", "WT0.2" });
            Click(pages.TabPages[1], "btn_Download");
            editor.SetCommandList(2, new List<string>());
            Click(pages.TabPages[1], "btn_Upload");
            string text = null;
            // The text after ";" is not stored, so "SO1L ; on" uploads as "SO1L".
            Assert.Equal(new[] { "SO1L", "WT0.2" }, editor.GetCommandList(2, ref text));

            string file = Path.Combine(Path.GetTempPath(), "MotionTests.qpg");
            // The fixed temporary file is removed so that each run starts without it.
            File.Delete(file);
            Answering(file, () => Click(pages.TabPages[1], "btn_Save"));
            pages.SelectedIndex = 4;
            // Tab pages are numbered from 0 and segments from 1, so page 4 opens the file into
            // segment 5.
            Answering(file, () => Click(pages.TabPages[4], "btn_Open"));
            File.Delete(file);
            Assert.Equal(new[] { "SO1L", "WT0.2" }, editor.GetCommandList(5, ref text));
        }

        [Fact]
        public void OutputButtonsSetTheDrivesOutputsLowAndHigh()
        {
            // All eight positions of the IO reply start at 1. The second toggle button clears the
            // second position from the right, and the second sets button restores it.
            Assert.Equal("11111111", Ask("IO"));
            Click(Control<Control>("btn_MultipleOutputsToggle").Controls[1]);
            Assert.Equal("11111101", Ask("IO"));
            Click(Control<Control>("btn_MultipleOutputSets").Controls[1]);
            Assert.Equal("11111111", Ask("IO"));
        }
    }
}
