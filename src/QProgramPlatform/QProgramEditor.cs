using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using ELLATRO.QProgramPlatform.Enums;
using ELLATRO.STConfigurator.Common;

namespace ELLATRO.QProgramPlatform
{
    /// <summary>
    /// Editor of the drive's Q program: twelve segments, each a name and a list of program lines, with
    /// download, upload, execute and clear buttons that the host handles. Program and segment files
    /// hold the Q elements of the configuration file: Q_Characters/Q{n}/SegmentName and PC{m}.
    /// </summary>
    public class QProgramEditor : UserControl
    {
        #region Fields
        /// <summary>Number of segments.</summary>
        private const int SegmentCount = 12;

        /// <summary>Lines a segment holds (PC1 to PC62 in the configuration file).</summary>
        private const int MaxLine = 62;

        /// <summary>Root element of program and segment files.</summary>
        private const string RootName = "Q_Characters";

        /// <summary>Texts of the segment buttons (named btn_<text> on each page), in the order of m_Buttons' second index.</summary>
        private static readonly string[] ButtonNames = { "Download", "Upload", "Execute", "Clear", "Open", "Save" };

        /// <summary>
        /// A valid program line, once its comment (from ';' or "##") and outer spaces are removed: a command
        /// name in capitals, then an optional parameter with no inner space, a number and/or one letter,
        /// e.g. "FP", "VE 10.5", "FL-2000", "SO1L". The first line without a command ends the program,
        /// as the download stops there.
        /// </summary>
        private static readonly Regex ValidLine = new Regex(@"^[A-Z]+ ?([-+]?\d+(\.\d+)?)?[A-Z]?$");

        private TabControl tabSegments;
        private Label lblRunning;
        private TextBox[] m_NameBoxes = new TextBox[SegmentCount];
        private TextBox[] m_ProgramBoxes = new TextBox[SegmentCount];
        private Button[,] m_Buttons = new Button[SegmentCount, ButtonNames.Length];
        private string m_DatabasePath;
        private int m_ModelNo;
        private int m_SubModelNo;
        private int m_CurrentSegment = 1;
        #endregion

        #region Events
        /// <summary>Raised by a segment's Download button.</summary>
        public event EventHandler<ButtonEventArgs> DownloadButtonClick;

        /// <summary>Raised by a segment's Upload button.</summary>
        public event EventHandler<ButtonEventArgs> UploadButtonClick;

        /// <summary>Raised by a segment's Execute button.</summary>
        public event EventHandler<ButtonEventArgs> ExecuteButtonClick;

        /// <summary>Raised by a segment's Clear button.</summary>
        public event EventHandler<ButtonEventArgs> ClearButtonClick;

        /// <summary>Raised by a segment's Open button (open a segment file).</summary>
        public event EventHandler<ButtonEventArgs> OpenButtonClick;

        /// <summary>Raised by a segment's Save button (save a segment file).</summary>
        public event EventHandler<ButtonEventArgs> SaveButtonClick;
        #endregion

