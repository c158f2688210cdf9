using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// Group box whose frame is drawn in BorderColor.
    /// </summary>
    public class MyGroupBox : GroupBox
    {
        #region Fields
        private Color m_BorderColor = SystemColors.ControlDark;
        #endregion

        #region Properties
        /// <summary>
        /// Colour of the frame line.
        /// </summary>
        [DefaultValue(typeof(Color), "ControlDark")]
        public Color BorderColor
        {
            get { return m_BorderColor; }
            set
            {
                m_BorderColor = value;
                Invalidate();
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Draws the frame below the caption's middle, then the caption over a cleared gap.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Size textSize = TextRenderer.MeasureText(e.Graphics, Text, Font);
            int top = textSize.Height / 2;
            using (Pen pen = new Pen(m_BorderColor))
            {
                e.Graphics.DrawRectangle(pen, 0, top, Width - 1, Height - top - 1);
            }
            if (Text.Length > 0)
            {
                Rectangle textRect = new Rectangle(6, 0, textSize.Width, textSize.Height);
                using (SolidBrush brush = new SolidBrush(BackColor))
                {
                    e.Graphics.FillRectangle(brush, textRect);
                }
                TextRenderer.DrawText(e.Graphics, Text, Font, textRect, Enabled ? ForeColor : SystemColors.GrayText);
            }
        }
        #endregion
    }
}
