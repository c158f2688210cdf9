/*
 * Runs a modal dialog for editing one motor's tuning, current and encoder-fault settings. The
 * caller pushes values in through the public properties, and setting MotorInfo or
 * EncoderFunctionInfo fills the matching controls. Event handlers keep dependent controls
 * consistent: which fields are enabled, current limits, the inertia-ratio cap and the mutually
 * exclusive encoder-fault options. Most handlers also raise the shared ConfigChanged flag, which
 * the constructor clears once the designer setup and first catalogue selection have run. In
 * standard-motor mode the parameters come from the motor catalogue by company and model; otherwise
 * the user types them in. OK copies the controls back into m_MotorInfo and m_EncoderFunctionInfo
 * and returns DialogResult.OK so the caller can read the properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ELLATRO.ControlHelper;
using ELLATRO.STConfigurator.BLL;
using ELLATRO.STConfigurator.Common;
using ELLATRO.STConfigurator.Model;
using ELLATRO.Globalization;
using ELLATRO.Utility;
using Torque=ELLATRO.Utility.Torque;
using ELLATRO.WinControl;
using ELLATRO.STConfigurator.AppMain.Properties;

namespace ELLATRO.STConfigurator.AppMain
{
	/// <summary>
	/// Motor setting dialog.
	/// </summary>
	public class MotorEditorForm : System.Windows.Forms.Form
	{
		#region Variables
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox sismicSettingGroupBox;
		private System.Windows.Forms.Label stallDetectionLabel;
		private System.Windows.Forms.Label faultThresholdSearchingLabel;
		private ELLATRO.WinControl.MyNumericUpDown m_NumericUpDown_EncoderAttempts;
		private ELLATRO.WinControl.MyNumericUpDown m_NumericUpDown_MaxTorquePercentage;
		private System.Windows.Forms.CheckBox attemptsFaultCheckBox;
		private System.Windows.Forms.CheckBox correctCheckBox;
		private System.Windows.Forms.GroupBox blockGroupBox;
		private System.Windows.Forms.CheckBox stallDetectionCheckBox;
		private System.Windows.Forms.GroupBox receivedMessageGroupBox;
		private System.Windows.Forms.TextBox m_TextBox_PartNumber;
		private System.Windows.Forms.GroupBox m_GroupBox_WaveformSmoothing;
		private System.Windows.Forms.Button m_WaveFormSmoothingWizardButton;
		private System.Windows.Forms.Label waveformSmoothingPhaseLabel;
		private ELLATRO.WinControl.MyNumericUpDown m_NumericUpDown_WaveFormSmoothingPhase;
		private System.Windows.Forms.Label waveformSmoothingGainLabel;
		private ELLATRO.WinControl.MyNumericUpDown m_NumericUpDown_WaveFormSmoothingGain;
		private System.Windows.Forms.GroupBox m_GroupBox_MotorInertiaSetting;
		private ELLATRO.WinControl.NumericTrackBar m_TrackBar_PWMMaxOutput;
		private System.Windows.Forms.GroupBox m_GroupBox_LeadAngle;
		private System.Windows.Forms.Label label8;
		private ELLATRO.WinControl.MyNumericUpDown m_NumericUpDown_LeadAngleRps;
		private System.Windows.Forms.Label leadAtRPSlabel;
		private ELLATRO.WinControl.MyNumericUpDown m_NumericUpDown_LeadAngleDeg;
		private System.Windows.Forms.Label rotorInertialabel;
		private ELLATRO.WinControl.TorqueEditor m_NumericUpDown_RatedCurrent;
		private System.Windows.Forms.Label ratedCurrentLabel;
		private System.Windows.Forms.Label ratedVoltageLabel;
		private System.Windows.Forms.Label ratedPowerlabel;
		private System.Windows.Forms.Label ratedSpeedlabel;
		private System.Windows.Forms.Label ratedCurrentUnitLabel;
		private ELLATRO.WinControl.MyNumericUpDown m_NumericUpDown_RotorInertia;
		private System.Windows.Forms.CheckBox m_CheckBox_IncludeRotorInertia;
		private System.Windows.Forms.CheckBox m_CheckBox_IncludeLeadAngle;
		private System.Windows.Forms.ComboBox m_ComboBox_StandardMotors;
		private System.Windows.Forms.GroupBox m_GroupBox_MotorTuningSetting;
		private ELLATRO.WinControl.MyNumericUpDown m_NumericUpDown_Ratio;
		private System.Windows.Forms.RadioButton m_RadioButton_CustomizedDesign;
		private System.Windows.Forms.RadioButton m_RadioButton_ComputeByInertia;
		private System.Windows.Forms.Label ratioLabel;
		private System.Windows.Forms.RadioButton m_RadioButton_GeneralPurposeMotor;
		private System.Windows.Forms.RadioButton m_RadioButton_SM23165;
		private System.Windows.Forms.GroupBox encoderMultiplierGroupBox;
		private System.Windows.Forms.Label diameterLabel;
		private ELLATRO.WinControl.MyNumericUpDown m_NumericUpDown_MaxCurrent_EncFunction;
		private System.Windows.Forms.Panel encoderPanel;
		private System.Windows.Forms.PictureBox emp2000LeftShaftPictureBox;
		private ELLATRO.WinControl.RadioButtonList m_ComboBox_EncoderLeadUnit;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox m_CheckBox_GradeF1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button m_Button_Cancel;
		private System.Windows.Forms.Button m_Button_OK;
		private System.Windows.Forms.GroupBox groupBox1;
		private ELLATRO.WinControl.MyNumericUpDown m_NumericUpDown_RunningCurrent;
		private System.Windows.Forms.Label runningCurrentLabel;
		private System.Windows.Forms.Label runningCurrentUnitLabel;
		private ELLATRO.WinControl.MyNumericUpDown m_NumericUpDown_IdleCurrent;
		private System.Windows.Forms.Label idleTorqueLabel;
		private System.Windows.Forms.Label maxAccelDecelPowerUpLabel;
		private ELLATRO.WinControl.MyNumericUpDown m_NumericUpDown_IdleCurrentDelay;
		private System.Windows.Forms.Label idleTorqueDelayLabel;
		private System.Windows.Forms.Label accelDecelTorqueLabel;
		private ELLATRO.WinControl.MyNumericUpDown m_NumericUpDown_AccelDecelCurrent;
		private System.Windows.Forms.Label maxAccelDecelTorqueLabel;
		private System.Windows.Forms.Label maxAccelDecelWorkingLabel;
		private System.Windows.Forms.Label torqueLabel;
		private ELLATRO.WinControl.AccelerationEditor m_AccelerationEditor_MaxAccelDecel;
		private ELLATRO.WinControl.MyNumericUpDown m_NumericUpDown_LoadInertia;
		private ELLATRO.WinControl.MyNumericUpDown m_NumericUpDown_Inertia;
		private ELLATRO.WinControl.MyComboBox m_ComboBox_LoadInertiaUnit;
		private ELLATRO.WinControl.MyComboBox m_ComboBox_InertiaUnit;
		/// <summary>
		/// Backing value for IntegratedMotor_YN; when true, OK_Click leaves m_MotorInfo untouched
		/// and the motor-selection controls stay disabled.
		/// </summary>
		private bool m_IntegratedMotor_YN=false;
		/// <summary>
		/// Motor being edited; stays null until the MotorInfo property is set, and OK_Click either
		/// replaces it from the catalogue or writes the custom fields into it.
		/// </summary>
		private ELLATRO.STConfigurator.Model.MotorInfo m_MotorInfo=null;
		/// <summary>
		/// Backing value for ExistsEncoder, which decides whether the three encoder group boxes are
		/// shown and how tall the dialog is.
		/// </summary>
		private bool m_ExistsEncoder=true;
		/// <summary>
		/// Encoder-fault settings; starts as a fresh object so OK_Click can fill it even if the
		/// caller never assigned one.
		/// </summary>
		private ELLATRO.STConfigurator.Model.EncoderFunctionInfo m_EncoderFunctionInfo = new STConfigurator.Model.EncoderFunctionInfo();

        #region 操作标记
        /// <summary>
        /// Whether the configuration has been changed.
        /// </summary>
        private bool _ConfigChanged = false;
        #endregion
        #endregion

        #region Function
        /// <summary>
        /// Clean the component.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
		{
			// disposing is true only on an explicit Dispose call, the one time it is valid to
			// release the component container.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base Form then disposes the window handle and the child controls added in
			// InitializeComponent.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotorEditorForm));
            this.sismicSettingGroupBox = new System.Windows.Forms.GroupBox();
            this.stallDetectionLabel = new System.Windows.Forms.Label();
            this.faultThresholdSearchingLabel = new System.Windows.Forms.Label();
            this.m_NumericUpDown_EncoderAttempts = new ELLATRO.WinControl.MyNumericUpDown();
            this.m_NumericUpDown_MaxTorquePercentage = new ELLATRO.WinControl.MyNumericUpDown();
            this.attemptsFaultCheckBox = new System.Windows.Forms.CheckBox();
            this.correctCheckBox = new System.Windows.Forms.CheckBox();
            this.blockGroupBox = new System.Windows.Forms.GroupBox();
            this.stallDetectionCheckBox = new System.Windows.Forms.CheckBox();
            this.receivedMessageGroupBox = new System.Windows.Forms.GroupBox();
            this.m_TextBox_PartNumber = new System.Windows.Forms.TextBox();
            this.m_GroupBox_WaveformSmoothing = new System.Windows.Forms.GroupBox();
            this.m_WaveFormSmoothingWizardButton = new System.Windows.Forms.Button();
            this.waveformSmoothingPhaseLabel = new System.Windows.Forms.Label();
            this.m_NumericUpDown_WaveFormSmoothingPhase = new ELLATRO.WinControl.MyNumericUpDown();
            this.waveformSmoothingGainLabel = new System.Windows.Forms.Label();
            this.m_NumericUpDown_WaveFormSmoothingGain = new ELLATRO.WinControl.MyNumericUpDown();
            this.m_GroupBox_MotorInertiaSetting = new System.Windows.Forms.GroupBox();
            this.m_ComboBox_LoadInertiaUnit = new ELLATRO.WinControl.MyComboBox();
            this.m_NumericUpDown_LoadInertia = new ELLATRO.WinControl.MyNumericUpDown();
            this.m_TrackBar_PWMMaxOutput = new ELLATRO.WinControl.NumericTrackBar();
            this.m_GroupBox_LeadAngle = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.m_NumericUpDown_LeadAngleRps = new ELLATRO.WinControl.MyNumericUpDown();
            this.leadAtRPSlabel = new System.Windows.Forms.Label();
            this.m_NumericUpDown_LeadAngleDeg = new ELLATRO.WinControl.MyNumericUpDown();
            this.rotorInertialabel = new System.Windows.Forms.Label();
            this.m_NumericUpDown_RatedCurrent = new ELLATRO.WinControl.TorqueEditor();
            this.ratedCurrentLabel = new System.Windows.Forms.Label();
            this.ratedVoltageLabel = new System.Windows.Forms.Label();
            this.ratedPowerlabel = new System.Windows.Forms.Label();
            this.ratedSpeedlabel = new System.Windows.Forms.Label();
            this.ratedCurrentUnitLabel = new System.Windows.Forms.Label();
            this.m_NumericUpDown_RotorInertia = new ELLATRO.WinControl.MyNumericUpDown();
            this.m_CheckBox_IncludeRotorInertia = new System.Windows.Forms.CheckBox();
            this.m_CheckBox_IncludeLeadAngle = new System.Windows.Forms.CheckBox();
            this.m_ComboBox_StandardMotors = new System.Windows.Forms.ComboBox();
            this.m_GroupBox_MotorTuningSetting = new System.Windows.Forms.GroupBox();
            this.m_ComboBox_InertiaUnit = new ELLATRO.WinControl.MyComboBox();
            this.m_NumericUpDown_Inertia = new ELLATRO.WinControl.MyNumericUpDown();
            this.m_NumericUpDown_Ratio = new ELLATRO.WinControl.MyNumericUpDown();
            this.m_RadioButton_CustomizedDesign = new System.Windows.Forms.RadioButton();
            this.m_RadioButton_ComputeByInertia = new System.Windows.Forms.RadioButton();
            this.ratioLabel = new System.Windows.Forms.Label();
            this.m_RadioButton_GeneralPurposeMotor = new System.Windows.Forms.RadioButton();
            this.m_RadioButton_SM23165 = new System.Windows.Forms.RadioButton();
            this.encoderMultiplierGroupBox = new System.Windows.Forms.GroupBox();
            this.diameterLabel = new System.Windows.Forms.Label();
            this.m_NumericUpDown_MaxCurrent_EncFunction = new ELLATRO.WinControl.MyNumericUpDown();
            this.encoderPanel = new System.Windows.Forms.Panel();
            this.emp2000LeftShaftPictureBox = new System.Windows.Forms.PictureBox();
            this.m_ComboBox_EncoderLeadUnit = new ELLATRO.WinControl.RadioButtonList();
            this.label4 = new System.Windows.Forms.Label();
            this.m_CheckBox_GradeF1 = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.m_Button_Cancel = new System.Windows.Forms.Button();
            this.m_Button_OK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_AccelerationEditor_MaxAccelDecel = new ELLATRO.WinControl.AccelerationEditor();
            this.m_NumericUpDown_AccelDecelCurrent = new ELLATRO.WinControl.MyNumericUpDown();
            this.maxAccelDecelTorqueLabel = new System.Windows.Forms.Label();
            this.m_NumericUpDown_IdleCurrentDelay = new ELLATRO.WinControl.MyNumericUpDown();
            this.idleTorqueDelayLabel = new System.Windows.Forms.Label();
            this.m_NumericUpDown_IdleCurrent = new ELLATRO.WinControl.MyNumericUpDown();
            this.idleTorqueLabel = new System.Windows.Forms.Label();
            this.m_NumericUpDown_RunningCurrent = new ELLATRO.WinControl.MyNumericUpDown();
            this.torqueLabel = new System.Windows.Forms.Label();
            this.maxAccelDecelWorkingLabel = new System.Windows.Forms.Label();
            this.accelDecelTorqueLabel = new System.Windows.Forms.Label();
            this.maxAccelDecelPowerUpLabel = new System.Windows.Forms.Label();
            this.runningCurrentLabel = new System.Windows.Forms.Label();
            this.runningCurrentUnitLabel = new System.Windows.Forms.Label();
            this.sismicSettingGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_EncoderAttempts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_MaxTorquePercentage)).BeginInit();
            this.blockGroupBox.SuspendLayout();
            this.receivedMessageGroupBox.SuspendLayout();
            this.m_GroupBox_WaveformSmoothing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_WaveFormSmoothingPhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_WaveFormSmoothingGain)).BeginInit();
            this.m_GroupBox_MotorInertiaSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_LoadInertia)).BeginInit();
            this.m_GroupBox_LeadAngle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_LeadAngleRps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_LeadAngleDeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_RotorInertia)).BeginInit();
            this.m_GroupBox_MotorTuningSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_Inertia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_Ratio)).BeginInit();
            this.encoderMultiplierGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_MaxCurrent_EncFunction)).BeginInit();
            this.encoderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.emp2000LeftShaftPictureBox)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_AccelDecelCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_IdleCurrentDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_IdleCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_RunningCurrent)).BeginInit();
            this.SuspendLayout();
            // 
            // sismicSettingGroupBox
            // 
            this.sismicSettingGroupBox.Controls.Add(this.stallDetectionLabel);
            this.sismicSettingGroupBox.Controls.Add(this.faultThresholdSearchingLabel);
            this.sismicSettingGroupBox.Controls.Add(this.m_NumericUpDown_EncoderAttempts);
            this.sismicSettingGroupBox.Controls.Add(this.m_NumericUpDown_MaxTorquePercentage);
            this.sismicSettingGroupBox.Controls.Add(this.attemptsFaultCheckBox);
            this.sismicSettingGroupBox.Controls.Add(this.correctCheckBox);
            this.sismicSettingGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sismicSettingGroupBox.Location = new System.Drawing.Point(12, 601);
            this.sismicSettingGroupBox.Name = "sismicSettingGroupBox";
            this.sismicSettingGroupBox.Size = new System.Drawing.Size(620, 64);
            this.sismicSettingGroupBox.TabIndex = 122;
            this.sismicSettingGroupBox.TabStop = false;
            this.sismicSettingGroupBox.Text = "Encoder Faults";
            // 
            // stallDetectionLabel
            // 
            this.stallDetectionLabel.AutoSize = true;
            this.stallDetectionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.stallDetectionLabel.Location = new System.Drawing.Point(491, 43);
            this.stallDetectionLabel.Name = "stallDetectionLabel";
            this.stallDetectionLabel.Size = new System.Drawing.Size(35, 14);
            this.stallDetectionLabel.TabIndex = 22;
            this.stallDetectionLabel.Text = "Limit:";
            // 
            // faultThresholdSearchingLabel
            // 
            this.faultThresholdSearchingLabel.AutoSize = true;
            this.faultThresholdSearchingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.faultThresholdSearchingLabel.Location = new System.Drawing.Point(491, 21);
            this.faultThresholdSearchingLabel.Name = "faultThresholdSearchingLabel";
            this.faultThresholdSearchingLabel.Size = new System.Drawing.Size(45, 14);
            this.faultThresholdSearchingLabel.TabIndex = 21;
            this.faultThresholdSearchingLabel.Text = "Count:";
            // 
            // m_NumericUpDown_EncoderAttempts
            // 
            this.m_NumericUpDown_EncoderAttempts.DefaultValue = 0D;
            this.m_NumericUpDown_EncoderAttempts.Enabled = false;
            this.m_NumericUpDown_EncoderAttempts.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_NumericUpDown_EncoderAttempts.Increment = 1D;
            this.m_NumericUpDown_EncoderAttempts.Location = new System.Drawing.Point(420, 38);
            this.m_NumericUpDown_EncoderAttempts.Maximum = 32000D;
            this.m_NumericUpDown_EncoderAttempts.Minimum = 1D;
            this.m_NumericUpDown_EncoderAttempts.Name = "m_NumericUpDown_EncoderAttempts";
            this.m_NumericUpDown_EncoderAttempts.Size = new System.Drawing.Size(65, 22);
            this.m_NumericUpDown_EncoderAttempts.TabIndex = 38;
            this.m_NumericUpDown_EncoderAttempts.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_NumericUpDown_EncoderAttempts.Value = 2D;
            // 
            // m_NumericUpDown_MaxTorquePercentage
            // 
            this.m_NumericUpDown_MaxTorquePercentage.DefaultValue = 0D;
            this.m_NumericUpDown_MaxTorquePercentage.Enabled = false;
            this.m_NumericUpDown_MaxTorquePercentage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_NumericUpDown_MaxTorquePercentage.Increment = 1D;
            this.m_NumericUpDown_MaxTorquePercentage.Location = new System.Drawing.Point(420, 15);
            this.m_NumericUpDown_MaxTorquePercentage.Maximum = 100D;
            this.m_NumericUpDown_MaxTorquePercentage.Minimum = 10D;
            this.m_NumericUpDown_MaxTorquePercentage.Name = "m_NumericUpDown_MaxTorquePercentage";
            this.m_NumericUpDown_MaxTorquePercentage.Size = new System.Drawing.Size(65, 22);
            this.m_NumericUpDown_MaxTorquePercentage.TabIndex = 36;
            this.m_NumericUpDown_MaxTorquePercentage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_NumericUpDown_MaxTorquePercentage.Value = 100D;
            // 
            // attemptsFaultCheckBox
            // 
            this.attemptsFaultCheckBox.AutoSize = true;
            this.attemptsFaultCheckBox.Enabled = false;
            this.attemptsFaultCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.attemptsFaultCheckBox.Location = new System.Drawing.Point(6, 42);
            this.attemptsFaultCheckBox.Name = "attemptsFaultCheckBox";
            this.attemptsFaultCheckBox.Size = new System.Drawing.Size(297, 18);
            this.attemptsFaultCheckBox.TabIndex = 37;
            this.attemptsFaultCheckBox.Text = "Generate Fault after attempts are exceeded";
            this.attemptsFaultCheckBox.UseVisualStyleBackColor = true;
            this.attemptsFaultCheckBox.CheckedChanged += new System.EventHandler(this.faultCheckBox_CheckedChanged);
            // 
            // correctCheckBox
            // 
            this.correctCheckBox.AutoSize = true;
            this.correctCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.correctCheckBox.Location = new System.Drawing.Point(6, 20);
            this.correctCheckBox.Name = "correctCheckBox";
            this.correctCheckBox.Size = new System.Drawing.Size(361, 18);
            this.correctCheckBox.TabIndex = 35;
            this.correctCheckBox.Text = "Enable Correction based on Maximum Available Torque Level";
            this.correctCheckBox.UseVisualStyleBackColor = true;
            this.correctCheckBox.CheckedChanged += new System.EventHandler(this.correctCheckBox_CheckedChanged);
            // 
            // blockGroupBox
            // 
            this.blockGroupBox.Controls.Add(this.stallDetectionCheckBox);
            this.blockGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.blockGroupBox.Location = new System.Drawing.Point(12, 553);
            this.blockGroupBox.Name = "blockGroupBox";
            this.blockGroupBox.Size = new System.Drawing.Size(620, 42);
            this.blockGroupBox.TabIndex = 121;
            this.blockGroupBox.TabStop = false;
            this.blockGroupBox.Text = "Encoder Fault Action";
            // 
            // stallDetectionCheckBox
            // 
            this.stallDetectionCheckBox.AutoSize = true;
            this.stallDetectionCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.stallDetectionCheckBox.Location = new System.Drawing.Point(6, 20);
            this.stallDetectionCheckBox.Name = "stallDetectionCheckBox";
            this.stallDetectionCheckBox.Size = new System.Drawing.Size(317, 18);
            this.stallDetectionCheckBox.TabIndex = 34;
            this.stallDetectionCheckBox.Text = "Motor Stall Detection (block encoder corrections)";
            this.stallDetectionCheckBox.UseVisualStyleBackColor = true;
            this.stallDetectionCheckBox.CheckedChanged += new System.EventHandler(this.stallDetectionCheckBox_CheckedChanged);
            // 
            // receivedMessageGroupBox
            // 
            this.receivedMessageGroupBox.Controls.Add(this.m_TextBox_PartNumber);
            this.receivedMessageGroupBox.Controls.Add(this.m_GroupBox_WaveformSmoothing);
            this.receivedMessageGroupBox.Controls.Add(this.m_GroupBox_MotorInertiaSetting);
            this.receivedMessageGroupBox.Controls.Add(this.m_CheckBox_IncludeRotorInertia);
            this.receivedMessageGroupBox.Controls.Add(this.m_CheckBox_IncludeLeadAngle);
            this.receivedMessageGroupBox.Controls.Add(this.m_ComboBox_StandardMotors);
            this.receivedMessageGroupBox.Controls.Add(this.m_GroupBox_MotorTuningSetting);
            this.receivedMessageGroupBox.Controls.Add(this.m_RadioButton_GeneralPurposeMotor);
            this.receivedMessageGroupBox.Controls.Add(this.m_RadioButton_SM23165);
            this.receivedMessageGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.receivedMessageGroupBox.Location = new System.Drawing.Point(12, 12);
            this.receivedMessageGroupBox.Name = "receivedMessageGroupBox";
            this.receivedMessageGroupBox.Size = new System.Drawing.Size(620, 270);
            this.receivedMessageGroupBox.TabIndex = 120;
            this.receivedMessageGroupBox.TabStop = false;
            this.receivedMessageGroupBox.Text = "Motor Tuning Setting";
            // 
            // m_TextBox_PartNumber
            // 
            this.m_TextBox_PartNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_TextBox_PartNumber.BackColor = System.Drawing.SystemColors.Window;
            this.m_TextBox_PartNumber.Enabled = false;
            this.m_TextBox_PartNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_TextBox_PartNumber.Location = new System.Drawing.Point(119, 46);
            this.m_TextBox_PartNumber.MaxLength = 13;
            this.m_TextBox_PartNumber.Name = "m_TextBox_PartNumber";
            this.m_TextBox_PartNumber.Size = new System.Drawing.Size(177, 22);
            this.m_TextBox_PartNumber.TabIndex = 20;
            this.m_TextBox_PartNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TextBox_PartNumber.TextChanged += new System.EventHandler(this.partNumberTextBox_TextChanged);
            // 
            // m_GroupBox_WaveformSmoothing
            // 
            this.m_GroupBox_WaveformSmoothing.Controls.Add(this.m_WaveFormSmoothingWizardButton);
            this.m_GroupBox_WaveformSmoothing.Controls.Add(this.waveformSmoothingPhaseLabel);
            this.m_GroupBox_WaveformSmoothing.Controls.Add(this.m_NumericUpDown_WaveFormSmoothingPhase);
            this.m_GroupBox_WaveformSmoothing.Controls.Add(this.waveformSmoothingGainLabel);
            this.m_GroupBox_WaveformSmoothing.Controls.Add(this.m_NumericUpDown_WaveFormSmoothingGain);
            this.m_GroupBox_WaveformSmoothing.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBox_WaveformSmoothing.Location = new System.Drawing.Point(303, 183);
            this.m_GroupBox_WaveformSmoothing.Name = "m_GroupBox_WaveformSmoothing";
            this.m_GroupBox_WaveformSmoothing.Size = new System.Drawing.Size(311, 79);
            this.m_GroupBox_WaveformSmoothing.TabIndex = 112;
            this.m_GroupBox_WaveformSmoothing.TabStop = false;
            this.m_GroupBox_WaveformSmoothing.Text = "Waveform Smoothing";
            // 
            // m_WaveFormSmoothingWizardButton
            // 
            this.m_WaveFormSmoothingWizardButton.BackColor = System.Drawing.Color.Transparent;
            this.m_WaveFormSmoothingWizardButton.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.m_WaveFormSmoothingWizardButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_WaveFormSmoothingWizardButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_WaveFormSmoothingWizardButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_WaveFormSmoothingWizardButton.Location = new System.Drawing.Point(218, 48);
            this.m_WaveFormSmoothingWizardButton.Name = "m_WaveFormSmoothingWizardButton";
            this.m_WaveFormSmoothingWizardButton.Size = new System.Drawing.Size(64, 24);
            this.m_WaveFormSmoothingWizardButton.TabIndex = 27;
            this.m_WaveFormSmoothingWizardButton.Text = "Wizard";
            this.m_WaveFormSmoothingWizardButton.UseVisualStyleBackColor = false;
            this.m_WaveFormSmoothingWizardButton.Click += new System.EventHandler(this.m_WaveFormSmoothingWizardButton_Click);
            // 
            // waveformSmoothingPhaseLabel
            // 
            this.waveformSmoothingPhaseLabel.AutoSize = true;
            this.waveformSmoothingPhaseLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.waveformSmoothingPhaseLabel.Location = new System.Drawing.Point(6, 54);
            this.waveformSmoothingPhaseLabel.Name = "waveformSmoothingPhaseLabel";
            this.waveformSmoothingPhaseLabel.Size = new System.Drawing.Size(93, 14);
            this.waveformSmoothingPhaseLabel.TabIndex = 115;
            this.waveformSmoothingPhaseLabel.Text = "Phase:";
            this.waveformSmoothingPhaseLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_NumericUpDown_WaveFormSmoothingPhase
            // 
            this.m_NumericUpDown_WaveFormSmoothingPhase.DefaultValue = 0D;
            this.m_NumericUpDown_WaveFormSmoothingPhase.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_NumericUpDown_WaveFormSmoothingPhase.Increment = 1D;
            this.m_NumericUpDown_WaveFormSmoothingPhase.Location = new System.Drawing.Point(102, 50);
            this.m_NumericUpDown_WaveFormSmoothingPhase.Maximum = 255D;
            this.m_NumericUpDown_WaveFormSmoothingPhase.Minimum = -255D;
            this.m_NumericUpDown_WaveFormSmoothingPhase.Name = "m_NumericUpDown_WaveFormSmoothingPhase";
            this.m_NumericUpDown_WaveFormSmoothingPhase.Size = new System.Drawing.Size(80, 22);
            this.m_NumericUpDown_WaveFormSmoothingPhase.TabIndex = 26;
            this.m_NumericUpDown_WaveFormSmoothingPhase.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_NumericUpDown_WaveFormSmoothingPhase.Value = 0D;
            this.m_NumericUpDown_WaveFormSmoothingPhase.ValueChanged += new System.EventHandler(this.m_NumericUpDown_WaveFormSmoothingPhase_ValueChanged);
            // 
            // waveformSmoothingGainLabel
            // 
            this.waveformSmoothingGainLabel.AutoSize = true;
            this.waveformSmoothingGainLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.waveformSmoothingGainLabel.Location = new System.Drawing.Point(6, 26);
            this.waveformSmoothingGainLabel.Name = "waveformSmoothingGainLabel";
            this.waveformSmoothingGainLabel.Size = new System.Drawing.Size(84, 14);
            this.waveformSmoothingGainLabel.TabIndex = 113;
            this.waveformSmoothingGainLabel.Text = "Gain:";
            this.waveformSmoothingGainLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_NumericUpDown_WaveFormSmoothingGain
            // 
            this.m_NumericUpDown_WaveFormSmoothingGain.DefaultValue = 0D;
            this.m_NumericUpDown_WaveFormSmoothingGain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_NumericUpDown_WaveFormSmoothingGain.Increment = 1D;
            this.m_NumericUpDown_WaveFormSmoothingGain.Location = new System.Drawing.Point(102, 21);
            this.m_NumericUpDown_WaveFormSmoothingGain.Maximum = 32767D;
            this.m_NumericUpDown_WaveFormSmoothingGain.Minimum = 0D;
            this.m_NumericUpDown_WaveFormSmoothingGain.Name = "m_NumericUpDown_WaveFormSmoothingGain";
            this.m_NumericUpDown_WaveFormSmoothingGain.Size = new System.Drawing.Size(80, 22);
            this.m_NumericUpDown_WaveFormSmoothingGain.TabIndex = 25;
            this.m_NumericUpDown_WaveFormSmoothingGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_NumericUpDown_WaveFormSmoothingGain.Value = 0D;
            this.m_NumericUpDown_WaveFormSmoothingGain.ValueChanged += new System.EventHandler(this.m_NumericUpDown_WaveFormSmoothingGain_ValueChanged);
            // 
            // m_GroupBox_MotorInertiaSetting
            // 
            this.m_GroupBox_MotorInertiaSetting.Controls.Add(this.m_ComboBox_LoadInertiaUnit);
            this.m_GroupBox_MotorInertiaSetting.Controls.Add(this.m_NumericUpDown_LoadInertia);
            this.m_GroupBox_MotorInertiaSetting.Controls.Add(this.m_TrackBar_PWMMaxOutput);
            this.m_GroupBox_MotorInertiaSetting.Controls.Add(this.m_GroupBox_LeadAngle);
            this.m_GroupBox_MotorInertiaSetting.Controls.Add(this.rotorInertialabel);
            this.m_GroupBox_MotorInertiaSetting.Controls.Add(this.m_NumericUpDown_RatedCurrent);
            this.m_GroupBox_MotorInertiaSetting.Controls.Add(this.ratedCurrentLabel);
            this.m_GroupBox_MotorInertiaSetting.Controls.Add(this.ratedVoltageLabel);
            this.m_GroupBox_MotorInertiaSetting.Controls.Add(this.ratedPowerlabel);
            this.m_GroupBox_MotorInertiaSetting.Controls.Add(this.ratedSpeedlabel);
            this.m_GroupBox_MotorInertiaSetting.Controls.Add(this.ratedCurrentUnitLabel);
            this.m_GroupBox_MotorInertiaSetting.Controls.Add(this.m_NumericUpDown_RotorInertia);
            this.m_GroupBox_MotorInertiaSetting.Location = new System.Drawing.Point(7, 70);
            this.m_GroupBox_MotorInertiaSetting.Name = "m_GroupBox_MotorInertiaSetting";
            this.m_GroupBox_MotorInertiaSetting.Size = new System.Drawing.Size(608, 107);
            this.m_GroupBox_MotorInertiaSetting.TabIndex = 108;
            this.m_GroupBox_MotorInertiaSetting.TabStop = false;
            this.m_GroupBox_MotorInertiaSetting.Text = "Selected Standard Motor Parameters";
            // 
            // m_ComboBox_LoadInertiaUnit
            // 
            this.m_ComboBox_LoadInertiaUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ComboBox_LoadInertiaUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBox_LoadInertiaUnit.Enabled = false;
            this.m_ComboBox_LoadInertiaUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_ComboBox_LoadInertiaUnit.Items.AddRange(new object[] {
            "g•mm²",
            "oz•in²",
            "kg•cm²",
            "¡PFD²"});
            this.m_ComboBox_LoadInertiaUnit.Location = new System.Drawing.Point(191, 75);
            this.m_ComboBox_LoadInertiaUnit.Name = "m_ComboBox_LoadInertiaUnit";
            this.m_ComboBox_LoadInertiaUnit.Size = new System.Drawing.Size(86, 22);
            this.m_ComboBox_LoadInertiaUnit.TabIndex = 115;
            // 
            // m_NumericUpDown_LoadInertia
            // 
            this.m_NumericUpDown_LoadInertia.DecimalPlaces = 7;
            this.m_NumericUpDown_LoadInertia.DefaultValue = 0D;
            this.m_NumericUpDown_LoadInertia.Enabled = false;
            this.m_NumericUpDown_LoadInertia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_NumericUpDown_LoadInertia.Increment = 1D;
            this.m_NumericUpDown_LoadInertia.Location = new System.Drawing.Point(106, 75);
            this.m_NumericUpDown_LoadInertia.Maximum = 10000000000000D;
            this.m_NumericUpDown_LoadInertia.Minimum = 0D;
            this.m_NumericUpDown_LoadInertia.Name = "m_NumericUpDown_LoadInertia";
            this.m_NumericUpDown_LoadInertia.Size = new System.Drawing.Size(79, 22);
            this.m_NumericUpDown_LoadInertia.TabIndex = 114;
            this.m_NumericUpDown_LoadInertia.Value = 0D;
            // 
            // m_TrackBar_PWMMaxOutput
            // 
            this.m_TrackBar_PWMMaxOutput.ControlBackColor = System.Drawing.SystemColors.Window;
            this.m_TrackBar_PWMMaxOutput.DefaultValue = 0D;
            this.m_TrackBar_PWMMaxOutput.Enabled = false;
            this.m_TrackBar_PWMMaxOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_TrackBar_PWMMaxOutput.Increment = 1D;
            this.m_TrackBar_PWMMaxOutput.LargeChange = 5D;
            this.m_TrackBar_PWMMaxOutput.Location = new System.Drawing.Point(411, 20);
            this.m_TrackBar_PWMMaxOutput.Maximum = 100D;
            this.m_TrackBar_PWMMaxOutput.Minimum = 0D;
            this.m_TrackBar_PWMMaxOutput.Name = "m_TrackBar_PWMMaxOutput";
            this.m_TrackBar_PWMMaxOutput.Size = new System.Drawing.Size(120, 23);
            this.m_TrackBar_PWMMaxOutput.SmallChange = 1D;
            this.m_TrackBar_PWMMaxOutput.TabIndex = 28;
            this.m_TrackBar_PWMMaxOutput.TextAbsoluteWidth = 60;
            this.m_TrackBar_PWMMaxOutput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TrackBar_PWMMaxOutput.TextWidthMode = ELLATRO.WinControl.NumericTrackBar.EnumTextWidthMode.Percent;
            this.m_TrackBar_PWMMaxOutput.TickFrequency = 10D;
            this.m_TrackBar_PWMMaxOutput.Value = 100D;
            this.m_TrackBar_PWMMaxOutput.Visible = false;
            this.m_TrackBar_PWMMaxOutput.ValueChanged += new System.EventHandler(this.m_TrackBar_PWMMaxOutput_ValueChanged);
            // 
            // m_GroupBox_LeadAngle
            // 
            this.m_GroupBox_LeadAngle.Controls.Add(this.label8);
            this.m_GroupBox_LeadAngle.Controls.Add(this.m_NumericUpDown_LeadAngleRps);
            this.m_GroupBox_LeadAngle.Controls.Add(this.leadAtRPSlabel);
            this.m_GroupBox_LeadAngle.Controls.Add(this.m_NumericUpDown_LeadAngleDeg);
            this.m_GroupBox_LeadAngle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_GroupBox_LeadAngle.Location = new System.Drawing.Point(304, 52);
            this.m_GroupBox_LeadAngle.Name = "m_GroupBox_LeadAngle";
            this.m_GroupBox_LeadAngle.Size = new System.Drawing.Size(298, 49);
            this.m_GroupBox_LeadAngle.TabIndex = 113;
            this.m_GroupBox_LeadAngle.TabStop = false;
            this.m_GroupBox_LeadAngle.Text = "Lead Angle";
            this.m_GroupBox_LeadAngle.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(227, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 14);
            this.label8.TabIndex = 22;
            this.label8.Text = "at RPS:";
            // 
            // m_NumericUpDown_LeadAngleRps
            // 
            this.m_NumericUpDown_LeadAngleRps.DefaultValue = 0D;
            this.m_NumericUpDown_LeadAngleRps.Enabled = false;
            this.m_NumericUpDown_LeadAngleRps.Increment = 1D;
            this.m_NumericUpDown_LeadAngleRps.Location = new System.Drawing.Point(156, 23);
            this.m_NumericUpDown_LeadAngleRps.Maximum = 100D;
            this.m_NumericUpDown_LeadAngleRps.Minimum = 5D;
            this.m_NumericUpDown_LeadAngleRps.Name = "m_NumericUpDown_LeadAngleRps";
            this.m_NumericUpDown_LeadAngleRps.Size = new System.Drawing.Size(65, 22);
            this.m_NumericUpDown_LeadAngleRps.TabIndex = 30;
            this.m_NumericUpDown_LeadAngleRps.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_NumericUpDown_LeadAngleRps.Value = 25D;
            this.m_NumericUpDown_LeadAngleRps.ValueChanged += new System.EventHandler(this.m_NumericUpDown_LeadAngleRps_ValueChanged);
            // 
            // leadAtRPSlabel
            // 
            this.leadAtRPSlabel.AutoSize = true;
            this.leadAtRPSlabel.Location = new System.Drawing.Point(79, 25);
            this.leadAtRPSlabel.Name = "leadAtRPSlabel";
            this.leadAtRPSlabel.Size = new System.Drawing.Size(70, 14);
            this.leadAtRPSlabel.TabIndex = 20;
            this.leadAtRPSlabel.Text = "Starting at:";
            // 
            // m_NumericUpDown_LeadAngleDeg
            // 
            this.m_NumericUpDown_LeadAngleDeg.DefaultValue = 0D;
            this.m_NumericUpDown_LeadAngleDeg.Enabled = false;
            this.m_NumericUpDown_LeadAngleDeg.Increment = 1D;
            this.m_NumericUpDown_LeadAngleDeg.Location = new System.Drawing.Point(8, 23);
            this.m_NumericUpDown_LeadAngleDeg.Maximum = 360D;
            this.m_NumericUpDown_LeadAngleDeg.Minimum = 45D;
            this.m_NumericUpDown_LeadAngleDeg.Name = "m_NumericUpDown_LeadAngleDeg";
            this.m_NumericUpDown_LeadAngleDeg.Size = new System.Drawing.Size(65, 22);
            this.m_NumericUpDown_LeadAngleDeg.TabIndex = 29;
            this.m_NumericUpDown_LeadAngleDeg.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_NumericUpDown_LeadAngleDeg.Value = 120D;
            this.m_NumericUpDown_LeadAngleDeg.ValueChanged += new System.EventHandler(this.m_NumericUpDown_LeadAngleDeg_ValueChanged);
            // 
            // rotorInertialabel
            // 
            this.rotorInertialabel.AutoSize = true;
            this.rotorInertialabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.rotorInertialabel.Location = new System.Drawing.Point(4, 77);
            this.rotorInertialabel.Name = "rotorInertialabel";
            this.rotorInertialabel.Size = new System.Drawing.Size(76, 14);
            this.rotorInertialabel.TabIndex = 24;
            this.rotorInertialabel.Text = "Rotor Inertia:";
            this.rotorInertialabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_NumericUpDown_RatedCurrent
            // 
            this.m_NumericUpDown_RatedCurrent.BackColor = System.Drawing.Color.Transparent;
            this.m_NumericUpDown_RatedCurrent.ControlBackColor = System.Drawing.SystemColors.Window;
            this.m_NumericUpDown_RatedCurrent.DecimalPlaces = 3;
            this.m_NumericUpDown_RatedCurrent.DefaultValue = 0D;
            this.m_NumericUpDown_RatedCurrent.Enabled = false;
            this.m_NumericUpDown_RatedCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_NumericUpDown_RatedCurrent.Location = new System.Drawing.Point(107, 47);
            this.m_NumericUpDown_RatedCurrent.Maximum = 1000D;
            this.m_NumericUpDown_RatedCurrent.Minimum = 1E-07D;
            this.m_NumericUpDown_RatedCurrent.Name = "m_NumericUpDown_RatedCurrent";
            this.m_NumericUpDown_RatedCurrent.Size = new System.Drawing.Size(170, 22);
            this.m_NumericUpDown_RatedCurrent.TabIndex = 21;
            this.m_NumericUpDown_RatedCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_NumericUpDown_RatedCurrent.Value = 0.01D;
            this.m_NumericUpDown_RatedCurrent.ValueChanged += new System.EventHandler(this.m_NumericUpDown_RatedCurrent_ValueChanged);
            // 
            // ratedCurrentLabel
            // 
            this.ratedCurrentLabel.AutoSize = true;
            this.ratedCurrentLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.ratedCurrentLabel.Location = new System.Drawing.Point(4, 50);
            this.ratedCurrentLabel.Name = "ratedCurrentLabel";
            this.ratedCurrentLabel.Size = new System.Drawing.Size(91, 14);
            this.ratedCurrentLabel.TabIndex = 23;
            this.ratedCurrentLabel.Text = "Rated Current:";
            this.ratedCurrentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ratedVoltageLabel
            // 
            this.ratedVoltageLabel.AutoSize = true;
            this.ratedVoltageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.ratedVoltageLabel.Location = new System.Drawing.Point(537, 24);
            this.ratedVoltageLabel.Name = "ratedVoltageLabel";
            this.ratedVoltageLabel.Size = new System.Drawing.Size(19, 14);
            this.ratedVoltageLabel.TabIndex = 20;
            this.ratedVoltageLabel.Text = "V!";
            this.ratedVoltageLabel.Visible = false;
            // 
            // ratedPowerlabel
            // 
            this.ratedPowerlabel.AutoSize = true;
            this.ratedPowerlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.ratedPowerlabel.Location = new System.Drawing.Point(302, 23);
            this.ratedPowerlabel.Name = "ratedPowerlabel";
            this.ratedPowerlabel.Size = new System.Drawing.Size(103, 14);
            this.ratedPowerlabel.TabIndex = 22;
            this.ratedPowerlabel.Text = "Maximum Load:";
            this.ratedPowerlabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ratedPowerlabel.Visible = false;
            // 
            // ratedSpeedlabel
            // 
            this.ratedSpeedlabel.AutoSize = true;
            this.ratedSpeedlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.ratedSpeedlabel.Location = new System.Drawing.Point(4, 23);
            this.ratedSpeedlabel.Name = "ratedSpeedlabel";
            this.ratedSpeedlabel.Size = new System.Drawing.Size(102, 14);
            this.ratedSpeedlabel.TabIndex = 21;
            this.ratedSpeedlabel.Text = "Selected Motor:";
            this.ratedSpeedlabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ratedCurrentUnitLabel
            // 
            this.ratedCurrentUnitLabel.AutoSize = true;
            this.ratedCurrentUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.ratedCurrentUnitLabel.Location = new System.Drawing.Point(193, 23);
            this.ratedCurrentUnitLabel.Name = "ratedCurrentUnitLabel";
            this.ratedCurrentUnitLabel.Size = new System.Drawing.Size(37, 14);
            this.ratedCurrentUnitLabel.TabIndex = 20;
            this.ratedCurrentUnitLabel.Text = "(Arms)";
            // 
            // m_NumericUpDown_RotorInertia
            // 
            this.m_NumericUpDown_RotorInertia.DecimalPlaces = 2;
            this.m_NumericUpDown_RotorInertia.DefaultValue = 0D;
            this.m_NumericUpDown_RotorInertia.Enabled = false;
            this.m_NumericUpDown_RotorInertia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_NumericUpDown_RotorInertia.Increment = 1D;
            this.m_NumericUpDown_RotorInertia.Location = new System.Drawing.Point(107, 20);
            this.m_NumericUpDown_RotorInertia.Maximum = 100D;
            this.m_NumericUpDown_RotorInertia.Minimum = 0.1D;
            this.m_NumericUpDown_RotorInertia.Name = "m_NumericUpDown_RotorInertia";
            this.m_NumericUpDown_RotorInertia.Size = new System.Drawing.Size(80, 22);
            this.m_NumericUpDown_RotorInertia.TabIndex = 18;
            this.m_NumericUpDown_RotorInertia.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_NumericUpDown_RotorInertia.Value = 2D;
            this.m_NumericUpDown_RotorInertia.ValueChanged += new System.EventHandler(this.m_NumericUpDown_RotorInertia_ValueChanged);
            // 
            // m_CheckBox_IncludeRotorInertia
            // 
            this.m_CheckBox_IncludeRotorInertia.AutoSize = true;
            this.m_CheckBox_IncludeRotorInertia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_CheckBox_IncludeRotorInertia.Location = new System.Drawing.Point(310, 21);
            this.m_CheckBox_IncludeRotorInertia.Name = "m_CheckBox_IncludeRotorInertia";
            this.m_CheckBox_IncludeRotorInertia.Size = new System.Drawing.Size(238, 18);
            this.m_CheckBox_IncludeRotorInertia.TabIndex = 23;
            this.m_CheckBox_IncludeRotorInertia.Text = "Include Rotor Inertia in Load Motion";
            this.m_CheckBox_IncludeRotorInertia.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_CheckBox_IncludeRotorInertia.UseVisualStyleBackColor = true;
            this.m_CheckBox_IncludeRotorInertia.CheckedChanged += new System.EventHandler(this.m_CheckBox_IncludeRotorInertia_CheckedChanged);
            // 
            // m_CheckBox_IncludeLeadAngle
            // 
            this.m_CheckBox_IncludeLeadAngle.AutoSize = true;
            this.m_CheckBox_IncludeLeadAngle.Checked = true;
            this.m_CheckBox_IncludeLeadAngle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_CheckBox_IncludeLeadAngle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_CheckBox_IncludeLeadAngle.Location = new System.Drawing.Point(310, 46);
            this.m_CheckBox_IncludeLeadAngle.Name = "m_CheckBox_IncludeLeadAngle";
            this.m_CheckBox_IncludeLeadAngle.Size = new System.Drawing.Size(166, 18);
            this.m_CheckBox_IncludeLeadAngle.TabIndex = 24;
            this.m_CheckBox_IncludeLeadAngle.Text = "Include Lead Angle";
            this.m_CheckBox_IncludeLeadAngle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_CheckBox_IncludeLeadAngle.UseVisualStyleBackColor = true;
            this.m_CheckBox_IncludeLeadAngle.CheckedChanged += new System.EventHandler(this.m_CheckBox_IncludeLeadAngle_CheckedChanged);
            // 
            // m_ComboBox_StandardMotors
            // 
            this.m_ComboBox_StandardMotors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBox_StandardMotors.Enabled = false;
            this.m_ComboBox_StandardMotors.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_ComboBox_StandardMotors.Location = new System.Drawing.Point(119, 20);
            this.m_ComboBox_StandardMotors.Name = "m_ComboBox_StandardMotors";
            this.m_ComboBox_StandardMotors.Size = new System.Drawing.Size(177, 22);
            this.m_ComboBox_StandardMotors.TabIndex = 43;
            this.m_ComboBox_StandardMotors.SelectedIndexChanged += new System.EventHandler(this.m_ComboBox_StandardMotors_SelectedIndexChanged);
            // 
            // m_GroupBox_MotorTuningSetting
            // 
            this.m_GroupBox_MotorTuningSetting.Controls.Add(this.m_ComboBox_InertiaUnit);
            this.m_GroupBox_MotorTuningSetting.Controls.Add(this.m_NumericUpDown_Inertia);
            this.m_GroupBox_MotorTuningSetting.Controls.Add(this.m_NumericUpDown_Ratio);
            this.m_GroupBox_MotorTuningSetting.Controls.Add(this.m_RadioButton_CustomizedDesign);
            this.m_GroupBox_MotorTuningSetting.Controls.Add(this.m_RadioButton_ComputeByInertia);
            this.m_GroupBox_MotorTuningSetting.Controls.Add(this.ratioLabel);
            this.m_GroupBox_MotorTuningSetting.Location = new System.Drawing.Point(7, 183);
            this.m_GroupBox_MotorTuningSetting.Name = "m_GroupBox_MotorTuningSetting";
            this.m_GroupBox_MotorTuningSetting.Size = new System.Drawing.Size(290, 78);
            this.m_GroupBox_MotorTuningSetting.TabIndex = 110;
            this.m_GroupBox_MotorTuningSetting.TabStop = false;
            this.m_GroupBox_MotorTuningSetting.Text = "Total Inertia(Rotor + Load)";
            // 
            // m_ComboBox_InertiaUnit
            // 
            this.m_ComboBox_InertiaUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ComboBox_InertiaUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBox_InertiaUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_ComboBox_InertiaUnit.Items.AddRange(new object[] {
            "g•mm²",
            "oz•in²",
            "kg•cm²",
            "¡PFD²"});
            this.m_ComboBox_InertiaUnit.Location = new System.Drawing.Point(117, 19);
            this.m_ComboBox_InertiaUnit.Name = "m_ComboBox_InertiaUnit";
            this.m_ComboBox_InertiaUnit.Size = new System.Drawing.Size(82, 22);
            this.m_ComboBox_InertiaUnit.TabIndex = 115;
            this.m_ComboBox_InertiaUnit.SelectedIndexChanged += new System.EventHandler(this.m_ComboBox_InertiaUnit_SelectedIndexChanged);
            // 
            // m_NumericUpDown_Inertia
            // 
            this.m_NumericUpDown_Inertia.DecimalPlaces = 7;
            this.m_NumericUpDown_Inertia.DefaultValue = 0D;
            this.m_NumericUpDown_Inertia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_NumericUpDown_Inertia.Increment = 1D;
            this.m_NumericUpDown_Inertia.Location = new System.Drawing.Point(26, 20);
            this.m_NumericUpDown_Inertia.Maximum = 999999D;
            this.m_NumericUpDown_Inertia.Minimum = 0D;
            this.m_NumericUpDown_Inertia.Name = "m_NumericUpDown_Inertia";
            this.m_NumericUpDown_Inertia.Size = new System.Drawing.Size(79, 22);
            this.m_NumericUpDown_Inertia.TabIndex = 114;
            this.m_NumericUpDown_Inertia.Value = 0D;
            this.m_NumericUpDown_Inertia.ValueChanged += new System.EventHandler(this.m_NumericUpDown_Inertia_ValueChanged);
            this.m_NumericUpDown_Inertia.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_NumericUpDown_Inertia_KeyUp);
            this.m_NumericUpDown_Inertia.Leave += new System.EventHandler(this.m_NumericUpDown_Inertia_Leave);
            // 
            // m_NumericUpDown_Ratio
            // 
            this.m_NumericUpDown_Ratio.DecimalPlaces = 2;
            this.m_NumericUpDown_Ratio.DefaultValue = 0D;
            this.m_NumericUpDown_Ratio.Enabled = false;
            this.m_NumericUpDown_Ratio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_NumericUpDown_Ratio.Increment = 1D;
            this.m_NumericUpDown_Ratio.Location = new System.Drawing.Point(26, 49);
            this.m_NumericUpDown_Ratio.Maximum = 20D;
            this.m_NumericUpDown_Ratio.Minimum = 0D;
            this.m_NumericUpDown_Ratio.Name = "m_NumericUpDown_Ratio";
            this.m_NumericUpDown_Ratio.Size = new System.Drawing.Size(80, 22);
            this.m_NumericUpDown_Ratio.TabIndex = 22;
            this.m_NumericUpDown_Ratio.Value = 1D;
            this.m_NumericUpDown_Ratio.ValueChanged += new System.EventHandler(this.m_NumericUpDown_Ratio_ValueChanged);
            // 
            // m_RadioButton_CustomizedDesign
            // 
            this.m_RadioButton_CustomizedDesign.AutoSize = true;
            this.m_RadioButton_CustomizedDesign.Location = new System.Drawing.Point(6, 53);
            this.m_RadioButton_CustomizedDesign.Name = "m_RadioButton_CustomizedDesign";
            this.m_RadioButton_CustomizedDesign.Size = new System.Drawing.Size(14, 13);
            this.m_RadioButton_CustomizedDesign.TabIndex = 44;
            this.m_RadioButton_CustomizedDesign.UseVisualStyleBackColor = true;
            this.m_RadioButton_CustomizedDesign.CheckedChanged += new System.EventHandler(this.m_RadioButton_CustomizedDesign_CheckedChanged);
            // 
            // m_RadioButton_ComputeByInertia
            // 
            this.m_RadioButton_ComputeByInertia.AutoSize = true;
            this.m_RadioButton_ComputeByInertia.Checked = true;
            this.m_RadioButton_ComputeByInertia.Location = new System.Drawing.Point(6, 25);
            this.m_RadioButton_ComputeByInertia.Name = "m_RadioButton_ComputeByInertia";
            this.m_RadioButton_ComputeByInertia.Size = new System.Drawing.Size(14, 13);
            this.m_RadioButton_ComputeByInertia.TabIndex = 43;
            this.m_RadioButton_ComputeByInertia.TabStop = true;
            this.m_RadioButton_ComputeByInertia.UseVisualStyleBackColor = true;
            this.m_RadioButton_ComputeByInertia.CheckedChanged += new System.EventHandler(this.m_RadioButton_ComputeByInertia_CheckedChanged);
            // 
            // ratioLabel
            // 
            this.ratioLabel.AutoSize = true;
            this.ratioLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.ratioLabel.Location = new System.Drawing.Point(117, 54);
            this.ratioLabel.Name = "ratioLabel";
            this.ratioLabel.Size = new System.Drawing.Size(82, 14);
            this.ratioLabel.TabIndex = 20;
            this.ratioLabel.Text = "Inertia Ratio";
            this.ratioLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_RadioButton_GeneralPurposeMotor
            // 
            this.m_RadioButton_GeneralPurposeMotor.AutoSize = true;
            this.m_RadioButton_GeneralPurposeMotor.Enabled = false;
            this.m_RadioButton_GeneralPurposeMotor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_RadioButton_GeneralPurposeMotor.Location = new System.Drawing.Point(6, 47);
            this.m_RadioButton_GeneralPurposeMotor.Name = "m_RadioButton_GeneralPurposeMotor";
            this.m_RadioButton_GeneralPurposeMotor.Size = new System.Drawing.Size(102, 18);
            this.m_RadioButton_GeneralPurposeMotor.TabIndex = 19;
            this.m_RadioButton_GeneralPurposeMotor.Text = "For other motor";
            this.m_RadioButton_GeneralPurposeMotor.UseVisualStyleBackColor = true;
            this.m_RadioButton_GeneralPurposeMotor.CheckedChanged += new System.EventHandler(this.m_RadioButton_GeneralPurposeMotor_CheckedChanged);
            // 
            // m_RadioButton_SM23165
            // 
            this.m_RadioButton_SM23165.AutoSize = true;
            this.m_RadioButton_SM23165.Checked = true;
            this.m_RadioButton_SM23165.Enabled = false;
            this.m_RadioButton_SM23165.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_RadioButton_SM23165.Location = new System.Drawing.Point(6, 22);
            this.m_RadioButton_SM23165.Name = "m_RadioButton_SM23165";
            this.m_RadioButton_SM23165.Size = new System.Drawing.Size(110, 18);
            this.m_RadioButton_SM23165.TabIndex = 17;
            this.m_RadioButton_SM23165.TabStop = true;
            this.m_RadioButton_SM23165.Text = "For proprietary";
            this.m_RadioButton_SM23165.UseVisualStyleBackColor = true;
            this.m_RadioButton_SM23165.CheckedChanged += new System.EventHandler(this.m_RadioButton_SM23165_CheckedChanged);
            // 
            // encoderMultiplierGroupBox
            // 
            this.encoderMultiplierGroupBox.Controls.Add(this.diameterLabel);
            this.encoderMultiplierGroupBox.Controls.Add(this.m_NumericUpDown_MaxCurrent_EncFunction);
            this.encoderMultiplierGroupBox.Controls.Add(this.encoderPanel);
            this.encoderMultiplierGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.encoderMultiplierGroupBox.Location = new System.Drawing.Point(12, 403);
            this.encoderMultiplierGroupBox.Name = "encoderMultiplierGroupBox";
            this.encoderMultiplierGroupBox.Size = new System.Drawing.Size(620, 144);
            this.encoderMultiplierGroupBox.TabIndex = 119;
            this.encoderMultiplierGroupBox.TabStop = false;
            this.encoderMultiplierGroupBox.Text = "Internal RZ Generator";
            // 
            // diameterLabel
            // 
            this.diameterLabel.AutoSize = true;
            this.diameterLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.diameterLabel.Location = new System.Drawing.Point(118, 27);
            this.diameterLabel.Name = "diameterLabel";
            this.diameterLabel.Size = new System.Drawing.Size(137, 14);
            this.diameterLabel.TabIndex = 3;
            this.diameterLabel.Text = "Multiplier Unit:";
            // 
            // m_NumericUpDown_MaxCurrent_EncFunction
            // 
            this.m_NumericUpDown_MaxCurrent_EncFunction.DefaultValue = 0D;
            this.m_NumericUpDown_MaxCurrent_EncFunction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_NumericUpDown_MaxCurrent_EncFunction.Increment = 1D;
            this.m_NumericUpDown_MaxCurrent_EncFunction.Location = new System.Drawing.Point(12, 23);
            this.m_NumericUpDown_MaxCurrent_EncFunction.Maximum = 65535D;
            this.m_NumericUpDown_MaxCurrent_EncFunction.Minimum = 100D;
            this.m_NumericUpDown_MaxCurrent_EncFunction.Name = "m_NumericUpDown_MaxCurrent_EncFunction";
            this.m_NumericUpDown_MaxCurrent_EncFunction.Size = new System.Drawing.Size(100, 22);
            this.m_NumericUpDown_MaxCurrent_EncFunction.TabIndex = 31;
            this.m_NumericUpDown_MaxCurrent_EncFunction.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_NumericUpDown_MaxCurrent_EncFunction.Value = 4000D;
            this.m_NumericUpDown_MaxCurrent_EncFunction.ValueChanged += new System.EventHandler(this.m_NumericUpDown_MaxCurrent_EncFunction_ValueChanged);
            // 
            // encoderPanel
            // 
            this.encoderPanel.Controls.Add(this.emp2000LeftShaftPictureBox);
            this.encoderPanel.Controls.Add(this.m_ComboBox_EncoderLeadUnit);
            this.encoderPanel.Controls.Add(this.label4);
            this.encoderPanel.Controls.Add(this.m_CheckBox_GradeF1);
            this.encoderPanel.Controls.Add(this.label7);
            this.encoderPanel.Location = new System.Drawing.Point(6, 20);
            this.encoderPanel.Name = "encoderPanel";
            this.encoderPanel.Size = new System.Drawing.Size(608, 118);
            this.encoderPanel.TabIndex = 119;
            // 
            // emp2000LeftShaftPictureBox
            // 
            this.emp2000LeftShaftPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.emp2000LeftShaftPictureBox.Image = global::ELLATRO.STConfigurator.AppMain.Properties.Resources.EncoderTeeth36;
            this.emp2000LeftShaftPictureBox.Location = new System.Drawing.Point(356, 5);
            this.emp2000LeftShaftPictureBox.Name = "emp2000LeftShaftPictureBox";
            this.emp2000LeftShaftPictureBox.Size = new System.Drawing.Size(164, 76);
            this.emp2000LeftShaftPictureBox.TabIndex = 6;
            this.emp2000LeftShaftPictureBox.TabStop = false;
            // 
            // m_ComboBox_EncoderLeadUnit
            // 
            this.m_ComboBox_EncoderLeadUnit.DisplayMember = "Description";
            this.m_ComboBox_EncoderLeadUnit.Location = new System.Drawing.Point(6, 42);
            this.m_ComboBox_EncoderLeadUnit.Name = "m_ComboBox_EncoderLeadUnit";
            this.m_ComboBox_EncoderLeadUnit.SelectedIndex = -1;
            this.m_ComboBox_EncoderLeadUnit.SelectedItemColor = System.Drawing.Color.Empty;
            this.m_ComboBox_EncoderLeadUnit.SelectedText = "";
            this.m_ComboBox_EncoderLeadUnit.SelectedValue = "";
            this.m_ComboBox_EncoderLeadUnit.Size = new System.Drawing.Size(75, 21);
            this.m_ComboBox_EncoderLeadUnit.TabIndex = 32;
            this.m_ComboBox_EncoderLeadUnit.ValueMember = "Value";
            this.m_ComboBox_EncoderLeadUnit.SelectedIndexChanged += new System.EventHandler(this.m_NumericUpDown_MaxCurrent_EncFunction_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label4.Location = new System.Drawing.Point(4, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(195, 14);
            this.label4.TabIndex = 3;
            this.label4.Text = "Counts Per Revolution (Multiplier) Unit:";
            // 
            // m_CheckBox_GradeF1
            // 
            this.m_CheckBox_GradeF1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_CheckBox_GradeF1.Location = new System.Drawing.Point(6, 69);
            this.m_CheckBox_GradeF1.Name = "m_CheckBox_GradeF1";
            this.m_CheckBox_GradeF1.Size = new System.Drawing.Size(336, 38);
            this.m_CheckBox_GradeF1.TabIndex = 33;
            this.m_CheckBox_GradeF1.Text = "Grade F1 type";
            this.m_CheckBox_GradeF1.UseVisualStyleBackColor = true;
            this.m_CheckBox_GradeF1.CheckedChanged += new System.EventHandler(this.m_CheckBox_GradeF1_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label7.Location = new System.Drawing.Point(388, 84);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(103, 14);
            this.label7.TabIndex = 3;
            this.label7.Text = "Counts Per Revolution (Multiplier):";
            // 
            // m_Button_Cancel
            // 
            this.m_Button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_Button_Cancel.Location = new System.Drawing.Point(557, 673);
            this.m_Button_Cancel.Name = "m_Button_Cancel";
            this.m_Button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.m_Button_Cancel.TabIndex = 125;
            this.m_Button_Cancel.Text = "&Cancel";
            this.m_Button_Cancel.UseVisualStyleBackColor = true;
            this.m_Button_Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // m_Button_OK
            // 
            this.m_Button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_Button_OK.Location = new System.Drawing.Point(476, 673);
            this.m_Button_OK.Name = "m_Button_OK";
            this.m_Button_OK.Size = new System.Drawing.Size(75, 23);
            this.m_Button_OK.TabIndex = 126;
            this.m_Button_OK.Text = "&OK";
            this.m_Button_OK.UseVisualStyleBackColor = true;
            this.m_Button_OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_AccelerationEditor_MaxAccelDecel);
            this.groupBox1.Controls.Add(this.m_NumericUpDown_AccelDecelCurrent);
            this.groupBox1.Controls.Add(this.maxAccelDecelTorqueLabel);
            this.groupBox1.Controls.Add(this.m_NumericUpDown_IdleCurrentDelay);
            this.groupBox1.Controls.Add(this.idleTorqueDelayLabel);
            this.groupBox1.Controls.Add(this.m_NumericUpDown_IdleCurrent);
            this.groupBox1.Controls.Add(this.idleTorqueLabel);
            this.groupBox1.Controls.Add(this.m_NumericUpDown_RunningCurrent);
            this.groupBox1.Controls.Add(this.torqueLabel);
            this.groupBox1.Controls.Add(this.maxAccelDecelWorkingLabel);
            this.groupBox1.Controls.Add(this.accelDecelTorqueLabel);
            this.groupBox1.Controls.Add(this.maxAccelDecelPowerUpLabel);
            this.groupBox1.Controls.Add(this.runningCurrentLabel);
            this.groupBox1.Controls.Add(this.runningCurrentUnitLabel);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(12, 288);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(620, 109);
            this.groupBox1.TabIndex = 127;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Motor Torque and Acceleration";
            // 
            // m_AccelerationEditor_MaxAccelDecel
            // 
            this.m_AccelerationEditor_MaxAccelDecel.BackColor = System.Drawing.Color.Transparent;
            this.m_AccelerationEditor_MaxAccelDecel.ControlBackColor = System.Drawing.SystemColors.Window;
            this.m_AccelerationEditor_MaxAccelDecel.DecimalPlaces = 0;
            this.m_AccelerationEditor_MaxAccelDecel.DefaultValue = 0D;
            this.m_AccelerationEditor_MaxAccelDecel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_AccelerationEditor_MaxAccelDecel.Location = new System.Drawing.Point(438, 50);
            this.m_AccelerationEditor_MaxAccelDecel.Maximum = 5461D;
            this.m_AccelerationEditor_MaxAccelDecel.Minimum = 1D;
            this.m_AccelerationEditor_MaxAccelDecel.Name = "m_AccelerationEditor_MaxAccelDecel";
            this.m_AccelerationEditor_MaxAccelDecel.Size = new System.Drawing.Size(160, 22);
            this.m_AccelerationEditor_MaxAccelDecel.TabIndex = 28;
            this.m_AccelerationEditor_MaxAccelDecel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_AccelerationEditor_MaxAccelDecel.Value = 1500D;
            this.m_AccelerationEditor_MaxAccelDecel.ValueChanged += new System.EventHandler(this.m_AccelerationEditor_MaxAccelDecel_ValueChanged);
            // 
            // m_NumericUpDown_AccelDecelCurrent
            // 
            this.m_NumericUpDown_AccelDecelCurrent.DecimalPlaces = 2;
            this.m_NumericUpDown_AccelDecelCurrent.DefaultValue = 0D;
            this.m_NumericUpDown_AccelDecelCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_NumericUpDown_AccelDecelCurrent.Increment = 1D;
            this.m_NumericUpDown_AccelDecelCurrent.Location = new System.Drawing.Point(438, 21);
            this.m_NumericUpDown_AccelDecelCurrent.Maximum = 5D;
            this.m_NumericUpDown_AccelDecelCurrent.Minimum = 0.01D;
            this.m_NumericUpDown_AccelDecelCurrent.Name = "m_NumericUpDown_AccelDecelCurrent";
            this.m_NumericUpDown_AccelDecelCurrent.Size = new System.Drawing.Size(77, 22);
            this.m_NumericUpDown_AccelDecelCurrent.TabIndex = 26;
            this.m_NumericUpDown_AccelDecelCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_NumericUpDown_AccelDecelCurrent.Value = 1D;
            this.m_NumericUpDown_AccelDecelCurrent.ValueChanged += new System.EventHandler(this.m_NumericUpDown_AccelDecelCurrent_ValueChanged);
            // 
            // maxAccelDecelTorqueLabel
            // 
            this.maxAccelDecelTorqueLabel.AutoSize = true;
            this.maxAccelDecelTorqueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.maxAccelDecelTorqueLabel.Location = new System.Drawing.Point(526, 26);
            this.maxAccelDecelTorqueLabel.Name = "maxAccelDecelTorqueLabel";
            this.maxAccelDecelTorqueLabel.Size = new System.Drawing.Size(37, 14);
            this.maxAccelDecelTorqueLabel.TabIndex = 27;
            this.maxAccelDecelTorqueLabel.Text = "(Arms)";
            // 
            // m_NumericUpDown_IdleCurrentDelay
            // 
            this.m_NumericUpDown_IdleCurrentDelay.DecimalPlaces = 2;
            this.m_NumericUpDown_IdleCurrentDelay.DefaultValue = 0D;
            this.m_NumericUpDown_IdleCurrentDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_NumericUpDown_IdleCurrentDelay.Increment = 1D;
            this.m_NumericUpDown_IdleCurrentDelay.Location = new System.Drawing.Point(107, 79);
            this.m_NumericUpDown_IdleCurrentDelay.Maximum = 10D;
            this.m_NumericUpDown_IdleCurrentDelay.Minimum = 0D;
            this.m_NumericUpDown_IdleCurrentDelay.Name = "m_NumericUpDown_IdleCurrentDelay";
            this.m_NumericUpDown_IdleCurrentDelay.Size = new System.Drawing.Size(76, 22);
            this.m_NumericUpDown_IdleCurrentDelay.TabIndex = 24;
            this.m_NumericUpDown_IdleCurrentDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_NumericUpDown_IdleCurrentDelay.Value = 0.4D;
            this.m_NumericUpDown_IdleCurrentDelay.ValueChanged += new System.EventHandler(this.m_NumericUpDown_IdleCurrentDelay_ValueChanged);
            // 
            // idleTorqueDelayLabel
            // 
            this.idleTorqueDelayLabel.AutoSize = true;
            this.idleTorqueDelayLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.idleTorqueDelayLabel.Location = new System.Drawing.Point(199, 84);
            this.idleTorqueDelayLabel.Name = "idleTorqueDelayLabel";
            this.idleTorqueDelayLabel.Size = new System.Drawing.Size(30, 14);
            this.idleTorqueDelayLabel.TabIndex = 25;
            this.idleTorqueDelayLabel.Text = "(Sec)";
            // 
            // m_NumericUpDown_IdleCurrent
            // 
            this.m_NumericUpDown_IdleCurrent.DefaultValue = 0D;
            this.m_NumericUpDown_IdleCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_NumericUpDown_IdleCurrent.Increment = 1D;
            this.m_NumericUpDown_IdleCurrent.Location = new System.Drawing.Point(107, 50);
            this.m_NumericUpDown_IdleCurrent.Maximum = 90D;
            this.m_NumericUpDown_IdleCurrent.Minimum = 0D;
            this.m_NumericUpDown_IdleCurrent.Name = "m_NumericUpDown_IdleCurrent";
            this.m_NumericUpDown_IdleCurrent.Size = new System.Drawing.Size(76, 22);
            this.m_NumericUpDown_IdleCurrent.TabIndex = 22;
            this.m_NumericUpDown_IdleCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_NumericUpDown_IdleCurrent.Value = 50D;
            this.m_NumericUpDown_IdleCurrent.ValueChanged += new System.EventHandler(this.m_NumericUpDown_IdleCurrent_ValueChanged);
            // 
            // idleTorqueLabel
            // 
            this.idleTorqueLabel.AutoSize = true;
            this.idleTorqueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.idleTorqueLabel.Location = new System.Drawing.Point(199, 55);
            this.idleTorqueLabel.Name = "idleTorqueLabel";
            this.idleTorqueLabel.Size = new System.Drawing.Size(44, 14);
            this.idleTorqueLabel.TabIndex = 23;
            this.idleTorqueLabel.Text = "(% Arms)";
            // 
            // m_NumericUpDown_RunningCurrent
            // 
            this.m_NumericUpDown_RunningCurrent.DecimalPlaces = 2;
            this.m_NumericUpDown_RunningCurrent.DefaultValue = 0D;
            this.m_NumericUpDown_RunningCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.m_NumericUpDown_RunningCurrent.Increment = 1D;
            this.m_NumericUpDown_RunningCurrent.Location = new System.Drawing.Point(107, 21);
            this.m_NumericUpDown_RunningCurrent.Maximum = 5D;
            this.m_NumericUpDown_RunningCurrent.Minimum = 0.01D;
            this.m_NumericUpDown_RunningCurrent.Name = "m_NumericUpDown_RunningCurrent";
            this.m_NumericUpDown_RunningCurrent.Size = new System.Drawing.Size(76, 22);
            this.m_NumericUpDown_RunningCurrent.TabIndex = 14;
            this.m_NumericUpDown_RunningCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_NumericUpDown_RunningCurrent.Value = 2D;
            this.m_NumericUpDown_RunningCurrent.ValueChanged += new System.EventHandler(this.m_NumericUpDown_RunningCurrent_ValueChanged);
            // 
            // torqueLabel
            // 
            this.torqueLabel.AutoSize = true;
            this.torqueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.torqueLabel.Location = new System.Drawing.Point(307, 55);
            this.torqueLabel.Name = "torqueLabel";
            this.torqueLabel.Size = new System.Drawing.Size(100, 14);
            this.torqueLabel.TabIndex = 21;
            this.torqueLabel.Text = "(Arms) rms per rev";
            this.torqueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // maxAccelDecelWorkingLabel
            // 
            this.maxAccelDecelWorkingLabel.AutoSize = true;
            this.maxAccelDecelWorkingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.maxAccelDecelWorkingLabel.Location = new System.Drawing.Point(308, 26);
            this.maxAccelDecelWorkingLabel.Name = "maxAccelDecelWorkingLabel";
            this.maxAccelDecelWorkingLabel.Size = new System.Drawing.Size(116, 14);
            this.maxAccelDecelWorkingLabel.TabIndex = 21;
            this.maxAccelDecelWorkingLabel.Text = "(Mr) Working Limit";
            this.maxAccelDecelWorkingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // accelDecelTorqueLabel
            // 
            this.accelDecelTorqueLabel.AutoSize = true;
            this.accelDecelTorqueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.accelDecelTorqueLabel.Location = new System.Drawing.Point(3, 84);
            this.accelDecelTorqueLabel.Name = "accelDecelTorqueLabel";
            this.accelDecelTorqueLabel.Size = new System.Drawing.Size(105, 14);
            this.accelDecelTorqueLabel.TabIndex = 21;
            this.accelDecelTorqueLabel.Text = "Idle Current Delay:";
            this.accelDecelTorqueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // maxAccelDecelPowerUpLabel
            // 
            this.maxAccelDecelPowerUpLabel.AutoSize = true;
            this.maxAccelDecelPowerUpLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.maxAccelDecelPowerUpLabel.Location = new System.Drawing.Point(4, 55);
            this.maxAccelDecelPowerUpLabel.Name = "maxAccelDecelPowerUpLabel";
            this.maxAccelDecelPowerUpLabel.Size = new System.Drawing.Size(72, 14);
            this.maxAccelDecelPowerUpLabel.TabIndex = 21;
            this.maxAccelDecelPowerUpLabel.Text = "Idle Current:";
            this.maxAccelDecelPowerUpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // runningCurrentLabel
            // 
            this.runningCurrentLabel.AutoSize = true;
            this.runningCurrentLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.runningCurrentLabel.Location = new System.Drawing.Point(4, 26);
            this.runningCurrentLabel.Name = "runningCurrentLabel";
            this.runningCurrentLabel.Size = new System.Drawing.Size(96, 14);
            this.runningCurrentLabel.TabIndex = 21;
            this.runningCurrentLabel.Text = "Running Current:";
            this.runningCurrentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // runningCurrentUnitLabel
            // 
            this.runningCurrentUnitLabel.AutoSize = true;
            this.runningCurrentUnitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.runningCurrentUnitLabel.Location = new System.Drawing.Point(199, 26);
            this.runningCurrentUnitLabel.Name = "runningCurrentUnitLabel";
            this.runningCurrentUnitLabel.Size = new System.Drawing.Size(37, 14);
            this.runningCurrentUnitLabel.TabIndex = 20;
            this.runningCurrentUnitLabel.Text = "(Arms)";
            // 
            // MotorEditorForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(642, 708);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_Button_OK);
            this.Controls.Add(this.m_Button_Cancel);
            this.Controls.Add(this.sismicSettingGroupBox);
            this.Controls.Add(this.blockGroupBox);
            this.Controls.Add(this.receivedMessageGroupBox);
            this.Controls.Add(this.encoderMultiplierGroupBox);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MotorEditorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "STB Motor Setting";
            this.Load += new System.EventHandler(this.MotorEditorForm_Load);
            this.sismicSettingGroupBox.ResumeLayout(false);
            this.sismicSettingGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_EncoderAttempts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_MaxTorquePercentage)).EndInit();
            this.blockGroupBox.ResumeLayout(false);
            this.blockGroupBox.PerformLayout();
            this.receivedMessageGroupBox.ResumeLayout(false);
            this.receivedMessageGroupBox.PerformLayout();
            this.m_GroupBox_WaveformSmoothing.ResumeLayout(false);
            this.m_GroupBox_WaveformSmoothing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_WaveFormSmoothingPhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_WaveFormSmoothingGain)).EndInit();
            this.m_GroupBox_MotorInertiaSetting.ResumeLayout(false);
            this.m_GroupBox_MotorInertiaSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_LoadInertia)).EndInit();
            this.m_GroupBox_LeadAngle.ResumeLayout(false);
            this.m_GroupBox_LeadAngle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_LeadAngleRps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_LeadAngleDeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_RotorInertia)).EndInit();
            this.m_GroupBox_MotorTuningSetting.ResumeLayout(false);
            this.m_GroupBox_MotorTuningSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_Inertia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_Ratio)).EndInit();
            this.encoderMultiplierGroupBox.ResumeLayout(false);
            this.encoderMultiplierGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_MaxCurrent_EncFunction)).EndInit();
            this.encoderPanel.ResumeLayout(false);
            this.encoderPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.emp2000LeftShaftPictureBox)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_AccelDecelCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_IdleCurrentDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_IdleCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown_RunningCurrent)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region Property

		/// <summary>
		/// Config parameter is Changed and needs to save.
		/// </summary>
		public bool ConfigChanged
		{
			// Plain flag with no side effects; the caller checks it after the dialog closes to
			// decide whether to save.
			get { return _ConfigChanged; }
			set { _ConfigChanged = value; }
		}


		/// <summary>
		/// Drive Current Running
		/// </summary>
		public double DriveRunningCurrent
		{
            // Reads the running-current spinner directly, so the value reflects any cap applied by
            // the motor-current handlers.
            get { return this.m_NumericUpDown_RunningCurrent.Value; }
			set { this.m_NumericUpDown_RunningCurrent.Value = value; }
		}

		/// <summary>
		/// Drive Current Idle-Torque Percentage
		/// </summary>
		public double DriveIdleCurrent
		{
			// Percentage of the running current used at idle; the spinner limits it to 0 to 90.
			get { return this.m_NumericUpDown_IdleCurrent.Value; }
			set { this.m_NumericUpDown_IdleCurrent.Value = value; }
		}

		/// <summary>
		/// Drive Current Idle-Torque Delay
		/// </summary>
		public double DriveIdleCurrentDelay
		{
			get { return this.m_NumericUpDown_IdleCurrentDelay.Value; }
			set { this.m_NumericUpDown_IdleCurrentDelay.Value = value; }
		}

		/// <summary>
		/// Maximum Available Current or Current Limit.
		/// </summary>
		public double DriveAccelDecelCurrent
		{
			// Setting a value below the running current makes the spinner's own handler raise it
			// back to the running current.
			get { return this.m_NumericUpDown_AccelDecelCurrent.Value; }
			set { this.m_NumericUpDown_AccelDecelCurrent.Value = value; }
		}

		/// <summary>
		/// Maximum Acceleration/Deceleration.
		/// </summary>
		public double DriveMaxAccelDecel
		{
			get { return this.m_AccelerationEditor_MaxAccelDecel.Value; }
			set { this.m_AccelerationEditor_MaxAccelDecel.Value = value; }
		}

		/// <summary>
		/// Integrated Motor Option
		/// </summary>
		[DefaultValue(false)]
		public bool IntegratedMotor_YN
		{
			get { return this.m_IntegratedMotor_YN; }
			set 
			{
				// Stored before the controls are toggled so the getter and OK_Click see the same
				// value.
				this.m_IntegratedMotor_YN = value;
				// An integrated motor has a fixed motor, so both motor-type radio buttons, the
				// catalogue list and the part number box are locked.
				this.m_RadioButton_SM23165.Enabled = !this.m_IntegratedMotor_YN;
				this.m_RadioButton_GeneralPurposeMotor.Enabled = !this.m_IntegratedMotor_YN;
				this.m_ComboBox_StandardMotors.Enabled = !this.m_IntegratedMotor_YN;
				this.m_TextBox_PartNumber.Enabled = !this.m_IntegratedMotor_YN;
				// The encoder multiplier spinner is disabled, and its unit list, picture and grade
				// option are hidden below.
				this.m_NumericUpDown_MaxCurrent_EncFunction.Enabled = !this.m_IntegratedMotor_YN;
				this.label4.Visible = !this.m_IntegratedMotor_YN;
				this.m_ComboBox_EncoderLeadUnit.Visible = !this.m_IntegratedMotor_YN;
				this.emp2000LeftShaftPictureBox.Visible = !this.m_IntegratedMotor_YN;
                this.label7.Visible = !this.m_IntegratedMotor_YN;
                this.m_CheckBox_GradeF1.Visible = !this.m_IntegratedMotor_YN;
			}
		}

		/// <summary>
		/// Whether motor exists encoder or not.
		/// </summary>
		[DefaultValue(true)]
		public bool ExistsEncoder
		{
			get { return this.m_ExistsEncoder; }
			set
			{
				this.m_ExistsEncoder = value;
				// The three encoder groups sit at the bottom of the dialog, so showing them also
				// restores the full height of 740.
				if ( this.m_ExistsEncoder )
				{
					this.encoderMultiplierGroupBox.Visible = true;
					this.blockGroupBox.Visible = true;
					this.sismicSettingGroupBox.Visible = true;
                    this.Height = 740;
				}
				else
				{
					this.encoderMultiplierGroupBox.Visible = false;
					this.blockGroupBox.Visible = false;
					this.sismicSettingGroupBox.Visible = false;
					// Without an encoder the dialog shrinks to 480, which leaves the motor and
					// torque groups visible above the hidden encoder groups.
					this.Height = 480;
				}
			}
		}

		/// <summary>
		/// Standard Motor.
		/// </summary>
		[DefaultValue(true)]
		public bool StandardMotor_YN
		{
			// True when the SM23165 radio button is checked, meaning parameters come from the
			// catalogue.
			get { return this.m_RadioButton_SM23165.Checked; }
			set 
			{
				// Both buttons are set explicitly; each change runs
				// m_RadioButton_SM23165_CheckedChanged, which reloads the motor fields for the new
				// mode.
				this.m_RadioButton_SM23165.Checked = value;
				this.m_RadioButton_GeneralPurposeMotor.Checked = !value;
			}
		}

		/// <summary>
		/// Motor Info
		/// </summary>
		[Browsable(false)]
		public MotorInfo MotorInfo
		{
			get { return this.m_MotorInfo; }
			set 
			{
				// The new object is stored first and then pushed into the controls; a null value
				// is stored but leaves the controls unchanged.
				this.m_MotorInfo = value;
				this.MotorPass_MotorInfo(this.m_MotorInfo);
			}
		}

		/// <summary>
		/// Inertia By Ratio(True)/By Inertia(False)
		/// </summary>
		[DefaultValue(false)]
		public bool InertiaByRatio_YN
		{
			// True means the total inertia is entered as a ratio; false means it is entered as an
			// absolute inertia with a unit.
			get { return this.m_RadioButton_CustomizedDesign.Checked; }
			set 
			{
                this.m_RadioButton_CustomizedDesign.Checked = value;
                this.m_RadioButton_ComputeByInertia.Checked = !value;
			}
		}

		/// <summary>
		/// Load Inertia
		/// </summary>
		public double LoadInertia
		{
			// Total inertia value in the unit chosen in m_ComboBox_InertiaUnit, not the load
			// inertia shown in the motor group.
			get { return this.m_NumericUpDown_Inertia.Value; }
			set { this.m_NumericUpDown_Inertia.Value = value; }
		}

		/// <summary>
		/// Load Inertia Unit
		/// </summary>
		public int LoadInertiaUnit_ID
		{
			// Index into the four-entry unit list; -1 means no unit is selected yet.
			get { return this.m_ComboBox_InertiaUnit.SelectedIndex; }
			set { this.m_ComboBox_InertiaUnit.SelectedIndex = value; }
		}

		/// <summary>
		/// Inertia Ratio
		/// </summary>
		public double InertiaRatio
		{
			get { return this.m_NumericUpDown_Ratio.Value; }
			set { this.m_NumericUpDown_Ratio.Value = value; }
		}

		/// <summary>
		/// Smoothing On.
		/// </summary>
		[DefaultValue(false)]
		public bool SmoothingOn_YN
		{
			// Inverted mapping: smoothing counts as on when the Include Lead Angle box is
			// unchecked, which also enables the waveform smoothing group.
			get { return !this.m_CheckBox_IncludeLeadAngle.Checked; }
			set { this.m_CheckBox_IncludeLeadAngle.Checked = !value; }
		}

		/// <summary>
		/// Damping On.
		/// </summary>
		[DefaultValue(true)]
		public bool DampingOn
		{
			// Inverted mapping: damping counts as on when the Include Rotor Inertia box is
			// unchecked.
			get { return !this.m_CheckBox_IncludeRotorInertia.Checked; }
			set { this.m_CheckBox_IncludeRotorInertia.Checked = !value; }
		}

		/// <summary>
		/// Waveform Smoothing Gain.
		/// </summary>
		[DefaultValue(0)]
		public int WaveformSmoothingGain
		{
			// Convert.ToInt32 rounds half to even, although the spinner has no decimal places so
			// the value is normally whole already.
			get { return Convert.ToInt32(this.m_NumericUpDown_WaveFormSmoothingGain.Value); }
			set { this.m_NumericUpDown_WaveFormSmoothingGain.Value = value; }
		}

		/// <summary>
		/// Waveform Smoothing Phase.
		/// </summary>
		[DefaultValue(0)]
		public int WaveformSmoothingPhase
		{
			get { return Convert.ToInt32(this.m_NumericUpDown_WaveFormSmoothingPhase.Value); }
			set { this.m_NumericUpDown_WaveFormSmoothingPhase.Value = value; }
		}

        /// <summary>
        /// Exposes the encoder-fault settings; the getter returns the stored object, which OK_Click
        /// updates in place or replaces.
        /// </summary>
        [Browsable(false)]
        public ELLATRO.STConfigurator.Model.EncoderFunctionInfo EncoderFunctionInfo
		{
			get { return this.m_EncoderFunctionInfo; }
			set
			{
				this.m_EncoderFunctionInfo = value;
				// Order matters: checking stall detection clears correction and attempts-fault,
				// then checking correction clears stall detection, so when both are true in the
				// data correction wins.
				this.stallDetectionCheckBox.Checked = this.m_EncoderFunctionInfo.StallDetection_YN;
				this.correctCheckBox.Checked = this.m_EncoderFunctionInfo.Correct;
                this.m_NumericUpDown_MaxTorquePercentage.Value = m_EncoderFunctionInfo.MaxTorquePercent;
                // Set after the correction box so that its unchecked branch, which clears
                // attempts-fault, cannot undo this value; checking it enables the attempts
                // spinner.
                this.attemptsFaultCheckBox.Checked = m_EncoderFunctionInfo.AttemptsFault;
                this.m_NumericUpDown_EncoderAttempts.Value = m_EncoderFunctionInfo.EncoderAttempts;
            }
		}

		#endregion

		#region Method

		/// <summary>
		/// Get Motor Info
		/// </summary>
		/// 
		/// <param name="_MotorInfo"></param>
		private void MotorPass_MotorInfo(ELLATRO.STConfigurator.Model.MotorInfo _MotorInfo)
		{
			// A null motor is ignored and every control keeps its current value.
			if (_MotorInfo != null)
			{
					// In standard mode the part number is shown through the catalogue list, and
					// the four editing groups are usable only when a motor is actually selected.
					if (this.StandardMotor_YN)
					{
						ComboBoxHelper.ShowDefaultText(this.m_ComboBox_StandardMotors, _MotorInfo.PartNumber_TX);                    

						// Either test alone can miss an empty selection: an index of -1, or an
						// index whose text is blank.
						if (this.m_ComboBox_StandardMotors.SelectedIndex < 0 || this.m_ComboBox_StandardMotors.Text.Trim().Length == 0)
						{
							this.m_GroupBox_MotorInertiaSetting.Enabled = false;
							this.m_GroupBox_MotorTuningSetting.Enabled = false;
							this.m_GroupBox_WaveformSmoothing.Enabled = false;
							this.groupBox1.Enabled = false;
						}
						else 
						{
							this.m_GroupBox_MotorInertiaSetting.Enabled = true;
							this.m_GroupBox_MotorTuningSetting.Enabled = true;
							this.m_GroupBox_WaveformSmoothing.Enabled = true;
							this.groupBox1.Enabled = true;
						}
					}
					else
					{
						// In custom mode the groups are always enabled and the part number goes to
						// the free text box.
						this.m_GroupBox_MotorInertiaSetting.Enabled = true;
						this.m_GroupBox_MotorTuningSetting.Enabled = true;
						this.m_GroupBox_WaveformSmoothing.Enabled = true;
						this.groupBox1.Enabled = true;
						this.m_TextBox_PartNumber.Text = _MotorInfo.PartNumber_TX;
					}

					// These assignments fire the spinners' ValueChanged handlers, so loading a
					// motor sets ConfigChanged.
					this.m_NumericUpDown_WaveFormSmoothingGain.Value = _MotorInfo.HarmonicGain_NR;
					this.m_NumericUpDown_WaveFormSmoothingPhase.Value = _MotorInfo.HarmonicPhase_NR;

					// The motor's Current_NR value goes into this spinner, and its ValueChanged
					// handler uses it to cap the running and acceleration currents.
					this.m_NumericUpDown_RotorInertia.Value = _MotorInfo.Current_NR;

					// The stored torque is converted to Newton-metres for the editor, and the
					// editor is then given the motor's own torque unit.
					this.m_NumericUpDown_RatedCurrent.Value = Torque.ConvertTorqueToNewtonMeter(_MotorInfo.Torque_NR, _MotorInfo.TorqueUnit_ID);
					this.m_NumericUpDown_RatedCurrent.TorqueUnit = _MotorInfo.TorqueUnit_ID;


					double inertia = Utility.Inertia.ConvertInertiaToKGM2(_MotorInfo.Inertia_NR, _MotorInfo.InertiaUnit_ID);
					// The unit list is set before the value so the number appears next to its
					// original unit; converting from the unit to the same unit leaves the value as
					// stored.
					this.m_ComboBox_LoadInertiaUnit.SelectedIndex = _MotorInfo.InertiaUnit_ID;
					this.m_NumericUpDown_LoadInertia.Value = Utility.Inertia.ConvertInertia( _MotorInfo.Inertia_NR, _MotorInfo.InertiaUnit_ID, _MotorInfo.InertiaUnit_ID );

					// The lead angle values are copied even though their group box is hidden by
					// the designer settings.
					this.m_NumericUpDown_LeadAngleDeg.Value = _MotorInfo.LeadAngleDeg_NR;
					this.m_NumericUpDown_LeadAngleRps.Value = _MotorInfo.LeadAngleRps_NR;
			}
		}




		#endregion

		#region UI Events

		/// <summary>
		/// Fills the standard motor list from the motor catalogue
		/// </summary>
		private void LoadStandardMotorList()
		{
			// Builds a catalogue filter: same company, same phase type as the current drive model,
			// only motors with a positive maximum torque, ordered by series and then frame size.
			string sFilter = "Company_TX = '" + AppSettings.CompanyString + "'";
			// Single-phase drives list only Phase3_YN = 0 motors and three-phase drives only
			// Phase3_YN = 1 motors, so the two sets never mix.
			if (!AppSettings.CurrentSelectedDriveModelInfo.Phase3_YN)
			{
				sFilter += " AND Phase3_YN = 0";
			}
			else
			{
				sFilter += " AND Phase3_YN = 1";
			}
			sFilter += " AND (MaximumTorque_NR > 0) Order By Series_TX, FrameSize_TX";
			ELLATRO.STConfigurator.BLL.Motor motor = new ELLATRO.STConfigurator.BLL.Motor();
			string sException = string.Empty;
            // Model_TX is both the displayed text and the value, and the selection handler later
            // looks the motor up again by that text.
            ComboBoxHelper.BindComboBox(this.m_ComboBox_StandardMotors, motor.GetMotorList(sFilter, ref sException), "Model_TX", "Model_TX");
			// Selecting the first entry fires m_ComboBox_StandardMotors_SelectedIndexChanged,
			// which loads that motor into the fields; an empty catalogue leaves the list with no
			// selection.
			if (this.m_ComboBox_StandardMotors.Items.Count > 0)
				this.m_ComboBox_StandardMotors.SelectedIndex = 0;
		}



		#endregion

		#region UI Events

		/// <summary>
		/// Constructor.
		/// </summary>
		public MotorEditorForm()
		{	
			//
			// Required for Windows Form Designer support.
			//
			this.InitializeComponent();
			   
			// Runs after InitializeComponent so the combo box and its selection handler are
			// already wired when the first motor is selected.
			this.LoadStandardMotorList();

			// Clears the flag that handlers fired during InitializeComponent and the first
			// motor's selection set.
			this.ConfigChanged = false;//auto
		}

		/// <summary>
		/// Initialize Form.
		/// </summary>
		/// 
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MotorEditorForm_Load( object sender, System.EventArgs e )
		{
			// Re-applies the dialog font at load time, before the language settings are applied.
			this.Font = new Font("Microsoft Sans Serif", 9);
			
			// The lead-unit list is filled from the enum descriptions here rather than in the
			// designer, and bound with DataBind.
			this.m_ComboBox_EncoderLeadUnit.DataSource = EnumDescription.Enum2Datatable(typeof(ELLATRO.STConfigurator.Common.AppEnum.EncoderLead));
			this.m_ComboBox_EncoderLeadUnit.DataBind();

			// The smoothing group follows the Include Lead Angle box: it is disabled while lead
			// angle is included.
			if (this.m_CheckBox_IncludeLeadAngle.Checked )
			{
				this.m_GroupBox_WaveformSmoothing.Enabled = false;
			}
			else
			{
				this.m_GroupBox_WaveformSmoothing.Enabled = true;
			}
			// Localizes the control texts last, after all visibility and enabled states are set.
			Language.SetLanguage(this);
        }

		/// <summary>
		/// Show the counts per revolution.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_NumericUpDown_MaxCurrent_EncFunction_ValueChanged(object sender, System.EventArgs e)
        {
            this.ConfigChanged = true;//auto

            // Shows the counts per revolution as the multiplier divided by four, with half-to-even
            // rounding: 4000 shows CPR = 1000, 4002 gives 1000.5 and shows 1000, 4006 gives 1001.5
            // and shows 1002.
            this.diameterLabel.Text = String.Format("CPR = {0}", Convert.ToInt32(this.m_NumericUpDown_MaxCurrent_EncFunction.Value/4));
		}


        /// <summary>
        /// Grade F1 type Checked Changed Event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_CheckBox_GradeF1_CheckedChanged(object sender, System.EventArgs e)
        {
            this.ConfigChanged = true;//auto
        }


        /// <summary>
        /// Attempt(No Stall Detection) or Fault(With Stall Detection).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void stallDetectionCheckBox_CheckedChanged( object sender, System.EventArgs e )
        {
			this.ConfigChanged = true;//auto

            // Stall detection excludes correction; unchecking correction here runs its handler,
            // which also disables the torque-percentage and attempts controls.
            if (this.stallDetectionCheckBox.Checked)
            {
                correctCheckBox.Checked = false;
                attemptsFaultCheckBox.Checked = false;
            }
		}

		/// <summary>
		/// Enable Fault Or Count.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void correctCheckBox_CheckedChanged( object sender, System.EventArgs e )
		{
			this.ConfigChanged = true;//auto

            // Correction and stall detection cannot both be checked, and attempts-fault only makes
            // sense while correction is on.
            if (this.correctCheckBox.Checked)
            {
                stallDetectionCheckBox.Checked = false;
            }
            else
            {
                attemptsFaultCheckBox.Checked = false;
            }

            // The attempts box and the maximum torque percentage are usable only while correction
            // is checked.
            this.attemptsFaultCheckBox.Enabled = this.correctCheckBox.Checked;
            this.m_NumericUpDown_MaxTorquePercentage.Enabled = this.correctCheckBox.Checked;
		}

		/// <summary>
		/// Enable / Disable Finite Attempts Count
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void faultCheckBox_CheckedChanged( object sender, System.EventArgs e )
		{
			this.ConfigChanged = true;//auto
			// The attempt count is editable only while a fault is generated after the attempts are
			// exceeded.
			this.m_NumericUpDown_EncoderAttempts.Enabled = this.attemptsFaultCheckBox.Checked;
		}

		/// <summary>
		/// Standard Motor Or Customized Design.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_RadioButton_SM23165_CheckedChanged( object sender, System.EventArgs e )
		{
			this.ConfigChanged = true;//auto
			// Standard mode locks every motor-parameter field because the catalogue supplies them;
			// custom mode unlocks them and locks the catalogue list instead.
			this.m_NumericUpDown_RotorInertia.Enabled = !this.m_RadioButton_SM23165.Checked;
			this.m_NumericUpDown_RatedCurrent.Enabled = !this.m_RadioButton_SM23165.Checked;
			this.m_NumericUpDown_LoadInertia.Enabled = !this.m_RadioButton_SM23165.Checked;
			this.m_ComboBox_LoadInertiaUnit.Enabled = !this.m_RadioButton_SM23165.Checked;
			this.m_TrackBar_PWMMaxOutput.Enabled = !this.m_RadioButton_SM23165.Checked;
			this.m_NumericUpDown_LeadAngleDeg.Enabled = !this.m_RadioButton_SM23165.Checked;
			this.m_NumericUpDown_LeadAngleRps.Enabled = !this.m_RadioButton_SM23165.Checked;
			this.m_ComboBox_StandardMotors.Enabled = this.m_RadioButton_SM23165.Checked;
			this.m_TextBox_PartNumber.Enabled = !this.m_RadioButton_SM23165.Checked;

			// Switching to standard mode reloads the selected catalogue motor through the
			// selection handler and skips the reset below.
			if ( this.m_RadioButton_SM23165.Checked )
			{
				this.m_ComboBox_StandardMotors_SelectedIndexChanged(null, null);
				return;
			}

			// Switching to custom mode refills the fields from a newly constructed MotorInfo; that
			// object is not stored in m_MotorInfo.
			this.MotorPass_MotorInfo(new ELLATRO.STConfigurator.Model.MotorInfo());
		}

		/// <summary>
		/// Standard Motor Or General Motor.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_RadioButton_GeneralPurposeMotor_CheckedChanged( object sender, System.EventArgs e )
		{
			// Both radio buttons share one handler, so it runs twice when the mode switches; each
			// run derives its state only from the SM23165 button, so the order does not matter.
			this.m_RadioButton_SM23165_CheckedChanged(sender, e);
		}

		/// <summary>
		/// Standard Motor.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_ComboBox_StandardMotors_SelectedIndexChanged( object sender, System.EventArgs e )
		{            
            this.ConfigChanged = true;//auto
			// The dirty flag is set before this check, so the handler marks the dialog changed
			// even in custom mode, where nothing is loaded.
			if (!this.m_RadioButton_SM23165.Checked) 
				return;

			string sException = string.Empty;
			ELLATRO.STConfigurator.BLL.Motor motor = new ELLATRO.STConfigurator.BLL.Motor();
            ELLATRO.ControlHelper.ComboBoxItem selObj = (ELLATRO.ControlHelper.ComboBoxItem)this.m_ComboBox_StandardMotors.SelectedItem;
			if (selObj != null)
			{
				// Any error text from the catalogue lookup goes into sException and is not shown
				// to the user.
				this.MotorPass_MotorInfo(motor.GetMotorInfo(AppSettings.CompanyString, selObj.Text, ref sException));

				// Both current spinners are capped at the smaller of the motor current and the
				// drive's maximum; for example a motor at 1.8 on a 2.5 drive gives a cap of 1.8.
				this.m_NumericUpDown_AccelDecelCurrent.Maximum = this.m_NumericUpDown_RunningCurrent.Maximum = 
					Math.Min(this.m_NumericUpDown_RotorInertia.Value, AppSettings.CurrentSelectedDriveModelInfo.MaxCurrent_NR);

				// The running current defaults to the motor current; this repeats the rotor
				// spinner's handler so it also applies when the loaded value did not change and no
				// ValueChanged event ran.
				this.m_NumericUpDown_RunningCurrent.Value = this.m_NumericUpDown_RotorInertia.Value;
			}
			else
			{
				this.m_GroupBox_MotorInertiaSetting.Enabled = false;
				this.m_GroupBox_MotorTuningSetting.Enabled = false;
				this.m_GroupBox_WaveformSmoothing.Enabled = false;
				this.groupBox1.Enabled = false;
			}
			// MotorPass_MotorInfo may have just enabled the smoothing group, so this call disables
			// it again while Include Lead Angle is checked.
			this.m_CheckBox_IncludeLeadAngle_CheckedChanged(null, null);
		}

		private void partNumberTextBox_TextChanged(object sender, System.EventArgs e)
		{
            this.ConfigChanged = true;//auto
		}

		/// <summary>
		/// Include Rotor Inertia Checked Changed Event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_CheckBox_IncludeRotorInertia_CheckedChanged(object sender, System.EventArgs e)
		{
			this.ConfigChanged = true;
		}

		/// <summary>
		/// Whether Include Lead Angle Checked Changed Event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_CheckBox_IncludeLeadAngle_CheckedChanged(object sender, System.EventArgs e)
		{
			this.ConfigChanged = true;

            // The lead-angle option and waveform smoothing exclude each other, so the smoothing
            // group is enabled only when lead angle is excluded.
            if (this.m_CheckBox_IncludeLeadAngle.Checked )
            {
                this.m_GroupBox_WaveformSmoothing.Enabled = false;
                return;
            }

            this.m_GroupBox_WaveformSmoothing.Enabled = true;
		}

		/// <summary>
		/// By Inertia Or By Ratio
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_RadioButton_ComputeByInertia_CheckedChanged(object sender, System.EventArgs e)
		{
            this.ConfigChanged = true;//auto
            // Absolute inertia and its unit are editable in one mode and the ratio in the other.
            this.m_NumericUpDown_Inertia.Enabled = this.m_RadioButton_ComputeByInertia.Checked;
            this.m_ComboBox_InertiaUnit.Enabled = this.m_RadioButton_ComputeByInertia.Checked;
            this.m_NumericUpDown_Ratio.Enabled = !this.m_RadioButton_ComputeByInertia.Checked;
            // Without a unit the ratio check would convert using index -1, so the load inertia
            // unit is used as the default; setting it runs the unit handler and its 20-times cap.
            if(this.m_ComboBox_InertiaUnit.SelectedIndex<0)
            {
				this.m_ComboBox_InertiaUnit.SelectedIndex = this.m_ComboBox_LoadInertiaUnit.SelectedIndex;
            }
		}

		/// <summary>
		/// Inertia By Ratio.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_RadioButton_CustomizedDesign_CheckedChanged(object sender, System.EventArgs e)
		{
			// Shares the handler with the other inertia mode button, so both buttons give the same
			// enabled states.
			this.m_RadioButton_ComputeByInertia_CheckedChanged(sender, e);
		}

		/// <summary>
		/// Inertia Ratio Value Changed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_NumericUpDown_Ratio_ValueChanged(object sender, System.EventArgs e)
		{
			this.ConfigChanged = true;//auto
		}

		/// <summary>
		/// Waveform Smoothing Gain Value Changed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_NumericUpDown_WaveFormSmoothingGain_ValueChanged(object sender, System.EventArgs e)
		{
			this.ConfigChanged = true;//auto
		}

		/// <summary>
		/// Waveform Smoothing Phase Value Changed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_NumericUpDown_WaveFormSmoothingPhase_ValueChanged(object sender, System.EventArgs e)
		{
			this.ConfigChanged = true;//auto
		}

		/// <summary>
		/// Trigger the Wizard Form.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_WaveFormSmoothingWizardButton_Click(object sender, System.EventArgs e)
		{
			// The button stays disabled while the wizard is open and is re-enabled at the end.
			this.m_WaveFormSmoothingWizardButton.Enabled = false;

			// The command mode is captured first so it can be restored after the wizard; the
			// wizard runs with the drive forced into SCL mode.
			bool acl = AppSettings.IsACLMode;
			if (AppSettings.IsACLMode)
			{
				CommandHelper.ForceToSCLMode();
			}

			// The wizard receives the motor's current value from the rotor spinner.
			WaveformSmoothingWizardForm dlg = new WaveformSmoothingWizardForm(m_NumericUpDown_RotorInertia.Value);
			Language.SetLanguage(dlg);
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// The wizard results replace gain and phase only when the user confirms; on cancel
				// the old values stay.
				m_NumericUpDown_WaveFormSmoothingGain.Value = dlg.HarmonicGain;
				m_NumericUpDown_WaveFormSmoothingPhase.Value = dlg.HarmonicPhase;

				this.ConfigChanged = true;//auto
			}
			dlg.Dispose();

			// The mode is switched back only when ACL mode was active before, so a drive already
			// in SCL mode is left as it was.
			if (acl)
			{
				CommandHelper.ForceToACLMode();
			}
            
			this.m_WaveFormSmoothingWizardButton.Enabled = true;
		}
		
		/// <summary>
		/// Rated Current Change.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_NumericUpDown_RatedCurrent_ValueChanged(object sender, System.EventArgs e)
        {
			this.ConfigChanged = true;//auto
		}

		/// <summary>
		/// Update the current limits from the motor current.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_NumericUpDown_RotorInertia_ValueChanged(object sender, System.EventArgs e)
		{
			this.ConfigChanged = true;//auto
			// The guard avoids reading the drive model before one is selected; without it, no cap
			// is applied.
			if (AppSettings.CurrentSelectedDriveModelInfo != null)
			{
				this.m_NumericUpDown_AccelDecelCurrent.Maximum = this.m_NumericUpDown_RunningCurrent.Maximum = 
					Math.Min(this.m_NumericUpDown_RotorInertia.Value, AppSettings.CurrentSelectedDriveModelInfo.MaxCurrent_NR);
				// A new motor current also becomes the default running current, which in turn
				// raises the acceleration current if that is now lower.
				this.m_NumericUpDown_RunningCurrent.Value = this.m_NumericUpDown_RotorInertia.Value;
			}
		}

		/// <summary>
		/// PWM Max Output Value Changed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_TrackBar_PWMMaxOutput_ValueChanged(object sender, System.EventArgs e)
		{
			this.ConfigChanged = true;//auto
		}

		/// <summary>
		/// Setting For Lead Angle
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_NumericUpDown_LeadAngleDeg_ValueChanged(object sender, System.EventArgs e)
		{
			this.ConfigChanged = true;//auto
		}

		/// <summary>
		/// Setting For Lead Angle.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_NumericUpDown_LeadAngleRps_ValueChanged(object sender, System.EventArgs e)
		{
			this.ConfigChanged = true;//auto			
		}

		
		/// <summary>
		/// Save Motor Configuration Information.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OK_Click( object sender, System.EventArgs e )
		{
			// Integrated motors skip every motor-parameter update, so m_MotorInfo is returned
			// exactly as the caller assigned it.
			if (!this.m_IntegratedMotor_YN)
			{
				if (this.m_RadioButton_SM23165.Checked)
				{
					//Change Motor Base Parameter First If Selected From Standard Motor Library
					string sException = string.Empty;
					ELLATRO.STConfigurator.BLL.Motor motor = new ELLATRO.STConfigurator.BLL.Motor();
                    // Standard mode re-reads the motor from the catalogue by the displayed model
                    // name rather than keeping the edited field values.
                    this.m_MotorInfo = motor.GetMotorInfo(AppSettings.CompanyString, this.m_ComboBox_StandardMotors.Text, ref sException);
				}
				else
				{
					// Custom mode writes into the existing object, so the caller must assign
					// MotorInfo before the user presses OK in this mode.
					this.m_MotorInfo.PartNumber_TX = this.m_TextBox_PartNumber.Text;
					this.m_MotorInfo.Current_NR = this.m_NumericUpDown_RotorInertia.Value;
					// The editor value is converted from unit index 4 to the editor's TorqueUnit,
					// and that unit is stored alongside it.
					this.m_MotorInfo.Torque_NR = Torque.ConvertTorque(this.m_NumericUpDown_RatedCurrent.Value, 4, this.m_NumericUpDown_RatedCurrent.TorqueUnit);
					this.m_MotorInfo.TorqueUnit_ID = this.m_NumericUpDown_RatedCurrent.TorqueUnit;
					this.m_MotorInfo.Inertia_NR = this.m_NumericUpDown_LoadInertia.Value;
					this.m_MotorInfo.InertiaUnit_ID = this.m_ComboBox_LoadInertiaUnit.SelectedIndex;
					this.m_MotorInfo.HarmonicGain_NR = Convert.ToInt32(this.m_NumericUpDown_WaveFormSmoothingGain.Value);
					this.m_MotorInfo.HarmonicPhase_NR = Convert.ToInt32(this.m_NumericUpDown_WaveFormSmoothingPhase.Value);
					this.m_MotorInfo.LeadAngleRps_NR = Convert.ToInt32(this.m_NumericUpDown_LeadAngleRps.Value);
					this.m_MotorInfo.LeadAngleDeg_NR = Convert.ToInt32(this.m_NumericUpDown_LeadAngleDeg.Value);
					// The PWM slider is hidden by the designer, so its value is usually the
					// designer default of 100.
					this.m_MotorInfo.PWMMaxPct_NR = Convert.ToInt32(this.m_TrackBar_PWMMaxOutput.Value);
				}
			}

			//Encoder Function Setting
			if (!AppSettings.CurrentSelectedDriveModelInfo.EncoderOption_YN)
			{
				// A drive without the encoder option always gets a fresh EncoderFunctionInfo,
				// discarding whatever the encoder controls show.
				this.m_EncoderFunctionInfo = new ELLATRO.STConfigurator.Model.EncoderFunctionInfo();
			}
			else
			{
				this.m_EncoderFunctionInfo.StallDetection_YN = this.stallDetectionCheckBox.Checked;
				this.m_EncoderFunctionInfo.Correct = this.correctCheckBox.Checked;
                this.m_EncoderFunctionInfo.MaxTorquePercent = Convert.ToInt32(this.m_NumericUpDown_MaxTorquePercentage.Value);
                this.m_EncoderFunctionInfo.AttemptsFault = this.attemptsFaultCheckBox.Checked;
                this.m_EncoderFunctionInfo.EncoderAttempts = Convert.ToInt32(this.m_NumericUpDown_EncoderAttempts.Value);
            }

			// Setting DialogResult closes a dialog shown with ShowDialog; the caller then reads
			// the properties, including the current values that are not copied into m_MotorInfo.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Cancel.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Cancel_Click( object sender, System.EventArgs e )
		{
			// Nothing is copied back, but the properties that read controls directly still return
			// the edited values.
			this.DialogResult = DialogResult.Cancel;
		}



        /// <summary>
        /// Drive Current Idle-Torque Delay.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_NumericUpDown_IdleCurrentDelay_ValueChanged(object sender, System.EventArgs e)
        {
            ConfigChanged = true;//auto

        }


		/// <summary>
		/// Drive Current Running.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_NumericUpDown_RunningCurrent_ValueChanged(object sender, System.EventArgs e)
        {
            ConfigChanged = true;//auto
			// The label shows the idle current as running current times idle percentage: 2 A at 50
			// percent shows (1% Arms).
			this.idleTorqueLabel.Text=String.Format("({0}% Arms)", m_NumericUpDown_RunningCurrent.Value*m_NumericUpDown_IdleCurrent.Value/100);
			// Keeps the acceleration current at least equal to the running current, for example
			// raising 1.5 to 2 when running becomes 2.
			if ( m_NumericUpDown_AccelDecelCurrent.Value<m_NumericUpDown_RunningCurrent.Value ) 
				m_NumericUpDown_AccelDecelCurrent.Value = m_NumericUpDown_RunningCurrent.Value;
        }


		/// <summary>
		/// Drive Current Idle-Torque Percentage.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_NumericUpDown_IdleCurrent_ValueChanged(object sender, System.EventArgs e)
        {
            ConfigChanged = true;//auto
			// Recomputes the same product as the running-current handler, so the label stays right
			// whichever of the two spinners changes.
			this.idleTorqueLabel.Text=String.Format("({0}% Arms)", m_NumericUpDown_RunningCurrent.Value*m_NumericUpDown_IdleCurrent.Value/100);
        }


        /// <summary>
        /// Maximum Available Current or Current Limit.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_NumericUpDown_AccelDecelCurrent_ValueChanged(object sender, System.EventArgs e)
        {
            ConfigChanged = true;//auto

            // A value entered below the running current is pushed back up to it; setting it here
            // runs this handler again, and that second run stops because the values are then
            // equal.
            if (m_NumericUpDown_AccelDecelCurrent.Value < m_NumericUpDown_RunningCurrent.Value) 
				m_NumericUpDown_AccelDecelCurrent.Value = m_NumericUpDown_RunningCurrent.Value;
        }



        /// <summary>
        /// Maximum Acceleration/Deceleration.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_AccelerationEditor_MaxAccelDecel_ValueChanged(object sender, System.EventArgs e)
        {
            ConfigChanged = true;//auto
        }

		/// <summary>
		/// Inertia Or Ratio
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_NumericUpDown_Inertia_ValueChanged(object sender, System.EventArgs e)
		{
			ConfigChanged = true;//auto
		}

		/// <summary>
		/// Trigger the calculation
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_NumericUpDown_Inertia_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter applies the ratio cap immediately; Leave and a unit change apply the same
			// check.
			if ( e.KeyCode == Keys.Enter ) 
			{
				double inertiaKG, inertiaKGToSCL, ratio;
				// The cap applies only while absolute inertia is entered; in ratio mode the ratio
				// spinner's maximum of 20 limits the value instead.
				if (!this.m_RadioButton_CustomizedDesign.Checked)
				{
					inertiaKG = Inertia.ConvertInertiaToKGM2(this.m_NumericUpDown_LoadInertia.Value, this.m_ComboBox_LoadInertiaUnit.SelectedIndex);
					inertiaKGToSCL = Inertia.ConvertInertiaToKGM2(this.m_NumericUpDown_Inertia.Value, this.m_ComboBox_InertiaUnit.SelectedIndex);

					// Both readings are converted to a common unit first, so the ratio is
					// independent of the two chosen units.
					ratio = inertiaKGToSCL/inertiaKG;
					// A total above 20 times the load is reduced to exactly 20 times: a load of 10
					// and a total of 300, both converting by the same factor, give a ratio of 30
					// and a new total of 200.
					if (ratio > 20)
					{
						inertiaKGToSCL = inertiaKG*20;
						// The capped value is converted from unit index 3 into the unit selected
						// for the total, and writing it raises ValueChanged.
						this.m_NumericUpDown_Inertia.Value = Inertia.ConvertInertia(inertiaKGToSCL, 3, this.m_ComboBox_InertiaUnit.SelectedIndex);
					}
				}
			}
		}

		/// <summary>
		/// Re-Calculate Inertia Ratio
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_NumericUpDown_Inertia_Leave(object sender, System.EventArgs e)
		{
			double inertiaKG, inertiaKGToSCL, ratio;
			// Repeats the Enter-key check when focus leaves the spinner, so a total typed without
			// pressing Enter is capped too.
			if (!this.m_RadioButton_CustomizedDesign.Checked)
			{
				inertiaKG = Inertia.ConvertInertiaToKGM2(this.m_NumericUpDown_LoadInertia.Value, this.m_ComboBox_LoadInertiaUnit.SelectedIndex);
				inertiaKGToSCL = Inertia.ConvertInertiaToKGM2(this.m_NumericUpDown_Inertia.Value, this.m_ComboBox_InertiaUnit.SelectedIndex);

				// If the load converts to zero while the total is positive, the ratio is infinite
				// and the total is reduced to zero.
				ratio = inertiaKGToSCL/inertiaKG;
				if (ratio > 20)
				{
					inertiaKGToSCL = inertiaKG*20;
					this.m_NumericUpDown_Inertia.Value = Inertia.ConvertInertia(inertiaKGToSCL, 3, this.m_ComboBox_InertiaUnit.SelectedIndex);
				}
			}
		}

		/// <summary>
		/// Re-Calculate
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_ComboBox_InertiaUnit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			double inertiaKG, inertiaKGToSCL, ratio;
			// Changing the unit keeps the typed number and re-reads it in the new unit, then
			// applies the same 20-times cap.
			if (!this.m_RadioButton_CustomizedDesign.Checked)
			{
				inertiaKG = Inertia.ConvertInertiaToKGM2(this.m_NumericUpDown_LoadInertia.Value, this.m_ComboBox_LoadInertiaUnit.SelectedIndex);
				inertiaKGToSCL = Inertia.ConvertInertiaToKGM2(this.m_NumericUpDown_Inertia.Value, this.m_ComboBox_InertiaUnit.SelectedIndex);

				ratio = inertiaKGToSCL/inertiaKG;
				if (ratio > 20)
				{
					inertiaKGToSCL = inertiaKG*20;
					this.m_NumericUpDown_Inertia.Value = Inertia.ConvertInertia(inertiaKGToSCL, 3, this.m_ComboBox_InertiaUnit.SelectedIndex);
				}
			}			
		}

		#endregion
	}
}
