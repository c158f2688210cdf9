/*
 * Builds a fixed-layout motion test panel of four group boxes (move, jog, move to sensor and
 * homing) and exposes every input as a property that passes straight through to its inner control,
 * with no checks of its own. Button clicks and jog button presses and releases are re-raised as
 * this control's own events with the panel as sender, so the owner reads the current properties
 * and issues the drive command itself. The static Add helpers create each label, box, list and
 * button and attach it to its group. Every property dereferences a field that InitializeComponent
 * fills, and each list stays empty until its Enum type property is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// Motion test panel: point-to-point move, jog, move to sensor and homing inputs, with buttons
    /// that raise the events the owner turns into drive commands.
    /// </summary>
    public class MotionSimulation : UserControl
    {
        #region Fields
        /// <summary>
        /// Move group number boxes, all made by AddNumeric, so each sits at x 140 with centred text
        /// beside a label named lbl_ plus the same suffix.
        /// </summary>
        private MyNumericUpDown nud_CommandDistance, nud_Velocity, nud_Accel, nud_Decel;
        /// <summary>
        /// A single box each serves both acceleration and deceleration for jogging and for homing.
        /// </summary>
        private MyNumericUpDown nud_JogSpeed, nud_JogAccelDecel, nud_HomingSpeed, nud_HomingAccelDecel;
        /// <summary>
        /// Enum lists whose choices read back as boxed enum members, or null when nothing is
        /// chosen; the first three sit in the move to sensor group, the last in homing.
        /// </summary>
        private EnumComboBox cmb_Sensor, cmb_StopWhen, cmb_MovetoSensorDirection, cmb_HomingDirection;
        /// <summary>
        /// Independent check boxes: both, one or neither can be checked at once, and the owner
        /// reads each separately through LowActive and HighActive.
        /// </summary>
        private CheckBox chk_LowActive, chk_HighActive;
        /// <summary>
        /// The move buttons forward Click, while the jog buttons forward MouseDown and MouseUp,
        /// which lets the owner start a jog on press and end it on release.
        /// </summary>
        private Button btn_AbsoluteMove, btn_AbsoluteStop, btn_RelativeCWMove, btn_CWJog, btn_CCWJog;
        /// <summary>
        /// btn_StartHome also carries the homing hint of tip_Homing.
        /// </summary>
        private Button btn_MovetoSensor, btn_StartHome, btn_StopHome;
        /// <summary>
        /// The only control this tooltip is attached to is btn_StartHome, so its title and text
        /// describe that button alone.
        /// </summary>
        private ToolTip tip_Homing;
        #endregion

        #region Events
        /// <summary>Absolute move button clicked.</summary>
        public event EventHandler AbsoluteMoveClick;
        /// <summary>Stop button of the move group clicked.</summary>
        public event EventHandler AbsoluteStopClick;
        /// <summary>Relative move button clicked.</summary>
        public event EventHandler RelativeCWMoveClick;
        /// <summary>Move to sensor button clicked.</summary>
        public event EventHandler MovetoSensorClick;
        /// <summary>Start homing button clicked.</summary>
        public event EventHandler StartHomeClick;
        /// <summary>Stop homing button clicked.</summary>
        public event EventHandler StopHomeClick;
        /// <summary>CW jog button pressed.</summary>
        public event MouseEventHandler CWJogMouseDown;
        /// <summary>CW jog button released.</summary>
        public event MouseEventHandler CWJogMouseUp;
        /// <summary>CCW jog button pressed.</summary>
        public event MouseEventHandler CCWJogMouseDown;
        /// <summary>CCW jog button released.</summary>
        public event MouseEventHandler CCWJogMouseUp;
        #endregion

        #region Constructor
        /// <summary>
        /// All child controls exist only once InitializeComponent returns, so properties are usable
        /// only after construction.
        /// </summary>
        public MotionSimulation()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties: move
        /// <summary>Distance of a move (steps).</summary>
        public double CommandDistance { get { return nud_CommandDistance.Value; } set { nud_CommandDistance.Value = value; } }
        /// <summary>Lowest distance accepted.</summary>
        public double CommandDistanceMinimum { get { return nud_CommandDistance.Minimum; } set { nud_CommandDistance.Minimum = value; } }
        /// <summary>Move speed.</summary>
        public double Velocity { get { return nud_Velocity.Value; } set { nud_Velocity.Value = value; } }
        /// <summary>Value of an emptied speed box.</summary>
        public double VelocityDefaultValue { get { return nud_Velocity.DefaultValue; } set { nud_Velocity.DefaultValue = value; } }
        /// <summary>Highest move speed.</summary>
        public double VelocityMaximum { get { return nud_Velocity.Maximum; } set { nud_Velocity.Maximum = value; } }
        /// <summary>Lowest move speed.</summary>
        public double VelocityMinimum { get { return nud_Velocity.Minimum; } set { nud_Velocity.Minimum = value; } }
        /// <summary>Move acceleration.</summary>
        public double Accel { get { return nud_Accel.Value; } set { nud_Accel.Value = value; } }
        /// <summary>Decimals shown for the acceleration.</summary>
        public int AccelDecimalPlaces { get { return nud_Accel.DecimalPlaces; } set { nud_Accel.DecimalPlaces = value; } }
        /// <summary>Value of an emptied acceleration box.</summary>
        public double AccelDefaultValue { get { return nud_Accel.DefaultValue; } set { nud_Accel.DefaultValue = value; } }
        /// <summary>Highest acceleration.</summary>
        public double AccelMaximum { get { return nud_Accel.Maximum; } set { nud_Accel.Maximum = value; } }
        /// <summary>Move deceleration.</summary>
        public double Decel { get { return nud_Decel.Value; } set { nud_Decel.Value = value; } }
        /// <summary>Decimals shown for the deceleration.</summary>
        public int DecelDecimalPlaces { get { return nud_Decel.DecimalPlaces; } set { nud_Decel.DecimalPlaces = value; } }
        /// <summary>Value of an emptied deceleration box.</summary>
        public double DecelDefaultValue { get { return nud_Decel.DefaultValue; } set { nud_Decel.DefaultValue = value; } }
        /// <summary>Highest deceleration.</summary>
        public double DecelMaximum { get { return nud_Decel.Maximum; } set { nud_Decel.Maximum = value; } }
        #endregion

        #region Properties: jog and homing
        /// <summary>Jog speed.</summary>
        public double JogSpeed { get { return nud_JogSpeed.Value; } set { nud_JogSpeed.Value = value; } }
        /// <summary>Decimals shown for the jog speed.</summary>
        public int JogSpeedDecimalPlaces { get { return nud_JogSpeed.DecimalPlaces; } set { nud_JogSpeed.DecimalPlaces = value; } }
        /// <summary>Value of an emptied jog speed box.</summary>
        public double JogSpeedDefaultValue { get { return nud_JogSpeed.DefaultValue; } set { nud_JogSpeed.DefaultValue = value; } }
        /// <summary>Highest jog speed.</summary>
        public double JogSpeedMaximum { get { return nud_JogSpeed.Maximum; } set { nud_JogSpeed.Maximum = value; } }
        /// <summary>Lowest jog speed.</summary>
        public double JogSpeedMinimum { get { return nud_JogSpeed.Minimum; } set { nud_JogSpeed.Minimum = value; } }
        /// <summary>Jog acceleration and deceleration.</summary>
        public double JogAccelDecel { get { return nud_JogAccelDecel.Value; } set { nud_JogAccelDecel.Value = value; } }
        /// <summary>Value of an emptied jog acceleration box.</summary>
        public double JogAccelDecelDefaultValue { get { return nud_JogAccelDecel.DefaultValue; } set { nud_JogAccelDecel.DefaultValue = value; } }
        /// <summary>Homing speed.</summary>
        public double HomingSpeed { get { return nud_HomingSpeed.Value; } set { nud_HomingSpeed.Value = value; } }
        /// <summary>Decimals shown for the homing speed.</summary>
        public int HomingSpeedDecimalPlaces { get { return nud_HomingSpeed.DecimalPlaces; } set { nud_HomingSpeed.DecimalPlaces = value; } }
        /// <summary>Value of an emptied homing speed box.</summary>
        public double HomingSpeedDefaultValue { get { return nud_HomingSpeed.DefaultValue; } set { nud_HomingSpeed.DefaultValue = value; } }
        /// <summary>Highest homing speed.</summary>
        public double HomingSpeedMaximum { get { return nud_HomingSpeed.Maximum; } set { nud_HomingSpeed.Maximum = value; } }
        /// <summary>Lowest homing speed.</summary>
        public double HomingSpeedMinimum { get { return nud_HomingSpeed.Minimum; } set { nud_HomingSpeed.Minimum = value; } }
        /// <summary>Homing acceleration and deceleration.</summary>
        public double HomingAccelDecel { get { return nud_HomingAccelDecel.Value; } set { nud_HomingAccelDecel.Value = value; } }
        /// <summary>Decimals shown for the homing acceleration.</summary>
        public int HomingAccelDecelDecimalPlaces { get { return nud_HomingAccelDecel.DecimalPlaces; } set { nud_HomingAccelDecel.DecimalPlaces = value; } }
        /// <summary>Value of an emptied homing acceleration box.</summary>
        public double HomingAccelDecelDefaultValue { get { return nud_HomingAccelDecel.DefaultValue; } set { nud_HomingAccelDecel.DefaultValue = value; } }
        /// <summary>Highest homing acceleration.</summary>
        public double HomingAccelDecelMaximum { get { return nud_HomingAccelDecel.Maximum; } set { nud_HomingAccelDecel.Maximum = value; } }
        /// <summary>Lowest homing acceleration.</summary>
        public double HomingAccelDecelMinimum { get { return nud_HomingAccelDecel.Minimum; } set { nud_HomingAccelDecel.Minimum = value; } }
        /// <summary>Home sensor active low.</summary>
        public bool LowActive { get { return chk_LowActive.Checked; } set { chk_LowActive.Checked = value; } }
        /// <summary>Home sensor active high.</summary>
        public bool HighActive { get { return chk_HighActive.Checked; } set { chk_HighActive.Checked = value; } }

        /// <summary>Name of the homing hint, shown as the title of the start button's tip.</summary>
        public string HomingHintName
        {
            // The title belongs to the whole ToolTip component rather than to one control, so it
            // heads every tip this component shows.
            get { return tip_Homing.ToolTipTitle; }
            set { tip_Homing.ToolTipTitle = value; }
        }

        /// <summary>Text of the homing hint, shown in the start button's tip.</summary>
        public string HomingHintText
        {
            // The text is stored inside tip_Homing keyed by btn_StartHome, so the hint appears
            // only when hovering that button.
            get { return tip_Homing.GetToolTip(btn_StartHome); }
            set { tip_Homing.SetToolTip(btn_StartHome, value); }
        }
        #endregion

        #region Properties: lists
        /// <summary>Enum of the sensors offered.</summary>
        public Type EnumSensor { get { return cmb_Sensor.EnumType; } set { cmb_Sensor.EnumType = value; } }
        /// <summary>Chosen sensor (boxed enum).</summary>
        public object Sensor { get { return cmb_Sensor.Value; } set { cmb_Sensor.Value = value; } }
        /// <summary>Enum of the stop conditions offered.</summary>
        public Type EnumStopWhen { get { return cmb_StopWhen.EnumType; } set { cmb_StopWhen.EnumType = value; } }
        /// <summary>Chosen stop condition (boxed enum).</summary>
        public object StopWhen { get { return cmb_StopWhen.Value; } set { cmb_StopWhen.Value = value; } }
        /// <summary>Enum of the move-to-sensor directions offered.</summary>
        public Type EnumMovetoSensorDirection { get { return cmb_MovetoSensorDirection.EnumType; } set { cmb_MovetoSensorDirection.EnumType = value; } }
        /// <summary>Chosen move-to-sensor direction (boxed enum).</summary>
        public object MovetoSensorDirection { get { return cmb_MovetoSensorDirection.Value; } set { cmb_MovetoSensorDirection.Value = value; } }
        /// <summary>Enum of the homing directions offered.</summary>
        public Type EnumHomingDirection { get { return cmb_HomingDirection.EnumType; } set { cmb_HomingDirection.EnumType = value; } }
        /// <summary>Chosen homing direction (boxed enum).</summary>
        public object HomingDirection { get { return cmb_HomingDirection.Value; } set { cmb_HomingDirection.Value = value; } }
        #endregion

        #region Properties: enabling
        /// <summary>Enables the absolute move button.</summary>
        public bool AbsoluteMoveButtonEnable { get { return btn_AbsoluteMove.Enabled; } set { btn_AbsoluteMove.Enabled = value; } }
        /// <summary>Enables the move stop button.</summary>
        public bool AbsoluteStopButtonEnable { get { return btn_AbsoluteStop.Enabled; } set { btn_AbsoluteStop.Enabled = value; } }
        /// <summary>Enables the relative move button.</summary>
        public bool RelativeCWMoveButtonEnable { get { return btn_RelativeCWMove.Enabled; } set { btn_RelativeCWMove.Enabled = value; } }
        /// <summary>Enables the move to sensor button.</summary>
        public bool MovetoSensorButtonEnable { get { return btn_MovetoSensor.Enabled; } set { btn_MovetoSensor.Enabled = value; } }
        /// <summary>Enables the start homing button.</summary>
        public bool StartHomeButtonEnable { get { return btn_StartHome.Enabled; } set { btn_StartHome.Enabled = value; } }
        /// <summary>Enables the stop homing button.</summary>
        public bool StopHomeButtonEnable { get { return btn_StopHome.Enabled; } set { btn_StopHome.Enabled = value; } }
        /// <summary>Enables the CW jog button.</summary>
        public bool CWJogButtonEnable { get { return btn_CWJog.Enabled; } set { btn_CWJog.Enabled = value; } }
        /// <summary>Enables the CCW jog button.</summary>
        public bool CCWJogButtonEnable { get { return btn_CCWJog.Enabled; } set { btn_CCWJog.Enabled = value; } }
        /// <summary>Enables the move-to-sensor direction list.</summary>
        public bool DirectionEnable { get { return cmb_MovetoSensorDirection.Enabled; } set { cmb_MovetoSensorDirection.Enabled = value; } }
        /// <summary>Enables the sensor list.</summary>
        public bool SensorEnable { get { return cmb_Sensor.Enabled; } set { cmb_Sensor.Enabled = value; } }
        /// <summary>Enables the stop condition list.</summary>
        public bool StopWhenEnable { get { return cmb_StopWhen.Enabled; } set { cmb_StopWhen.Enabled = value; } }
        #endregion

        #region Methods
        /// <summary>
        /// Re-raises a button event with this panel as sender, so handlers see the panel rather
        /// than the inner button; a null handler means no subscriber and the event is dropped.
        /// </summary>
        private void Raise(EventHandler handler, EventArgs e)
        {
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Same forwarding for jog presses and releases, passing the original MouseEventArgs on so
        /// the owner still gets the mouse button and position.
        /// </summary>
        private void Raise(MouseEventHandler handler, MouseEventArgs e)
        {
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// The group is added to parent at once, so callers only fill it; bounds of anything placed
        /// inside are relative to the group.
        /// </summary>
        private static GroupBox AddGroup(Control parent, string name, string text, Rectangle bounds)
        {
            GroupBox group = new GroupBox();
            group.Name = name;
            group.Text = text;
            group.Bounds = bounds;
            parent.Controls.Add(group);
            return group;
        }

        /// <summary>
        /// Labels sit at x 8 and 3 pixels below y so their text lines up with the 22-pixel input at
        /// the same y; at 130 pixels wide they end before inputs that start at x 140.
        /// </summary>
        private static void AddLabel(Control parent, string name, string text, int y)
        {
            Label label = new Label();
            label.Name = name;
            label.Text = text;
            label.Bounds = new Rectangle(8, y + 3, 130, 18);
            parent.Controls.Add(label);
        }

        /// <summary>
        /// Pairs a label with a number box on one row: for name CommandDistance at y 22 this makes
        /// lbl_CommandDistance at (8, 25) and nud_CommandDistance at (140, 22), 100 by 22. Only
        /// layout and centred text are set; limits, decimals and default values come from
        /// InitializeComponent or the public properties.
        /// </summary>
        private static MyNumericUpDown AddNumeric(Control parent, string name, string text, int y)
        {
            AddLabel(parent, "lbl_" + name, text, y);
            MyNumericUpDown box = new MyNumericUpDown();
            box.Name = "nud_" + name;
            box.Bounds = new Rectangle(140, y, 100, 22);
            box.TextAlign = HorizontalAlignment.Center;
            parent.Controls.Add(box);
            return box;
        }

        /// <summary>
        /// Same row layout as AddNumeric with a wider 160-pixel list; no EnumType is set, so the
        /// list is empty until the owner assigns one.
        /// </summary>
        private static EnumComboBox AddList(Control parent, string name, string text, int y)
        {
            AddLabel(parent, "lbl_" + name, text, y);
            EnumComboBox list = new EnumComboBox();
            list.Name = "cmb_" + name;
            list.Bounds = new Rectangle(140, y, 160, 22);
            parent.Controls.Add(list);
            return list;
        }

        /// <summary>
        /// All buttons share a 110 by 26 size; callers place them at x 8, 124 and 240, which leaves
        /// 6 pixels between neighbours and ends the third at 350 inside a 360-wide group.
        /// </summary>
        private static Button AddButton(Control parent, string name, string text, int x, int y)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.Bounds = new Rectangle(x, y, 110, 26);
            parent.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Builds the groups in order: move at the top left, jog and move to sensor stacked on the
        /// right, homing below move. Rows inside a group are 28 pixels apart from y 22. The
        /// distance box's upper limit is raised to int.MaxValue and the velocity box shows three
        /// decimals; all other limits are left to the owner. Each handler is an anonymous delegate
        /// that reads the event field when it fires, so subscribers added after construction are
        /// still reached.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            tip_Homing = new ToolTip();
            GroupBox move = AddGroup(this, "gb_Move", "Move", new Rectangle(3, 3, 360, 190));
            nud_CommandDistance = AddNumeric(move, "CommandDistance", "Distance (steps):", 22);
            nud_CommandDistance.Maximum = int.MaxValue;
            nud_Velocity = AddNumeric(move, "Velocity", "Velocity (rps):", 50);
            nud_Velocity.DecimalPlaces = 3;
            nud_Accel = AddNumeric(move, "Accel", "Accel (rps/s):", 78);
            nud_Decel = AddNumeric(move, "Decel", "Decel (rps/s):", 106);
            btn_AbsoluteMove = AddButton(move, "btn_AbsoluteMove", "Absolute Move", 8, 150);
            btn_AbsoluteStop = AddButton(move, "btn_AbsoluteStop", "Stop", 124, 150);
            btn_RelativeCWMove = AddButton(move, "btn_RelativeCWMove", "Relative Move", 240, 150);
            btn_AbsoluteMove.Click += delegate(object s, EventArgs e) { Raise(AbsoluteMoveClick, e); };
            btn_AbsoluteStop.Click += delegate(object s, EventArgs e) { Raise(AbsoluteStopClick, e); };
            btn_RelativeCWMove.Click += delegate(object s, EventArgs e) { Raise(RelativeCWMoveClick, e); };

            GroupBox jog = AddGroup(this, "gb_Jog", "Jog", new Rectangle(370, 3, 360, 110));
            nud_JogSpeed = AddNumeric(jog, "JogSpeed", "Jog Speed (rps):", 22);
            nud_JogAccelDecel = AddNumeric(jog, "JogAccelDecel", "Jog Accel (rps/s):", 50);
            btn_CWJog = AddButton(jog, "btn_CWJog", "CW Jog", 8, 78);
            btn_CCWJog = AddButton(jog, "btn_CCWJog", "CCW Jog", 124, 78);
            btn_CWJog.MouseDown += delegate(object s, MouseEventArgs e) { Raise(CWJogMouseDown, e); };
            btn_CWJog.MouseUp += delegate(object s, MouseEventArgs e) { Raise(CWJogMouseUp, e); };
            btn_CCWJog.MouseDown += delegate(object s, MouseEventArgs e) { Raise(CCWJogMouseDown, e); };
            btn_CCWJog.MouseUp += delegate(object s, MouseEventArgs e) { Raise(CCWJogMouseUp, e); };

            GroupBox sensor = AddGroup(this, "gb_MovetoSensor", "Move to Sensor", new Rectangle(370, 116, 360, 140));
            cmb_Sensor = AddList(sensor, "Sensor", "Sensor:", 22);
            cmb_StopWhen = AddList(sensor, "StopWhen", "Stop When:", 50);
            cmb_MovetoSensorDirection = AddList(sensor, "MovetoSensorDirection", "Direction:", 78);
            btn_MovetoSensor = AddButton(sensor, "btn_MovetoSensor", "Move to Sensor", 8, 106);
            btn_MovetoSensor.Click += delegate(object s, EventArgs e) { Raise(MovetoSensorClick, e); };

            GroupBox homing = AddGroup(this, "gb_Homing", "Homing", new Rectangle(3, 196, 360, 145));
            nud_HomingSpeed = AddNumeric(homing, "HomingSpeed", "Homing Speed (rps):", 22);
            nud_HomingAccelDecel = AddNumeric(homing, "HomingAccelDecel", "Homing Accel (rps/s):", 50);
            cmb_HomingDirection = AddList(homing, "HomingDirection", "Direction:", 78);
            chk_LowActive = new CheckBox();
            chk_LowActive.Name = "chk_LowActive";
            chk_LowActive.Text = "Low Active";
            chk_LowActive.Bounds = new Rectangle(250, 20, 105, 22);
            chk_HighActive = new CheckBox();
            chk_HighActive.Name = "chk_HighActive";
            chk_HighActive.Text = "High Active";
            chk_HighActive.Bounds = new Rectangle(250, 48, 105, 22);
            homing.Controls.Add(chk_LowActive);
            homing.Controls.Add(chk_HighActive);
            btn_StartHome = AddButton(homing, "btn_StartHome", "Start Homing", 8, 110);
            btn_StopHome = AddButton(homing, "btn_StopHome", "Stop Homing", 124, 110);
            btn_StartHome.Click += delegate(object s, EventArgs e) { Raise(StartHomeClick, e); };
            btn_StopHome.Click += delegate(object s, EventArgs e) { Raise(StopHomeClick, e); };

            Name = "MotionSimulation";
            Size = new Size(734, 345);
            ResumeLayout(false);
        }
        #endregion
    }
}
