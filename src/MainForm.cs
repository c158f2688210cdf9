/*
 * Holds part of the main window's state and behaviour: the fields and controls it keeps, the
 * binding of enum types to its combo boxes, status lists, button lists and motion test panel, and
 * the probing of a drive over the current link. The version, ESB and fault code come from an SCL
 * "VER" exchange, tried again after the drive is forced into SCL mode. The ACL probe reads the
 * same three values from binary replies. Reconnection runs on a background thread that calls
 * DetectCommunicationSettings once a second until the drive is found or a stop is asked for. That
 * thread shares m_ReconnectThreadStopped and _driveFindStatus with the form, and m_ReconnectObject
 * serializes its restarts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;

using log4net;
using C1.Win.C1FlexGrid.Classic;

using ELLATRO.ControlHelper;
using ELLATRO.Globalization;
using ELLATRO.Utility;
using ELLATRO.WinControl;

using ELLATRO.STConfigurator.AppMain.ButtonList;
using ELLATRO.STConfigurator.AppMain.UserControls;
using ELLATRO.STConfigurator.BLL;
using ELLATRO.STConfigurator.Common;
using ELLATRO.STConfigurator.Model;
using ELLATRO.Communication;

namespace ELLATRO.STConfigurator.AppMain
{
    public partial class MainForm : Form
    {
        #region Properties

        private Type m_CommunicationType = null;
        // save the flow to C++
        private List<byte> m_SendACLFlow = new List<byte>();

        private string m_DriveVersion;
        private SplashForm m_SplashForm;

        // for all the drive properties
        private List<String> InputSources = new List<String>();

        // for Q program mode only
        //0: Setup, 1:Setup Download Button Clicked, 2: Download Finished, 3: Arrived Setup Mode, 4: Start and resume button make visible
        private int[] iLatchMode = new int[] { 0, 0, 0, 0, 0, 0, 0 };
        /// <summary>
        /// Starts as Disable, and is only changed through the WorkMode setter in the shown code, so
        /// the combo box and this field stay in step as long as writers go through the property.
        /// </summary>
        private AppEnum.WorkModeForAll m_WorkMode = AppEnum.WorkModeForAll.Disable;

        /// <summary>
        /// Setting this stores the mode and selects the combo box entry whose value is the enum's
        /// integer as a string, e.g. a mode with value 2 selects the item "2". Reading returns the
        /// stored field, not what the combo box currently shows.
        /// </summary>
        public AppEnum.WorkModeForAll WorkMode
        {
            get { return m_WorkMode; }
            set
            {
                m_WorkMode = value;
                ComboBoxHelper.ShowDefaultValue(cmb_ControlMode, ((int)m_WorkMode).ToString());
            }
        }

        // this is the work around to handle the special case with preprogrammed drive and we did not set the mode 
        private List<bool> m_IsModeSetBeforeStart = new List<bool>();
        // 是否是preprogram发送后检查过setup模式 --- Safety Measures
        bool PreProgram = false;
        // whether the drive answered the version request
        private bool m_TuneDriveValid = false;

        // Q Program Arrow Steps
        private int m_iArrowStep = 0;
        // Q Program: LATCHED register; used for set offset step 2/3
        private int m_iLatchValue=0;
        // Q Program: 当执行preprogram时, 读取LATCHED register value 是否为preprogramValue
        private int m_iPreProgramActiveValue = -1;
        // Q Program: 当执行preprogram时Byte1/Byte2/Byte3的值.
        private int m_iPreProgramActiveValueToFinish = 0; 
        // Q Program: 保存打开文件的路径
        private string m_OpenQProgramPath;
        // Q Program: 保存uploaded的程序列表
        private string m_QProgram_UploadText;
        //If changes are made/not saved. This flag will alert a warning and once saved, set to zero.
        private bool m_IsQProgramChgsTrue = false;
        // Q Program: 保存打开文件的字符串
        private Stream m_OpenQProgramStream;

        // ACL: 返回的版本号.版本类型
        private string ACLFirmwareVersion;

        // Q Program: Print Document
        private bool bIsFirstPage = true;
        private bool bHasNextPage = false;

        // for compact all the command into 200ms to avoid lost PDTs
        private bool iIsSettingCompactMode = false;

        // special ? response regarding program to be executed
        private bool m_IsExecuteErrorResponse = false;

        private bool m_FPDestructionDetected = false;

        // For force cancel all show message box at TuneDrive
        private bool m_IsCancelTuneDriveMessageBoxShown = false;   

        // Q program date to programmer window
        private string QProgram_Date = string.Empty;
        private string m_QProgramFileName;
        private string m_PrintText;
        int maxLines;

        // whether io channel is busy
        private bool m_IsChannelBusy = false;
        /// <summary>
        /// true:Reflash FAULT R register requested
        /// false:Reflash FAULT R register not requested
        /// </summary>
        private bool m_IsReflashFaultRegisterRequested = false;

        /// <summary>
        /// Stop request read by the loop in ReconnectThreadProc; StopReconnectThread sets it true
        /// while it waits for the thread and clears it again afterwards.
        /// </summary>
        public bool m_ReconnectThreadStopped;
        private Thread m_ReconnectThread;
        /// <summary>
        /// Lock taken by StartReconnectThread, so two restarts cannot replace m_ReconnectThread at
        /// the same time; it is static, so it is shared by every instance of the form.
        /// </summary>
        public static object m_ReconnectObject = new object();
        private Thread m_CommunicationThread;

        // Q Program Mode byte index, according to tp online document 2.3
        int MODE_INDEX = 0;

        // whether the drive answers; every drive action is enabled from it
        private bool _driveFindStatus = false;
        // unsaved changes in the configuration
        private bool _IsProjectDataDirty = false;
        // model and sub-model of the drive found on the link
        private int _modelNoIDForFind = 0;
        private int _subModelNoIDForFind = 0;
        // model and sub-model the configuration on the form belongs to
        private int _currentModelNoID = 0;
        private int _currentSubModelNoID = 0;
        // model and sub-model last chosen in the drive selection
        private int _previousModelNo = 0;
        private int _previusSubModelNo = 0;
        // RS-485 address character of the drive's identification frame
        private string _rs485AddressForFind = string.Empty;
        // bytes received and not yet taken as an identification frame
        private List<byte> _receiveFrameBuffer = new List<byte>();
        // a foreground exchange with the drive ends the status tick that is running
        private bool _skipStatusTick = false;
        // true while a status tick runs
        private bool _statusTickRunning = false;
        // set by the reconnect probe and by an identification frame; the next tick reconnects
        private bool _linkSettingsDetected = false;
        private bool _identificationFrameReceived = false;
        // true while a move or homing runs; the status tick re-enables the motion buttons
        private bool _motionRunning = false;
        // re-entry guard of the auto-execute check box
        private bool _autoExecuteClickBusy = false;
        // status query of the tick, its reply prefix and its reply (logged on error)
        private string _statusCommand = string.Empty;
        private string _statusReplyPrefix = string.Empty;
        private string _statusReply = string.Empty;
        // input filter values 1..4
        private int[] _inputFilters = new int[4];
        // enum type bound to cmb_ControlMode
        private Type _boundWorkModeType = null;
        // set while controls are changed by code, so their handlers do nothing
        private bool _changingControlsByCode = false;
        private bool _DoingRefresh = false;
        private bool _SuppressPortEvents = false;
        private bool _CommunicationChanged = false;
        private bool _DiscoveringDrivePort = false;
        private bool _updateForRS485Address = false;
        private bool _applyRes = false;
        private bool _g_bVerifyButtonIsBusy = false;
        private bool _isClosing = false;
        // state shown by the connection LED and the stream of its lit image
        private bool _workState = false;
        private Stream _ledIconMemoryStream;
        // lines to print and the next line to print
        private List<string> _g_listPrintInfo = new List<string>();
        private int _g_nCurrentPrintLine = 0;
        // name of the last configuration file saved
        private string _l_strConfigFileName = string.Empty;
        // mode-dependent menu items and the brake summary, which the form does not show
        private ToolStripMenuItem cmsConfigType = new ToolStripMenuItem();
        private ToolStripButton tsbnQDrive = new ToolStripButton();
        private ToolStripMenuItem tsmiModbusMenu = new ToolStripMenuItem();
        private ToolStripMenuItem tsmiModbusRegister = new ToolStripMenuItem();
        private Panel panel_BrakeSettings = new Panel();
        private Label lbl_BrakeSettings = new Label();
        #endregion

        #region Controls

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private ELLATRO.WinControl.MyGroupBox myGroupBox1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private ELLATRO.WinControl.MyGroupBox myGroupBox2;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Timer RealTimeStatusTimer;
        private ELLATRO.WinControl.DriveSelection uc_DriveSelection;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip toolTip1;
        private ELLATRO.WinControl.MyGroupBox myGroupBox3;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem18;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
        public ELLATRO.WinControl.CommunicationSettingsLite uc_CommunicationSettingsMSeries;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem21;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem22;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem23;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem24;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem25;
        private System.Windows.Forms.TabPage tabPage3;
        public System.Windows.Forms.Panel pnl_QProgrammer;
        public System.Windows.Forms.Button btn_QProgram_ClearProgram;
        public System.Windows.Forms.Button btn_QProgram_SetPassword;
        private ELLATRO.WinControl.MyCheckBox myCheckBox1;
        public System.Windows.Forms.Button btn_QProgram_Execute;
        public System.Windows.Forms.Button btn_QProgram_Open;
        public System.Windows.Forms.Button btn_QProgram_Stop;
        public System.Windows.Forms.Button btn_QProgram_Print;
        public System.Windows.Forms.Button btn_QProgram_Download;
        public System.Windows.Forms.Button btn_QProgram_Help;
        public System.Windows.Forms.Button btn_QProgram_Save;
        public System.Windows.Forms.Button btn_QProgram_Upload;
        public ELLATRO.WinControl.MyGroupBox grp_CommandHistoryAndResponse;
        public System.Windows.Forms.CheckBox chk_HideCheckSum;
        public ELLATRO.WinControl.SCLTerminal uc_SCLTerminal;
        public ELLATRO.WinControl.MyGroupBox grp_Monitor;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        public System.Windows.Forms.Label lbl_HighIsOpen;
        public System.Windows.Forms.PictureBox pictureBox6;
        public System.Windows.Forms.Label lbl_LowIsClosed;
        public System.Windows.Forms.GroupBox grp_DigitalInput;
        public ELLATRO.WinControl.StatusList uc_InputStatus;
        private System.Windows.Forms.PictureBox pictureBox9;
        private ELLATRO.WinControl.MyGroupBox myGroupBox4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private ELLATRO.WinControl.MyNumericUpDown myNumericUpDown1;
        public ELLATRO.WinControl.MyCheckBox chk_MotorTurnBack;
        /// <summary>
        /// Filled from AppEnum.WorkModeForModbus in BindEnumToControl; the WorkMode setter selects
        /// its entries by value, so the bound enum must contain the values the work mode can take.
        /// </summary>
        public ELLATRO.WinControl.MyComboBox cmb_ControlMode;
        private ELLATRO.WinControl.IOSettings4X3Y uc_setTachOut;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        public ELLATRO.WinControl.AccelerationViewer nud_MaxAccelViewer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label5;
        private ELLATRO.WinControl.MyNumericUpDown myNumericUpDown2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel3;
        private ELLATRO.WinControl.MyNumericUpDown myNumericUpDown3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox1;
        private ELLATRO.WinControl.MyNumericUpDown myNumericUpDown4;
        private System.Windows.Forms.Label label9;
        public ELLATRO.WinControl.StatusList uc_DriveStatusList;
        private ELLATRO.WinControl.ControlModeCANopen uc_CANOpenMode;
        private ELLATRO.WinControl.MotionSimulation uc_MotionSimulation;
        public System.Windows.Forms.GroupBox grp_Faults;
        public ELLATRO.WinControl.StatusList uc_Faults;
        public System.Windows.Forms.GroupBox grp_Warnings;
        public ELLATRO.WinControl.StatusList uc_Warnings;
        public ELLATRO.WinControl.StatusList uc_Warnings2;
        public System.Windows.Forms.Button btn_ClearPulseCounter;
        public System.Windows.Forms.Button btn_ClearPosition;
        public ELLATRO.WinControlForMServo.MonitorBox uc_SCLTestMonitor8;
        public ELLATRO.WinControlForMServo.MonitorBox uc_SCLTestMonitor7;
        public ELLATRO.WinControlForMServo.MonitorBox uc_SCLTestMonitor6;
        public ELLATRO.WinControlForMServo.MonitorBox uc_SCLTestMonitor5;
        public ELLATRO.WinControlForMServo.MonitorBox uc_SCLTestMonitor1;
        public ELLATRO.WinControlForMServo.MonitorBox uc_SCLTestMonitor4;
        public ELLATRO.WinControlForMServo.MonitorBox uc_SCLTestMonitor2;
        public ELLATRO.WinControlForMServo.MonitorBox uc_SCLTestMonitor3;
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic grd_DataRegister;
        public System.Windows.Forms.GroupBox grp_DigitalOutput;
        private System.Windows.Forms.Panel panel4;
        private ELLATRO.STConfigurator.AppMain.ButtonList.ButtonList buttonList1;
        private ELLATRO.STConfigurator.AppMain.ButtonList.ButtonList buttonList2;
        public ELLATRO.WinControl.StatusList uc_OutputStatus;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.TabPage tabPage9;
        private ELLATRO.STConfigurator.AppMain.UserControls.ControlModeSCL uc_ControlModeSCL;
        private ELLATRO.STConfigurator.AppMain.ButtonList.ButtonList uc_OutputButtonListLow;
        private ELLATRO.STConfigurator.AppMain.ButtonList.ButtonList uc_OutputButtonListHigh;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.Panel pnl_LogoContainer;
        private System.Windows.Forms.ProgressBar prb_DriveFirmwareInstallProcess;
        private System.Windows.Forms.Button btn_LabsUC;
        private System.Windows.Forms.Button btn_ConfigEthernet;
        private System.Windows.Forms.PictureBox pbx_Port;
        private System.Windows.Forms.Button btn_ConnectionMSeries;
        private System.Windows.Forms.Button btn_InitializeMSeries;
        private System.Windows.Forms.Button btn_HelpMSeries;
        private System.Windows.Forms.PictureBox pbx_Protocol;
        private System.Windows.Forms.PictureBox pbx_Model;
        private System.Windows.Forms.PictureBox pbx_RS485Address;
        private System.Windows.Forms.PictureBox pbx_SubBaudRate;
        private System.Windows.Forms.TabPage BasicSettingsTab;
        private ELLATRO.WinControl.MyGroupBox pnl_CurrentControl;
        private ELLATRO.WinControl.MyGroupBox pnl_SCL;
        private System.Windows.Forms.Label lbl_MaxAccelViewer;
        private System.Windows.Forms.Label lblRev;
        private ELLATRO.WinControl.MyNumericUpDown uc_MotorRevision;
        private System.Windows.Forms.Label lblEncoderResolution;
        private System.Windows.Forms.Button btn_Department2;
        private System.Windows.Forms.TextBox txb_M170Feedback;
        private ELLATRO.WinControl.MyGroupBox grp_HandOperationMode;
        private System.Windows.Forms.PictureBox pic_HandoperationSettings;
        /// <summary>
        /// This is the SCL control mode panel that BindEnumToControl configures: its protocol enum
        /// depends on the current language, and its protocol selection and item 1 are set there.
        /// </summary>
        private ELLATRO.STConfigurator.AppMain.UserControls.ControlModeSCL ucSCLControlMode;
        private System.Windows.Forms.Panel pnl_AxisDoubletoP1FilterMaxSpeed;
        private ELLATRO.WinControl.MyNumericUpDown willcard_Department2;
        private System.Windows.Forms.Label lbl_Willcard_Department2;
        private System.Windows.Forms.Label lbl_LowerData;
        private System.Windows.Forms.Panel pnl_AxisDoubletoP1AccelDecelCommandFilter;
        private System.Windows.Forms.Label lblFilter2;
        private ELLATRO.WinControl.MyNumericUpDown nud_MaximumRPM;
        private System.Windows.Forms.Label lbl_MaximumSpeed;
        private ELLATRO.WinControl.ControlModeCANopen pnl_ControlModeCANopen;
        private ELLATRO.WinControl.MyGroupBox grp_DriveOperatingSettings;
        private System.Windows.Forms.Panel pnl_errorReset;
        private System.Windows.Forms.GroupBox grp_PushinMode;
        private System.Windows.Forms.Label lbl_PushinSetpoint;
        private System.Windows.Forms.Button btnCalPushinRefTorque;
        private System.Windows.Forms.GroupBox grp_PushinSetting;
        private ELLATRO.WinControl.MyNumericUpDown nud_PushinSetting;
        private System.Windows.Forms.Label lbl_PushinSettingUnit;
        private ELLATRO.WinControl.IOSettings4X3Y uc_IOSettings;
        private ELLATRO.WinControl.MyCheckBox cb_AutoExecuteQProgram;
        private System.Windows.Forms.TabPage tabMoving;
        private ELLATRO.WinControl.MotionSimulation motion_test;
        private System.Windows.Forms.ToolStrip ToolBar_M;
        private System.Windows.Forms.ToolStripDropDownButton btn_File_M;
        private System.Windows.Forms.ToolStripMenuItem btn_FileNew_M;
        private System.Windows.Forms.ToolStripMenuItem btn_FileOpen_M;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator1_M;
        private System.Windows.Forms.ToolStripMenuItem btn_FileSave_M;
        private System.Windows.Forms.ToolStripMenuItem btn_FileSaveAS_M;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator2_M;
        private System.Windows.Forms.ToolStripMenuItem btn_FilePrint_M;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator4_M;
        private System.Windows.Forms.ToolStripMenuItem btn_FileExit_M;
        private System.Windows.Forms.ToolStripDropDownButton btn_Config;
        private System.Windows.Forms.ToolStripMenuItem btn_ImportCurrentConfigurationFromDrive;
        private System.Windows.Forms.ToolStripMenuItem btn_SaveConfigurationFileToDriveAndBurn;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem btn_SaveConfigurationFileForShare;
        private System.Windows.Forms.ToolStripMenuItem btn_LoadConfigurationFromCfgFile;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem btn_ResetDrive;
        private System.Windows.Forms.ToolStripDropDownButton btn_Tools;
        private System.Windows.Forms.ToolStripMenuItem btn_Firmware;
        private System.Windows.Forms.ToolStripMenuItem btn_Script;
        private System.Windows.Forms.ToolStripMenuItem btn_DriveMonitor;
        private System.Windows.Forms.ToolStripMenuItem StateViewMenuItem;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem MemoryMapLiteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CommandTerminalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem btn_Export2StandardFormat;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem btn_SetPassword;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem btn_SaveLog;
        private System.Windows.Forms.ToolStripMenuItem btn_OptionForm;
        private System.Windows.Forms.ToolStripSeparator ToolButtonDiverder;
        private System.Windows.Forms.ToolStripButton btn_Upgrade_M;
        private System.Windows.Forms.ToolStripButton btn_Ping_M;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator3_M;
        private System.Windows.Forms.ToolStripButton btn_DownLoad_M;
        private System.Windows.Forms.ToolStripButton btn_Upload_M;
        private System.Windows.Forms.ToolStripDropDownButton UpdateButton;
        private System.Windows.Forms.ToolStripMenuItem UpdateMenuItem;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem HelpMenuItem1;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem HelpMenuItem2;
        private System.Windows.Forms.ToolStripButton btn_Action_M;
        private System.Windows.Forms.ToolStripSeparator ToolStripSpecSeparator_M;
        private System.Windows.Forms.ToolStripDropDownButton ToolStripLanguageDropDown;
        private System.Windows.Forms.ToolStripMenuItem LanguageMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem LanguageMenuItem2;
        private System.Windows.Forms.ToolStripSeparator ToolButton1Divider;
        private System.Windows.Forms.ToolStripButton btn_StartPageToolbar;
        /// <summary>
        /// The status poll timer that SetTimerEnable switches on and off; disabling it here only
        /// stops new ticks, it does not end a tick that is already running.
        /// </summary>
        private System.Windows.Forms.Timer t_Send;
        private System.Drawing.Printing.PrintDocument GlobalPrintDocument;
        private System.Windows.Forms.Label lbl_Revision;
        private System.Windows.Forms.ToolTip GlobalToolTip;
        private System.Windows.Forms.TabControl tab_Alarm;
        private System.Windows.Forms.TabPage tab_DIO;
        private ELLATRO.STConfigurator.AppMain.ButtonList.ButtonList btn_MultipleOutputsToggle;
        private ELLATRO.STConfigurator.AppMain.ButtonList.ButtonList btn_MultipleOutputSets;
        private System.Windows.Forms.PictureBox pic_Input;
        private System.Windows.Forms.TabPage tab_DriveStatus;
        private System.Windows.Forms.TabPage cAlarmInform;
        private System.Windows.Forms.TabPage cAlarmMonitor;

        #endregion
         
        #region Methods
        /// <summary>
        /// Binds the enum to control.
        /// </summary>
        public void BindEnumToControl()
        {
            //Binding for all Mode
            ComboBoxHelper.BindComboBox(cmb_ControlMode, typeof(AppEnum.WorkModeForModbus));

            // binding for Digital Inputs/Outputs
            BindInputOption4X3Y_Input();
            // Inputs are bound first, then outputs, both through helpers of this form; the status
            // lists further down get their own enum types separately.
            BindOutputOption4X3Y_Output();
            // binding for SCL
            if (!AppSettings.CurrentLanguage.Equals(StringResource.GetString((int)AppEnum.StringIndex.ZhCN)))
            {
                // The protocol enum depends on the language: any language other than the one
                // stored under the ZhCN string index gets AppEnum.CommunicationProtocol, that
                // language gets AppEnum.CommunicationProtocolCn. The comparison is an exact string
                // Equals, so a language name that differs only in case counts as a different
                // language.
                ucSCLControlMode.EnumProtocol = typeof(AppEnum.CommunicationProtocol);
            }
            else
            {
                ucSCLControlMode.EnumProtocol = typeof(AppEnum.CommunicationProtocolCn);
            }
            // The protocol is chosen by number after EnumProtocol is set, so the number refers to
            // an item of the enum just bound; the same value is assigned again at the end of this
            // method before item 1 is disabled.
            ucSCLControlMode.Protocol = 5;

            // binding for TPCANOpen
            pnl_ControlModeCANopen.EnumNodeIDRange = typeof(AppEnum.NodeIDRange);
            // The enum type is assigned before the value, so NodeIDRange0 is picked from the list
            // just bound.
            pnl_ControlModeCANopen.NodeIDRange = AppEnum.NodeIDRange.NodeIDRange0;

            // Input:
            uc_InputStatus.EnumStatusList = typeof(AppEnum.InputStatusList4X);
            // Each status list is sized to its rows after its enum type is set: 18 pixels per
            // entry here, so a list of 4 entries becomes 72 pixels high.
            uc_InputStatus.Height = 18 * (uc_InputStatus.Count);
            // Output:
            uc_OutputStatus.EnumStatusList = typeof(AppEnum.OutputList3Y);
            // Output rows get 20 pixels each instead of 18, so 3 outputs give a 60 pixel list.
            uc_OutputStatus.Height = 20 * (uc_OutputStatus.Count);

            // other:
            uc_Faults.EnumStatusList = typeof(AppEnum.Faults);
            // Faults, warnings and drive status follow the same rule as the inputs: enum type
            // first, then 18 pixels times Count.
            uc_Faults.Height = 18 * (uc_Faults.Count);
            uc_Warnings.EnumStatusList = typeof(AppEnum.Warnings);
            uc_Warnings.Height = 18 * (uc_Warnings.Count);
            uc_DriveStatusList.EnumStatusList = typeof(AppEnum.DriveStatus);
            uc_DriveStatusList.Height = 18 * (uc_DriveStatusList.Count);
            uc_IOSettings.EnumTachOutOption = typeof(AppEnum.TachOutOption);
            // The tach out option is given its enum type first and then defaults to PulsesPR100.
            uc_IOSettings.TachOutOption3 = AppEnum.TachOutOption.PulsesPR100;

            btn_MultipleOutputSets.EnumButtonList = typeof(AppEnum.OutputButtonListHigh3Y);
            btn_MultipleOutputsToggle.EnumButtonList = typeof(AppEnum.OutputButtonListLow3Y);
            // Each button is 20 pixels high while the list reserves 22 per button, leaving 2
            // pixels between rows; 3 buttons give a 66 pixel list.
            btn_MultipleOutputSets.ButtonHeight = 20;
            btn_MultipleOutputsToggle.ButtonHeight = 20;
            btn_MultipleOutputSets.Height = btn_MultipleOutputSets.Count * 22;
            btn_MultipleOutputsToggle.Height = btn_MultipleOutputsToggle.Count * 22;

            // Only monitors 1 and 2 are set up in this method: the first shows DC bus voltage and
            // the second the drive temperature.
            uc_SCLTestMonitor1.EnumMonitorParameters = typeof(AppEnum.MonitorParameters);
            uc_SCLTestMonitor1.MonitorParameter = AppEnum.MonitorParameters.DCBusVoltage;
            uc_SCLTestMonitor2.EnumMonitorParameters = typeof(AppEnum.MonitorParameters);
            uc_SCLTestMonitor2.MonitorParameter = AppEnum.MonitorParameters.DriveTemp;

            // Motion test defaults: sensor input X1, stop on a low level, and clockwise for both
            // move-to-sensor and homing; each enum type is set before the value taken from it.
            motion_test.EnumSensor = typeof(AppEnum.InputSelectionFor4X);
            motion_test.Sensor = AppEnum.InputSelectionFor4X.X1;
            motion_test.EnumStopWhen = typeof(AppEnum.StopCondition);
            motion_test.StopWhen = AppEnum.StopCondition.Low;
            motion_test.EnumMovetoSensorDirection = typeof(AppEnum.MoveDirection);
            motion_test.MovetoSensorDirection = AppEnum.MoveDirection.CW;
            motion_test.EnumHomingDirection = typeof(AppEnum.MoveDirection);
            motion_test.HomingDirection = AppEnum.MoveDirection.CW;

            // Protocol 5 is set once more, then protocol item 1 is disabled so it cannot be chosen
            // from the panel.
            ucSCLControlMode.Protocol = 5;
            ucSCLControlMode.SetProtocolItemEnable(1, false);
        }

        #endregion

        #region Methods Common

        /// <summary>
        /// Sets the timer enable.
        /// </summary>
        /// <param name="enable">if set to <c>true</c> [enable].</param>
        public void SetTimerEnable(bool enable)
        {
            // Starts or stops the periodic status poll driven by t_Send.
            t_Send.Enabled = enable;
        }

        #endregion
        
        #region Private Methods

        // check whether drive is an ACL drive
        private bool IsACLDrive(ref string version, ref int esbCode, ref int faultCode)
        {
            // The result starts true and is cleared on each failed step; a missing firmware type
            // sets it false but the fault query is still sent and its code still returned.
            bool result = true;
            // The ESB and fault outputs are zeroed first so any early return leaves them at 0;
            // version is only cleared in the catch block and is otherwise left as the caller
            // passed it when the probe fails.
            esbCode = 0;
            faultCode = 0;

            try
            {
                // Stale bytes are dropped so the two bytes read next belong to this query.
                AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();

                List<byte> buffer = new List<byte>();
                // On a CAN link the query is "r", on any other link "v"; both expect a 2 byte
                // reply.
                if (AppSettings.CurrentCommunicationWrapper.CommunicationType == CommunicationType.CAN)
                {
                    buffer = CommandHelper.ExecuteACLCommand("r", 2);
                }
                else
                {
                    buffer = CommandHelper.ExecuteACLCommand("v", 2);
                }

                // A 10 ms pause and another discard drop anything that arrives after the expected
                // bytes, so the next query starts with an empty input buffer.
                System.Threading.Thread.Sleep(10);
                AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();

                // Fewer than 2 bytes, including no reply at all, means the drive did not answer as
                // ACL and the method returns false.
                if (buffer.Count >= 2)
                {
                    // A reply of '?' followed by a carriage return (ASCII 0x3F, 0x0D) is a
                    // rejected command, so the drive is not taken as ACL.
                    if (buffer[0] == 0x3F && buffer[1] == 0x0D)
                    {
                        result = false;
                        AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
                        System.Threading.Thread.Sleep(10);
                        return result;
                    }
                    else
                    {
                        // The first byte is read as hundredths above 1.0 and shown with one
                        // decimal: a byte of 50 gives 1.5 and "ACL: V1.5", a byte of 0 gives "ACL:
                        // V1.0".
                        version = String.Format("ACL: V{0:0.0}", ((double)buffer[0] / 100.0 + 1.0));
                        // The second reply byte is returned as the ESB code without any
                        // conversion.
                        esbCode = (int)buffer[1];

                        byte[] byteToSend = { 0x79, 0x8E };
                        List<byte> firmwareTypeReply;

                        // The firmware type query expects a 4 byte reply; the pause and discard
                        // after it keep late bytes out of the fault query that follows.
                        firmwareTypeReply = CommandHelper.ExecuteACLCommand(byteToSend, 4);
                        System.Threading.Thread.Sleep(10);
                        AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();

                        // A valid reply starts with two ASCII '0' bytes; its last two bytes are
                        // hex digits forming one character code. For example '0','0','4','1' gives
                        // "41", i.e. 0x41, the letter "A", so the version becomes "ACL: V1.5A".
                        // Non-hex digits make Convert.ToByte throw, which ends in the catch block.
                        if (firmwareTypeReply.Count >= 4 && firmwareTypeReply[0] == 0x30 && firmwareTypeReply[1] == 0x30)
                        {
                            string strTmp = ((char)firmwareTypeReply[2]).ToString() + ((char)firmwareTypeReply[3]).ToString();
                            ACLFirmwareVersion = ((char)Convert.ToByte(strTmp, 16)).ToString();
                            version = version + ACLFirmwareVersion;
                        }
                        else
                        {
                            // Without a valid firmware type the drive is not accepted, and
                            // ACLFirmwareVersion keeps whatever value it had before.
                            result = false;
                        }

                        byte[] byteToSend1 = { 0x79, 0x90 };
                        List<byte> faultReply;
                        // The fault query also expects 4 bytes and is followed by the same pause
                        // and discard.
                        faultReply = CommandHelper.ExecuteACLCommand(byteToSend1, 4);
                        System.Threading.Thread.Sleep(10);
                        AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();

                        // The fault code is the single hex digit in the fourth byte after three
                        // ASCII '0' bytes, e.g. "000B" gives 11; any other reply shape leaves the
                        // fault code at 0.
                        if (faultReply.Count >= 4 && faultReply[0] == 0x30 && faultReply[1] == 0x30 && faultReply[2] == 0x30)
                        {
                            faultCode = Convert.ToInt32(((char)faultReply[3]).ToString(), 16);
                        }
                        else
                        {
                            faultCode = 0;
                        }
                    }
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception clears the version and both codes, returns false and logs only the
                // message, so the caller never gets partly filled values from a failed exchange.
                version = string.Empty;

                esbCode = 0;
                faultCode = 0;

                result = false;
                AppSettings.Log.Error(string.Format("Error in IsACLDrive : {0}", ex.Message));
            }

            return result;
        }

        // check whether drive is an SCL drive
        private bool IsSCLDrive(ref string version, ref int esbCode, ref int faultCode)
        {
            // The result is only set false when no usable reply arrives or an exception occurs;
            // unlike the ACL probe, this method does not zero esbCode or faultCode first.
            bool result = true;

            try
            {
                //如果是SCL, 先发一个不带checksum的SCL命令
                string cmd = string.Format("VER");

                // The input buffer is emptied before "VER" so that the reply read belongs to this
                // query.
                AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();

                String strTemp;
                // "VER" is first sent with the wrapper's current checksum settings; a reply under
                // 7 characters is taken as no answer.
                strTemp = AppSettings.CurrentCommunicationWrapper.ExecuteSCLCommandWithResponse(cmd);

                System.Threading.Thread.Sleep(5);

                // 没有返回候，判断下是否是CheckSum没有关闭.
                if (strTemp.Length < 7)
                {
                    // A short first reply triggers one retry; a reply ending in "*" switches the
                    // wrapper to binary checksums and asks up to two more times. The checksum
                    // settings stay changed for every later command, even if the drive still does
                    // not answer.
                    strTemp = AppSettings.CurrentCommunicationWrapper.ExecuteSCLCommandWithResponse(cmd);

                    if (strTemp.EndsWith("*"))
                    {
                        AppSettings.CurrentCommunicationWrapper.UseCheckSum = true;
                        AppSettings.CurrentCommunicationWrapper.CheckSumFormat = CheckSumFormat.Binary;
                        strTemp = AppSettings.CurrentCommunicationWrapper.ExecuteSCLCommandWithResponse(cmd);

                        if (strTemp.Length < 7)
                        {
                            strTemp = AppSettings.CurrentCommunicationWrapper.ExecuteSCLCommandWithResponse(cmd);
                        }
                    }
                }

                // At least 7 characters are needed: 4 for the version and 3 for the ESB code. E.g.
                // "107A012C" gives version "SCL: V107A", firmware letter "A", ESB 12 and fault
                // code 3.
                if (strTemp.Length >= 7)
                {
                    // The fourth character of the reply is kept as the firmware type and is shared
                    // with the ACL probe through ACLFirmwareVersion.
                    ACLFirmwareVersion = strTemp.Substring(3, 1);

                    // The first four characters become the version, after "SCL: V".
                    version = strTemp.Substring(0, 4).Insert(0, "SCL: V");

                    // Characters 5 to 7 are read as a decimal number; a non-digit there makes
                    // Convert.ToInt32 throw, so the method returns false while version and
                    // ACLFirmwareVersion are already overwritten.
                    esbCode = Convert.ToInt32(strTemp.Substring(4, 3));
                    if (strTemp.Length >= 8)
                    {
                        // The eighth character is counted from 'A': 'A' gives 1, 'C' gives 3. A 7
                        // character reply leaves faultCode untouched.
                        faultCode = strTemp.Substring(7, 1)[0] - 0x41 + 1;
                    }
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                // Unlike IsACLDrive, the catch block does not reset version or the codes; it only
                // returns false and logs the message.
                result = false;
                AppSettings.Log.Error(string.Format("Error in IsSCLDrive : {0}", ex.Message));
            }

            return result;
        }


        // check whether drive has ESB, FC code, and it is ACL or SCL drive
        private bool GetDriveTypeVersionESBFCcode(ref string version, ref int esbCode, ref int faultCode)
        {
            // Stays false unless one of the two SCL probes succeeds.
            bool result = false;

            // Local codes collect the SCL probe's results, so the caller's esbCode and faultCode
            // are written only after a probe has succeeded or the method has given up.
            int esb = 0;
            int fc = 0;
            // The drive is first asked as an SCL drive in whatever mode it is currently in; the
            // input buffer is emptied afterwards so the retry starts clean.
            bool bForceToSCLModeResult = IsSCLDrive(ref version, ref esb, ref fc);
            AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();

            if (!bForceToSCLModeResult)
            {
                // transfer to SCL mode to check again
                CommandHelper.ForceToSCLMode();
                // After a failed first probe the drive is forced into SCL mode and probed once
                // more; if this also fails, no further mode is tried.
                bForceToSCLModeResult = IsSCLDrive(ref version, ref esb, ref fc);
            }

            if (!bForceToSCLModeResult)
            {
                // now we give up
                m_TuneDriveValid = false;
                ACLFirmwareVersion = String.Empty;
                esbCode = 0;
                faultCode = 0;
                return result;
            }
            else
            {
                // Reaching this branch means one of the two SCL probes succeeded, so the inner
                // check always holds; the drive is marked as not in ACL mode and the probe's codes
                // are copied out.
                result = true;

                // if is SCL Mode, then don't do anything more
                if (bForceToSCLModeResult)
                {
                    AppSettings.IsACLMode = false;

                    esbCode = esb;
                    faultCode = fc;
                }
            }

            return result;
        }

        private void getDriveStatus()
        {
            // Finding the drive's status is done by restarting the reconnect thread, so this call
            // returns before any drive has been found.
            StartReconnectThread();
        }

        #endregion

        #region Ccommunication Thread

        // restart the reconnect thread
        private void StartReconnectThread()
        {
            // If another restart holds the lock for more than 2 seconds, this call returns without
            // restarting the thread.
            if (!System.Threading.Monitor.TryEnter(m_ReconnectObject, 2000))
            {
                return;
            }

            try
            {
                try
                {
                    // The running thread is asked to stop and given up to 1000 ms before it is
                    // replaced.
                    StopReconnectThread(1000);
                    try
                    {
                        // A thread that outlived the wait is aborted; exceptions from this call,
                        // including the one raised when no thread has been created yet, are
                        // ignored.
                        m_ReconnectThread.Abort();
                    }
                    catch
                    {
                    }

                    // A new thread is created on each restart, since a finished Thread object
                    // cannot be started again; the name shows it in the debugger.
                    m_ReconnectThread = new Thread(new ThreadStart(ReconnectThreadProc));
                    m_ReconnectThread.Name = "ReconnectThread";
                    m_ReconnectThread.Start();
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                // The lock is released in finally, so a failed start never leaves the next restart
                // waiting out its 2 second timeout.
                System.Threading.Monitor.Exit(m_ReconnectObject);
            }
        }

        // wait until the reconnect thread has stopped or the timeout is over
        private void StopReconnectThread(int timeout)
        {
            // With no thread created yet there is nothing to wait for and the stop flag is not
            // touched.
            if (m_ReconnectThread != null)
            {
                Stopwatch stopwatch = Stopwatch.StartNew();
                // The flag is only read once per loop pass in ReconnectThreadProc, so a thread
                // inside its one-second sleep or a probe notices it only after that step ends.
                m_ReconnectThreadStopped = true;
                // Waits in 1 ms steps while pumping window messages, so the UI keeps responding;
                // with a 1000 ms timeout and one-second sleeps in the thread, the wait can end
                // while the thread is still alive.
                while (m_ReconnectThread.IsAlive)
                {
                    if (stopwatch.ElapsedMilliseconds > timeout)
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(1);
                    System.Windows.Forms.Application.DoEvents();
                }
                // The flag is cleared right after the wait, even if the thread is still alive;
                // StartReconnectThread follows this call with Abort for that case.
                m_ReconnectThreadStopped = false;
            }
        }

        /// <summary>
        /// Body of the reconnect thread: probes the link settings until the drive is found or a
        /// stop is asked for. It runs in the background, so it never keeps the program alive.
        /// </summary>
        private void ReconnectThreadProc()
        {
            Thread.CurrentThread.IsBackground = true;
            // The loop ends either when a stop is requested or when _driveFindStatus becomes true;
            // it never changes either flag itself.
            while (!m_ReconnectThreadStopped && !_driveFindStatus)
            {
                // Each pass probes the link settings once and then waits one second, so attempts
                // are at least a second apart.
                DetectCommunicationSettings();
                Thread.Sleep(1000);
            }
        }

        #endregion
    }
}
