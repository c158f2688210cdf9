/*
 * Lays out a node ID range list, a node ID number box and a bit rate list in three labelled rows,
 * each exposed through properties that pass straight to the inner control. The lists read and
 * write boxed enum members, or null, and stay empty until the matching Enum type property is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// CANopen settings: node ID range, node ID and bit rate.
    /// </summary>
    public class ControlModeCANopen : UserControl
    {
        #region Fields
        private EnumComboBox cmb_NodeIDRange;
        private MyNumericUpDown nud_NodeID;
        private EnumComboBox cmb_BitRate;
        #endregion

        #region Constructor
        public ControlModeCANopen()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties
        /// <summary>Node ID ranges offered.</summary>
        public Type EnumNodeIDRange { get { return cmb_NodeIDRange.EnumType; } set { cmb_NodeIDRange.EnumType = value; } }
        /// <summary>Chosen node ID range (boxed enum), null when none.</summary>
        public object NodeIDRange { get { return cmb_NodeIDRange.Value; } set { cmb_NodeIDRange.Value = value; } }
        /// <summary>Bit rates offered.</summary>
        public Type EnumBitRate { get { return cmb_BitRate.EnumType; } set { cmb_BitRate.EnumType = value; } }
        /// <summary>Chosen bit rate (boxed enum), null when none.</summary>
        public object BitRate { get { return cmb_BitRate.Value; } set { cmb_BitRate.Value = value; } }
        /// <summary>Node ID (1..127).</summary>
        public int NodeID { get { return Convert.ToInt32(nud_NodeID.Value); } set { nud_NodeID.Value = value; } }
        #endregion

        #region Methods
        /// <summary>
        /// Each label starts 3 pixels below the row's y, so its text lines up with the 22-pixel
        /// input placed at the same y from x 135.
        /// </summary>
        private void AddLabel(string name, string text, int y)
        {
            Label label = new Label();
            label.Name = name;
            label.Text = text;
            label.Bounds = new Rectangle(10, y + 3, 120, 18);
            Controls.Add(label);
        }

        /// <summary>
        /// Rows are 30 pixels apart at y 12, 42 and 72; the node ID limits 1 and 127 are the only
        /// range checks set here.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AddLabel("lbl_NodeIDRange", "Node ID Range:", 12);
            cmb_NodeIDRange = new EnumComboBox();
            cmb_NodeIDRange.Name = "cmb_NodeIDRange";
            cmb_NodeIDRange.Bounds = new Rectangle(135, 12, 200, 22);
            AddLabel("lbl_NodeID", "Node ID:", 42);
            nud_NodeID = new MyNumericUpDown();
            nud_NodeID.Name = "nud_NodeID";
            nud_NodeID.Bounds = new Rectangle(135, 42, 80, 22);
            nud_NodeID.Minimum = 1;
            nud_NodeID.Maximum = 127;
            AddLabel("lbl_BitRate", "Bit Rate:", 72);
            cmb_BitRate = new EnumComboBox();
            cmb_BitRate.Name = "cmb_BitRate";
            cmb_BitRate.Bounds = new Rectangle(135, 72, 200, 22);
            Controls.Add(cmb_NodeIDRange);
            Controls.Add(nud_NodeID);
            Controls.Add(cmb_BitRate);
            Name = "ControlModeCANopen";
            Size = new Size(611, 190);
            ResumeLayout(false);
        }
        #endregion
    }
}
