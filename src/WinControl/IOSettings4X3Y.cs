using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// Function settings of a drive with four inputs (X1..X4) and three outputs (Y1..Y3): one
    /// option list per terminal, a filter button per input and the tach-out choice of Y3.
    /// </summary>
    public class IOSettings4X3Y : UserControl
    {
        #region Fields
        private readonly EnumComboBox[] m_Inputs = new EnumComboBox[4];
        private readonly Button[] m_Filters = new Button[4];
        private readonly EnumComboBox[] m_Outputs = new EnumComboBox[3];
        private EnumComboBox cmb_TachOut;
        private Label lbl_TachOut;
        private readonly bool[] m_FilterVisible = { true, true, true, true };
        private bool m_TachOut3Visible;
        #endregion

        #region Events
        /// <summary>X1 option changed.</summary>
        public event EventHandler InputOption1Changed;
        /// <summary>X2 option changed.</summary>
        public event EventHandler InputOption2Changed;
        /// <summary>X3 option changed.</summary>
        public event EventHandler InputOption3Changed;
        /// <summary>X4 option changed.</summary>
        public event EventHandler InputOption4Changed;
        /// <summary>Y1 option changed.</summary>
        public event EventHandler OutputOption1Changed;
        /// <summary>Y2 option changed.</summary>
        public event EventHandler OutputOption2Changed;
        /// <summary>Y3 option changed.</summary>
        public event EventHandler OutputOption3Changed;
        /// <summary>Tach-out choice changed.</summary>
        public event EventHandler TachOutOptionChanged;
        /// <summary>An input's filter button clicked; Index is the input number 1..4.</summary>
        public event IndexEventHandler.InputFilterClickEventHandler InputFilterClick;
        #endregion

        #region Constructor
        public IOSettings4X3Y()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties: inputs
        /// <summary>Options offered for X1.</summary>
        public Type EnumInputOption1 { get { return m_Inputs[0].EnumType; } set { m_Inputs[0].EnumType = value; } }
        /// <summary>Options offered for X2.</summary>
        public Type EnumInputOption2 { get { return m_Inputs[1].EnumType; } set { m_Inputs[1].EnumType = value; } }
        /// <summary>Options offered for X3.</summary>
        public Type EnumInputOption3 { get { return m_Inputs[2].EnumType; } set { m_Inputs[2].EnumType = value; } }
        /// <summary>Options offered for X4.</summary>
        public Type EnumInputOption4 { get { return m_Inputs[3].EnumType; } set { m_Inputs[3].EnumType = value; } }
        /// <summary>X1 option (boxed enum), null when none.</summary>
        public object InputOption1 { get { return m_Inputs[0].Value; } set { m_Inputs[0].Value = value; } }
        /// <summary>X2 option (boxed enum), null when none.</summary>
        public object InputOption2 { get { return m_Inputs[1].Value; } set { m_Inputs[1].Value = value; } }
        /// <summary>X3 option (boxed enum), null when none.</summary>
        public object InputOption3 { get { return m_Inputs[2].Value; } set { m_Inputs[2].Value = value; } }
        /// <summary>X4 option (boxed enum), null when none.</summary>
        public object InputOption4 { get { return m_Inputs[3].Value; } set { m_Inputs[3].Value = value; } }
        /// <summary>Shows X1's filter button.</summary>
        public bool InputFilter1Visible { get { return m_FilterVisible[0]; } set { m_Filters[0].Visible = m_FilterVisible[0] = value; } }
        /// <summary>Shows X2's filter button.</summary>
        public bool InputFilter2Visible { get { return m_FilterVisible[1]; } set { m_Filters[1].Visible = m_FilterVisible[1] = value; } }
        /// <summary>Shows X3's filter button.</summary>
        public bool InputFilter3Visible { get { return m_FilterVisible[2]; } set { m_Filters[2].Visible = m_FilterVisible[2] = value; } }
        /// <summary>Shows X4's filter button.</summary>
        public bool InputFilter4Visible { get { return m_FilterVisible[3]; } set { m_Filters[3].Visible = m_FilterVisible[3] = value; } }
        #endregion

        #region Properties: outputs
        /// <summary>Options offered for Y1.</summary>
        public Type EnumOutputOption1 { get { return m_Outputs[0].EnumType; } set { m_Outputs[0].EnumType = value; } }
        /// <summary>Options offered for Y2.</summary>
        public Type EnumOutputOption2 { get { return m_Outputs[1].EnumType; } set { m_Outputs[1].EnumType = value; } }
        /// <summary>Options offered for Y3.</summary>
        public Type EnumOutputOption3 { get { return m_Outputs[2].EnumType; } set { m_Outputs[2].EnumType = value; } }
        /// <summary>Y1 option (boxed enum), null when none.</summary>
        public object OutputOption1 { get { return m_Outputs[0].Value; } set { m_Outputs[0].Value = value; } }
        /// <summary>Y2 option (boxed enum), null when none.</summary>
        public object OutputOption2 { get { return m_Outputs[1].Value; } set { m_Outputs[1].Value = value; } }
        /// <summary>Y3 option (boxed enum), null when none.</summary>
        public object OutputOption3 { get { return m_Outputs[2].Value; } set { m_Outputs[2].Value = value; } }
        /// <summary>Tach-out choices offered for Y3.</summary>
        public Type EnumTachOutOption { get { return cmb_TachOut.EnumType; } set { cmb_TachOut.EnumType = value; } }
        /// <summary>Y3's tach-out choice (boxed enum), null when none.</summary>
        public object TachOutOption3 { get { return cmb_TachOut.Value; } set { cmb_TachOut.Value = value; } }
        /// <summary>Shows Y3's tach-out list.</summary>
        public bool TachOut3Visible
        {
            get { return m_TachOut3Visible; }
            set
            {
                m_TachOut3Visible = value;
                cmb_TachOut.Visible = value;
                lbl_TachOut.Visible = value;
            }
        }
        /// <summary>Y1's tach-out choice; only Y3 offers one.</summary>
        public object TachOutOption1 { get; set; }
        /// <summary>Y2's tach-out choice; only Y3 offers one.</summary>
        public object TachOutOption2 { get; set; }
        #endregion

        #region Properties: stored terminal settings
        /// <summary>Speed change for X1.</summary>
        public double ChangeSpeed1 { get; set; }
        /// <summary>Speed change for X2.</summary>
        public double ChangeSpeed2 { get; set; }
        /// <summary>Speed change for X3.</summary>
        public double ChangeSpeed3 { get; set; }
        /// <summary>Speed change for X4.</summary>
        public double ChangeSpeed4 { get; set; }
        /// <summary>Highest speed change.</summary>
        public double ChangeSpeedMaximum { get; set; }
        /// <summary>Alignment of the speed change values.</summary>
        public HorizontalAlignment ChangeSpeedTextAlign { get; set; }
        /// <summary>Brake delay of Y1 (ms).</summary>
        public int BrakeDelay1 { get; set; }
        /// <summary>Brake delay of Y2 (ms).</summary>
        public int BrakeDelay2 { get; set; }
        /// <summary>Brake delay of Y3 (ms).</summary>
        public int BrakeDelay3 { get; set; }
        /// <summary>Brake engage time of Y1 (ms).</summary>
        public int BrakeEngage1 { get; set; }
        /// <summary>Brake engage time of Y2 (ms).</summary>
        public int BrakeEngage2 { get; set; }
        /// <summary>Brake engage time of Y3 (ms).</summary>
        public int BrakeEngage3 { get; set; }
        /// <summary>In-position band of Y1 (counts).</summary>
        public int InPositionCounts1 { get; set; }
        /// <summary>In-position band of Y2 (counts).</summary>
        public int InPositionCounts2 { get; set; }
        /// <summary>In-position band of Y3 (counts).</summary>
        public int InPositionCounts3 { get; set; }
        /// <summary>Widest in-position band.</summary>
        public int InPositionCountsMaximum { get; set; }
        /// <summary>Motion band of Y1 (counts).</summary>
        public int MotionCounts1 { get; set; }
        /// <summary>Motion band of Y2 (counts).</summary>
        public int MotionCounts2 { get; set; }
        /// <summary>Motion band of Y3 (counts).</summary>
        public int MotionCounts3 { get; set; }
        #endregion

        #region Methods
        private void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void Filter_Click(object sender, EventArgs e)
        {
            if (InputFilterClick != null)
            {
                InputFilterClick(this, new IndexEventArgs(Array.IndexOf(m_Filters, sender) + 1));
            }
        }

        private EnumComboBox AddRow(GroupBox group, string terminal, int row)
        {
            Label label = new Label();
            label.Name = "lbl_" + terminal;
            label.Text = terminal + ":";
            label.Bounds = new Rectangle(8, 24 + row * 30, 40, 18);
            EnumComboBox list = new EnumComboBox();
            list.Name = "cmb_" + terminal;
            list.Bounds = new Rectangle(50, 21 + row * 30, 230, 22);
            group.Controls.Add(label);
            group.Controls.Add(list);
            return list;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            GroupBox inputs = new GroupBox();
            inputs.Name = "gb_Inputs";
            inputs.Text = "Inputs";
            inputs.Bounds = new Rectangle(3, 3, 350, 150);
            GroupBox outputs = new GroupBox();
            outputs.Name = "gb_Outputs";
            outputs.Text = "Outputs";
            outputs.Bounds = new Rectangle(358, 3, 350, 150);
            EventHandler[] inputChanged =
            {
                delegate { Raise(InputOption1Changed); }, delegate { Raise(InputOption2Changed); },
                delegate { Raise(InputOption3Changed); }, delegate { Raise(InputOption4Changed); },
            };
            for (int i = 0; i < 4; i++)
            {
                m_Inputs[i] = AddRow(inputs, "X" + (i + 1), i);
                m_Inputs[i].SelectedIndexChanged += inputChanged[i];
                m_Filters[i] = new Button();
                m_Filters[i].Name = "btn_InputFilter" + (i + 1);
                m_Filters[i].Text = "Filter";
                m_Filters[i].Bounds = new Rectangle(286, 20 + i * 30, 56, 24);
                m_Filters[i].Click += new EventHandler(Filter_Click);
                inputs.Controls.Add(m_Filters[i]);
            }
            EventHandler[] outputChanged =
            {
                delegate { Raise(OutputOption1Changed); }, delegate { Raise(OutputOption2Changed); },
                delegate { Raise(OutputOption3Changed); },
            };
            for (int i = 0; i < 3; i++)
            {
                m_Outputs[i] = AddRow(outputs, "Y" + (i + 1), i);
                m_Outputs[i].SelectedIndexChanged += outputChanged[i];
            }
            lbl_TachOut = new Label();
            lbl_TachOut.Name = "lbl_TachOut";
            lbl_TachOut.Text = "Tach:";
            lbl_TachOut.Bounds = new Rectangle(8, 114, 40, 18);
            cmb_TachOut = new EnumComboBox();
            cmb_TachOut.Name = "cmb_TachOut";
            cmb_TachOut.Bounds = new Rectangle(50, 111, 230, 22);
            cmb_TachOut.SelectedIndexChanged += delegate { Raise(TachOutOptionChanged); };
            outputs.Controls.Add(lbl_TachOut);
            outputs.Controls.Add(cmb_TachOut);
            TachOut3Visible = false;
            Controls.Add(inputs);
            Controls.Add(outputs);
            Name = "IOSettings4X3Y";
            Size = new Size(711, 190);
            ResumeLayout(false);
        }
        #endregion
    }
}
