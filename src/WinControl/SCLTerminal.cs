using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// Command terminal: a history of commands and replies above a command box, with a button
    /// that opens the script window.
    /// </summary>
    public class SCLTerminal : UserControl
    {
        #region Fields
        private TextBox txt_History;
        private TextBox txt_Command;
        private Button btn_Script;
        private bool m_ShowScriptButton = true;
        #endregion

        #region Events
        /// <summary>
        /// Raised for every key typed in the command box; the owner sends the command on Enter.
        /// </summary>
        public event KeyPressEventHandler CommandKepPress;

        /// <summary>
        /// Raised when the script button is clicked.
        /// </summary>
        public event EventHandler ScriptButtonClick;
        #endregion

        #region Constructor
        public SCLTerminal()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Text of the command box.
        /// </summary>
        [DefaultValue("")]
        public string Command
        {
            get { return txt_Command.Text; }
            set { txt_Command.Text = value; }
        }

        /// <summary>
        /// Commands and replies shown in the history, one per line.
        /// </summary>
        [Browsable(false)]
        public string History
        {
            get { return txt_History.Text; }
        }

        /// <summary>
        /// Shows or hides the script button.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowScriptButton
        {
            get { return m_ShowScriptButton; }
            set
            {
                m_ShowScriptButton = value;
                btn_Script.Visible = value;
                LayoutCommandRow();
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Adds an entry to the history as a line of its own (a line break is added unless the text
        /// ends with one) and scrolls to it.
        /// </summary>
        public void AppendHistory(string text)
        {
            txt_History.AppendText(text.EndsWith("\n") ? text : text + Environment.NewLine);
        }

        /// <summary>
        /// Puts the caret in the command box.
        /// </summary>
        public void SetFocusToCommand()
        {
            txt_Command.Focus();
        }

        private void txt_Command_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (CommandKepPress != null)
            {
                CommandKepPress(this, e);
            }
        }

        private void btn_Script_Click(object sender, EventArgs e)
        {
            if (ScriptButtonClick != null)
            {
                ScriptButtonClick(this, e);
            }
        }

        private void LayoutCommandRow()
        {
            int buttonWidth = m_ShowScriptButton ? btn_Script.Width + 4 : 0;
            txt_Command.Width = Width - buttonWidth;
            btn_Script.Left = Width - btn_Script.Width;
        }

        private void InitializeComponent()
        {
            txt_History = new TextBox();
            txt_Command = new TextBox();
            btn_Script = new Button();
            SuspendLayout();
            // 
            // txt_History
            // 
            txt_History.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txt_History.Multiline = true;
            txt_History.ReadOnly = true;
            txt_History.ScrollBars = ScrollBars.Vertical;
            txt_History.BackColor = SystemColors.Window;
            txt_History.Location = new Point(0, 0);
            txt_History.Name = "txt_History";
            txt_History.Size = new Size(250, 194);
            // 
            // txt_Command
            // 
            txt_Command.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txt_Command.Location = new Point(0, 200);
            txt_Command.Name = "txt_Command";
            txt_Command.Size = new Size(190, 22);
            txt_Command.KeyPress += new KeyPressEventHandler(txt_Command_KeyPress);
            // 
            // btn_Script
            // 
            btn_Script.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_Script.Location = new Point(194, 199);
            btn_Script.Name = "btn_Script";
            btn_Script.Size = new Size(56, 24);
            btn_Script.Text = "Script";
            btn_Script.Click += new EventHandler(btn_Script_Click);
            // 
            // SCLTerminal
            // 
            Controls.Add(txt_History);
            Controls.Add(txt_Command);
            Controls.Add(btn_Script);
            Name = "SCLTerminal";
            Size = new Size(250, 224);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
