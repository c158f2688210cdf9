using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// Torque box. Value and its range are kept in N·m (unit 4 of ELLATRO.Utility.Torque); the
    /// number is shown in TorqueUnit.
    /// </summary>
    [DefaultEvent("ValueChanged")]
    public class TorqueEditor : UserControl
    {
        #region Fields
        private const int NewtonMeter = 4;
        private MyNumericUpDown nud_Value;
        private Label lbl_Unit;
        private int m_TorqueUnit = NewtonMeter;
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
        public TorqueEditor()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties
        /// <summary>Torque in N·m, clamped to Minimum..Maximum.</summary>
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
        /// <summary>Lowest torque (N·m).</summary>
        public double Minimum { get { return m_Minimum; } set { m_Minimum = value; ShowValue(); } }
        /// <summary>Highest torque (N·m).</summary>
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
        /// Unit id (ELLATRO.Utility.Torque) the number is shown in.
        /// </summary>
        [DefaultValue(NewtonMeter)]
        public int TorqueUnit
        {
            get { return m_TorqueUnit; }
            set
            {
                m_TorqueUnit = value;
                ShowValue();
            }
        }
        #endregion

        #region Methods
        private double ToShown(double newtonMeter)
        {
            return Utility.Torque.ConvertTorque(newtonMeter, NewtonMeter, m_TorqueUnit);
        }

        private void ShowValue()
        {
            m_Showing = true;
            lbl_Unit.Text = Utility.Torque.TorqueName[m_TorqueUnit];
            nud_Value.Minimum = ToShown(m_Minimum);
            nud_Value.Maximum = ToShown(m_Maximum);
            nud_Value.Value = ToShown(m_Value);
            m_Showing = false;
        }

        private void nud_Value_ValueChanged(object sender, EventArgs e)
        {
            if (!m_Showing)
            {
                Value = Utility.Torque.ConvertTorque(nud_Value.Value, m_TorqueUnit, NewtonMeter);
            }
        }

        private void InitializeComponent()
        {
            nud_Value = new MyNumericUpDown();
            lbl_Unit = new Label();
            SuspendLayout();
            nud_Value.Name = "nud_Value";
            nud_Value.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nud_Value.Bounds = new Rectangle(0, 0, 110, 22);
            nud_Value.Maximum = m_Maximum;
            nud_Value.ValueChanged += new EventHandler(nud_Value_ValueChanged);
            lbl_Unit.Name = "lbl_Unit";
            lbl_Unit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lbl_Unit.Bounds = new Rectangle(112, 3, 58, 18);
            Controls.Add(nud_Value);
            Controls.Add(lbl_Unit);
            Name = "TorqueEditor";
            Size = new Size(170, 22);
            ResumeLayout(false);
        }
        #endregion
    }
}
