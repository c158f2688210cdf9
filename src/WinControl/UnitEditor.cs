using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// Number box with its unit beside it. Value and its range are kept in the editor's base unit;
    /// the number is shown converted to the unit the derived editor names.
    /// </summary>
    [DefaultEvent("ValueChanged")]
    public abstract class UnitEditor : UserControl
    {
        #region Fields
        private MyNumericUpDown nud_Value;
        private Label lbl_Unit;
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
        /// <summary>
        /// Builds the box and a unit label of the given width.
        /// </summary>
        protected UnitEditor(int unitWidth)
        {
            InitializeComponent(unitWidth);
            ShowValue();
        }
        #endregion

        #region Properties
        /// <summary>Value in the base unit, clamped to Minimum..Maximum.</summary>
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
        /// <summary>Lowest value (base unit).</summary>
        public double Minimum { get { return m_Minimum; } set { m_Minimum = value; ShowValue(); } }
        /// <summary>Highest value (base unit).</summary>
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

        /// <summary>
        /// Name of the unit the number is shown in.
        /// </summary>
        protected abstract string UnitName { get; }
        #endregion

        #region Methods
        /// <summary>
        /// Converts a value in the base unit to the unit shown.
        /// </summary>
        protected abstract double ToShown(double value);

        /// <summary>
        /// Converts a shown value to the base unit.
        /// </summary>
        protected abstract double FromShown(double value);

        /// <summary>
        /// Shows the value, its range and the unit, e.g. after the unit changed.
        /// </summary>
        protected void ShowValue()
        {
            m_Showing = true;
            lbl_Unit.Text = UnitName;
            nud_Value.Minimum = ToShown(m_Minimum);
            nud_Value.Maximum = ToShown(m_Maximum);
            nud_Value.Value = ToShown(m_Value);
            m_Showing = false;
        }

        private void nud_Value_ValueChanged(object sender, EventArgs e)
        {
            if (!m_Showing)
            {
                Value = FromShown(nud_Value.Value);
            }
        }

        private void InitializeComponent(int unitWidth)
        {
            nud_Value = new MyNumericUpDown();
            lbl_Unit = new Label();
            SuspendLayout();
            Name = GetType().Name;
            Size = new Size(102 + unitWidth, 22);
            nud_Value.Name = "nud_Value";
            nud_Value.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            nud_Value.Bounds = new Rectangle(0, 0, 100, 22);
            nud_Value.ValueChanged += new EventHandler(nud_Value_ValueChanged);
            lbl_Unit.Name = "lbl_Unit";
            lbl_Unit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lbl_Unit.Bounds = new Rectangle(102, 3, unitWidth, 18);
            Controls.Add(nud_Value);
            Controls.Add(lbl_Unit);
            ResumeLayout(false);
        }
        #endregion
    }
}
