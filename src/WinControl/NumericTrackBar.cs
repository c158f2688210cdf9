using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// Slider with a number box beside it; both show one double value.
    /// </summary>
    [DefaultEvent("ValueChanged")]
    public class NumericTrackBar : UserControl
    {
        /// <summary>
        /// How TextAbsoluteWidth sizes the number box: in pixels, or in percent of the width.
        /// </summary>
        public enum EnumTextWidthMode
        {
            Absolute,
            Percent,
        }

        #region Fields
        private TrackBar trb_Value;
        private MyNumericUpDown nud_Value;
        private EnumTextWidthMode m_TextWidthMode = EnumTextWidthMode.Absolute;
        private int m_TextAbsoluteWidth = 60;
        private bool m_Showing;
        #endregion

        #region Events
        /// <summary>
        /// Raised when the value changes, from the slider, the box or code.
        /// </summary>
        public event EventHandler ValueChanged;
        #endregion

        #region Constructor
        public NumericTrackBar()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties
        /// <summary>Value shown, clamped to Minimum..Maximum.</summary>
        public double Value { get { return nud_Value.Value; } set { nud_Value.Value = value; } }
        /// <summary>Lowest value.</summary>
        public double Minimum { get { return nud_Value.Minimum; } set { nud_Value.Minimum = value; ShowSlider(); } }
        /// <summary>Highest value.</summary>
        public double Maximum { get { return nud_Value.Maximum; } set { nud_Value.Maximum = value; ShowSlider(); } }
        /// <summary>Step of the box's buttons.</summary>
        public double Increment { get { return nud_Value.Increment; } set { nud_Value.Increment = value; } }
        /// <summary>Slider step for Page Up/Down.</summary>
        public double LargeChange { get { return trb_Value.LargeChange; } set { trb_Value.LargeChange = (int)value; } }
        /// <summary>Slider step for the arrow keys.</summary>
        public double SmallChange { get { return trb_Value.SmallChange; } set { trb_Value.SmallChange = (int)value; } }
        /// <summary>Distance between the slider's ticks.</summary>
        public double TickFrequency { get { return trb_Value.TickFrequency; } set { trb_Value.TickFrequency = (int)value; } }
        /// <summary>Value of an emptied box.</summary>
        public double DefaultValue { get { return nud_Value.DefaultValue; } set { nud_Value.DefaultValue = value; } }
        /// <summary>Alignment of the number.</summary>
        public HorizontalAlignment TextAlign { get { return nud_Value.TextAlign; } set { nud_Value.TextAlign = value; } }
        /// <summary>Back colour of the number box.</summary>
        public Color ControlBackColor { get { return nud_Value.BackColor; } set { nud_Value.BackColor = value; } }
        /// <summary>Width of the number box, read as TextWidthMode says.</summary>
        public int TextAbsoluteWidth { get { return m_TextAbsoluteWidth; } set { m_TextAbsoluteWidth = value; NumericTrackBar_Resize(this, EventArgs.Empty); } }
        /// <summary>Unit of TextAbsoluteWidth.</summary>
        public EnumTextWidthMode TextWidthMode { get { return m_TextWidthMode; } set { m_TextWidthMode = value; NumericTrackBar_Resize(this, EventArgs.Empty); } }
        #endregion

        #region Methods
        private void ShowSlider()
        {
            m_Showing = true;
            trb_Value.Minimum = (int)Math.Floor(nud_Value.Minimum);
            trb_Value.Maximum = Math.Max(trb_Value.Minimum, (int)Math.Ceiling(nud_Value.Maximum));
            trb_Value.Value = Math.Max(trb_Value.Minimum, Math.Min(trb_Value.Maximum, (int)Math.Round(nud_Value.Value)));
            m_Showing = false;
        }

        private void nud_Value_ValueChanged(object sender, EventArgs e)
        {
            ShowSlider();
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }

        private void trb_Value_Scroll(object sender, EventArgs e)
        {
            if (!m_Showing)
            {
                nud_Value.Value = trb_Value.Value;
            }
        }

        private void NumericTrackBar_Resize(object sender, EventArgs e)
        {
            int textWidth = m_TextWidthMode == EnumTextWidthMode.Percent ? Width * m_TextAbsoluteWidth / 100 : m_TextAbsoluteWidth;
            nud_Value.Bounds = new Rectangle(Width - textWidth, 0, textWidth, 22);
            trb_Value.Bounds = new Rectangle(0, 0, Math.Max(0, Width - textWidth - 2), Height);
        }

        private void InitializeComponent()
        {
            trb_Value = new TrackBar();
            nud_Value = new MyNumericUpDown();
            SuspendLayout();
            trb_Value.Name = "trb_Value";
            trb_Value.AutoSize = false;
            trb_Value.TickStyle = TickStyle.None;
            trb_Value.Scroll += new EventHandler(trb_Value_Scroll);
            nud_Value.Name = "nud_Value";
            nud_Value.ValueChanged += new EventHandler(nud_Value_ValueChanged);
            Controls.Add(trb_Value);
            Controls.Add(nud_Value);
            Name = "NumericTrackBar";
            Size = new Size(120, 23);
            Resize += new EventHandler(NumericTrackBar_Resize);
            ResumeLayout(false);
            NumericTrackBar_Resize(this, EventArgs.Empty);
        }
        #endregion
    }
}
