/*
 * Runs a harmonic compensation wizard that talks to the drive through SCL commands, as a dialog
 * whose result is OK only on Finish. On load it checks the link, reads the input pulse count, two
 * harmonics values and the input subdivision, sets the subdivision's value-2 bit if it is clear,
 * then activates harmonics profile 3; an empty or non-integer answer shows an error and closes the
 * form. Next, then Set pressed three times, step from H1 gain to H1 phase to H2 gain and finish,
 * re-ranging one shared trackbar and spin box pair per step. Each user change is sent to the drive
 * at once, and internalUpdate keeps the two value handlers from echoing each other.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ELLATRO.STConfigurator.BLL;

namespace ELLATRO.STConfigurator.AppMain
{
	/// <summary>
	/// Holds the values read at load, which seed the later steps, and the step number that every
	/// button and value handler branches on.
	/// </summary>
	public class WaveformSmoothingWizardForm : Form
	{
		private int INPUT_PULSE_COUNT;
		/// <summary>
		/// Read at load and used as the starting H1 phase when Set enters step 2; it must lie in 0
		/// to 3000, or the control assignments there throw.
		/// </summary>
		private int HARMONICS_ACTIVE_PROFILE;
		/// <summary>
		/// Read at load and used as the starting H2 gain in step 3; it must lie in -128 to 128 for
		/// the same reason.
		/// </summary>
		private int HARMONICS_ACTIVE_ADJUSTMENT;
		/// <summary>
		/// Subdivision as first read, before any bit change, so that leaving can write it back.
		/// </summary>
		private int INPUT_SUBDIVISION;
		private int harmonicGainValue;
		private int harmonicPhaseValue;
		private double m_motorCurrent;
		/// <summary>
		/// 0 until Next is pressed, then 1 for H1 gain, 2 for H1 phase and 3 for H2 gain; in state
		/// 0 the value handlers send nothing.
		/// </summary>
		private int state;
		/// <summary>
		/// True while code, not the user, changes a control value; both value handlers return at
		/// once while it is set.
		/// </summary>
		private bool internalUpdate;
		private IContainer components;

		Panel panel1;
		Label lbl_message;
		Label label1;
		GroupBox gb_adjust;
		TrackBar valueTrackBar;
		private NumericUpDown valueNumericUpDown;
		Button button1;
		Button btn_next;
		Button btn_exit;

		/// <summary>
		/// Filled by Set: HarmonicGain with the trackbar value on leaving step 2, and HarmonicPhase
		/// with it on leaving step 3; after Exit they keep whatever they held before.
		/// </summary>
		public int HarmonicGain
		{
			get { return harmonicGainValue; }
			set { harmonicGainValue = value; }
		}

		public int HarmonicPhase
		{
			get { return harmonicPhaseValue; }
			set { harmonicPhaseValue = value; }
		}

		/// <summary>
		/// The motor current is only stored here and is sent when Next is pressed.
		/// </summary>
		public WaveformSmoothingWizardForm(double motorCurrent)
		{
			InitializeComponent();
			m_motorCurrent = motorCurrent;
		}

		private void WaveformSmoothingWizardForm_Load(object sender, EventArgs e)
		{
			if (!AppSettings.CurrentCommunicationWrapper.IsOpen)
			{
				MessageBox.Show(Message.STR_ERROR_COMMUNICATION, DynamicString.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Close();
				return;
			}
			lbl_message.Text = Message.STR_WAVEFORM_STEP1;
			CommandHelper.ExecuteSCLCommand(Message.SCL_INFORM_MODE_NEXTMOVERMS);
			// Each query returns the answer text, where an empty string means no answer came; that
			// case and a non-integer answer both end the wizard.
			string text = CommandHelper.ExecuteSCLCommandWithData(Message.SCL_INPUT_PROFILE_QUERYINPUTPULSECOUNT, Message.SCL_INPUT_PROFILE_INPUTPULSECOUNT);
			if (text.Length == 0)
			{
				MessageBox.Show(Message.STR_ERROR_ANSWER_TIMEOUT, DynamicString.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Close();
				return;
			}
			if (!int.TryParse(text, out INPUT_PULSE_COUNT))
			{
				MessageBox.Show(Message.STR_ERROR_ANSWER_INVALID, DynamicString.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Close();
				return;
			}
			string text2 = CommandHelper.ExecuteSCLCommandWithData(Message.SCL_CLEAN_CURRENT_HARMONICS, Message.SCL_HARMONICS_ACTIVE_PROFILE);
			if (text2.Length == 0)
			{
				MessageBox.Show(Message.STR_ERROR_ANSWER_TIMEOUT, DynamicString.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Close();
				return;
			}
			if (!int.TryParse(text2, out HARMONICS_ACTIVE_PROFILE))
			{
				MessageBox.Show(Message.STR_ERROR_ANSWER_INVALID, DynamicString.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Close();
				return;
			}
			string text3 = CommandHelper.ExecuteSCLCommandWithData(Message.SCL_CLEAN_CURRENT_HARMONICS2, Message.SCL_HARMONICS_ADJUSTMENT);
			if (text3.Length == 0)
			{
				MessageBox.Show(Message.STR_ERROR_ANSWER_TIMEOUT, DynamicString.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Close();
				return;
			}
			if (!int.TryParse(text3, out HARMONICS_ACTIVE_ADJUSTMENT))
			{
				MessageBox.Show(Message.STR_ERROR_ANSWER_INVALID, DynamicString.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Close();
				return;
			}
			CommandHelper.ExecuteSCLCommand(Message.SCL_INFORM_MODE_PULSERMS);
			string text4 = CommandHelper.ExecuteSCLCommandWithData(Message.SCL_INPUT_PROFILE_QUERYSUBDIVISION, Message.SCL_INPUT_PROFILE_DIVISION);
			if (text4.Length == 0)
			{
				MessageBox.Show(Message.STR_ERROR_ANSWER_TIMEOUT, DynamicString.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Close();
				return;
			}
			int num = 0;
			if (!int.TryParse(text4, out num))
			{
				MessageBox.Show(Message.STR_ERROR_ANSWER_INVALID, DynamicString.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Close();
				return;
			}
			INPUT_SUBDIVISION = num;
			// The bit with value 2 is clear, so adding 2 sets just that bit, with no carry: 5
			// becomes 7. The new subdivision is then flashed and saved.
			if ((num & 2) != 2)
			{
				CommandHelper.SendSCLCommand(string.Format("INPUT.PROFILE.SetSubdivision({0})", num + 2));
				CommandHelper.SendSCLCommand("DRIVE.PREflash()");
				CommandHelper.SendSCLCommand("DRIVE.SAVeall");
			}
			CommandHelper.SendSCLCommand("HARMONICS.PROFILE.SetActive(3)");
			// Next is reached only when every query above succeeded.
			btn_next.Enabled = true;
		}

		private void bt_next_Click(object sender, EventArgs e)
		{
			// Set first so that the range and value changes below, which can raise ValueChanged,
			// send nothing to the drive.
			internalUpdate = true;
			btn_next.Enabled = false;
			valueNumericUpDown.Minimum = new decimal(0);
			valueNumericUpDown.Maximum = new decimal(5);
			valueNumericUpDown.DecimalPlaces = 2;
			valueNumericUpDown.Value = new decimal(1);
			valueTrackBar.Minimum = 0;
			valueTrackBar.Maximum = 500;
			valueTrackBar.LargeChange = 25;
			valueTrackBar.TickFrequency = 10;
			valueTrackBar.SmallChange = 1;
			// The trackbar holds hundredths of the spin box value: 100 here is a gain of 1.00, the
			// value sent a few lines below.
			valueTrackBar.Value = 100;
			CommandHelper.SendSCLCommand(string.Format("DRIVE.CURRENTCONFIGURATION.motor_current.SetValue({0})", m_motorCurrent));
			System.Threading.Thread.Sleep(10);
			CommandHelper.SendSCLCommand(string.Format("HARMONICS.ACTIVE.PROFILE.SetH1Gain({0})", (double)valueTrackBar.Value / 100.0));
			System.Threading.Thread.Sleep(10);
			CommandHelper.SendSCLCommand(string.Format("HARMONICS.ACTIVE.PROFILE.Save()"));
			System.Threading.Thread.Sleep(10);
			lbl_message.Text = Message.STR_WAVEFORM_STEP2;
			// State 1 lets the value handlers send H1 gain, and Set is enabled to move on.
			state = 1;
			button1.Enabled = true;
			internalUpdate = false;
		}

		private void btn_set_Click(object sender, EventArgs e)
		{
			if(state == 1)
			{
				state = 2;
				gb_adjust.Text = Message.STR_ADJUSTMENT_H1_PHASE;
				lbl_message.Text = Message.STR_WAVEFORM_STEP3;
				label1.Visible = false;
				// Ranges are widened before the values are assigned, so a loaded phase above 500
				// is accepted; the spin box assignment can raise ValueChanged, which in state 2
				// sends that phase to the drive.
				valueNumericUpDown.Minimum = new decimal(0);
				valueNumericUpDown.Maximum = new decimal(3000);
				valueNumericUpDown.DecimalPlaces = 0;
				valueTrackBar.Minimum = 0;
				valueTrackBar.Maximum = 3000;
				valueTrackBar.LargeChange = 100;
				valueTrackBar.TickFrequency = 100;
				valueTrackBar.SmallChange = 10;
				valueNumericUpDown.Value = (decimal)HARMONICS_ACTIVE_PROFILE;
				valueTrackBar.Value = HARMONICS_ACTIVE_PROFILE;
			}
			else if(state == 2)
			{
				// The trackbar value of the phase step is kept before the controls are re-ranged.
				harmonicGainValue = valueTrackBar.Value;
				// Keeps the value-changed handler from sending an H2 gain while the ranges clamp
				// the value, as bt_next_Click does.
				internalUpdate = true;
				state = 3;
				gb_adjust.Text = Message.STR_ADJUSTMENT_H2_GAIN;
				button1.Text = Message.STR_BUTTON_FINISH;
				lbl_message.Text = Message.STR_WAVEFORM_STEP4;
				label1.Visible = false;
				// The range becomes -128 to 128, so the value read at load must fall inside it.
				valueNumericUpDown.Minimum = new decimal(-128);
				valueNumericUpDown.Maximum = new decimal(128);
				valueNumericUpDown.DecimalPlaces = 0;
				valueTrackBar.Minimum = -128;
				valueTrackBar.Maximum = 128;
				valueTrackBar.LargeChange = 10;
				valueTrackBar.TickFrequency = 16;
				valueTrackBar.SmallChange = 1;
				valueNumericUpDown.Value = (decimal)HARMONICS_ACTIVE_ADJUSTMENT;
				valueTrackBar.Value = HARMONICS_ACTIVE_ADJUSTMENT;
				internalUpdate = false;
			}
			else if(state == 3)
			{
				// Passing this button as sender, not btn_exit, is what makes the shared exit
				// handler return OK.
				harmonicPhaseValue = valueTrackBar.Value;
				gb_adjust.Enabled = false;
				MessageBox.Show(Message.Str_WaveformSmoothing_Finish);
				btn_exit_Click(sender, e);
			}
		}

		private void btn_exit_Click(object sender, EventArgs e)
		{
			// This is shared by Exit and Finish; it returns the drive to torque control and sets
			// the result, which closes the dialog: OK on Finish, Cancel on Exit, whose values are
			// not all set.
			CommandHelper.ExecuteSCLCommand(Message.SCL_INFORM_CONTROLMODE_TORQUE);
			// The subdivision read at load is restored.
			CommandHelper.ExecuteSCLCommand(string.Format("INPUT.PROFILE.SetSubdivision({0})", INPUT_SUBDIVISION));
			DialogResult = sender == btn_exit ? DialogResult.Cancel : DialogResult.OK;
		}

		/// <summary>
		/// 3-state valueTrackBar
		/// </summary>
		private void valueTrackBar_Scroll(object sender, EventArgs e)
		{
			// Scroll fires on user moves; the flag stops the spin box assignment below from
			// re-entering through ValueChanged and sending the same command twice.
			if(internalUpdate)
			{
				return;
			}
			internalUpdate = true;

			if(state == 1)
			{
				// Trackbar 250 becomes 2.5, and that is the gain sent.
				valueNumericUpDown.Value = (decimal)((double)valueTrackBar.Value / 100.0);
				CommandHelper.ExecuteSCLCommand(string.Format("HARMONICS.ACTIVE.PROFILE.SetH1Gain({0})", valueNumericUpDown.Value));
			}
			else if(state == 2)
			{
				valueNumericUpDown.Value = (decimal)valueTrackBar.Value;
				CommandHelper.ExecuteSCLCommand(string.Format("HARMONICS.ACTIVE.PROFILE.SetH1Phase({0})", valueNumericUpDown.Value));
			}
			else if(state == 3)
			{
				valueNumericUpDown.Value = (decimal)valueTrackBar.Value;
				CommandHelper.ExecuteSCLCommand(string.Format("HARMONICS.ADJUSTMENT.PROFILE.SetH2Gain({0})", valueNumericUpDown.Value));
			}
			internalUpdate = false;
		}

		private void valueNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			// Returns when the value was set by code with the flag raised, such as by Scroll, Next
			// or the H2 step of Set.
			if(internalUpdate)
			{
				return;
			}
			internalUpdate = true;

			if(state == 1)
			{
				// This is the inverse of the Scroll conversion: 1.25 becomes trackbar 125, and the
				// cast drops any fraction left over.
				valueTrackBar.Value = (int)(valueNumericUpDown.Value * 100m);
				CommandHelper.ExecuteSCLCommand(string.Format("HARMONICS.ACTIVE.PROFILE.SetH1Gain({0})", valueNumericUpDown.Value));
			}
			else if(state == 2)
			{
				valueTrackBar.Value = (int)valueNumericUpDown.Value;
				CommandHelper.ExecuteSCLCommand(string.Format("HARMONICS.ACTIVE.PROFILE.SetH1Phase({0})", valueNumericUpDown.Value));
			}
			else if(state == 3)
			{
				valueTrackBar.Value = (int)valueNumericUpDown.Value;
				CommandHelper.ExecuteSCLCommand(string.Format("HARMONICS.ADJUSTMENT.PROFILE.SetH2Gain({0})", valueNumericUpDown.Value));
			}
			internalUpdate = false;
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls with step 1's ranges (trackbar 0 to 500 at 100, spin box with two
		/// decimals) and wires the handlers. Next and Set start disabled, and the control box is
		/// hidden, leaving Exit and Finish as the buttons that close the dialog.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.lbl_message = new System.Windows.Forms.Label();
			this.gb_adjust = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.valueTrackBar = new System.Windows.Forms.TrackBar();
			this.valueNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.btn_next = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.btn_exit = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.gb_adjust.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.valueTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueNumericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.lbl_message);
			this.panel1.Location = new System.Drawing.Point(12, 12);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(570, 100);
			this.panel1.TabIndex = 0;
			// 
			// lbl_message
			// 
			this.lbl_message.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_message.Location = new System.Drawing.Point(0, 0);
			this.lbl_message.Name = "lbl_message";
			this.lbl_message.Size = new System.Drawing.Size(566, 96);
			this.lbl_message.TabIndex = 1;
			this.lbl_message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// gb_adjust
			// 
			this.gb_adjust.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gb_adjust.Controls.Add(this.label1);
			this.gb_adjust.Controls.Add(this.valueTrackBar);
			this.gb_adjust.Controls.Add(this.valueNumericUpDown);
			this.gb_adjust.Location = new System.Drawing.Point(12, 118);
			this.gb_adjust.Name = "gb_adjust";
			this.gb_adjust.Size = new System.Drawing.Size(568, 102);
			this.gb_adjust.TabIndex = 1;
			this.gb_adjust.TabStop = false;
			this.gb_adjust.Text = "H1 Gain";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(132, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(50, 16);
			this.label1.TabIndex = 3;
			this.label1.Text = "label1";
			// 
			// valueTrackBar
			// 
			this.valueTrackBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.valueTrackBar.LargeChange = 25;
			this.valueTrackBar.Location = new System.Drawing.Point(6, 51);
			this.valueTrackBar.Maximum = 500;
			this.valueTrackBar.Name = "valueTrackBar";
			this.valueTrackBar.Size = new System.Drawing.Size(556, 45);
			this.valueTrackBar.TabIndex = 2;
			this.valueTrackBar.TickFrequency = 10;
			this.valueTrackBar.Value = 100;
			this.valueTrackBar.Scroll += new System.EventHandler(this.valueTrackBar_Scroll);
			// 
			// valueNumericUpDown
			// 
			this.valueNumericUpDown.DecimalPlaces = 2;
			this.valueNumericUpDown.Location = new System.Drawing.Point(6, 22);
			this.valueNumericUpDown.Name = "valueNumericUpDown";
			this.valueNumericUpDown.Size = new System.Drawing.Size(120, 23);
			this.valueNumericUpDown.TabIndex = 1;
			this.valueNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.valueNumericUpDown.ValueChanged += new System.EventHandler(this.valueNumericUpDown_ValueChanged);
			// 
			// btn_next
			// 
			this.btn_next.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btn_next.Enabled = false;
			this.btn_next.Location = new System.Drawing.Point(142, 226);
			this.btn_next.Name = "btn_next";
			this.btn_next.Size = new System.Drawing.Size(100, 30);
			this.btn_next.TabIndex = 2;
			this.btn_next.Text = "Next";
			this.btn_next.UseVisualStyleBackColor = true;
			this.btn_next.Click += new System.EventHandler(this.bt_next_Click);
			// 
			// button1
			// 
			this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.button1.Enabled = false;
			this.button1.Location = new System.Drawing.Point(248, 226);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(100, 30);
			this.button1.TabIndex = 3;
			this.button1.Text = "Set";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.btn_set_Click);
			// 
			// btn_exit
			// 
			this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btn_exit.Location = new System.Drawing.Point(354, 226);
			this.btn_exit.Name = "btn_exit";
			this.btn_exit.Size = new System.Drawing.Size(100, 30);
			this.btn_exit.TabIndex = 4;
			this.btn_exit.Text = "Exit";
			this.btn_exit.UseVisualStyleBackColor = true;
			this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
			// 
			// WaveformSmoothingWizardForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(594, 268);
			this.ControlBox = false;
			this.Controls.Add(this.btn_exit);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.btn_next);
			this.Controls.Add(this.gb_adjust);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "WaveformSmoothingWizardForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Harmonic compensation";
			this.Load += new System.EventHandler(this.WaveformSmoothingWizardForm_Load);
			this.panel1.ResumeLayout(false);
			this.gb_adjust.ResumeLayout(false);
			this.gb_adjust.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.valueTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueNumericUpDown)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
