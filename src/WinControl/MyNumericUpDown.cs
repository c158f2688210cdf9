using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// NumericUpDown that takes and gives its value and range as double. A value outside the range
    /// is clamped to it, and an emptied box stands for DefaultValue.
    /// </summary>
    public class MyNumericUpDown : NumericUpDown
    {
        #region Fields
        private double m_DefaultValue;
        #endregion

        #region Properties
        /// <summary>
        /// Current value, clamped to Minimum..Maximum. Reads DefaultValue while the box is empty.
        /// </summary>
        public new double Value
        {
            get { return IsEmpty ? m_DefaultValue : (double)base.Value; }
            set
            {
                base.Value = (decimal)Math.Max(Minimum, Math.Min(Maximum, value));
                // A value written by code fills an emptied box again.
                if (IsEmpty)
                {
                    UpdateEditText();
                }
            }
        }

        /// <summary>
        /// Lowest value accepted.
        /// </summary>
        public new double Minimum
        {
            get { return (double)base.Minimum; }
            set { base.Minimum = ToDecimal(value); }
        }

        /// <summary>
        /// Highest value accepted.
        /// </summary>
        public new double Maximum
        {
            get { return (double)base.Maximum; }
            set { base.Maximum = ToDecimal(value); }
        }

        /// <summary>
        /// Step of the up and down buttons.
        /// </summary>
        public new double Increment
        {
            get { return (double)base.Increment; }
            set { base.Increment = ToDecimal(value); }
        }

        /// <summary>
        /// Value reported while the box is left empty.
        /// </summary>
        [DefaultValue(0D)]
        public double DefaultValue
        {
            get { return m_DefaultValue; }
            set { m_DefaultValue = value; }
        }

        /// <summary>
        /// True while the box holds no text. Setting true empties it; false shows Value again.
        /// </summary>
        [DefaultValue(false)]
        public bool IsEmpty
        {
            get { return Text.Trim().Length == 0; }
            set
            {
                if (value)
                {
                    Text = string.Empty;
                }
                else if (IsEmpty)
                {
                    UpdateEditText();
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// An emptied box stays empty when it loses focus, instead of being refilled.
        /// </summary>
        protected override void ValidateEditText()
        {
            if (!IsEmpty)
            {
                base.ValidateEditText();
            }
        }

        private static decimal ToDecimal(double value)
        {
            // Values beyond decimal's range (designer maxima such as 1E13 fit) are cut to it.
            return (decimal)Math.Max(-7.9e27, Math.Min(7.9e27, value));
        }
        #endregion
    }
}
