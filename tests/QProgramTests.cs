/*
 * Tests the Q program editor on its own, with no drive attached. It saves a whole program and a
 * single segment to a file and opens them into a second editor. It also runs the per-segment line
 * check and checks the events raised by one segment page's buttons. Segments are numbered from 1
 * in the editor's methods, while its tab pages are indexed from 0.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ELLATRO.QProgramPlatform;
using ELLATRO.QProgramPlatform.Enums;
using Xunit;

namespace ELLATRO.STConfigurator.Tests
{
    /// <summary>
    /// The Q program editor: files, line check and segment buttons.
    /// </summary>
    public class QProgramTests
    {
        [Fact]
        public void SavedProgramAndSegmentOpenIntoTheSameSegments()
        {
            QProgramEditor editor = new QProgramEditor();
            editor.SetSegmentName(1, "Feed");
            editor.SetCommandList(1, new List<string> { "VE10", "", "FL2000 ; out" });
            editor.SetCommandList(12, new List<string> { "SO1L" });
            QProgramEditor opened = new QProgramEditor();
            // The second editor already has a program in segment 5, which the first editor does
            // not. The loop below therefore shows that opening a program file replaces every
            // segment, not only the ones it fills.
            opened.SetCommandList(5, new List<string> { "WT1" });
            string file = Path.GetTempFileName();
            string text = null;
            try
            {
                editor.SaveQProgramFile(file);
                opened.OpenQProgamFile(file);
                for (int i = 1; i <= editor.MaxSegment; i++)
                {
                    Assert.Equal(editor.GetCommandList(i, ref text), opened.GetCommandList(i, ref text));
                    Assert.Equal(editor.GetSegmentName(i), opened.GetSegmentName(i));
                }

                editor.SaveQSegmentFile(1, file);
                // A segment file can be opened into a different segment number, and the segment's
                // name comes with it.
                opened.OpenQSegmentFile(7, file);
                Assert.Equal(editor.GetCommandList(1, ref text), opened.GetCommandList(7, ref text));
                Assert.Equal("Feed", opened.GetSegmentName(7));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void CheckProgramPassesValidLinesAndFlagsTheFirstBadOne()
        {
            QProgramEditor editor = new QProgramEditor();
            int line = -1;
            editor.SetCommandList(2, new List<string> { "VE 10.5", "FL-2000 ; back", "SO1L", "", "not read" });
            Assert.Equal(ProgramLineValidation.OK, editor.CheckProgram(2, ref line));
            // When the result is OK, line is set to 0.
            Assert.Equal(0, line);

            editor.SetCommandList(2, new List<string> { "FP", "move 20", "VE 1 2" });
            Assert.Equal(ProgramLineValidation.InvalidCommand, editor.CheckProgram(2, ref line));
            Assert.Equal(2, line);

            // Sixty-three valid lines are refused as too many, and line is set to 63.
            editor.SetCommandList(2, new List<string>(new string[63]).ConvertAll(s => "FP"));
            Assert.Equal(ProgramLineValidation.TooManyLines, editor.CheckProgram(2, ref line));
            Assert.Equal(63, line);
        }

        [Fact]
        public void EachSegmentButtonRaisesItsEventWithTheSegment()
        {
            using (Form form = new Form())
            {
                // The editor is placed on a shown form because PerformClick clicks a button only
                // if it can be selected, which needs it and its parents to be visible and enabled.
                QProgramEditor editor = new QProgramEditor { Dock = DockStyle.Fill };
                form.Controls.Add(editor);
                form.Show();
                List<string> raised = new List<string>();
                editor.DownloadButtonClick += (s, e) => raised.Add("Download" + e.Index);
                editor.UploadButtonClick += (s, e) => raised.Add("Upload" + e.Index);
                editor.ExecuteButtonClick += (s, e) => raised.Add("Execute" + e.Index);
                editor.ClearButtonClick += (s, e) => raised.Add("Clear" + e.Index);

                TabControl tabs = (TabControl)editor.Controls.Find("tabSegments", true)[0];
                tabs.SelectedIndex = 2;
                foreach (string name in new[] { "Download", "Upload", "Execute", "Clear" })
                {
                    ((Button)tabs.TabPages[2].Controls.Find("btn_" + name, true)[0]).PerformClick();
                }

                // Tab index 2 makes segment 3 current, and every button's event carries 3 in
                // e.Index.
                Assert.Equal(3, editor.CurrentSelectSegment);
                Assert.Equal(new[] { "Download3", "Upload3", "Execute3", "Clear3" }, raised);
            }
        }
    }
}