        #region Constructor
        /// <summary>
        /// Creates the editor with its twelve empty segments.
        /// </summary>
        public QProgramEditor()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.tabSegments = new TabControl();
            this.lblRunning = new Label();
            this.SuspendLayout();
            for (int i = 0; i < SegmentCount; i++)
            {
                TabPage page = new TabPage(string.Format("Q{0}", i + 1));
                FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30 };
                bar.Controls.Add(new Label { Name = "lbl_SegmentName", Text = "Name:", AutoSize = true, Margin = new Padding(3, 8, 3, 0) });
                m_NameBoxes[i] = new TextBox { Name = "txt_SegmentName", Width = 160 };
                bar.Controls.Add(m_NameBoxes[i]);
                for (int k = 0; k < ButtonNames.Length; k++)
                {
                    m_Buttons[i, k] = new Button { Name = "btn_" + ButtonNames[k], Text = ButtonNames[k], Tag = i + 1 };
                    m_Buttons[i, k].Click += new EventHandler(this.SegmentButton_Click);
                    bar.Controls.Add(m_Buttons[i, k]);
                }
                m_ProgramBoxes[i] = new TextBox
                {
                    Name = "txt_Program",
                    Multiline = true,
                    AcceptsReturn = true,
                    WordWrap = false,
                    ScrollBars = ScrollBars.Both,
                    Dock = DockStyle.Fill,
                    Font = new Font(FontFamily.GenericMonospace, 10f),
                };
                page.Controls.Add(m_ProgramBoxes[i]);
                page.Controls.Add(bar);
                this.tabSegments.TabPages.Add(page);
            }
            this.tabSegments.Name = "tabSegments";
            this.tabSegments.Dock = DockStyle.Fill;
            this.lblRunning.Name = "lblRunning";
            this.lblRunning.Dock = DockStyle.Bottom;
            this.lblRunning.Height = 20;
            this.Controls.Add(this.tabSegments);
            this.Controls.Add(this.lblRunning);
            this.Name = "QProgramEditor";
            this.Size = new Size(600, 400);
            this.ResumeLayout(false);
        }
        #endregion

        #region Properties
        /// <summary>Number of segments (1 to MaxSegment).</summary>
        public int MaxSegment
        {
            get { return SegmentCount; }
        }

        /// <summary>The segment shown in the editor.</summary>
        public int CurrentSelectSegment
        {
            get { return Math.Max(this.tabSegments.SelectedIndex, 0) + 1; }
        }

        /// <summary>The segment the drive runs, as reported by the host.</summary>
        public int CurrentSegment
        {
            get { return m_CurrentSegment; }
            set { m_CurrentSegment = value; }
        }

        /// <summary>Drive model the program is written for.</summary>
        public int ModelNo
        {
            get { return m_ModelNo; }
        }

        /// <summary>Drive sub-model the program is written for.</summary>
        public int SubModelNo
        {
            get { return m_SubModelNo; }
        }
        #endregion

        #region Settings
        /// <summary>
        /// Sets the folder that keeps the Q program files; the file dialogs open there.
        /// </summary>
        public void SetDatabase(string path)
        {
            m_DatabasePath = path;
        }

        /// <summary>
        /// Sets the drive model and sub-model the program is written for.
        /// </summary>
        public void SetModelNo(int modelNo, int subModelNo)
        {
            m_ModelNo = modelNo;
            m_SubModelNo = subModelNo;
        }

        /// <summary>Enables or disables a segment's Download button.</summary>
        public void SetDownloadButtonEnable(int segment, bool enable)
        {
            m_Buttons[segment - 1, 0].Enabled = enable;
        }

        /// <summary>Enables or disables a segment's Upload button.</summary>
        public void SetUploadButtonEnable(int segment, bool enable)
        {
            m_Buttons[segment - 1, 1].Enabled = enable;
        }

        /// <summary>Enables or disables a segment's Execute button.</summary>
        public void SetExecuteButtonEnable(int segment, bool enable)
        {
            m_Buttons[segment - 1, 2].Enabled = enable;
        }

        /// <summary>Enables or disables a segment's Clear button.</summary>
        public void SetClearButtonEnable(int segment, bool enable)
        {
            m_Buttons[segment - 1, 3].Enabled = enable;
        }

        /// <summary>
        /// Shows the line the drive runs in a segment; 0 clears the display.
        /// </summary>
        public void SetCurrentQueueNumber(int segment, int queueNumber)
        {
            this.lblRunning.Text = queueNumber > 0 ? string.Format("Running: Q{0} line {1}", segment, queueNumber) : string.Empty;
        }
        #endregion

        #region Segments
        /// <summary>Returns a segment's name.</summary>
        public string GetSegmentName(int segment)
        {
            return m_NameBoxes[segment - 1].Text;
        }

        /// <summary>Sets a segment's name.</summary>
        public void SetSegmentName(int segment, string name)
        {
            m_NameBoxes[segment - 1].Text = name;
        }

        /// <summary>
        /// Returns a segment's program lines as typed, comments included, without trailing empty lines;
        /// text receives the segment's whole text.
        /// </summary>
        public List<string> GetCommandList(int segment, ref string text)
        {
            text = m_ProgramBoxes[segment - 1].Text;
            List<string> lines = new List<string>(m_ProgramBoxes[segment - 1].Lines);
            while (lines.Count > 0 && lines[lines.Count - 1].Length == 0)
            {
                lines.RemoveAt(lines.Count - 1);
            }
            return lines;
        }

        /// <summary>Replaces a segment's program lines.</summary>
        public void SetCommandList(int segment, List<string> commandList)
        {
            m_ProgramBoxes[segment - 1].Lines = commandList.ToArray();
        }

        /// <summary>
        /// Returns a segment's lines as MaxLine rows of command (column 0) and comment (column 1).
        /// </summary>
        public string[,] GetQSegmentContent(int segment)
        {
            string text = string.Empty;
            List<string> lines = GetCommandList(segment, ref text);
            string[,] content = new string[MaxLine, 2];
            for (int i = 0; i < MaxLine; i++)
            {
                Match match = Regex.Match(i < lines.Count ? lines[i] : string.Empty, "^(.*?)((;|##).*)?$");
                content[i, 0] = match.Groups[1].Value;
                content[i, 1] = match.Groups[2].Value;
            }
            return content;
        }

        /// <summary>
        /// Checks a segment's lines against the rule of ValidLine. Returns OK, or the fault of the first
        /// bad line with its number (from 1) in line; line is 0 when all are valid.
        /// </summary>
        public ProgramLineValidation CheckProgram(int segment, ref int line)
        {
            string text = string.Empty;
            List<string> lines = GetCommandList(segment, ref text);
            line = 0;
            for (int i = 0; i < lines.Count; i++)
            {
                string command = Regex.Replace(lines[i], "(;|##).*$", string.Empty).Trim();
                if (command.Length == 0)
                {
                    break;
                }
                ProgramLineValidation result = i >= MaxLine ? ProgramLineValidation.TooManyLines
                    : ValidLine.IsMatch(command) ? ProgramLineValidation.OK : ProgramLineValidation.InvalidCommand;
                if (result != ProgramLineValidation.OK)
                {
                    line = i + 1;
                    return result;
                }
            }
            return ProgramLineValidation.OK;
        }

        private void SegmentButton_Click(object sender, EventArgs e)
        {
            int segment = (int)((Control)sender).Tag;
            EventHandler<ButtonEventArgs>[] handlers = { DownloadButtonClick, UploadButtonClick, ExecuteButtonClick, ClearButtonClick, OpenButtonClick, SaveButtonClick };
            for (int k = 0; k < handlers.Length; k++)
            {
                if (m_Buttons[segment - 1, k] == sender && handlers[k] != null)
                {
                    handlers[k](this, new ButtonEventArgs(segment));
                }
            }
        }
        #endregion

        #region Files
        /// <summary>Asks for a Q program file and loads all segments from it.</summary>
        public void OpenQProgamFile()
        {
            ShowFileDialog(new OpenFileDialog(), OpenQProgamFile);
        }

        /// <summary>Asks for a file name and saves all segments to it.</summary>
        public void SaveQProgramFile()
        {
            ShowFileDialog(new SaveFileDialog(), SaveQProgramFile);
        }

        /// <summary>Asks for a segment file and loads it into the segment.</summary>
        public void OpenQSegmentFile(int segment)
        {
            ShowFileDialog(new OpenFileDialog(), fileName => OpenQSegmentFile(segment, fileName));
        }

        /// <summary>Asks for a file name and saves the segment to it.</summary>
        public void SaveQSegmentFile(int segment)
        {
            ShowFileDialog(new SaveFileDialog(), fileName => SaveQSegmentFile(segment, fileName));
        }

        /// <summary>Loads every segment from a Q program file; a segment the file lacks is emptied.</summary>
        public void OpenQProgamFile(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            for (int i = 1; i <= SegmentCount; i++)
            {
                ReadSegment(doc.DocumentElement.SelectSingleNode("Q" + i), i);
            }
        }

        /// <summary>Saves every segment to a Q program file.</summary>
        public void SaveQProgramFile(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement(RootName));
            for (int i = 1; i <= SegmentCount; i++)
            {
                WriteSegment(doc, i);
            }
            doc.Save(fileName);
        }

        /// <summary>Loads the first segment of a file into the given segment.</summary>
        public void OpenQSegmentFile(int segment, string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            ReadSegment(doc.DocumentElement.SelectSingleNode("*[starts-with(name(), 'Q')]"), segment);
        }

        /// <summary>Saves one segment to a segment file.</summary>
        public void SaveQSegmentFile(int segment, string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement(RootName));
            WriteSegment(doc, segment);
            doc.Save(fileName);
        }

        private void ShowFileDialog(FileDialog dialog, Action<string> action)
        {
            using (dialog)
            {
                dialog.Filter = StringResource.GetString((int)AppEnum.StringIndex.QProgramFileFormat);
                dialog.InitialDirectory = m_DatabasePath;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        action(dialog.FileName);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message, dialog.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void ReadSegment(XmlNode node, int segment)
        {
            List<string> lines = new List<string>();
            if (node != null)
            {
                foreach (XmlNode pc in node.SelectNodes("*[starts-with(name(), 'PC')]"))
                {
                    lines.Add(pc.InnerText);
                }
            }
            XmlNode name = node == null ? null : node.SelectSingleNode("SegmentName");
            SetSegmentName(segment, name == null ? string.Empty : name.InnerText);
            SetCommandList(segment, lines);
        }

        private void WriteSegment(XmlDocument doc, int segment)
        {
            string text = string.Empty;
            XmlElement node = doc.CreateElement("Q" + segment);
            node.AppendChild(doc.CreateElement("SegmentName")).InnerText = GetSegmentName(segment);
            List<string> lines = GetCommandList(segment, ref text);
            for (int j = 0; j < lines.Count; j++)
            {
                node.AppendChild(doc.CreateElement("PC" + (j + 1))).InnerText = lines[j];
            }
            doc.DocumentElement.AppendChild(node);
        }
        #endregion

        #region Printing
        /// <summary>
        /// Returns the printable lines: for each segment with a program, its number and name, then its
        /// numbered lines and a blank line.
        /// </summary>
        public List<string> GetPrintLines()
        {
            List<string> print = new List<string>();
            string text = string.Empty;
            for (int i = 1; i <= SegmentCount; i++)
            {
                List<string> lines = GetCommandList(i, ref text);
                if (lines.Count == 0)
                {
                    continue;
                }
                print.Add(string.Format("Q{0} {1}", i, GetSegmentName(i)).TrimEnd());
                for (int j = 0; j < lines.Count; j++)
                {
                    print.Add(string.Format("{0,4}  {1}", j + 1, lines[j]));
                }
                print.Add(string.Empty);
            }
            return print;
        }

        /// <summary>
        /// Prints the program (GetPrintLines) on the printer the user picks.
        /// </summary>
        public void PrintQProgram()
        {
            List<string> lines = GetPrintLines();
            int next = 0;
            using (PrintDocument document = new PrintDocument())
            using (PrintDialog dialog = new PrintDialog())
            using (Font font = new Font(FontFamily.GenericMonospace, 10f))
            {
                document.DocumentName = "Q Program";
                document.PrintPage += (sender, e) =>
                {
                    float y = e.MarginBounds.Top;
                    while (next < lines.Count && y + font.GetHeight(e.Graphics) <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines[next++], font, Brushes.Black, e.MarginBounds.Left, y);
                        y += font.GetHeight(e.Graphics);
                    }
                    e.HasMorePages = next < lines.Count;
                };
                dialog.Document = document;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    document.Print();
                }
            }
        }
        #endregion
    }
}
