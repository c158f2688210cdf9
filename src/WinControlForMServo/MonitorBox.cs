using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ELLATRO.WinControl;

namespace ELLATRO.WinControlForMServo
{
    /// <summary>
    /// One monitor line: a list of the values that can be watched and the last value read.
    /// </summary>
    public class MonitorBox : UserControl
    {
        #region Fields
        private EnumComboBox cmb_Parameter;
        private Label lbl_Value;
        private int m_ComboBoxWidthPercent = 50;
        #endregion

        #region Constructor
        public MonitorBox()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties
        /// <summary>Enum of the values that can be watched.</summary>
        [Browsable(false)]
        public Type EnumMonitorParameters { get { return cmb_Parameter.EnumType; } set { cmb_Parameter.EnumType = value; } }
        /// <summary>Value watched (boxed enum), null when none.</summary>
        [Browsable(false)]
        public object MonitorParameter { get { return cmb_Parameter.Value; } set { cmb_Parameter.Value = value; } }
        /// <summary>Last value read, as shown.</summary>
        public string MonitorValue { get { return lbl_Value.Text; } set { lbl_Value.Text = value; } }

        /// <summary>
        /// Share of the width, in percent, taken by the list.
        /// </summary>
        [DefaultValue(50)]
        public int ComboBoxWidthPercent
        {
            get { return m_ComboBoxWidthPercent; }
            set
            {
                m_ComboBoxWidthPercent = value;
                MonitorBox_Resize(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Methods
        private void MonitorBox_Resize(object sender, EventArgs e)
        {
            int listWidth = Width * m_ComboBoxWidthPercent / 100;
            cmb_Parameter.Bounds = new Rectangle(0, 0, listWidth, Height);
            lbl_Value.Bounds = new Rectangle(listWidth + 2, 0, Math.Max(0, Width - listWidth - 2), Height);
        }

        private void InitializeComponent()
        {
            cmb_Parameter = new EnumComboBox();
            lbl_Value = new Label();
            SuspendLayout();
            cmb_Parameter.Name = "cmb_Parameter";
            lbl_Value.Name = "lbl_Value";
            lbl_Value.BorderStyle = BorderStyle.Fixed3D;
            lbl_Value.TextAlign = ContentAlignment.MiddleRight;
            Controls.Add(cmb_Parameter);
            Controls.Add(lbl_Value);
            Name = "MonitorBox";
            Size = new Size(218, 22);
            Resize += new EventHandler(MonitorBox_Resize);
            ResumeLayout(false);
            MonitorBox_Resize(this, EventArgs.Empty);
        }
        #endregion
    }
}
