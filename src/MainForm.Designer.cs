using C1.Win.C1FlexGrid;
using ELLATRO.Communication;
using ELLATRO.ControlHelper;
using ELLATRO.CRC;
using ELLATRO.FirmwareDownloader;
using ELLATRO.STConfigurator.Common;
using ELLATRO.STConfigurator.AppMain.ButtonList;
using ELLATRO.STConfigurator.AppMain.UserControls;
using ELLATRO.Utility;
using ELLATRO.WinControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;
using ELLATRO.WinControlForMServo;
using System.Threading;
using System.Windows.Forms;
using System.Configuration;
using System.Security.Cryptography;

namespace ELLATRO.STConfigurator.AppMain
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Designer-built layout: controls are created, nested and wired here; every child sits
		/// inside SuspendLayout/BeginInit and ResumeLayout/EndInit so property values apply without
		/// intermediate relayouts or half-initialised controls.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ELLATRO.STConfigurator.AppMain.MainForm));
			this.pnl_LogoContainer = new System.Windows.Forms.Panel();
			this.uc_CommunicationSettingsMSeries = new ELLATRO.WinControl.CommunicationSettingsLite();
			this.uc_DriveSelection = new ELLATRO.WinControl.DriveSelection();
			this.prb_DriveFirmwareInstallProcess = new System.Windows.Forms.ProgressBar();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.btn_LabsUC = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btn_ConfigEthernet = new System.Windows.Forms.Button();
			this.pbx_Port = new System.Windows.Forms.PictureBox();
			this.btn_ConnectionMSeries = new System.Windows.Forms.Button();
			this.btn_InitializeMSeries = new System.Windows.Forms.Button();
			this.btn_HelpMSeries = new System.Windows.Forms.Button();
			this.pbx_Protocol = new System.Windows.Forms.PictureBox();
			this.pbx_Model = new System.Windows.Forms.PictureBox();
			this.pbx_RS485Address = new System.Windows.Forms.PictureBox();
			this.pbx_SubBaudRate = new System.Windows.Forms.PictureBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.BasicSettingsTab = new System.Windows.Forms.TabPage();
			this.pnl_CurrentControl = new ELLATRO.WinControl.MyGroupBox();
			this.cmb_ControlMode = new ELLATRO.WinControl.MyComboBox();
			this.pnl_SCL = new ELLATRO.WinControl.MyGroupBox();
			this.nud_MaxAccelViewer = new ELLATRO.WinControl.AccelerationViewer();
			this.lbl_MaxAccelViewer = new System.Windows.Forms.Label();
			this.chk_MotorTurnBack = new ELLATRO.WinControl.MyCheckBox();
			this.lblRev = new System.Windows.Forms.Label();
			this.uc_MotorRevision = new ELLATRO.WinControl.MyNumericUpDown();
			this.lblEncoderResolution = new System.Windows.Forms.Label();
			this.btn_Department2 = new System.Windows.Forms.Button();
			this.txb_M170Feedback = new System.Windows.Forms.TextBox();
			this.grp_HandOperationMode = new ELLATRO.WinControl.MyGroupBox();
			this.pic_HandoperationSettings = new System.Windows.Forms.PictureBox();
			this.ucSCLControlMode = new ELLATRO.STConfigurator.AppMain.UserControls.ControlModeSCL();
			this.pnl_AxisDoubletoP1FilterMaxSpeed = new System.Windows.Forms.Panel();
			this.willcard_Department2 = new ELLATRO.WinControl.MyNumericUpDown();
			this.lbl_Willcard_Department2 = new System.Windows.Forms.Label();
			this.lbl_LowerData = new System.Windows.Forms.Label();
			this.pnl_AxisDoubletoP1AccelDecelCommandFilter = new System.Windows.Forms.Panel();
			this.lblFilter2 = new System.Windows.Forms.Label();
			this.nud_MaximumRPM = new ELLATRO.WinControl.MyNumericUpDown();
			this.lbl_MaximumSpeed = new System.Windows.Forms.Label();
			this.pnl_ControlModeCANopen = new ELLATRO.WinControl.ControlModeCANopen();
			this.grp_DriveOperatingSettings = new ELLATRO.WinControl.MyGroupBox();
			this.pnl_errorReset = new System.Windows.Forms.Panel();
			this.grp_PushinMode = new System.Windows.Forms.GroupBox();
			this.lbl_PushinSetpoint = new System.Windows.Forms.Label();
			this.btnCalPushinRefTorque = new System.Windows.Forms.Button();
			this.grp_PushinSetting = new System.Windows.Forms.GroupBox();
			this.nud_PushinSetting = new ELLATRO.WinControl.MyNumericUpDown();
			this.lbl_PushinSettingUnit = new System.Windows.Forms.Label();
			this.uc_IOSettings = new ELLATRO.WinControl.IOSettings4X3Y();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.pnl_QProgrammer = new System.Windows.Forms.Panel();
			this.btn_QProgram_ClearProgram = new System.Windows.Forms.Button();
			this.btn_QProgram_SetPassword = new System.Windows.Forms.Button();
			this.cb_AutoExecuteQProgram = new ELLATRO.WinControl.MyCheckBox();
			this.btn_QProgram_Execute = new System.Windows.Forms.Button();
			this.btn_QProgram_Open = new System.Windows.Forms.Button();
			this.btn_QProgram_Stop = new System.Windows.Forms.Button();
			this.btn_QProgram_Print = new System.Windows.Forms.Button();
			this.btn_QProgram_Download = new System.Windows.Forms.Button();
			this.btn_QProgram_Help = new System.Windows.Forms.Button();
			this.btn_QProgram_Save = new System.Windows.Forms.Button();
			this.btn_QProgram_Upload = new System.Windows.Forms.Button();
			this.tabMoving = new System.Windows.Forms.TabPage();
			this.motion_test = new ELLATRO.WinControl.MotionSimulation();
			this.ToolBar_M = new System.Windows.Forms.ToolStrip();
			this.btn_File_M = new System.Windows.Forms.ToolStripDropDownButton();
			this.btn_FileNew_M = new System.Windows.Forms.ToolStripMenuItem();
			this.btn_FileOpen_M = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator1_M = new System.Windows.Forms.ToolStripSeparator();
			this.btn_FileSave_M = new System.Windows.Forms.ToolStripMenuItem();
			this.btn_FileSaveAS_M = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator2_M = new System.Windows.Forms.ToolStripSeparator();
			this.btn_FilePrint_M = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator4_M = new System.Windows.Forms.ToolStripSeparator();
			this.btn_FileExit_M = new System.Windows.Forms.ToolStripMenuItem();
			this.btn_Config = new System.Windows.Forms.ToolStripDropDownButton();
			this.btn_ImportCurrentConfigurationFromDrive = new System.Windows.Forms.ToolStripMenuItem();
			this.btn_SaveConfigurationFileToDriveAndBurn = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.btn_SaveConfigurationFileForShare = new System.Windows.Forms.ToolStripMenuItem();
			this.btn_LoadConfigurationFromCfgFile = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.btn_ResetDrive = new System.Windows.Forms.ToolStripMenuItem();
			this.btn_Tools = new System.Windows.Forms.ToolStripDropDownButton();
			this.btn_Firmware = new System.Windows.Forms.ToolStripMenuItem();
			this.btn_Script = new System.Windows.Forms.ToolStripMenuItem();
			this.btn_DriveMonitor = new System.Windows.Forms.ToolStripMenuItem();
			this.StateViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.MemoryMapLiteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CommandTerminalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.btn_Export2StandardFormat = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.btn_SetPassword = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.btn_SaveLog = new System.Windows.Forms.ToolStripMenuItem();
			this.btn_OptionForm = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolButtonDiverder = new System.Windows.Forms.ToolStripSeparator();
			this.btn_Upgrade_M = new System.Windows.Forms.ToolStripButton();
			this.btn_Ping_M = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator3_M = new System.Windows.Forms.ToolStripSeparator();
			this.btn_DownLoad_M = new System.Windows.Forms.ToolStripButton();
			this.btn_Upload_M = new System.Windows.Forms.ToolStripButton();
			this.UpdateButton = new System.Windows.Forms.ToolStripDropDownButton();
			this.UpdateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.HelpMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.HelpMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.btn_Action_M = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSpecSeparator_M = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripLanguageDropDown = new System.Windows.Forms.ToolStripDropDownButton();
			this.LanguageMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.LanguageMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolButton1Divider = new System.Windows.Forms.ToolStripSeparator();
			this.btn_StartPageToolbar = new System.Windows.Forms.ToolStripButton();
			this.t_Send = new System.Windows.Forms.Timer(this.components);
			this.GlobalPrintDocument = new System.Drawing.Printing.PrintDocument();
			this.lbl_Revision = new System.Windows.Forms.Label();
			this.GlobalToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.grp_CommandHistoryAndResponse = new ELLATRO.WinControl.MyGroupBox();
			this.chk_HideCheckSum = new System.Windows.Forms.CheckBox();
			this.uc_SCLTerminal = new ELLATRO.WinControl.SCLTerminal();
			this.grp_Monitor = new ELLATRO.WinControl.MyGroupBox();
			this.tab_Alarm = new System.Windows.Forms.TabControl();
			this.tab_DIO = new System.Windows.Forms.TabPage();
			this.grp_DigitalOutput = new System.Windows.Forms.GroupBox();
			this.btn_MultipleOutputsToggle = new ELLATRO.STConfigurator.AppMain.ButtonList.ButtonList();
			this.btn_MultipleOutputSets = new ELLATRO.STConfigurator.AppMain.ButtonList.ButtonList();
			this.uc_OutputStatus = new ELLATRO.WinControl.StatusList();
			this.lbl_HighIsOpen = new System.Windows.Forms.Label();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.lbl_LowIsClosed = new System.Windows.Forms.Label();
			this.grp_DigitalInput = new System.Windows.Forms.GroupBox();
			this.uc_InputStatus = new ELLATRO.WinControl.StatusList();
			this.pic_Input = new System.Windows.Forms.PictureBox();
			this.tab_DriveStatus = new System.Windows.Forms.TabPage();
			this.uc_DriveStatusList = new ELLATRO.WinControl.StatusList();
			this.cAlarmInform = new System.Windows.Forms.TabPage();
			this.grp_Faults = new System.Windows.Forms.GroupBox();
			this.uc_Faults = new ELLATRO.WinControl.StatusList();
			this.grp_Warnings = new System.Windows.Forms.GroupBox();
			this.uc_Warnings = new ELLATRO.WinControl.StatusList();
			this.uc_Warnings2 = new ELLATRO.WinControl.StatusList();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.btn_ClearPulseCounter = new System.Windows.Forms.Button();
			this.btn_ClearPosition = new System.Windows.Forms.Button();
			this.uc_SCLTestMonitor8 = new ELLATRO.WinControlForMServo.MonitorBox();
			this.uc_SCLTestMonitor7 = new ELLATRO.WinControlForMServo.MonitorBox();
			this.uc_SCLTestMonitor6 = new ELLATRO.WinControlForMServo.MonitorBox();
			this.uc_SCLTestMonitor5 = new ELLATRO.WinControlForMServo.MonitorBox();
			this.uc_SCLTestMonitor1 = new ELLATRO.WinControlForMServo.MonitorBox();
			this.uc_SCLTestMonitor4 = new ELLATRO.WinControlForMServo.MonitorBox();
			this.uc_SCLTestMonitor2 = new ELLATRO.WinControlForMServo.MonitorBox();
			this.uc_SCLTestMonitor3 = new ELLATRO.WinControlForMServo.MonitorBox();
			this.cAlarmMonitor = new System.Windows.Forms.TabPage();
			this.grd_DataRegister = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.pnl_LogoContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbx_Port)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbx_Protocol)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbx_Model)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbx_RS485Address)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbx_SubBaudRate)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.BasicSettingsTab.SuspendLayout();
			this.pnl_CurrentControl.SuspendLayout();
			this.pnl_SCL.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uc_MotorRevision)).BeginInit();
			this.grp_HandOperationMode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pic_HandoperationSettings)).BeginInit();
			this.pnl_AxisDoubletoP1FilterMaxSpeed.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.willcard_Department2)).BeginInit();
			this.pnl_AxisDoubletoP1AccelDecelCommandFilter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nud_MaximumRPM)).BeginInit();
			this.grp_DriveOperatingSettings.SuspendLayout();
			this.pnl_errorReset.SuspendLayout();
			this.grp_PushinMode.SuspendLayout();
			this.grp_PushinSetting.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nud_PushinSetting)).BeginInit();
			this.tabPage1.SuspendLayout();
			this.pnl_QProgrammer.SuspendLayout();
			this.tabMoving.SuspendLayout();
			this.ToolBar_M.SuspendLayout();
			this.grp_CommandHistoryAndResponse.SuspendLayout();
			this.grp_Monitor.SuspendLayout();
			this.tab_Alarm.SuspendLayout();
			this.tab_DIO.SuspendLayout();
			this.grp_DigitalOutput.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
			this.grp_DigitalInput.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pic_Input)).BeginInit();
			this.tab_DriveStatus.SuspendLayout();
			this.cAlarmInform.SuspendLayout();
			this.grp_Faults.SuspendLayout();
			this.grp_Warnings.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.cAlarmMonitor.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grd_DataRegister)).BeginInit();
			this.SuspendLayout();
			// 
			// pnl_LogoContainer
			// 
			this.pnl_LogoContainer.BackgroundImage = global::ELLATRO.STConfigurator.AppMain.Properties.Resources.LogoPanelBackground;
			this.pnl_LogoContainer.Controls.Add(this.uc_CommunicationSettingsMSeries);
			this.pnl_LogoContainer.Controls.Add(this.uc_DriveSelection);
			this.pnl_LogoContainer.Controls.Add(this.prb_DriveFirmwareInstallProcess);
			this.pnl_LogoContainer.Controls.Add(this.pictureBox2);
			this.pnl_LogoContainer.Controls.Add(this.btn_LabsUC);
			this.pnl_LogoContainer.Controls.Add(this.pictureBox1);
			this.pnl_LogoContainer.Controls.Add(this.btn_ConfigEthernet);
			this.pnl_LogoContainer.Controls.Add(this.pbx_Port);
			this.pnl_LogoContainer.Controls.Add(this.btn_ConnectionMSeries);
			this.pnl_LogoContainer.Controls.Add(this.btn_InitializeMSeries);
			this.pnl_LogoContainer.Controls.Add(this.btn_HelpMSeries);
			this.pnl_LogoContainer.Controls.Add(this.pbx_Protocol);
			this.pnl_LogoContainer.Controls.Add(this.pbx_Model);
			this.pnl_LogoContainer.Controls.Add(this.pbx_RS485Address);
			this.pnl_LogoContainer.Controls.Add(this.pbx_SubBaudRate);
			this.pnl_LogoContainer.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnl_LogoContainer.Location = new System.Drawing.Point(0, 25);
			this.pnl_LogoContainer.Name = "pnl_LogoContainer";
			this.pnl_LogoContainer.Size = new System.Drawing.Size(1016, 80);
			this.pnl_LogoContainer.TabIndex = 27;
			// 
			// uc_CommunicationSettingsMSeries
			// 
			this.uc_CommunicationSettingsMSeries.BackColor = System.Drawing.Color.Transparent;
			this.uc_CommunicationSettingsMSeries.EthernetOption = false;
			this.uc_CommunicationSettingsMSeries.Font = new System.Drawing.Font("Arial", 9F);
			this.uc_CommunicationSettingsMSeries.Location = new System.Drawing.Point(358, 14);
			this.uc_CommunicationSettingsMSeries.Name = "uc_CommunicationSettingsMSeries";
			this.uc_CommunicationSettingsMSeries.PortIndex = 0;
			this.uc_CommunicationSettingsMSeries.PortName = "COM1";
			this.uc_CommunicationSettingsMSeries.PortNumber = 0;
			this.uc_CommunicationSettingsMSeries.RS485AddressEnable = true;
			this.uc_CommunicationSettingsMSeries.RS485AddressString = "0";
			this.uc_CommunicationSettingsMSeries.RS485AddressVisible = true;
			this.uc_CommunicationSettingsMSeries.Size = new System.Drawing.Size(145, 50);
			this.uc_CommunicationSettingsMSeries.TabIndex = 38;
			this.uc_CommunicationSettingsMSeries.SerialPortChanged += new System.EventHandler(this.cmb_ComPort_SelectedIndexChanged);
			this.uc_CommunicationSettingsMSeries.RS485AddressChanged += new System.EventHandler(this.uc_CommunicationSettingsMSeries_RS485AddressChanged);
			// 
			// uc_DriveSelection
			// 
			this.uc_DriveSelection.BackColor = System.Drawing.Color.Transparent;
			this.uc_DriveSelection.DashVisible = true;
			this.uc_DriveSelection.DriveList = null;
			this.uc_DriveSelection.Location = new System.Drawing.Point(141, 14);
			this.uc_DriveSelection.Name = "uc_DriveSelection";
			this.uc_DriveSelection.Revision = "";
			this.uc_DriveSelection.Size = new System.Drawing.Size(200, 53);
			this.uc_DriveSelection.SubModelWidth = 60;
			this.uc_DriveSelection.TabIndex = 0;
			this.uc_DriveSelection.ModelChanged += new ELLATRO.WinControl.DriveSelection.ModelChangedHandler(this.modelNo_SelectedIndexChanged);
			this.uc_DriveSelection.SubModelChanged += new ELLATRO.WinControl.DriveSelection.SubModelChangedHandler(this.tscmbxSubModelNo_SelectedIndexChanged);
			// 
			// prb_DriveFirmwareInstallProcess
			// 
			this.prb_DriveFirmwareInstallProcess.Location = new System.Drawing.Point(761, 60);
			this.prb_DriveFirmwareInstallProcess.Maximum = 300;
			this.prb_DriveFirmwareInstallProcess.Name = "prb_DriveFirmwareInstallProcess";
			this.prb_DriveFirmwareInstallProcess.Size = new System.Drawing.Size(219, 12);
			this.prb_DriveFirmwareInstallProcess.TabIndex = 37;
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox2.Image = global::ELLATRO.STConfigurator.AppMain.Properties.Resources.StatusIndicator;
			this.pictureBox2.Location = new System.Drawing.Point(656, 27);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(24, 24);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox2.TabIndex = 28;
			this.pictureBox2.TabStop = false;
			// 
			// btn_LabsUC
			// 
			this.btn_LabsUC.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btn_LabsUC.BackColor = System.Drawing.Color.Transparent;
			this.btn_LabsUC.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btn_LabsUC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_LabsUC.Image = global::ELLATRO.STConfigurator.AppMain.Properties.Resources.LabsImage;
			this.btn_LabsUC.Location = new System.Drawing.Point(872, 10);
			this.btn_LabsUC.Name = "btn_LabsUC";
			this.btn_LabsUC.Size = new System.Drawing.Size(108, 48);
			this.btn_LabsUC.TabIndex = 7;
			this.btn_LabsUC.Text = "ST Delay";
			this.btn_LabsUC.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_LabsUC.UseVisualStyleBackColor = false;
			this.btn_LabsUC.Click += new System.EventHandler(this.btn_BrakeSetting_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(751, 10);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(5, 70);
			this.pictureBox1.TabIndex = 25;
			this.pictureBox1.TabStop = false;
			// 
			// btn_ConfigEthernet
			// 
			this.btn_ConfigEthernet.BackColor = System.Drawing.Color.Transparent;
			this.btn_ConfigEthernet.Enabled = false;
			this.btn_ConfigEthernet.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btn_ConfigEthernet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_ConfigEthernet.Image = ((System.Drawing.Image)(resources.GetObject("btn_ConfigEthernet.Image")));
			this.btn_ConfigEthernet.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btn_ConfigEthernet.Location = new System.Drawing.Point(519, 18);
			this.btn_ConfigEthernet.Name = "btn_ConfigEthernet";
			this.btn_ConfigEthernet.Size = new System.Drawing.Size(58, 46);
			this.btn_ConfigEthernet.TabIndex = 3;
			this.btn_ConfigEthernet.Text = "Ethernet";
			this.btn_ConfigEthernet.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btn_ConfigEthernet.UseVisualStyleBackColor = false;
			this.btn_ConfigEthernet.Click += new System.EventHandler(this.Enable_Click);
			// 
			// pbx_Port
			// 
			this.pbx_Port.Image = ((System.Drawing.Image)(resources.GetObject("pbx_Port.Image")));
			this.pbx_Port.Location = new System.Drawing.Point(645, 10);
			this.pbx_Port.Name = "pbx_Port";
			this.pbx_Port.Size = new System.Drawing.Size(5, 70);
			this.pbx_Port.TabIndex = 25;
			this.pbx_Port.TabStop = false;
			// 
			// btn_ConnectionMSeries
			// 
			this.btn_ConnectionMSeries.BackColor = System.Drawing.Color.Transparent;
			this.btn_ConnectionMSeries.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btn_ConnectionMSeries.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_ConnectionMSeries.Image = global::ELLATRO.STConfigurator.AppMain.Properties.Resources.AutoConnectImage;
			this.btn_ConnectionMSeries.Location = new System.Drawing.Point(759, 10);
			this.btn_ConnectionMSeries.Name = "btn_ConnectionMSeries";
			this.btn_ConnectionMSeries.Size = new System.Drawing.Size(109, 48);
			this.btn_ConnectionMSeries.TabIndex = 6;
			this.btn_ConnectionMSeries.TabStop = false;
			this.btn_ConnectionMSeries.Text = "Auto Connect";
			this.btn_ConnectionMSeries.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_ConnectionMSeries.UseVisualStyleBackColor = false;
			this.btn_ConnectionMSeries.Click += new System.EventHandler(this.btn_AutoConnect_Click);
			// 
			// btn_InitializeMSeries
			// 
			this.btn_InitializeMSeries.BackColor = System.Drawing.Color.Transparent;
			this.btn_InitializeMSeries.Enabled = false;
			this.btn_InitializeMSeries.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btn_InitializeMSeries.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_InitializeMSeries.Image = global::ELLATRO.STConfigurator.AppMain.Properties.Resources.Disable;
			this.btn_InitializeMSeries.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btn_InitializeMSeries.Location = new System.Drawing.Point(583, 18);
			this.btn_InitializeMSeries.Name = "btn_InitializeMSeries";
			this.btn_InitializeMSeries.Size = new System.Drawing.Size(58, 46);
			this.btn_InitializeMSeries.TabIndex = 4;
			this.btn_InitializeMSeries.Text = "Initialize";
			this.btn_InitializeMSeries.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btn_InitializeMSeries.UseVisualStyleBackColor = false;
			this.btn_InitializeMSeries.Click += new System.EventHandler(this.Disable_Click);
			// 
			// btn_HelpMSeries
			// 
			this.btn_HelpMSeries.BackColor = System.Drawing.Color.Transparent;
			this.btn_HelpMSeries.Enabled = false;
			this.btn_HelpMSeries.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btn_HelpMSeries.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_HelpMSeries.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_HelpMSeries.Location = new System.Drawing.Point(686, 18);
			this.btn_HelpMSeries.Name = "btn_HelpMSeries";
			this.btn_HelpMSeries.Size = new System.Drawing.Size(60, 46);
			this.btn_HelpMSeries.TabIndex = 5;
			this.btn_HelpMSeries.Text = "Help";
			this.btn_HelpMSeries.UseVisualStyleBackColor = false;
			this.btn_HelpMSeries.Click += new System.EventHandler(this.ClearAlarms_Click);
			// 
			// pbx_Protocol
			// 
			this.pbx_Protocol.Image = ((System.Drawing.Image)(resources.GetObject("pbx_Protocol.Image")));
			this.pbx_Protocol.Location = new System.Drawing.Point(508, 10);
			this.pbx_Protocol.Name = "pbx_Protocol";
			this.pbx_Protocol.Size = new System.Drawing.Size(5, 70);
			this.pbx_Protocol.TabIndex = 23;
			this.pbx_Protocol.TabStop = false;
			// 
			// pbx_Model
			// 
			this.pbx_Model.Image = ((System.Drawing.Image)(resources.GetObject("pbx_Model.Image")));
			this.pbx_Model.Location = new System.Drawing.Point(347, 10);
			this.pbx_Model.Name = "pbx_Model";
			this.pbx_Model.Size = new System.Drawing.Size(5, 70);
			this.pbx_Model.TabIndex = 21;
			this.pbx_Model.TabStop = false;
			// 
			// pbx_RS485Address
			// 
			this.pbx_RS485Address.BackColor = System.Drawing.Color.Transparent;
			this.pbx_RS485Address.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbx_RS485Address.Image = global::ELLATRO.STConfigurator.AppMain.Properties.Resources.ProductLogo;
			this.pbx_RS485Address.Location = new System.Drawing.Point(4, 14);
			this.pbx_RS485Address.Name = "pbx_RS485Address";
			this.pbx_RS485Address.Size = new System.Drawing.Size(120, 50);
			this.pbx_RS485Address.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbx_RS485Address.TabIndex = 19;
			this.pbx_RS485Address.TabStop = false;
			this.pbx_RS485Address.Click += new System.EventHandler(this.About_Click);
			// 
			// pbx_SubBaudRate
			// 
			this.pbx_SubBaudRate.Image = ((System.Drawing.Image)(resources.GetObject("pbx_SubBaudRate.Image")));
			this.pbx_SubBaudRate.Location = new System.Drawing.Point(131, 8);
			this.pbx_SubBaudRate.Name = "pbx_SubBaudRate";
			this.pbx_SubBaudRate.Size = new System.Drawing.Size(4, 70);
			this.pbx_SubBaudRate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbx_SubBaudRate.TabIndex = 20;
			this.pbx_SubBaudRate.TabStop = false;
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.BasicSettingsTab);
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabMoving);
			this.tabControl1.Location = new System.Drawing.Point(0, 101);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(746, 580);
			this.tabControl1.TabIndex = 28;
			this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.MainFormTabControl_Selecting);
			// 
			// BasicSettingsTab
			// 
			this.BasicSettingsTab.Controls.Add(this.pnl_CurrentControl);
			this.BasicSettingsTab.Controls.Add(this.pnl_SCL);
			this.BasicSettingsTab.Controls.Add(this.grp_HandOperationMode);
			this.BasicSettingsTab.Controls.Add(this.grp_DriveOperatingSettings);
			this.BasicSettingsTab.Location = new System.Drawing.Point(4, 23);
			this.BasicSettingsTab.Name = "BasicSettingsTab";
			this.BasicSettingsTab.Padding = new System.Windows.Forms.Padding(3);
			this.BasicSettingsTab.Size = new System.Drawing.Size(738, 553);
			this.BasicSettingsTab.TabIndex = 0;
			this.BasicSettingsTab.Text = "Basic Settings";
			this.BasicSettingsTab.UseVisualStyleBackColor = true;
			// 
			// pnl_CurrentControl
			// 
			this.pnl_CurrentControl.BorderColor = System.Drawing.Color.Gray;
			this.pnl_CurrentControl.Controls.Add(this.cmb_ControlMode);
			this.pnl_CurrentControl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.pnl_CurrentControl.Location = new System.Drawing.Point(455, 6);
			this.pnl_CurrentControl.Name = "pnl_CurrentControl";
			this.pnl_CurrentControl.Size = new System.Drawing.Size(280, 71);
			this.pnl_CurrentControl.TabIndex = 117;
			this.pnl_CurrentControl.TabStop = false;
			this.pnl_CurrentControl.Text = "Current Control";
			// 
			// cmb_ControlMode
			// 
			this.cmb_ControlMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_ControlMode.Font = new System.Drawing.Font("Arial", 9F);
			this.cmb_ControlMode.FormattingEnabled = true;
			this.cmb_ControlMode.Location = new System.Drawing.Point(15, 21);
			this.cmb_ControlMode.Name = "cmb_ControlMode";
			this.cmb_ControlMode.Size = new System.Drawing.Size(236, 22);
			this.cmb_ControlMode.TabIndex = 30;
			this.cmb_ControlMode.SelectedIndexChanged += new System.EventHandler(this.cmb_ControlMode_SelectedIndexChanged);
			// 
			// pnl_SCL
			// 
			this.pnl_SCL.BorderColor = System.Drawing.Color.Gray;
			this.pnl_SCL.Controls.Add(this.nud_MaxAccelViewer);
			this.pnl_SCL.Controls.Add(this.lbl_MaxAccelViewer);
			this.pnl_SCL.Controls.Add(this.chk_MotorTurnBack);
			this.pnl_SCL.Controls.Add(this.lblRev);
			this.pnl_SCL.Controls.Add(this.uc_MotorRevision);
			this.pnl_SCL.Controls.Add(this.lblEncoderResolution);
			this.pnl_SCL.Controls.Add(this.btn_Department2);
			this.pnl_SCL.Controls.Add(this.txb_M170Feedback);
			this.pnl_SCL.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.pnl_SCL.Location = new System.Drawing.Point(3, 6);
			this.pnl_SCL.Name = "pnl_SCL";
			this.pnl_SCL.Size = new System.Drawing.Size(446, 71);
			this.pnl_SCL.TabIndex = 117;
			this.pnl_SCL.TabStop = false;
			this.pnl_SCL.Text = "SCL Series MotorInfo";
			// 
			// nud_MaxAccelViewer
			// 
			this.nud_MaxAccelViewer.BackColor = System.Drawing.Color.Transparent;
			this.nud_MaxAccelViewer.DecimalPlaces = 3;
			this.nud_MaxAccelViewer.Enabled = false;
			this.nud_MaxAccelViewer.Font = new System.Drawing.Font("Arial", 9F);
			this.nud_MaxAccelViewer.IsRPSS = true;
			this.nud_MaxAccelViewer.Location = new System.Drawing.Point(330, 43);
			this.nud_MaxAccelViewer.Name = "nud_MaxAccelViewer";
			this.nud_MaxAccelViewer.Size = new System.Drawing.Size(110, 26);
			this.nud_MaxAccelViewer.TabIndex = 124;
			this.nud_MaxAccelViewer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nud_MaxAccelViewer.Value = 100D;
			// 
			// lbl_MaxAccelViewer
			// 
			this.lbl_MaxAccelViewer.AutoSize = true;
			this.lbl_MaxAccelViewer.Font = new System.Drawing.Font("Arial", 9F);
			this.lbl_MaxAccelViewer.Location = new System.Drawing.Point(233, 46);
			this.lbl_MaxAccelViewer.Name = "lbl_MaxAccelViewer";
			this.lbl_MaxAccelViewer.Size = new System.Drawing.Size(82, 14);
			this.lbl_MaxAccelViewer.TabIndex = 125;
			this.lbl_MaxAccelViewer.Text = "Max.Accel:";
			// 
			// chk_MotorTurnBack
			// 
			this.chk_MotorTurnBack.AutoSize = true;
			this.chk_MotorTurnBack.BackColor = System.Drawing.Color.White;
			this.chk_MotorTurnBack.Enabled = false;
			this.chk_MotorTurnBack.Font = new System.Drawing.Font("Arial", 9F);
			this.chk_MotorTurnBack.Location = new System.Drawing.Point(12, 46);
			this.chk_MotorTurnBack.Name = "chk_MotorTurnBack";
			this.chk_MotorTurnBack.Size = new System.Drawing.Size(204, 18);
			this.chk_MotorTurnBack.TabIndex = 123;
			this.chk_MotorTurnBack.Text = "Enable Motor Turn Direction";
			this.chk_MotorTurnBack.UseVisualStyleBackColor = false;
			this.chk_MotorTurnBack.Visible = false;
			// 
			// lblRev
			// 
			this.lblRev.AutoSize = true;
			this.lblRev.Font = new System.Drawing.Font("Arial", 9F);
			this.lblRev.Location = new System.Drawing.Point(409, 21);
			this.lblRev.Name = "lblRev";
			this.lblRev.Size = new System.Drawing.Size(37, 14);
			this.lblRev.TabIndex = 122;
			this.lblRev.Text = "Rev.";
			// 
			// uc_MotorRevision
			// 
			this.uc_MotorRevision.BackColor = System.Drawing.Color.White;
			this.uc_MotorRevision.DecimalPlaces = 2;
			this.uc_MotorRevision.DefaultValue = 0D;
			this.uc_MotorRevision.Enabled = false;
			this.uc_MotorRevision.Font = new System.Drawing.Font("Arial", 9F);
			this.uc_MotorRevision.Increment = 0.1D;
			this.uc_MotorRevision.IsEmpty = false;
			this.uc_MotorRevision.Location = new System.Drawing.Point(330, 15);
			this.uc_MotorRevision.Maximum = 20D;
			this.uc_MotorRevision.Minimum = 0.01D;
			this.uc_MotorRevision.Name = "uc_MotorRevision";
			this.uc_MotorRevision.ReadOnly = true;
			this.uc_MotorRevision.Size = new System.Drawing.Size(77, 22);
			this.uc_MotorRevision.TabIndex = 121;
			this.uc_MotorRevision.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.uc_MotorRevision.Value = 1D;
			// 
			// lblEncoderResolution
			// 
			this.lblEncoderResolution.AutoSize = true;
			this.lblEncoderResolution.Font = new System.Drawing.Font("Arial", 9F);
			this.lblEncoderResolution.Location = new System.Drawing.Point(233, 20);
			this.lblEncoderResolution.Name = "lblEncoderResolution";
			this.lblEncoderResolution.Size = new System.Drawing.Size(96, 14);
			this.lblEncoderResolution.TabIndex = 120;
			this.lblEncoderResolution.Text = "Enc.Resoution:";
			// 
			// btn_Department2
			// 
			this.btn_Department2.Location = new System.Drawing.Point(180, 18);
			this.btn_Department2.Name = "btn_Department2";
			this.btn_Department2.Size = new System.Drawing.Size(39, 23);
			this.btn_Department2.TabIndex = 118;
			this.btn_Department2.Text = "BIN";
			this.btn_Department2.UseVisualStyleBackColor = true;
			this.btn_Department2.Click += new System.EventHandler(this.materialListControl_MaterialListOpen);
			// 
			// txb_M170Feedback
			// 
			this.txb_M170Feedback.BackColor = System.Drawing.SystemColors.Window;
			this.txb_M170Feedback.Location = new System.Drawing.Point(6, 18);
			this.txb_M170Feedback.MaxLength = 13;
			this.txb_M170Feedback.Name = "txb_M170Feedback";
			this.txb_M170Feedback.ReadOnly = true;
			this.txb_M170Feedback.Size = new System.Drawing.Size(166, 22);
			this.txb_M170Feedback.TabIndex = 46;
			this.txb_M170Feedback.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// grp_HandOperationMode
			// 
			this.grp_HandOperationMode.BorderColor = System.Drawing.Color.Gray;
			this.grp_HandOperationMode.Controls.Add(this.pic_HandoperationSettings);
			this.grp_HandOperationMode.Controls.Add(this.ucSCLControlMode);
			this.grp_HandOperationMode.Controls.Add(this.pnl_AxisDoubletoP1FilterMaxSpeed);
			this.grp_HandOperationMode.Controls.Add(this.pnl_AxisDoubletoP1AccelDecelCommandFilter);
			this.grp_HandOperationMode.Controls.Add(this.pnl_ControlModeCANopen);
			this.grp_HandOperationMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.grp_HandOperationMode.Location = new System.Drawing.Point(3, 83);
			this.grp_HandOperationMode.Name = "grp_HandOperationMode";
			this.grp_HandOperationMode.Size = new System.Drawing.Size(732, 255);
			this.grp_HandOperationMode.TabIndex = 11;
			this.grp_HandOperationMode.TabStop = false;
			this.grp_HandOperationMode.Text = "Hand Operation Mode";
			// 
			// pic_HandoperationSettings
			// 
			this.pic_HandoperationSettings.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pic_HandoperationSettings.Image = global::ELLATRO.STConfigurator.AppMain.Properties.Resources.HelpImage;
			this.pic_HandoperationSettings.Location = new System.Drawing.Point(297, 42);
			this.pic_HandoperationSettings.Name = "pic_HandoperationSettings";
			this.pic_HandoperationSettings.Size = new System.Drawing.Size(18, 18);
			this.pic_HandoperationSettings.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pic_HandoperationSettings.TabIndex = 7;
			this.pic_HandoperationSettings.TabStop = false;
			this.pic_HandoperationSettings.Click += new System.EventHandler(this.PopVelocityAccelDecelForm_ClickHandler);
			// 
			// ucSCLControlMode
			// 
			this.ucSCLControlMode.AxisHighLow = ELLATRO.STConfigurator.AppMain.UserControls.ControlModeSCL.EnumHighLowAddressSelect.LowerAddress;
			this.ucSCLControlMode.DataFormat = ELLATRO.STConfigurator.AppMain.UserControls.ControlModeSCL.EnumDataFormat.Hexadecimal;
			this.ucSCLControlMode.EnumProtocol = null;
			this.ucSCLControlMode.Location = new System.Drawing.Point(12, 14);
			this.ucSCLControlMode.MaximumSize = new System.Drawing.Size(626, 208);
			this.ucSCLControlMode.MaximumTransmitDelay = 20;
			this.ucSCLControlMode.Name = "ucSCLControlMode";
			this.ucSCLControlMode.Size = new System.Drawing.Size(626, 204);
			this.ucSCLControlMode.TabIndex = 6;
			this.ucSCLControlMode.WordOrder32Bit = ELLATRO.STConfigurator.AppMain.UserControls.ControlModeSCL.EnumWordOrder32Bit.BigEndian;
			this.ucSCLControlMode.CommunicationProtocolChanged += new System.EventHandler(this.ntb_Protocol_TextChanged);
			this.ucSCLControlMode.AutoExecuteQProgramCheckedChanged += new System.EventHandler(this.rdAutoExecuteQProgram_Changed);
			this.ucSCLControlMode.AxisHighLowChanged += new System.EventHandler(this.SetModifiedStatus);
			this.ucSCLControlMode.TransmitDelayChanged += new System.EventHandler(this.ntb_TransmitDelay_TextChanged);
			this.ucSCLControlMode.WordOrder32BitChanged += new System.EventHandler(this.SetModifiedStatus);
			// 
			// pnl_AxisDoubletoP1FilterMaxSpeed
			// 
			this.pnl_AxisDoubletoP1FilterMaxSpeed.Controls.Add(this.willcard_Department2);
			this.pnl_AxisDoubletoP1FilterMaxSpeed.Controls.Add(this.lbl_Willcard_Department2);
			this.pnl_AxisDoubletoP1FilterMaxSpeed.Controls.Add(this.lbl_LowerData);
			this.pnl_AxisDoubletoP1FilterMaxSpeed.Location = new System.Drawing.Point(337, 217);
			this.pnl_AxisDoubletoP1FilterMaxSpeed.Name = "pnl_AxisDoubletoP1FilterMaxSpeed";
			this.pnl_AxisDoubletoP1FilterMaxSpeed.Size = new System.Drawing.Size(349, 29);
			this.pnl_AxisDoubletoP1FilterMaxSpeed.TabIndex = 3;
			// 
			// willcard_Department2
			// 
			this.willcard_Department2.DefaultValue = 0D;
			this.willcard_Department2.Font = new System.Drawing.Font("Arial", 9F);
			this.willcard_Department2.Increment = 2D;
			this.willcard_Department2.IsEmpty = false;
			this.willcard_Department2.Location = new System.Drawing.Point(155, 7);
			this.willcard_Department2.Maximum = 51200D;
			this.willcard_Department2.Minimum = 200D;
			this.willcard_Department2.Name = "willcard_Department2";
			this.willcard_Department2.Size = new System.Drawing.Size(72, 22);
			this.willcard_Department2.TabIndex = 133;
			this.willcard_Department2.Value = 20000D;
			this.willcard_Department2.ValueChanged += new System.EventHandler(this.willcard_Department2_ValueChanged);
			// 
			// lbl_Willcard_Department2
			// 
			this.lbl_Willcard_Department2.AutoSize = true;
			this.lbl_Willcard_Department2.Font = new System.Drawing.Font("Arial", 9F);
			this.lbl_Willcard_Department2.Location = new System.Drawing.Point(233, 12);
			this.lbl_Willcard_Department2.Name = "lbl_Willcard_Department2";
			this.lbl_Willcard_Department2.Size = new System.Drawing.Size(63, 14);
			this.lbl_Willcard_Department2.TabIndex = 134;
			this.lbl_Willcard_Department2.Text = "(rpm)";
			// 
			// lbl_LowerData
			// 
			this.lbl_LowerData.AutoSize = true;
			this.lbl_LowerData.Font = new System.Drawing.Font("Arial", 9F);
			this.lbl_LowerData.Location = new System.Drawing.Point(8, 12);
			this.lbl_LowerData.Name = "lbl_LowerData";
			this.lbl_LowerData.Size = new System.Drawing.Size(106, 14);
			this.lbl_LowerData.TabIndex = 135;
			this.lbl_LowerData.Text = "Maximum Speed:";
			// 
			// pnl_AxisDoubletoP1AccelDecelCommandFilter
			// 
			this.pnl_AxisDoubletoP1AccelDecelCommandFilter.Controls.Add(this.lblFilter2);
			this.pnl_AxisDoubletoP1AccelDecelCommandFilter.Controls.Add(this.nud_MaximumRPM);
			this.pnl_AxisDoubletoP1AccelDecelCommandFilter.Controls.Add(this.lbl_MaximumSpeed);
			this.pnl_AxisDoubletoP1AccelDecelCommandFilter.Location = new System.Drawing.Point(6, 217);
			this.pnl_AxisDoubletoP1AccelDecelCommandFilter.Name = "pnl_AxisDoubletoP1AccelDecelCommandFilter";
			this.pnl_AxisDoubletoP1AccelDecelCommandFilter.Size = new System.Drawing.Size(309, 29);
			this.pnl_AxisDoubletoP1AccelDecelCommandFilter.TabIndex = 2;
			// 
			// lblFilter2
			// 
			this.lblFilter2.AutoSize = true;
			this.lblFilter2.Font = new System.Drawing.Font("Arial", 9F);
			this.lblFilter2.Location = new System.Drawing.Point(237, 12);
			this.lblFilter2.Name = "lblFilter2";
			this.lblFilter2.Size = new System.Drawing.Size(20, 14);
			this.lblFilter2.TabIndex = 133;
			this.lblFilter2.Text = "Hz";
			// 
			// nud_MaximumRPM
			// 
			this.nud_MaximumRPM.DefaultValue = 0D;
			this.nud_MaximumRPM.Font = new System.Drawing.Font("Arial", 9F);
			this.nud_MaximumRPM.Increment = 1D;
			this.nud_MaximumRPM.IsEmpty = false;
			this.nud_MaximumRPM.Location = new System.Drawing.Point(145, 7);
			this.nud_MaximumRPM.Maximum = 2500D;
			this.nud_MaximumRPM.Minimum = 10D;
			this.nud_MaximumRPM.Name = "nud_MaximumRPM";
			this.nud_MaximumRPM.Size = new System.Drawing.Size(77, 22);
			this.nud_MaximumRPM.TabIndex = 132;
			this.nud_MaximumRPM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nud_MaximumRPM.Value = 10D;
			this.nud_MaximumRPM.ValueChanged += new System.EventHandler(this.ntb_PulseCommandFilter_TextChanged);
			// 
			// lbl_MaximumSpeed
			// 
			this.lbl_MaximumSpeed.AutoSize = true;
			this.lbl_MaximumSpeed.Font = new System.Drawing.Font("Arial", 9F);
			this.lbl_MaximumSpeed.Location = new System.Drawing.Point(13, 12);
			this.lbl_MaximumSpeed.Name = "lbl_MaximumSpeed";
			this.lbl_MaximumSpeed.Size = new System.Drawing.Size(126, 14);
			this.lbl_MaximumSpeed.TabIndex = 134;
			this.lbl_MaximumSpeed.Text = "Accel/Decel Filter:";
			// 
			// pnl_ControlModeCANopen
			// 
			this.pnl_ControlModeCANopen.BitRate = null;
			this.pnl_ControlModeCANopen.EnumBitRate = null;
			this.pnl_ControlModeCANopen.EnumNodeIDRange = null;
			this.pnl_ControlModeCANopen.Location = new System.Drawing.Point(22, 14);
			this.pnl_ControlModeCANopen.Name = "pnl_ControlModeCANopen";
			this.pnl_ControlModeCANopen.NodeID = 1;
			this.pnl_ControlModeCANopen.NodeIDRange = null;
			this.pnl_ControlModeCANopen.Size = new System.Drawing.Size(611, 190);
			this.pnl_ControlModeCANopen.TabIndex = 4;
			// 
			// grp_DriveOperatingSettings
			// 
			this.grp_DriveOperatingSettings.BorderColor = System.Drawing.Color.Gray;
			this.grp_DriveOperatingSettings.Controls.Add(this.pnl_errorReset);
			this.grp_DriveOperatingSettings.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.grp_DriveOperatingSettings.Location = new System.Drawing.Point(3, 340);
			this.grp_DriveOperatingSettings.Name = "grp_DriveOperatingSettings";
			this.grp_DriveOperatingSettings.Size = new System.Drawing.Size(732, 202);
			this.grp_DriveOperatingSettings.TabIndex = 12;
			this.grp_DriveOperatingSettings.TabStop = false;
			this.grp_DriveOperatingSettings.Text = "Drive Operating Settings";
			// 
			// pnl_errorReset
			// 
			this.pnl_errorReset.Controls.Add(this.grp_PushinMode);
			this.pnl_errorReset.Controls.Add(this.grp_PushinSetting);
			this.pnl_errorReset.Controls.Add(this.uc_IOSettings);
			this.pnl_errorReset.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnl_errorReset.Location = new System.Drawing.Point(3, 18);
			this.pnl_errorReset.Name = "pnl_errorReset";
			this.pnl_errorReset.Size = new System.Drawing.Size(726, 181);
			this.pnl_errorReset.TabIndex = 123;
			// 
			// grp_PushinMode
			// 
			this.grp_PushinMode.Controls.Add(this.lbl_PushinSetpoint);
			this.grp_PushinMode.Controls.Add(this.btnCalPushinRefTorque);
			this.grp_PushinMode.Font = new System.Drawing.Font("Arial", 8.5F, System.Drawing.FontStyle.Bold);
			this.grp_PushinMode.Location = new System.Drawing.Point(450, 80);
			this.grp_PushinMode.Name = "grp_PushinMode";
			this.grp_PushinMode.Size = new System.Drawing.Size(252, 50);
			this.grp_PushinMode.TabIndex = 125;
			this.grp_PushinMode.TabStop = false;
			this.grp_PushinMode.Text = "Pushin mode";
			this.grp_PushinMode.Visible = false;
			// 
			// lbl_PushinSetpoint
			// 
			this.lbl_PushinSetpoint.AutoSize = true;
			this.lbl_PushinSetpoint.Font = new System.Drawing.Font("Arial", 9F);
			this.lbl_PushinSetpoint.Location = new System.Drawing.Point(6, 19);
			this.lbl_PushinSetpoint.Name = "lbl_PushinSetpoint";
			this.lbl_PushinSetpoint.Size = new System.Drawing.Size(175, 28);
			this.lbl_PushinSetpoint.TabIndex = 123;
			this.lbl_PushinSetpoint.Text = "Torque Setpoint";
			// 
			// btnCalPushinRefTorque
			// 
			this.btnCalPushinRefTorque.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCalPushinRefTorque.Font = new System.Drawing.Font("Arial", 9F);
			this.btnCalPushinRefTorque.Location = new System.Drawing.Point(195, 19);
			this.btnCalPushinRefTorque.Name = "btnCalPushinRefTorque";
			this.btnCalPushinRefTorque.Size = new System.Drawing.Size(51, 25);
			this.btnCalPushinRefTorque.TabIndex = 122;
			this.btnCalPushinRefTorque.Text = "Write";
			this.btnCalPushinRefTorque.UseVisualStyleBackColor = true;
			// 
			// grp_PushinSetting
			// 
			this.grp_PushinSetting.Controls.Add(this.nud_PushinSetting);
			this.grp_PushinSetting.Controls.Add(this.lbl_PushinSettingUnit);
			this.grp_PushinSetting.Font = new System.Drawing.Font("Arial", 8.5F, System.Drawing.FontStyle.Bold);
			this.grp_PushinSetting.Location = new System.Drawing.Point(450, 136);
			this.grp_PushinSetting.Name = "grp_PushinSetting";
			this.grp_PushinSetting.Size = new System.Drawing.Size(252, 42);
			this.grp_PushinSetting.TabIndex = 122;
			this.grp_PushinSetting.TabStop = false;
			this.grp_PushinSetting.Text = "";
			// 
			// nud_PushinSetting
			// 
			this.nud_PushinSetting.DefaultValue = 0D;
			this.nud_PushinSetting.Font = new System.Drawing.Font("Arial", 8F);
			this.nud_PushinSetting.Increment = 100D;
			this.nud_PushinSetting.IsEmpty = false;
			this.nud_PushinSetting.Location = new System.Drawing.Point(15, 16);
			this.nud_PushinSetting.Maximum = 3333D;
			this.nud_PushinSetting.Minimum = 15.67D;
			this.nud_PushinSetting.Name = "nud_PushinSetting";
			this.nud_PushinSetting.Size = new System.Drawing.Size(66, 20);
			this.nud_PushinSetting.TabIndex = 69;
			this.nud_PushinSetting.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nud_PushinSetting.Value = 435D;
			this.nud_PushinSetting.ValueChanged += new System.EventHandler(this.ntb_PulseEncoderFilter_TextChanged);
			// 
			// lbl_PushinSettingUnit
			// 
			this.lbl_PushinSettingUnit.AutoSize = true;
			this.lbl_PushinSettingUnit.Font = new System.Drawing.Font("Arial", 8F);
			this.lbl_PushinSettingUnit.Location = new System.Drawing.Point(83, 21);
			this.lbl_PushinSettingUnit.Name = "lbl_PushinSettingUnit";
			this.lbl_PushinSettingUnit.Size = new System.Drawing.Size(110, 13);
			this.lbl_PushinSettingUnit.TabIndex = 67;
			this.lbl_PushinSettingUnit.Text = "";
			this.lbl_PushinSettingUnit.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// uc_IOSettings
			// 
			this.uc_IOSettings.BackColor = System.Drawing.Color.Transparent;
			this.uc_IOSettings.BrakeDelay1 = 0;
			this.uc_IOSettings.BrakeDelay2 = 0;
			this.uc_IOSettings.BrakeDelay3 = 0;
			this.uc_IOSettings.BrakeEngage1 = 0;
			this.uc_IOSettings.BrakeEngage2 = 0;
			this.uc_IOSettings.BrakeEngage3 = 0;
			this.uc_IOSettings.ChangeSpeed1 = 5D;
			this.uc_IOSettings.ChangeSpeed2 = 5D;
			this.uc_IOSettings.ChangeSpeed3 = 5D;
			this.uc_IOSettings.ChangeSpeed4 = 5D;
			this.uc_IOSettings.ChangeSpeedMaximum = 100D;
			this.uc_IOSettings.ChangeSpeedTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.uc_IOSettings.EnumInputOption1 = null;
			this.uc_IOSettings.EnumInputOption2 = null;
			this.uc_IOSettings.EnumInputOption3 = null;
			this.uc_IOSettings.EnumInputOption4 = null;
			this.uc_IOSettings.EnumOutputOption1 = null;
			this.uc_IOSettings.EnumOutputOption2 = null;
			this.uc_IOSettings.EnumOutputOption3 = null;
			this.uc_IOSettings.EnumTachOutOption = null;
			this.uc_IOSettings.Font = new System.Drawing.Font("Arial", 8.5F);
			this.uc_IOSettings.InPositionCounts1 = 10;
			this.uc_IOSettings.InPositionCounts2 = 10;
			this.uc_IOSettings.InPositionCounts3 = 10;
			this.uc_IOSettings.InPositionCountsMaximum = 32000;
			this.uc_IOSettings.InputFilter1Visible = true;
			this.uc_IOSettings.InputFilter2Visible = true;
			this.uc_IOSettings.InputFilter3Visible = true;
			this.uc_IOSettings.InputFilter4Visible = true;
			this.uc_IOSettings.InputOption1 = null;
			this.uc_IOSettings.InputOption2 = null;
			this.uc_IOSettings.InputOption3 = null;
			this.uc_IOSettings.InputOption4 = null;
			this.uc_IOSettings.Location = new System.Drawing.Point(3, 3);
			this.uc_IOSettings.MotionCounts1 = 20;
			this.uc_IOSettings.MotionCounts2 = 2;
			this.uc_IOSettings.MotionCounts3 = 2;
			this.uc_IOSettings.Name = "uc_IOSettings";
			this.uc_IOSettings.OutputOption1 = null;
			this.uc_IOSettings.OutputOption2 = null;
			this.uc_IOSettings.OutputOption3 = null;
			this.uc_IOSettings.Size = new System.Drawing.Size(711, 190);
			this.uc_IOSettings.TabIndex = 115;
			this.uc_IOSettings.TachOutOption1 = null;
			this.uc_IOSettings.TachOutOption2 = null;
			this.uc_IOSettings.TachOutOption3 = null;
			this.uc_IOSettings.InputOption1Changed += new System.EventHandler(this.uc_InputOption1_ValueChangedEvent);
			this.uc_IOSettings.InputOption2Changed += new System.EventHandler(this.uc_InputOption2_ValueChangedEvent);
			this.uc_IOSettings.InputOption3Changed += new System.EventHandler(this.uc_InputOption3_ValueChangedEvent);
			this.uc_IOSettings.InputOption4Changed += new System.EventHandler(this.uc_InputOption4_ValueChangedEvent);
			this.uc_IOSettings.InputFilterClick += new ELLATRO.WinControl.IndexEventHandler.InputFilterClickEventHandler(this.txtInput_Click);
			this.uc_IOSettings.OutputOption1Changed += new System.EventHandler(this.uc_OutputOption1_ValueChangedEvent);
			this.uc_IOSettings.OutputOption2Changed += new System.EventHandler(this.uc_OutputOption2_ValueChangedEvent);
			this.uc_IOSettings.OutputOption3Changed += new System.EventHandler(this.uc_OutputOption3_ValueChangedEvent);
			this.uc_IOSettings.TachOutOptionChanged += new System.EventHandler(this.SetModifiedStatus);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.pnl_QProgrammer);
			this.tabPage1.Location = new System.Drawing.Point(4, 21);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(738, 555);
			this.tabPage1.TabIndex = 3;
			this.tabPage1.Text = "Q Programmer";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// pnl_QProgrammer
			// 
			this.pnl_QProgrammer.Controls.Add(this.btn_QProgram_ClearProgram);
			this.pnl_QProgrammer.Controls.Add(this.btn_QProgram_SetPassword);
			this.pnl_QProgrammer.Controls.Add(this.cb_AutoExecuteQProgram);
			this.pnl_QProgrammer.Controls.Add(this.btn_QProgram_Execute);
			this.pnl_QProgrammer.Controls.Add(this.btn_QProgram_Open);
			this.pnl_QProgrammer.Controls.Add(this.btn_QProgram_Stop);
			this.pnl_QProgrammer.Controls.Add(this.btn_QProgram_Print);
			this.pnl_QProgrammer.Controls.Add(this.btn_QProgram_Download);
			this.pnl_QProgrammer.Controls.Add(this.btn_QProgram_Help);
			this.pnl_QProgrammer.Controls.Add(this.btn_QProgram_Save);
			this.pnl_QProgrammer.Controls.Add(this.btn_QProgram_Upload);
			this.pnl_QProgrammer.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnl_QProgrammer.Location = new System.Drawing.Point(3, 3);
			this.pnl_QProgrammer.Name = "pnl_QProgrammer";
			this.pnl_QProgrammer.Size = new System.Drawing.Size(732, 63);
			this.pnl_QProgrammer.TabIndex = 5;
			// 
			// btn_QProgram_ClearProgram
			// 
			this.btn_QProgram_ClearProgram.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_QProgram_ClearProgram.BackColor = System.Drawing.Color.Transparent;
			this.btn_QProgram_ClearProgram.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btn_QProgram_ClearProgram.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_QProgram_ClearProgram.Location = new System.Drawing.Point(467, 33);
			this.btn_QProgram_ClearProgram.Name = "btn_QProgram_ClearProgram";
			this.btn_QProgram_ClearProgram.Size = new System.Drawing.Size(120, 25);
			this.btn_QProgram_ClearProgram.TabIndex = 121;
			this.btn_QProgram_ClearProgram.Text = "Clear Program";
			this.btn_QProgram_ClearProgram.UseVisualStyleBackColor = false;
			this.btn_QProgram_ClearProgram.Click += new System.EventHandler(this.cmd_QProgram_ClearAll_OnClick);
			// 
			// btn_QProgram_SetPassword
			// 
			this.btn_QProgram_SetPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_QProgram_SetPassword.BackColor = System.Drawing.Color.Transparent;
			this.btn_QProgram_SetPassword.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btn_QProgram_SetPassword.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_QProgram_SetPassword.Location = new System.Drawing.Point(593, 32);
			this.btn_QProgram_SetPassword.Name = "btn_QProgram_SetPassword";
			this.btn_QProgram_SetPassword.Size = new System.Drawing.Size(136, 25);
			this.btn_QProgram_SetPassword.TabIndex = 120;
			this.btn_QProgram_SetPassword.Text = "Set Password";
			this.btn_QProgram_SetPassword.UseVisualStyleBackColor = false;
			this.btn_QProgram_SetPassword.Click += new System.EventHandler(this.SetPassword_Click);
			// 
			// cb_AutoExecuteQProgram
			// 
			this.cb_AutoExecuteQProgram.AutoSize = true;
			this.cb_AutoExecuteQProgram.Font = new System.Drawing.Font("Arial", 9F);
			this.cb_AutoExecuteQProgram.Location = new System.Drawing.Point(5, 37);
			this.cb_AutoExecuteQProgram.Name = "cb_AutoExecuteQProgram";
			this.cb_AutoExecuteQProgram.Size = new System.Drawing.Size(237, 18);
			this.cb_AutoExecuteQProgram.TabIndex = 119;
			this.cb_AutoExecuteQProgram.Text = "Auto Execute Q Program after Power On";
			this.cb_AutoExecuteQProgram.UseVisualStyleBackColor = true;
			this.cb_AutoExecuteQProgram.CheckedChanged += new System.EventHandler(this.chkAutoExecuteQProgram_Click);
			// 
			// btn_QProgram_Execute
			// 
			this.btn_QProgram_Execute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_QProgram_Execute.BackColor = System.Drawing.Color.Transparent;
			this.btn_QProgram_Execute.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btn_QProgram_Execute.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_QProgram_Execute.Location = new System.Drawing.Point(593, 6);
			this.btn_QProgram_Execute.Name = "btn_QProgram_Execute";
			this.btn_QProgram_Execute.Size = new System.Drawing.Size(70, 25);
			this.btn_QProgram_Execute.TabIndex = 12;
			this.btn_QProgram_Execute.Text = "Execute";
			this.btn_QProgram_Execute.UseVisualStyleBackColor = false;
			this.btn_QProgram_Execute.Click += new System.EventHandler(this.Execute_ClickHandler);
			// 
			// btn_QProgram_Open
			// 
			this.btn_QProgram_Open.BackColor = System.Drawing.Color.Transparent;
			this.btn_QProgram_Open.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btn_QProgram_Open.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_QProgram_Open.Location = new System.Drawing.Point(3, 6);
			this.btn_QProgram_Open.Name = "btn_QProgram_Open";
			this.btn_QProgram_Open.Size = new System.Drawing.Size(100, 25);
			this.btn_QProgram_Open.TabIndex = 11;
			this.btn_QProgram_Open.Text = "Open";
			this.btn_QProgram_Open.UseVisualStyleBackColor = false;
			this.btn_QProgram_Open.Click += new System.EventHandler(this.cmd_LoadQProgramFile_OnClick);
			// 
			// btn_QProgram_Stop
			// 
			this.btn_QProgram_Stop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_QProgram_Stop.BackColor = System.Drawing.Color.Transparent;
			this.btn_QProgram_Stop.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btn_QProgram_Stop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_QProgram_Stop.Location = new System.Drawing.Point(669, 6);
			this.btn_QProgram_Stop.Name = "btn_QProgram_Stop";
			this.btn_QProgram_Stop.Size = new System.Drawing.Size(60, 25);
			this.btn_QProgram_Stop.TabIndex = 9;
			this.btn_QProgram_Stop.Text = "Stop";
			this.btn_QProgram_Stop.UseVisualStyleBackColor = false;
			this.btn_QProgram_Stop.Click += new System.EventHandler(this.Stop_ClickHandler);
			// 
			// btn_QProgram_Print
			// 
			this.btn_QProgram_Print.BackColor = System.Drawing.Color.Transparent;
			this.btn_QProgram_Print.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btn_QProgram_Print.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_QProgram_Print.Location = new System.Drawing.Point(215, 6);
			this.btn_QProgram_Print.Name = "btn_QProgram_Print";
			this.btn_QProgram_Print.Size = new System.Drawing.Size(60, 25);
			this.btn_QProgram_Print.TabIndex = 10;
			this.btn_QProgram_Print.Text = "Print";
			this.btn_QProgram_Print.UseVisualStyleBackColor = false;
			this.btn_QProgram_Print.Click += new System.EventHandler(this.cmdPrint_QProgram_OnClick);
			// 
			// btn_QProgram_Download
			// 
			this.btn_QProgram_Download.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_QProgram_Download.BackColor = System.Drawing.Color.Transparent;
			this.btn_QProgram_Download.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btn_QProgram_Download.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_QProgram_Download.Location = new System.Drawing.Point(467, 6);
			this.btn_QProgram_Download.Name = "btn_QProgram_Download";
			this.btn_QProgram_Download.Size = new System.Drawing.Size(120, 25);
			this.btn_QProgram_Download.TabIndex = 5;
			this.btn_QProgram_Download.Text = "Download";
			this.btn_QProgram_Download.UseVisualStyleBackColor = false;
			this.btn_QProgram_Download.Click += new System.EventHandler(this.Download_ClickHandler);
			// 
			// btn_QProgram_Help
			// 
			this.btn_QProgram_Help.BackColor = System.Drawing.Color.Transparent;
			this.btn_QProgram_Help.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btn_QProgram_Help.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_QProgram_Help.Location = new System.Drawing.Point(285, 33);
			this.btn_QProgram_Help.Name = "btn_QProgram_Help";
			this.btn_QProgram_Help.Size = new System.Drawing.Size(60, 25);
			this.btn_QProgram_Help.TabIndex = 8;
			this.btn_QProgram_Help.Text = "Help";
			this.btn_QProgram_Help.UseVisualStyleBackColor = false;
			this.btn_QProgram_Help.Visible = false;
			// 
			// btn_QProgram_Save
			// 
			this.btn_QProgram_Save.BackColor = System.Drawing.Color.Transparent;
			this.btn_QProgram_Save.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btn_QProgram_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_QProgram_Save.Location = new System.Drawing.Point(109, 6);
			this.btn_QProgram_Save.Name = "btn_QProgram_Save";
			this.btn_QProgram_Save.Size = new System.Drawing.Size(100, 25);
			this.btn_QProgram_Save.TabIndex = 6;
			this.btn_QProgram_Save.Text = "Save";
			this.btn_QProgram_Save.UseVisualStyleBackColor = false;
			this.btn_QProgram_Save.Click += new System.EventHandler(this.cmd_SaveQProgramFile_OnClick);
			// 
			// btn_QProgram_Upload
			// 
			this.btn_QProgram_Upload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_QProgram_Upload.BackColor = System.Drawing.Color.Transparent;
			this.btn_QProgram_Upload.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btn_QProgram_Upload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_QProgram_Upload.Location = new System.Drawing.Point(341, 6);
			this.btn_QProgram_Upload.Name = "btn_QProgram_Upload";
			this.btn_QProgram_Upload.Size = new System.Drawing.Size(120, 25);
			this.btn_QProgram_Upload.TabIndex = 4;
			this.btn_QProgram_Upload.Text = "Upload";
			this.btn_QProgram_Upload.UseVisualStyleBackColor = false;
			this.btn_QProgram_Upload.Click += new System.EventHandler(this.Upload_ClickHandler);
			// 
			// tabMoving
			// 
			this.tabMoving.Controls.Add(this.motion_test);
			this.tabMoving.Location = new System.Drawing.Point(4, 21);
			this.tabMoving.Name = "tabMoving";
			this.tabMoving.Padding = new System.Windows.Forms.Padding(3);
			this.tabMoving.Size = new System.Drawing.Size(738, 555);
			this.tabMoving.TabIndex = 2;
			this.tabMoving.Text = "Motion Simulation";
			this.tabMoving.UseVisualStyleBackColor = true;
			// 
			// motion_test
			// 
			this.motion_test.Accel = 100D;
			this.motion_test.AccelDecimalPlaces = 3;
			this.motion_test.AccelDefaultValue = 100D;
			this.motion_test.AccelMaximum = 5000D;
			this.motion_test.BackColor = System.Drawing.Color.Transparent;
			this.motion_test.CommandDistanceMinimum = -2147483647D;
			this.motion_test.Decel = 100D;
			this.motion_test.DecelDecimalPlaces = 3;
			this.motion_test.DecelDefaultValue = 100D;
			this.motion_test.DecelMaximum = 5000D;
			this.motion_test.EnumHomingDirection = null;
			this.motion_test.EnumMovetoSensorDirection = null;
			this.motion_test.EnumSensor = null;
			this.motion_test.EnumStopWhen = null;
			this.motion_test.Font = new System.Drawing.Font("Arial", 9F);
			this.motion_test.HighActive = false;
			this.motion_test.HomingAccelDecel = 100D;
			this.motion_test.HomingAccelDecelDecimalPlaces = 3;
			this.motion_test.HomingAccelDecelDefaultValue = 0D;
			this.motion_test.HomingAccelDecelMaximum = 5000D;
			this.motion_test.HomingAccelDecelMinimum = 0.167D;
			this.motion_test.HomingDirection = null;
			this.motion_test.HomingHintName = "Homing or Offset Setting";
			this.motion_test.HomingHintText = "The distance the encoder stops away from the home sensor can\'t then be set using" +
    " this slider. You must use the Setup / Motor Runtime Control Interface dialog to" +
    " do that.";
			this.motion_test.HomingSpeed = 10D;
			this.motion_test.HomingSpeedDecimalPlaces = 3;
			this.motion_test.HomingSpeedDefaultValue = 0D;
			this.motion_test.HomingSpeedMaximum = 100D;
			this.motion_test.HomingSpeedMinimum = 0.025D;
			this.motion_test.JogAccelDecel = 100D;
			this.motion_test.JogAccelDecelDefaultValue = 0D;
			this.motion_test.JogSpeed = 10D;
			this.motion_test.JogSpeedDecimalPlaces = 3;
			this.motion_test.JogSpeedDefaultValue = 0D;
			this.motion_test.JogSpeedMaximum = 100D;
			this.motion_test.JogSpeedMinimum = 0.025D;
			this.motion_test.Location = new System.Drawing.Point(1, 4);
			this.motion_test.LowActive = true;
			this.motion_test.MinimumSize = new System.Drawing.Size(200, 95);
			this.motion_test.MovetoSensorDirection = null;
			this.motion_test.Name = "motion_test";
			this.motion_test.Sensor = null;
			this.motion_test.Size = new System.Drawing.Size(734, 345);
			this.motion_test.StopWhen = null;
			this.motion_test.TabIndex = 51;
			this.motion_test.Velocity = 10D;
			this.motion_test.VelocityDefaultValue = 10D;
			this.motion_test.VelocityMaximum = 80D;
			this.motion_test.VelocityMinimum = 0D;
			this.motion_test.AbsoluteMoveClick += new System.EventHandler(this.AbsoluteButton_Click);
			this.motion_test.AbsoluteStopClick += new System.EventHandler(this.AbsoluteStopButton_Click);
			this.motion_test.RelativeCWMoveClick += new System.EventHandler(this.RelativeCwMoveButton_Click);
			this.motion_test.MovetoSensorClick += new System.EventHandler(this.MovetoSensorButton_Click);
			this.motion_test.StartHomeClick += new System.EventHandler(this.HomeStart_ClickHandler);
			this.motion_test.StopHomeClick += new System.EventHandler(this.HomeStop_ClickHandler);
			this.motion_test.CWJogMouseDown += new System.Windows.Forms.MouseEventHandler(this.CwJogButton_MouseDown);
			this.motion_test.CWJogMouseUp += new System.Windows.Forms.MouseEventHandler(this.CwJogButton_MouseUp);
			this.motion_test.CCWJogMouseDown += new System.Windows.Forms.MouseEventHandler(this.CcwJogButton_MouseDown);
			this.motion_test.CCWJogMouseUp += new System.Windows.Forms.MouseEventHandler(this.CcwJogButton_MouseUp);
			// 
			// ToolBar_M
			// 
			this.ToolBar_M.Font = new System.Drawing.Font("Arial", 9F);
			this.ToolBar_M.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_File_M,
            this.btn_Config,
            this.btn_Tools,
            this.ToolButtonDiverder,
            this.btn_Upgrade_M,
            this.btn_Ping_M,
            this.ToolStripSeparator3_M,
            this.btn_DownLoad_M,
            this.btn_Upload_M,
            this.UpdateButton,
            this.btn_Action_M,
            this.ToolStripSpecSeparator_M,
            this.ToolStripLanguageDropDown,
            this.ToolButton1Divider,
            this.btn_StartPageToolbar});
			this.ToolBar_M.Location = new System.Drawing.Point(0, 0);
			this.ToolBar_M.Name = "ToolBar_M";
			this.ToolBar_M.Size = new System.Drawing.Size(1016, 25);
			this.ToolBar_M.TabIndex = 0;
			this.ToolBar_M.Text = "toolStrip3";
			// 
			// btn_File_M
			// 
			this.btn_File_M.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_FileNew_M,
            this.btn_FileOpen_M,
            this.ToolStripSeparator1_M,
            this.btn_FileSave_M,
            this.btn_FileSaveAS_M,
            this.ToolStripSeparator2_M,
            this.btn_FilePrint_M,
            this.ToolStripSeparator4_M,
            this.btn_FileExit_M});
			this.btn_File_M.Image = global::ELLATRO.STConfigurator.AppMain.Properties.Resources.Project;
			this.btn_File_M.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btn_File_M.Name = "btn_File_M";
			this.btn_File_M.Size = new System.Drawing.Size(75, 22);
			this.btn_File_M.Text = "File";
			// 
			// btn_FileNew_M
			// 
			this.btn_FileNew_M.Name = "btn_FileNew_M";
			this.btn_FileNew_M.Size = new System.Drawing.Size(178, 22);
			this.btn_FileNew_M.Text = "&New...";
			this.btn_FileNew_M.Click += new System.EventHandler(this.btn_NewDocument_Click);
			// 
			// btn_FileOpen_M
			// 
			this.btn_FileOpen_M.Name = "btn_FileOpen_M";
			this.btn_FileOpen_M.Size = new System.Drawing.Size(178, 22);
			this.btn_FileOpen_M.Text = "&Open...";
			this.btn_FileOpen_M.Click += new System.EventHandler(this.FileOpen_ClickHandler);
			// 
			// ToolStripSeparator1_M
			// 
			this.ToolStripSeparator1_M.Name = "ToolStripSeparator1_M";
			this.ToolStripSeparator1_M.Size = new System.Drawing.Size(175, 6);
			// 
			// btn_FileSave_M
			// 
			this.btn_FileSave_M.Name = "btn_FileSave_M";
			this.btn_FileSave_M.Size = new System.Drawing.Size(178, 22);
			this.btn_FileSave_M.Text = "&Save...";
			this.btn_FileSave_M.Click += new System.EventHandler(this.FileSaveAs_ClickHandler);
			// 
			// btn_FileSaveAS_M
			// 
			this.btn_FileSaveAS_M.Name = "btn_FileSaveAS_M";
			this.btn_FileSaveAS_M.Size = new System.Drawing.Size(178, 22);
			this.btn_FileSaveAS_M.Text = "Save &As...";
			this.btn_FileSaveAS_M.Click += new System.EventHandler(this.FileSaveAs_ClickHandler);
			// 
			// ToolStripSeparator2_M
			// 
			this.ToolStripSeparator2_M.Name = "ToolStripSeparator2_M";
			this.ToolStripSeparator2_M.Size = new System.Drawing.Size(175, 6);
			// 
			// btn_FilePrint_M
			// 
			this.btn_FilePrint_M.Name = "btn_FilePrint_M";
			this.btn_FilePrint_M.Size = new System.Drawing.Size(178, 22);
			this.btn_FilePrint_M.Text = "Print";
			this.btn_FilePrint_M.Click += new System.EventHandler(this.tmiPrint_Click);
			// 
			// ToolStripSeparator4_M
			// 
			this.ToolStripSeparator4_M.Name = "ToolStripSeparator4_M";
			this.ToolStripSeparator4_M.Size = new System.Drawing.Size(175, 6);
			// 
			// btn_FileExit_M
			// 
			this.btn_FileExit_M.Name = "btn_FileExit_M";
			this.btn_FileExit_M.Size = new System.Drawing.Size(178, 22);
			this.btn_FileExit_M.Text = "";
			this.btn_FileExit_M.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btn_Config
			// 
			this.btn_Config.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_ImportCurrentConfigurationFromDrive,
            this.btn_SaveConfigurationFileToDriveAndBurn,
            this.ToolStripSeparator2,
            this.btn_SaveConfigurationFileForShare,
            this.btn_LoadConfigurationFromCfgFile,
            this.ToolStripSeparator5,
            this.btn_ResetDrive});
			this.btn_Config.Image = global::ELLATRO.STConfigurator.AppMain.Properties.Resources.Config;
			this.btn_Config.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btn_Config.Name = "btn_Config";
			this.btn_Config.Size = new System.Drawing.Size(70, 22);
			this.btn_Config.Text = "Config";
			// 
			// btn_ImportCurrentConfigurationFromDrive
			// 
			this.btn_ImportCurrentConfigurationFromDrive.Name = "btn_ImportCurrentConfigurationFromDrive";
			this.btn_ImportCurrentConfigurationFromDrive.Size = new System.Drawing.Size(178, 22);
			this.btn_ImportCurrentConfigurationFromDrive.Text = "Import From Drive";
			this.btn_ImportCurrentConfigurationFromDrive.Click += new System.EventHandler(this.UploadAll_Click);
			// 
			// btn_SaveConfigurationFileToDriveAndBurn
			// 
			this.btn_SaveConfigurationFileToDriveAndBurn.Name = "btn_SaveConfigurationFileToDriveAndBurn";
			this.btn_SaveConfigurationFileToDriveAndBurn.Size = new System.Drawing.Size(178, 22);
			this.btn_SaveConfigurationFileToDriveAndBurn.Text = "Export To Drive";
			this.btn_SaveConfigurationFileToDriveAndBurn.Click += new System.EventHandler(this.applyButton_Click);
			// 
			// ToolStripSeparator2
			// 
			this.ToolStripSeparator2.Name = "ToolStripSeparator2";
			this.ToolStripSeparator2.Size = new System.Drawing.Size(175, 6);
			// 
			// btn_SaveConfigurationFileForShare
			// 
			this.btn_SaveConfigurationFileForShare.Name = "btn_SaveConfigurationFileForShare";
			this.btn_SaveConfigurationFileForShare.Size = new System.Drawing.Size(178, 22);
			this.btn_SaveConfigurationFileForShare.Text = "&Save...";
			this.btn_SaveConfigurationFileForShare.Click += new System.EventHandler(this.HandleClickOfMenuItem_SaveAs);
			// 
			// btn_LoadConfigurationFromCfgFile
			// 
			this.btn_LoadConfigurationFromCfgFile.Name = "btn_LoadConfigurationFromCfgFile";
			this.btn_LoadConfigurationFromCfgFile.Size = new System.Drawing.Size(178, 22);
			this.btn_LoadConfigurationFromCfgFile.Text = "Save &As...";
			this.btn_LoadConfigurationFromCfgFile.Click += new System.EventHandler(this.configOpen_Click);
			// 
			// ToolStripSeparator5
			// 
			this.ToolStripSeparator5.Name = "ToolStripSeparator5";
			this.ToolStripSeparator5.Size = new System.Drawing.Size(175, 6);
			// 
			// btn_ResetDrive
			// 
			this.btn_ResetDrive.Name = "btn_ResetDrive";
			this.btn_ResetDrive.Size = new System.Drawing.Size(178, 22);
			this.btn_ResetDrive.Text = "Print";
			this.btn_ResetDrive.Click += new System.EventHandler(this.RestoreFactoryDefault_Click);
			// 
			// btn_Tools
			// 
			this.btn_Tools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_Firmware,
            this.btn_Script,
            this.btn_DriveMonitor,
            this.StateViewMenuItem,
            this.ToolStripSeparator7,
            this.MemoryMapLiteMenuItem,
            this.CommandTerminalMenuItem,
            this.btn_Export2StandardFormat,
            this.ToolStripSeparator10,
            this.btn_SetPassword,
            this.ToolStripSeparator8,
            this.btn_SaveLog,
            this.btn_OptionForm});
			this.btn_Tools.Image = global::ELLATRO.STConfigurator.AppMain.Properties.Resources.ToolsImage;
			this.btn_Tools.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btn_Tools.Name = "btn_Tools";
			this.btn_Tools.Size = new System.Drawing.Size(94, 22);
			this.btn_Tools.Text = "Features";
			// 
			// btn_Firmware
			// 
			this.btn_Firmware.Name = "btn_Firmware";
			this.btn_Firmware.Size = new System.Drawing.Size(191, 22);
			this.btn_Firmware.Text = "Firmware...";
			this.btn_Firmware.Click += new System.EventHandler(this.FirmwareDownload_ClickHandler);
			// 
			// btn_Script
			// 
			this.btn_Script.Name = "btn_Script";
			this.btn_Script.Size = new System.Drawing.Size(191, 22);
			this.btn_Script.Text = "Script...";
			this.btn_Script.Click += new System.EventHandler(this.btn_ScriptForm_Click);
			// 
			// btn_DriveMonitor
			// 
			this.btn_DriveMonitor.Name = "btn_DriveMonitor";
			this.btn_DriveMonitor.Size = new System.Drawing.Size(191, 22);
			this.btn_DriveMonitor.Text = "Drive Monitor";
			this.btn_DriveMonitor.Click += new System.EventHandler(this.btn_Monitor_Click);
			// 
			// StateViewMenuItem
			// 
			this.StateViewMenuItem.Name = "StateViewMenuItem";
			this.StateViewMenuItem.Size = new System.Drawing.Size(191, 22);
			this.StateViewMenuItem.Text = "State View";
			this.StateViewMenuItem.Click += new System.EventHandler(this.StateViewMenuItem_Click);
			// 
			// ToolStripSeparator7
			// 
			this.ToolStripSeparator7.Name = "ToolStripSeparator7";
			this.ToolStripSeparator7.Size = new System.Drawing.Size(188, 6);
			// 
			// MemoryMapLiteMenuItem
			// 
			this.MemoryMapLiteMenuItem.Name = "MemoryMapLiteMenuItem";
			this.MemoryMapLiteMenuItem.Size = new System.Drawing.Size(191, 22);
			this.MemoryMapLiteMenuItem.Text = "Memory Map Lite";
			this.MemoryMapLiteMenuItem.Click += new System.EventHandler(this.MemoryMapLiteMenuItem_Click);
			// 
			// CommandTerminalMenuItem
			// 
			this.CommandTerminalMenuItem.Name = "CommandTerminalMenuItem";
			this.CommandTerminalMenuItem.Size = new System.Drawing.Size(191, 22);
			this.CommandTerminalMenuItem.Text = "Command Terminal";
			this.CommandTerminalMenuItem.Click += new System.EventHandler(this.CommandTerminalMenuItem_Click);
			// 
			// btn_Export2StandardFormat
			// 
			this.btn_Export2StandardFormat.Name = "btn_Export2StandardFormat";
			this.btn_Export2StandardFormat.Size = new System.Drawing.Size(191, 22);
			this.btn_Export2StandardFormat.Text = "Export To Standard";
			this.btn_Export2StandardFormat.Click += new System.EventHandler(this.HandleClickOfMenuItem_SaveAs);
			// 
			// ToolStripSeparator10
			// 
			this.ToolStripSeparator10.Name = "ToolStripSeparator10";
			this.ToolStripSeparator10.Size = new System.Drawing.Size(188, 6);
			// 
			// btn_SetPassword
			// 
			this.btn_SetPassword.Name = "btn_SetPassword";
			this.btn_SetPassword.Size = new System.Drawing.Size(191, 22);
			this.btn_SetPassword.Text = "Set Password";
			this.btn_SetPassword.Click += new System.EventHandler(this.SetPassword_Click);
			// 
			// ToolStripSeparator8
			// 
			this.ToolStripSeparator8.Name = "ToolStripSeparator8";
			this.ToolStripSeparator8.Size = new System.Drawing.Size(188, 6);
			// 
			// btn_SaveLog
			// 
			this.btn_SaveLog.Name = "btn_SaveLog";
			this.btn_SaveLog.Size = new System.Drawing.Size(191, 22);
			this.btn_SaveLog.Text = "Save Communications Log";
			this.btn_SaveLog.Click += new System.EventHandler(this.btn_SaveLog_Click);
			// 
			// btn_OptionForm
			// 
			this.btn_OptionForm.Name = "btn_OptionForm";
			this.btn_OptionForm.Size = new System.Drawing.Size(191, 22);
			this.btn_OptionForm.Text = "Options...";
			this.btn_OptionForm.Click += new System.EventHandler(this.btn_OptionForm_Click);
			// 
			// ToolButtonDiverder
			// 
			this.ToolButtonDiverder.Name = "ToolButtonDiverder";
			this.ToolButtonDiverder.Size = new System.Drawing.Size(6, 25);
			// 
			// btn_Upgrade_M
			// 
			this.btn_Upgrade_M.Image = global::ELLATRO.STConfigurator.AppMain.Properties.Resources.UpgradeImage;
			this.btn_Upgrade_M.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btn_Upgrade_M.Name = "btn_Upgrade_M";
			this.btn_Upgrade_M.Size = new System.Drawing.Size(73, 22);
			this.btn_Upgrade_M.Text = "Upgrade";
			this.btn_Upgrade_M.Click += new System.EventHandler(this.FirmwareDownload_ClickHandler);
			// 
			// btn_Ping_M
			// 
			this.btn_Ping_M.Enabled = false;
			this.btn_Ping_M.Image = global::ELLATRO.STConfigurator.AppMain.Properties.Resources.Ping;
			this.btn_Ping_M.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btn_Ping_M.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btn_Ping_M.Name = "btn_Ping_M";
			this.btn_Ping_M.Size = new System.Drawing.Size(52, 22);
			this.btn_Ping_M.Text = "Ping";
			this.btn_Ping_M.Visible = false;
			this.btn_Ping_M.Click += new System.EventHandler(this.btn_Ping_Click);
			// 
			// ToolStripSeparator3_M
			// 
			this.ToolStripSeparator3_M.Name = "ToolStripSeparator3_M";
			this.ToolStripSeparator3_M.Size = new System.Drawing.Size(6, 25);
			// 
			// btn_DownLoad_M
			// 
			this.btn_DownLoad_M.Enabled = false;
			this.btn_DownLoad_M.Image = ((System.Drawing.Image)(resources.GetObject("btn_DownLoad_M.Image")));
			this.btn_DownLoad_M.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btn_DownLoad_M.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btn_DownLoad_M.Name = "btn_DownLoad_M";
			this.btn_DownLoad_M.Size = new System.Drawing.Size(71, 22);
			this.btn_DownLoad_M.Text = "Download";
			this.btn_DownLoad_M.ToolTipText = "Download";
			this.btn_DownLoad_M.Click += new System.EventHandler(this.Download_Click);
			// 
			// btn_Upload_M
			// 
			this.btn_Upload_M.Image = ((System.Drawing.Image)(resources.GetObject("btn_Upload_M.Image")));
			this.btn_Upload_M.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btn_Upload_M.Name = "btn_Upload_M";
			this.btn_Upload_M.Size = new System.Drawing.Size(64, 22);
			this.btn_Upload_M.Text = "Import";
			this.btn_Upload_M.Click += new System.EventHandler(this.UploadConfig_Click);
			// 
			// UpdateButton
			// 
			this.UpdateButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UpdateMenuItem,
            this.ToolStripSeparator4,
            this.HelpMenuItem1,
            this.ToolStripSeparator6,
            this.HelpMenuItem2});
			this.UpdateButton.Image = global::ELLATRO.STConfigurator.AppMain.Properties.Resources.HelpMenuImage;
			this.UpdateButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.UpdateButton.Name = "UpdateButton";
			this.UpdateButton.Size = new System.Drawing.Size(65, 22);
			this.UpdateButton.Text = "H &&Help";
			// 
			// UpdateMenuItem
			// 
			this.UpdateMenuItem.Name = "UpdateMenuItem";
			this.UpdateMenuItem.Size = new System.Drawing.Size(196, 22);
			this.UpdateMenuItem.Text = "Force Update";
			this.UpdateMenuItem.Click += new System.EventHandler(this.btn_AutoConnect_Click);
			// 
			// ToolStripSeparator4
			// 
			this.ToolStripSeparator4.Name = "ToolStripSeparator4";
			this.ToolStripSeparator4.Size = new System.Drawing.Size(193, 6);
			// 
			// HelpMenuItem1
			// 
			this.HelpMenuItem1.Name = "HelpMenuItem1";
			this.HelpMenuItem1.Size = new System.Drawing.Size(196, 22);
			this.HelpMenuItem1.Text = "";
			this.HelpMenuItem1.Click += new System.EventHandler(this.MainForm_HelpRequested);
			// 
			// ToolStripSeparator6
			// 
			this.ToolStripSeparator6.Name = "ToolStripSeparator6";
			this.ToolStripSeparator6.Size = new System.Drawing.Size(193, 6);
			// 
			// HelpMenuItem2
			// 
			this.HelpMenuItem2.Name = "HelpMenuItem2";
			this.HelpMenuItem2.Size = new System.Drawing.Size(196, 22);
			this.HelpMenuItem2.Text = "";
			this.HelpMenuItem2.Visible = false;
			this.HelpMenuItem2.Click += new System.EventHandler(this.About_Click);
			// 
			// btn_Action_M
			// 
			this.btn_Action_M.Enabled = false;
			this.btn_Action_M.Image = global::ELLATRO.STConfigurator.AppMain.Properties.Resources.ActionImage;
			this.btn_Action_M.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btn_Action_M.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btn_Action_M.Name = "btn_Action_M";
			this.btn_Action_M.Size = new System.Drawing.Size(100, 22);
			this.btn_Action_M.Text = "";
			this.btn_Action_M.Click += new System.EventHandler(this.AlarmHistory_Click);
			// 
			// ToolStripSpecSeparator_M
			// 
			this.ToolStripSpecSeparator_M.Name = "ToolStripSpecSeparator_M";
			this.ToolStripSpecSeparator_M.Size = new System.Drawing.Size(6, 25);
			// 
			// ToolStripLanguageDropDown
			// 
			this.ToolStripLanguageDropDown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LanguageMenuItem1,
            this.LanguageMenuItem2});
			this.ToolStripLanguageDropDown.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripLanguageDropDown.Image")));
			this.ToolStripLanguageDropDown.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.ToolStripLanguageDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolStripLanguageDropDown.Name = "ToolStripLanguageDropDown";
			this.ToolStripLanguageDropDown.Size = new System.Drawing.Size(102, 22);
			this.ToolStripLanguageDropDown.Text = "TS.Language";
			// 
			// LanguageMenuItem1
			// 
			this.LanguageMenuItem1.Name = "LanguageMenuItem1";
			this.LanguageMenuItem1.Size = new System.Drawing.Size(111, 22);
			this.LanguageMenuItem1.Text = "";
			this.LanguageMenuItem1.Click += new System.EventHandler(this.tsmiChinese_Click);
			// 
			// LanguageMenuItem2
			// 
			this.LanguageMenuItem2.Name = "LanguageMenuItem2";
			this.LanguageMenuItem2.Size = new System.Drawing.Size(111, 22);
			this.LanguageMenuItem2.Text = "";
			this.LanguageMenuItem2.Click += new System.EventHandler(this.tsmiEnglish_Click);
			// 
			// ToolButton1Divider
			// 
			this.ToolButton1Divider.Name = "ToolButton1Divider";
			this.ToolButton1Divider.Size = new System.Drawing.Size(6, 25);
			// 
			// btn_StartPageToolbar
			// 
			this.btn_StartPageToolbar.Image = global::ELLATRO.STConfigurator.AppMain.Properties.Resources.HelpImage;
			this.btn_StartPageToolbar.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btn_StartPageToolbar.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btn_StartPageToolbar.Name = "btn_StartPageToolbar";
			this.btn_StartPageToolbar.Size = new System.Drawing.Size(53, 22);
			this.btn_StartPageToolbar.Text = "Help";
			this.btn_StartPageToolbar.Visible = false;
			this.btn_StartPageToolbar.Click += new System.EventHandler(this.MainForm_HelpRequested);
			// 
			// t_Send
			// 
			this.t_Send.Interval = 400;
			this.t_Send.Tick += new System.EventHandler(this.tmr_RefreshDriveStatus_Tick);
			// 
			// GlobalPrintDocument
			// 
			this.GlobalPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDoc_PrintPage);
			// 
			// lbl_Revision
			// 
			this.lbl_Revision.AutoSize = true;
			this.lbl_Revision.Location = new System.Drawing.Point(520, 104);
			this.lbl_Revision.Name = "lbl_Revision";
			this.lbl_Revision.Size = new System.Drawing.Size(0, 14);
			this.lbl_Revision.TabIndex = 30;
			// 
			// GlobalToolTip
			// 
			this.GlobalToolTip.ShowAlways = true;
			// 
			// grp_CommandHistoryAndResponse
			// 
			this.grp_CommandHistoryAndResponse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.grp_CommandHistoryAndResponse.BorderColor = System.Drawing.Color.Gray;
			this.grp_CommandHistoryAndResponse.Controls.Add(this.chk_HideCheckSum);
			this.grp_CommandHistoryAndResponse.Controls.Add(this.uc_SCLTerminal);
			this.grp_CommandHistoryAndResponse.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.grp_CommandHistoryAndResponse.Location = new System.Drawing.Point(753, 119);
			this.grp_CommandHistoryAndResponse.Name = "grp_CommandHistoryAndResponse";
			this.grp_CommandHistoryAndResponse.Size = new System.Drawing.Size(260, 267);
			this.grp_CommandHistoryAndResponse.TabIndex = 116;
			this.grp_CommandHistoryAndResponse.TabStop = false;
			this.grp_CommandHistoryAndResponse.Text = "Command History and Response";
			// 
			// chk_HideCheckSum
			// 
			this.chk_HideCheckSum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chk_HideCheckSum.AutoSize = true;
			this.chk_HideCheckSum.Font = new System.Drawing.Font("Arial", 9F);
			this.chk_HideCheckSum.Location = new System.Drawing.Point(6, 247);
			this.chk_HideCheckSum.Name = "chk_HideCheckSum";
			this.chk_HideCheckSum.Size = new System.Drawing.Size(115, 18);
			this.chk_HideCheckSum.TabIndex = 5;
			this.chk_HideCheckSum.Text = "Show checksum";
			this.chk_HideCheckSum.UseVisualStyleBackColor = true;
			this.chk_HideCheckSum.Visible = false;
			// 
			// uc_SCLTerminal
			// 
			this.uc_SCLTerminal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uc_SCLTerminal.BackColor = System.Drawing.Color.Transparent;
			this.uc_SCLTerminal.Command = "";
			this.uc_SCLTerminal.Font = new System.Drawing.Font("Arial", 9F);
			this.uc_SCLTerminal.Location = new System.Drawing.Point(6, 21);
			this.uc_SCLTerminal.Name = "uc_SCLTerminal";
			this.uc_SCLTerminal.ShowScriptButton = true;
			this.uc_SCLTerminal.Size = new System.Drawing.Size(252, 224);
			this.uc_SCLTerminal.TabIndex = 4;
			this.uc_SCLTerminal.CommandKepPress += new System.Windows.Forms.KeyPressEventHandler(this.uc_SCLTerminal4_KeyPress);
			this.uc_SCLTerminal.ScriptButtonClick += new System.EventHandler(this.btn_ScriptForm_Click);
			// 
			// grp_Monitor
			// 
			this.grp_Monitor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.grp_Monitor.BorderColor = System.Drawing.Color.Gray;
			this.grp_Monitor.Controls.Add(this.tab_Alarm);
			this.grp_Monitor.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.grp_Monitor.Location = new System.Drawing.Point(751, 390);
			this.grp_Monitor.Name = "grp_Monitor";
			this.grp_Monitor.Size = new System.Drawing.Size(260, 291);
			this.grp_Monitor.TabIndex = 116;
			this.grp_Monitor.TabStop = false;
			this.grp_Monitor.Text = "动态检测";
			// 
			// tab_Alarm
			// 
			this.tab_Alarm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tab_Alarm.Controls.Add(this.tab_DIO);
			this.tab_Alarm.Controls.Add(this.tab_DriveStatus);
			this.tab_Alarm.Controls.Add(this.cAlarmInform);
			this.tab_Alarm.Controls.Add(this.tabPage2);
			this.tab_Alarm.Controls.Add(this.cAlarmMonitor);
			this.tab_Alarm.Font = new System.Drawing.Font("Arial", 9F);
			this.tab_Alarm.Location = new System.Drawing.Point(6, 17);
			this.tab_Alarm.Name = "tab_Alarm";
			this.tab_Alarm.SelectedIndex = 0;
			this.tab_Alarm.Size = new System.Drawing.Size(248, 270);
			this.tab_Alarm.TabIndex = 0;
			// 
			// tab_DIO
			// 
			this.tab_DIO.Controls.Add(this.grp_DigitalOutput);
			this.tab_DIO.Controls.Add(this.lbl_HighIsOpen);
			this.tab_DIO.Controls.Add(this.pictureBox6);
			this.tab_DIO.Controls.Add(this.lbl_LowIsClosed);
			this.tab_DIO.Controls.Add(this.grp_DigitalInput);
			this.tab_DIO.Controls.Add(this.pic_Input);
			this.tab_DIO.Location = new System.Drawing.Point(4, 23);
			this.tab_DIO.Name = "tab_DIO";
			this.tab_DIO.Padding = new System.Windows.Forms.Padding(3);
			this.tab_DIO.Size = new System.Drawing.Size(240, 243);
			this.tab_DIO.TabIndex = 0;
			this.tab_DIO.Text = "Digital Monitor";
			this.tab_DIO.UseVisualStyleBackColor = true;
			// 
			// grp_DigitalOutput
			// 
			this.grp_DigitalOutput.Controls.Add(this.btn_MultipleOutputsToggle);
			this.grp_DigitalOutput.Controls.Add(this.btn_MultipleOutputSets);
			this.grp_DigitalOutput.Controls.Add(this.uc_OutputStatus);
			this.grp_DigitalOutput.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.grp_DigitalOutput.Location = new System.Drawing.Point(113, 26);
			this.grp_DigitalOutput.Name = "grp_DigitalOutput";
			this.grp_DigitalOutput.Size = new System.Drawing.Size(124, 210);
			this.grp_DigitalOutput.TabIndex = 36;
			this.grp_DigitalOutput.TabStop = false;
			this.grp_DigitalOutput.Text = "Out";
			// 
			// btn_MultipleOutputsToggle
			// 
			this.btn_MultipleOutputsToggle.Button_Click = null;
			this.btn_MultipleOutputsToggle.EnumButtonList = null;
			this.btn_MultipleOutputsToggle.Font = new System.Drawing.Font("Arial", 9F);
			this.btn_MultipleOutputsToggle.Location = new System.Drawing.Point(26, 21);
			this.btn_MultipleOutputsToggle.Name = "btn_MultipleOutputsToggle";
			this.btn_MultipleOutputsToggle.Size = new System.Drawing.Size(20, 93);
			this.btn_MultipleOutputsToggle.TabIndex = 28;
			this.btn_MultipleOutputsToggle.ButtonClick += new ELLATRO.STConfigurator.AppMain.ButtonList.ButtonList.ButtonClickEventHandle(this.btn_MultipleOutputsToggle_ButtonClick);
			// 
			// btn_MultipleOutputSets
			// 
			this.btn_MultipleOutputSets.BackColor = System.Drawing.Color.Transparent;
			this.btn_MultipleOutputSets.Button_Click = null;
			this.btn_MultipleOutputSets.EnumButtonList = null;
			this.btn_MultipleOutputSets.Font = new System.Drawing.Font("Arial", 9F);
			this.btn_MultipleOutputSets.Location = new System.Drawing.Point(5, 21);
			this.btn_MultipleOutputSets.Name = "btn_MultipleOutputSets";
			this.btn_MultipleOutputSets.Size = new System.Drawing.Size(20, 93);
			this.btn_MultipleOutputSets.TabIndex = 27;
			this.btn_MultipleOutputSets.ButtonClick += new ELLATRO.STConfigurator.AppMain.ButtonList.ButtonList.ButtonClickEventHandle(this.btn_MultipleOutputSets_ButtonClick);
			// 
			// uc_OutputStatus
			// 
			this.uc_OutputStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uc_OutputStatus.BackColor = System.Drawing.Color.Transparent;
			this.uc_OutputStatus.EnumStatusList = null;
			this.uc_OutputStatus.Font = new System.Drawing.Font("Arial", 8F);
			this.uc_OutputStatus.Location = new System.Drawing.Point(46, 23);
			this.uc_OutputStatus.Name = "uc_OutputStatus";
			this.uc_OutputStatus.Size = new System.Drawing.Size(75, 181);
			this.uc_OutputStatus.TabIndex = 26;
			// 
			// lbl_HighIsOpen
			// 
			this.lbl_HighIsOpen.AutoSize = true;
			this.lbl_HighIsOpen.Font = new System.Drawing.Font("Arial", 9F);
			this.lbl_HighIsOpen.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbl_HighIsOpen.Location = new System.Drawing.Point(156, 6);
			this.lbl_HighIsOpen.Name = "lbl_HighIsOpen";
			this.lbl_HighIsOpen.Size = new System.Drawing.Size(85, 14);
			this.lbl_HighIsOpen.TabIndex = 35;
			this.lbl_HighIsOpen.Text = "High is open";
			// 
			// pictureBox6
			// 
			this.pictureBox6.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox6.Image = global::ELLATRO.STConfigurator.AppMain.Properties.Resources.OutputLegendImage;
			this.pictureBox6.Location = new System.Drawing.Point(134, 5);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new System.Drawing.Size(16, 16);
			this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox6.TabIndex = 34;
			this.pictureBox6.TabStop = false;
			// 
			// lbl_LowIsClosed
			// 
			this.lbl_LowIsClosed.AutoSize = true;
			this.lbl_LowIsClosed.Font = new System.Drawing.Font("Arial", 9F);
			this.lbl_LowIsClosed.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbl_LowIsClosed.Location = new System.Drawing.Point(23, 6);
			this.lbl_LowIsClosed.Name = "lbl_LowIsClosed";
			this.lbl_LowIsClosed.Size = new System.Drawing.Size(91, 14);
			this.lbl_LowIsClosed.TabIndex = 33;
			this.lbl_LowIsClosed.Text = "Low is closed";
			// 
			// grp_DigitalInput
			// 
			this.grp_DigitalInput.Controls.Add(this.uc_InputStatus);
			this.grp_DigitalInput.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.grp_DigitalInput.Location = new System.Drawing.Point(5, 26);
			this.grp_DigitalInput.Name = "grp_DigitalInput";
			this.grp_DigitalInput.Size = new System.Drawing.Size(104, 210);
			this.grp_DigitalInput.TabIndex = 28;
			this.grp_DigitalInput.TabStop = false;
			this.grp_DigitalInput.Text = "In";
			// 
			// uc_InputStatus
			// 
			this.uc_InputStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uc_InputStatus.EnumStatusList = null;
			this.uc_InputStatus.Font = new System.Drawing.Font("Arial", 8F);
			this.uc_InputStatus.Location = new System.Drawing.Point(6, 21);
			this.uc_InputStatus.Name = "uc_InputStatus";
			this.uc_InputStatus.Size = new System.Drawing.Size(92, 170);
			this.uc_InputStatus.TabIndex = 24;
			// 
			// pic_Input
			// 
			this.pic_Input.BackColor = System.Drawing.Color.Transparent;
			this.pic_Input.Image = global::ELLATRO.STConfigurator.AppMain.Properties.Resources.InputLegendImage;
			this.pic_Input.Location = new System.Drawing.Point(4, 4);
			this.pic_Input.Name = "pic_Input";
			this.pic_Input.Size = new System.Drawing.Size(16, 16);
			this.pic_Input.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pic_Input.TabIndex = 15;
			this.pic_Input.TabStop = false;
			// 
			// tab_DriveStatus
			// 
			this.tab_DriveStatus.Controls.Add(this.uc_DriveStatusList);
			this.tab_DriveStatus.Location = new System.Drawing.Point(4, 23);
			this.tab_DriveStatus.Name = "tab_DriveStatus";
			this.tab_DriveStatus.Padding = new System.Windows.Forms.Padding(3);
			this.tab_DriveStatus.Size = new System.Drawing.Size(240, 243);
			this.tab_DriveStatus.TabIndex = 1;
			this.tab_DriveStatus.Text = "Drive Status";
			this.tab_DriveStatus.UseVisualStyleBackColor = true;
			// 
			// uc_DriveStatusList
			// 
			this.uc_DriveStatusList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uc_DriveStatusList.EnumStatusList = null;
			this.uc_DriveStatusList.Font = new System.Drawing.Font("Arial", 8F);
			this.uc_DriveStatusList.Location = new System.Drawing.Point(3, 6);
			this.uc_DriveStatusList.Name = "uc_DriveStatusList";
			this.uc_DriveStatusList.Size = new System.Drawing.Size(235, 234);
			this.uc_DriveStatusList.TabIndex = 24;
			// 
			// cAlarmInform
			// 
			this.cAlarmInform.Controls.Add(this.grp_Faults);
			this.cAlarmInform.Controls.Add(this.grp_Warnings);
			this.cAlarmInform.Location = new System.Drawing.Point(4, 23);
			this.cAlarmInform.Name = "cAlarmInform";
			this.cAlarmInform.Size = new System.Drawing.Size(240, 243);
			this.cAlarmInform.TabIndex = 2;
			this.cAlarmInform.Text = "Drive Faults/Warnings";
			this.cAlarmInform.UseVisualStyleBackColor = true;
			// 
			// grp_Faults
			// 
			this.grp_Faults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grp_Faults.Controls.Add(this.uc_Faults);
			this.grp_Faults.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.grp_Faults.Location = new System.Drawing.Point(2, 7);
			this.grp_Faults.Name = "grp_Faults";
			this.grp_Faults.Size = new System.Drawing.Size(115, 225);
			this.grp_Faults.TabIndex = 20;
			this.grp_Faults.TabStop = false;
			this.grp_Faults.Text = "Faults";
			this.grp_Faults.UseCompatibleTextRendering = true;
			// 
			// uc_Faults
			// 
			this.uc_Faults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uc_Faults.EnumStatusList = null;
			this.uc_Faults.Font = new System.Drawing.Font("Arial", 8F);
			this.uc_Faults.Location = new System.Drawing.Point(4, 21);
			this.uc_Faults.Name = "uc_Faults";
			this.uc_Faults.Size = new System.Drawing.Size(106, 132);
			this.uc_Faults.TabIndex = 24;
			// 
			// grp_Warnings
			// 
			this.grp_Warnings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grp_Warnings.Controls.Add(this.uc_Warnings);
			this.grp_Warnings.Controls.Add(this.uc_Warnings2);
			this.grp_Warnings.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.grp_Warnings.Location = new System.Drawing.Point(124, 7);
			this.grp_Warnings.Name = "grp_Warnings";
			this.grp_Warnings.Size = new System.Drawing.Size(115, 225);
			this.grp_Warnings.TabIndex = 19;
			this.grp_Warnings.TabStop = false;
			this.grp_Warnings.Text = "Warnings";
			this.grp_Warnings.UseCompatibleTextRendering = true;
			// 
			// uc_Warnings
			// 
			this.uc_Warnings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uc_Warnings.EnumStatusList = null;
			this.uc_Warnings.Font = new System.Drawing.Font("Arial", 8F);
			this.uc_Warnings.Location = new System.Drawing.Point(4, 21);
			this.uc_Warnings.Name = "uc_Warnings";
			this.uc_Warnings.Size = new System.Drawing.Size(106, 204);
			this.uc_Warnings.TabIndex = 25;
			// 
			// uc_Warnings2
			// 
			this.uc_Warnings2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uc_Warnings2.EnumStatusList = null;
			this.uc_Warnings2.Font = new System.Drawing.Font("Arial", 8F);
			this.uc_Warnings2.Location = new System.Drawing.Point(114, 21);
			this.uc_Warnings2.Name = "uc_Warnings2";
			this.uc_Warnings2.Size = new System.Drawing.Size(1, 75);
			this.uc_Warnings2.TabIndex = 26;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.btn_ClearPulseCounter);
			this.tabPage2.Controls.Add(this.btn_ClearPosition);
			this.tabPage2.Controls.Add(this.uc_SCLTestMonitor8);
			this.tabPage2.Controls.Add(this.uc_SCLTestMonitor7);
			this.tabPage2.Controls.Add(this.uc_SCLTestMonitor6);
			this.tabPage2.Controls.Add(this.uc_SCLTestMonitor5);
			this.tabPage2.Controls.Add(this.uc_SCLTestMonitor1);
			this.tabPage2.Controls.Add(this.uc_SCLTestMonitor4);
			this.tabPage2.Controls.Add(this.uc_SCLTestMonitor2);
			this.tabPage2.Controls.Add(this.uc_SCLTestMonitor3);
			this.tabPage2.Location = new System.Drawing.Point(4, 23);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(240, 243);
			this.tabPage2.TabIndex = 3;
			this.tabPage2.Text = "SCL Monitor";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// btn_ClearPulseCounter
			// 
			this.btn_ClearPulseCounter.Location = new System.Drawing.Point(225, 108);
			this.btn_ClearPulseCounter.Name = "btn_ClearPulseCounter";
			this.btn_ClearPulseCounter.Size = new System.Drawing.Size(18, 22);
			this.btn_ClearPulseCounter.TabIndex = 47;
			this.btn_ClearPulseCounter.Text = ".";
			this.btn_ClearPulseCounter.UseVisualStyleBackColor = true;
			this.btn_ClearPulseCounter.Visible = false;
			// 
			// btn_ClearPosition
			// 
			this.btn_ClearPosition.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
			this.btn_ClearPosition.Font = new System.Drawing.Font("Arial", 9F);
			this.btn_ClearPosition.Location = new System.Drawing.Point(225, 131);
			this.btn_ClearPosition.Name = "btn_ClearPosition";
			this.btn_ClearPosition.Size = new System.Drawing.Size(18, 47);
			this.btn_ClearPosition.TabIndex = 41;
			this.btn_ClearPosition.Text = ".";
			this.btn_ClearPosition.UseVisualStyleBackColor = true;
			this.btn_ClearPosition.Visible = false;
			// 
			// uc_SCLTestMonitor8
			// 
			this.uc_SCLTestMonitor8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uc_SCLTestMonitor8.BackColor = System.Drawing.Color.Transparent;
			this.uc_SCLTestMonitor8.ComboBoxWidthPercent = 55;
			this.uc_SCLTestMonitor8.EnumMonitorParameters = null;
			this.uc_SCLTestMonitor8.Font = new System.Drawing.Font("Arial", 8.25F);
			this.uc_SCLTestMonitor8.Location = new System.Drawing.Point(5, 183);
			this.uc_SCLTestMonitor8.MonitorParameter = null;
			this.uc_SCLTestMonitor8.MonitorValue = "";
			this.uc_SCLTestMonitor8.Name = "uc_SCLTestMonitor8";
			this.uc_SCLTestMonitor8.Size = new System.Drawing.Size(218, 22);
			this.uc_SCLTestMonitor8.TabIndex = 46;
			this.uc_SCLTestMonitor8.Visible = false;
			// 
			// uc_SCLTestMonitor7
			// 
			this.uc_SCLTestMonitor7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uc_SCLTestMonitor7.BackColor = System.Drawing.Color.Transparent;
			this.uc_SCLTestMonitor7.ComboBoxWidthPercent = 55;
			this.uc_SCLTestMonitor7.EnumMonitorParameters = null;
			this.uc_SCLTestMonitor7.Font = new System.Drawing.Font("Arial", 8.25F);
			this.uc_SCLTestMonitor7.Location = new System.Drawing.Point(5, 158);
			this.uc_SCLTestMonitor7.MonitorParameter = null;
			this.uc_SCLTestMonitor7.MonitorValue = "";
			this.uc_SCLTestMonitor7.Name = "uc_SCLTestMonitor7";
			this.uc_SCLTestMonitor7.Size = new System.Drawing.Size(218, 22);
			this.uc_SCLTestMonitor7.TabIndex = 45;
			this.uc_SCLTestMonitor7.Visible = false;
			// 
			// uc_SCLTestMonitor6
			// 
			this.uc_SCLTestMonitor6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uc_SCLTestMonitor6.BackColor = System.Drawing.Color.Transparent;
			this.uc_SCLTestMonitor6.ComboBoxWidthPercent = 55;
			this.uc_SCLTestMonitor6.EnumMonitorParameters = null;
			this.uc_SCLTestMonitor6.Font = new System.Drawing.Font("Arial", 8.25F);
			this.uc_SCLTestMonitor6.Location = new System.Drawing.Point(5, 133);
			this.uc_SCLTestMonitor6.MonitorParameter = null;
			this.uc_SCLTestMonitor6.MonitorValue = "";
			this.uc_SCLTestMonitor6.Name = "uc_SCLTestMonitor6";
			this.uc_SCLTestMonitor6.Size = new System.Drawing.Size(218, 22);
			this.uc_SCLTestMonitor6.TabIndex = 44;
			this.uc_SCLTestMonitor6.Visible = false;
			// 
			// uc_SCLTestMonitor5
			// 
			this.uc_SCLTestMonitor5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uc_SCLTestMonitor5.BackColor = System.Drawing.Color.Transparent;
			this.uc_SCLTestMonitor5.ComboBoxWidthPercent = 55;
			this.uc_SCLTestMonitor5.EnumMonitorParameters = null;
			this.uc_SCLTestMonitor5.Font = new System.Drawing.Font("Arial", 8.25F);
			this.uc_SCLTestMonitor5.Location = new System.Drawing.Point(5, 108);
			this.uc_SCLTestMonitor5.MonitorParameter = null;
			this.uc_SCLTestMonitor5.MonitorValue = "";
			this.uc_SCLTestMonitor5.Name = "uc_SCLTestMonitor5";
			this.uc_SCLTestMonitor5.Size = new System.Drawing.Size(218, 22);
			this.uc_SCLTestMonitor5.TabIndex = 43;
			this.uc_SCLTestMonitor5.Visible = false;
			// 
			// uc_SCLTestMonitor1
			// 
			this.uc_SCLTestMonitor1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uc_SCLTestMonitor1.BackColor = System.Drawing.Color.Transparent;
			this.uc_SCLTestMonitor1.ComboBoxWidthPercent = 55;
			this.uc_SCLTestMonitor1.EnumMonitorParameters = null;
			this.uc_SCLTestMonitor1.Font = new System.Drawing.Font("Arial", 8.25F);
			this.uc_SCLTestMonitor1.Location = new System.Drawing.Point(5, 8);
			this.uc_SCLTestMonitor1.MonitorParameter = null;
			this.uc_SCLTestMonitor1.MonitorValue = "";
			this.uc_SCLTestMonitor1.Name = "uc_SCLTestMonitor1";
			this.uc_SCLTestMonitor1.Size = new System.Drawing.Size(218, 22);
			this.uc_SCLTestMonitor1.TabIndex = 38;
			// 
			// uc_SCLTestMonitor4
			// 
			this.uc_SCLTestMonitor4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uc_SCLTestMonitor4.BackColor = System.Drawing.Color.Transparent;
			this.uc_SCLTestMonitor4.ComboBoxWidthPercent = 55;
			this.uc_SCLTestMonitor4.EnumMonitorParameters = null;
			this.uc_SCLTestMonitor4.Font = new System.Drawing.Font("Arial", 8.25F);
			this.uc_SCLTestMonitor4.Location = new System.Drawing.Point(5, 83);
			this.uc_SCLTestMonitor4.MonitorParameter = null;
			this.uc_SCLTestMonitor4.MonitorValue = "";
			this.uc_SCLTestMonitor4.Name = "uc_SCLTestMonitor4";
			this.uc_SCLTestMonitor4.Size = new System.Drawing.Size(218, 22);
			this.uc_SCLTestMonitor4.TabIndex = 42;
			this.uc_SCLTestMonitor4.Visible = false;
			// 
			// uc_SCLTestMonitor2
			// 
			this.uc_SCLTestMonitor2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uc_SCLTestMonitor2.BackColor = System.Drawing.Color.Transparent;
			this.uc_SCLTestMonitor2.ComboBoxWidthPercent = 55;
			this.uc_SCLTestMonitor2.EnumMonitorParameters = null;
			this.uc_SCLTestMonitor2.Font = new System.Drawing.Font("Arial", 8.25F);
			this.uc_SCLTestMonitor2.Location = new System.Drawing.Point(5, 33);
			this.uc_SCLTestMonitor2.MonitorParameter = null;
			this.uc_SCLTestMonitor2.MonitorValue = "";
			this.uc_SCLTestMonitor2.Name = "uc_SCLTestMonitor2";
			this.uc_SCLTestMonitor2.Size = new System.Drawing.Size(218, 22);
			this.uc_SCLTestMonitor2.TabIndex = 39;
			// 
			// uc_SCLTestMonitor3
			// 
			this.uc_SCLTestMonitor3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.uc_SCLTestMonitor3.BackColor = System.Drawing.Color.Transparent;
			this.uc_SCLTestMonitor3.ComboBoxWidthPercent = 55;
			this.uc_SCLTestMonitor3.EnumMonitorParameters = null;
			this.uc_SCLTestMonitor3.Font = new System.Drawing.Font("Arial", 8.25F);
			this.uc_SCLTestMonitor3.Location = new System.Drawing.Point(5, 58);
			this.uc_SCLTestMonitor3.MonitorParameter = null;
			this.uc_SCLTestMonitor3.MonitorValue = "";
			this.uc_SCLTestMonitor3.Name = "uc_SCLTestMonitor3";
			this.uc_SCLTestMonitor3.Size = new System.Drawing.Size(218, 22);
			this.uc_SCLTestMonitor3.TabIndex = 40;
			this.uc_SCLTestMonitor3.Visible = false;
			// 
			// cAlarmMonitor
			// 
			this.cAlarmMonitor.Controls.Add(this.grd_DataRegister);
			this.cAlarmMonitor.Location = new System.Drawing.Point(4, 23);
			this.cAlarmMonitor.Name = "cAlarmMonitor";
			this.cAlarmMonitor.Size = new System.Drawing.Size(240, 243);
			this.cAlarmMonitor.TabIndex = 4;
			this.cAlarmMonitor.Text = "Data Register";
			this.cAlarmMonitor.UseVisualStyleBackColor = true;
			// 
			// grd_DataRegister
			// 
			this.grd_DataRegister.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grd_DataRegister.Cols = 0;
			this.grd_DataRegister.ColumnInfo = "10,1,0,0,0,90,Columns:";
			this.grd_DataRegister.FixedCols = 0;
			this.grd_DataRegister.FixedRows = 0;
			this.grd_DataRegister.Font = new System.Drawing.Font("Arial", 9F);
			this.grd_DataRegister.GridColorFixed = System.Drawing.SystemColors.ControlDark;
			this.grd_DataRegister.Location = new System.Drawing.Point(1, 3);
			this.grd_DataRegister.Name = "grd_DataRegister";
			this.grd_DataRegister.NodeClosedPicture = null;
			this.grd_DataRegister.NodeOpenPicture = null;
			this.grd_DataRegister.OutlineCol = -1;
			this.grd_DataRegister.Rows = 0;
			this.grd_DataRegister.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
			this.grd_DataRegister.Size = new System.Drawing.Size(236, 212);
			this.grd_DataRegister.StyleInfo = resources.GetString("grd_DataRegister.StyleInfo");
			this.grd_DataRegister.TabIndex = 2;
			this.grd_DataRegister.TreeColor = System.Drawing.Color.DarkGray;
			this.grd_DataRegister.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grd_DataRegister_BeforeEdit);
			this.grd_DataRegister.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.grd_DataRegister_CellButtonClick);
			this.grd_DataRegister.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.grd_DataRegister_ValidateEdit);
			// 
			// tabPage3
			// 
			this.tabPage3.Location = new System.Drawing.Point(4, 23);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(738, 582);
			this.tabPage3.TabIndex = 3;
			this.tabPage3.Text = "tabPage3";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// Introduction
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(1016, 685);
			this.Controls.Add(this.grp_Monitor);
			this.Controls.Add(this.grp_CommandHistoryAndResponse);
			this.Controls.Add(this.lbl_Revision);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.pnl_LogoContainer);
			this.Controls.Add(this.ToolBar_M);
			this.Font = new System.Drawing.Font("Arial", 9F);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(1024, 719);
			this.Name = "Introduction";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "新一代产品调试软件";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.pnl_LogoContainer.ResumeLayout(false);
			this.pnl_LogoContainer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbx_Port)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbx_Protocol)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbx_Model)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbx_RS485Address)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbx_SubBaudRate)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.BasicSettingsTab.ResumeLayout(false);
			this.pnl_CurrentControl.ResumeLayout(false);
			this.pnl_SCL.ResumeLayout(false);
			this.pnl_SCL.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uc_MotorRevision)).EndInit();
			this.grp_HandOperationMode.ResumeLayout(false);
			this.grp_HandOperationMode.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pic_HandoperationSettings)).EndInit();
			this.pnl_AxisDoubletoP1FilterMaxSpeed.ResumeLayout(false);
			this.pnl_AxisDoubletoP1FilterMaxSpeed.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.willcard_Department2)).EndInit();
			this.pnl_AxisDoubletoP1AccelDecelCommandFilter.ResumeLayout(false);
			this.pnl_AxisDoubletoP1AccelDecelCommandFilter.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nud_MaximumRPM)).EndInit();
			this.grp_DriveOperatingSettings.ResumeLayout(false);
			this.pnl_errorReset.ResumeLayout(false);
			this.grp_PushinMode.ResumeLayout(false);
			this.grp_PushinMode.PerformLayout();
			this.grp_PushinSetting.ResumeLayout(false);
			this.grp_PushinSetting.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nud_PushinSetting)).EndInit();
			this.tabPage1.ResumeLayout(false);
			this.pnl_QProgrammer.ResumeLayout(false);
			this.pnl_QProgrammer.PerformLayout();
			this.tabMoving.ResumeLayout(false);
			this.ToolBar_M.ResumeLayout(false);
			this.ToolBar_M.PerformLayout();
			this.grp_CommandHistoryAndResponse.ResumeLayout(false);
			this.grp_CommandHistoryAndResponse.PerformLayout();
			this.grp_Monitor.ResumeLayout(false);
			this.tab_Alarm.ResumeLayout(false);
			this.tab_DIO.ResumeLayout(false);
			this.tab_DIO.PerformLayout();
			this.grp_DigitalOutput.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
			this.grp_DigitalInput.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pic_Input)).EndInit();
			this.tab_DriveStatus.ResumeLayout(false);
			this.cAlarmInform.ResumeLayout(false);
			this.grp_Faults.ResumeLayout(false);
			this.grp_Warnings.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.cAlarmMonitor.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grd_DataRegister)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
    }
}
