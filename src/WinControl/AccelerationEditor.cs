using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// Acceleration box. Value is kept in rps/s; it is shown in rps/s or, with IsRPSS off, in rpm/s.
    /// </summary>
    [DefaultEvent("ValueChanged")]
    public class AccelerationEditor : UserControl
    {
        #region Fields
        private MyNumericUpDown nud_Value;
        private Label lbl_Unit;
        private bool m_IsRPSS = true;
        private bool m_Showing;
        private double m_Value;
        private double m_Minimum;
        private double m_Maximum = 100;
        #endregion

        #region Events
        /// <summary>
        /// Raised when the value changes.
        /// </summary>
        public event EventHandler ValueChanged;
        #endregion

        #region Constructor
        public AccelerationEditor()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties
        /// <summary>Acceleration in rps/s, clamped to Minimum..Maximum.</summary>
        public double Value
        {
            get { return m_Value; }
            set
            {
                double v = Math.Max(m_Minimum, Math.Min(m_Maximum, value));
                bool changed = v != m_Value;
                m_Value = v;
                ShowValue();
                if (changed && ValueChanged != null)
                {
                    ValueChanged(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>Lowest acceleration (rps/s).</summary>
        public double Minimum { get { return m_Minimum; } set { m_Minimum = value; ShowValue(); } }
        /// <summary>Highest acceleration (rps/s).</summary>
        public double Maximum { get { return m_Maximum; } set { m_Maximum = value; ShowValue(); } }
        /// <summary>Value of an emptied box.</summary>
        public double DefaultValue { get { return nud_Value.DefaultValue; } set { nud_Value.DefaultValue = value; } }
        /// <summary>Decimals shown.</summary>
        public int DecimalPlaces { get { return nud_Value.DecimalPlaces; } set { nud_Value.DecimalPlaces = value; } }
        /// <summary>Alignment of the number.</summary>
        public HorizontalAlignment TextAlign { get { return nud_Value.TextAlign; } set { nud_Value.TextAlign = value; } }
        /// <summary>Back colour of the number box.</summary>
        public Color ControlBackColor { get { return nud_Value.BackColor; } set { nud_Value.BackColor = value; } }

        /// <summary>
        /// Shows rps/s when true, rpm/s when false.
        /// </summary>
        [DefaultValue(true)]
        public bool IsRPSS
        {
            get { return m_IsRPSS; }
            set
            {
                m_IsRPSS = value;
                ShowValue();
            }
        }

        /// <summary>
        /// Lets the number be typed or stepped.
        /// </summary>
        protected bool ReadOnly
        {
            get { return nud_Value.ReadOnly; }
            set
            {
                nud_Value.ReadOnly = value;
                nud_Value.Increment = value ? 0 : 1;
            }
        }
        #endregion

        #region Methods
        private double Scale
        {
            get { return m_IsRPSS ? 1 : 60; }
        }

        private void ShowValue()
        {
            m_Showing = true;
            lbl_Unit.Text = m_IsRPSS ? "rps/s" : "rpm/s";
            nud_Value.Minimum = m_Minimum * Scale;
            nud_Value.Maximum = m_Maximum * Scale;
            nud_Value.Value = m_Value * Scale;
            m_Showing = false;
        }

        private void nud_Value_ValueChanged(object sender, EventArgs e)
        {
            if (!m_Showing)
            {
                Value = nud_Value.Value / Scale;
            }
        }

        private void InitializeComponent()
        {
            nud_Value = new MyNumericUpDown();
            lbl_Unit = new Label();
            SuspendLayout();
            nud_Value.Name = "nud_Value";
            nud_Value.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nud_Value.Bounds = new Rectangle(0, 0, 100, 22);
            nud_Value.Maximum = m_Maximum;
            nud_Value.ValueChanged += new EventHandler(nud_Value_ValueChanged);
            lbl_Unit.Name = "lbl_Unit";
            lbl_Unit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lbl_Unit.Bounds = new Rectangle(102, 3, 48, 18);
            lbl_Unit.Text = "rps/s";
            Controls.Add(nud_Value);
            Controls.Add(lbl_Unit);
            Name = "AccelerationEditor";
            Size = new Size(150, 22);
            ResumeLayout(false);
        }
        #endregion
    }
}
