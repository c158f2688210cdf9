/*
 * Builds and drives the main configurator window: startup, opening the drive link, choosing a
 * drive model, loading a configuration file and closing. MainForm_Load restores settings from the
 * registry, loads the register table into the grid, creates a serial communication wrapper and
 * then calls OpenPort, which replaces or reopens AppSettings.CurrentCommunicationWrapper to match
 * the chosen transport. Data from the wrapper reaches the UI thread through
 * _receive_OnReceiveData. Changing the model or sub-model looks up the model record in AppSettings
 * and reshapes tabs and menus in ShowHideDialog. The flags _isLoading and _isClosing block
 * OpenPort until loading ends and again once closing begins.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ELLATRO.Communication;
using ELLATRO.Globalization;
using ELLATRO.STConfigurator.AppMain.Properties;
using ELLATRO.STConfigurator.BLL;
using ELLATRO.STConfigurator.Common;
using ELLATRO.STConfigurator.Model;
using ELLATRO.WinControl;
using ELLATRO.ControlHelper;
using ELLATRO.QProgramPlatform;

namespace ELLATRO.STConfigurator.AppMain
{
    public partial class MainForm : Form
    {
        #region Private fields
        /// <summary>
        /// Counters and buffers start empty or at zero each time the form is constructed, since
        /// field initializers run before the constructor body.
        /// </summary>
        private int _cmdSerialCounter = 0;
        private ELLATRO.QProgramPlatform.QProgramEditor uc_QProgramEditor = new QProgramEditor();
        private List<byte> _systemBuf4MultipleDataChunk = new List<byte>();
        private bool _isDownloaded = false;
        /// <summary>
        /// Read from the string resources once, when the form is constructed.
        /// </summary>
        private string _qpFileFormat = StringResource.GetString((int)AppEnum.StringIndex.QProgramFileFormat);
        private List<string> _qProgramInvalidCommands = new List<string>();

        /// <summary>
        /// Fixed at eight entries when the form is constructed.
        /// </summary>
        private int[] _sendingTimes = new int[8];

        /// <summary>
        /// Declared volatile so a read from any thread sees the latest value written. It starts at
        /// SCL until SetAppWorkMode takes a mode from the work-mode list.
        /// </summary>
        volatile AppEnum.WorkModeForAll _workMode =  AppEnum.WorkModeForAll.SCL;
        private List<bool> _accessFlags = new List<bool>();

        private string _lastPortName = string.Empty;
        private string _lastProductVersion = string.Empty;
        private string lastIPAddress = string.Empty;
        /// <summary>
        /// Stays true until MainForm_Load has built the form. OpenPort returns at once while it is
        /// set, so control events raised during loading do not open the link.
        /// </summary>
        private bool _isLoading = true;
        private string _serialPortName = string.Empty;
        private string crc1 = string.Empty;
        private string crc2 = string.Empty;
        
        #endregion

        #region Private Method
        private void ShowHideDialog()
        {
            // With no model selected, tabs, menus and the work mode are left as they are.
            if (AppSettings.CurrentSelectedDriveModelInfo == null)
            {
                return;
            }
            // The configuration-type menu is usable only for models flagged as CANopen.
            cmsConfigType.Enabled = AppSettings.CurrentSelectedDriveModelInfo.IsCANopen_YN;
            if (AppSettings.CurrentSelectedDriveModelInfo.IsQDrive_YN)
            {
                tsbnQDrive.Visible = true;
                // Contains guards against inserting the page twice. A page that is added again
                // gets its texts from the current language, because it was not in the form when
                // the language was last applied.
                if (!tabControl1.Contains(tabPage1))
                {
                    tabControl1.TabPages.Insert(1, tabPage1);
                    Language.SetLanguage(tabPage1);
                }
            }
            else
            {
                tsbnQDrive.Visible = false;
                if (tabControl1.Contains(tabPage1))
                {
                    tabControl1.TabPages.Remove(tabPage1);
                }
            }
            // The work mode has to be refreshed before the switch below, because WorkMode is set
            // from the list that SetAppWorkMode binds.
            SetAppWorkMode();
            switch (WorkMode)
            {
                // SCL and Modbus show the terminal, memory-map and register items and hide the
                // Modbus menu. Every other mode, including values not listed, shows only the
                // Modbus menu.
                case AppEnum.WorkModeForAll.SCL:
                case AppEnum.WorkModeForAll.Modbus:
                    tsmiModbusMenu.Visible = false;
                    CommandTerminalMenuItem.Visible = true;
                    MemoryMapLiteMenuItem.Visible = true;
                    tsmiModbusRegister.Visible = true;
                    break;
                case AppEnum.WorkModeForAll.Communication:
                case AppEnum.WorkModeForAll.QDrive:
                case AppEnum.WorkModeForAll.SEW:
                case AppEnum.WorkModeForAll.STM:
                default:
                    tsmiModbusMenu.Visible = true;
                    CommandTerminalMenuItem.Visible = false;
                    MemoryMapLiteMenuItem.Visible = false;
                    tsmiModbusRegister.Visible = false;
                    break;
            }
        }

        private void SetWorkIndicator(bool isWork)
        {
            // The image changes only on a transition. Calling with the same value twice leaves the
            // picture as it is and only stores the state again.
            if (isWork)
            {
                if (!_workState)
                {
                    // The stream is read from its start again on every switch.
                    _ledIconMemoryStream.Position = 0;
                    // A previous read leaves the stream at its end, so without the reset above the
                    // image could not be read again.
                    pictureBox2.Image = Image.FromStream(_ledIconMemoryStream);
                }
            }
            else
            {
                if (_workState)
                {
                    // Going from working to idle shows the blue LED resource.
                    pictureBox2.Image = Resources.Led_2Blue;
                }
            }
            _workState = isWork;
        }

        /// <summary>
        /// Binds the work-mode list for the selected drive model and takes WorkMode from the item
        /// it selects.
        /// </summary>
        private void SetAppWorkMode()
        {
            BindWorkModeForAll();
            // Calls the selection handler directly, so the same code that runs on a user choice
            // sets WorkMode for the item that the fresh binding selected.
            cmb_ControlMode_SelectedIndexChanged(cmb_ControlMode, EventArgs.Empty);
        }

        /// <summary>
        /// Shows the running current of the configuration.
        /// </summary>
        private void ReckonMotorCurrent()
        {
            // Reads AppSettings.CurrentConfigDataInfo, so that object must exist before this is
            // called. MainForm_Load creates an empty one first for this reason.
            uc_MotorRevision.Value = AppSettings.CurrentConfigDataInfo.RunningCurrent_NR;
        }

        /// <summary>
        /// Applies the application-wide data format (hexadecimal or decimal) to the SCL settings.
        /// </summary>
        private void SetConfigurationFormat()
        {
            ucSCLControlMode.DataFormat = AppSettings.m_IsHexFormat ? UserControls.ControlModeSCL.EnumDataFormat.Hexadecimal : UserControls.ControlModeSCL.EnumDataFormat.Decimal;
        }

        /// <summary>
        /// Marks the configuration unchanged and sets the enable states of the current
        /// connection.
        /// </summary>
        private void ResetContols()
        {
            _IsProjectDataDirty = false;
            UpdateControlStates();
        }

        
        /// <summary>
        /// Creates the controls and shows the splash window. Refresh paints it at once, because no
        /// message loop is running yet, and MainForm_Load closes it when startup ends.
        /// </summary>
        public MainForm()
        {
            // MainForm Constructor

            InitializeComponent();

            m_SplashForm = new SplashForm();
            m_SplashForm.Show();
            m_SplashForm.Refresh();
        }

        /// <summary>
        /// Sets up the window and settings, loads the register list and opens the link. Each step
        /// leans on the one before, so the order matters, as the comments below show.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            this.Font = new Font(StringResource.GetString((int)AppEnum.StringIndex.DefaultFontName), 9f);
            uc_SCLTerminal.Font = new Font(StringResource.GetString((int)AppEnum.StringIndex.DefaultFontName), 9f);
            // With automatic scaling off, the sizes set below are used as given.
            this.AutoScaleMode = AutoScaleMode.None;
            StartPosition = FormStartPosition.CenterScreen;
            this.Text = string.Format(
                StringResource.GetString((int)AppEnum.StringIndex.MainFormTittle),
                Application.ProductName,
                Application.ProductVersion
                );

            // The banner image is picked from the company the application is built for.
            if (AppSettings.Company == AppEnum.Company.ELLATRO)
            {
                pbx_RS485Address.Image = Resources.Banner;
            }
            else
            {
                pbx_RS485Address.Image = Resources.banner_TORTAVAN;
            }

            // Width rules: an area narrower than 1024 still gets 1024 at the left edge. Widths
            // from 1024 to 1199 use the whole area. Wider screens get 1024, centred. For example,
            // 800 gives 1024 at Left 0, 1100 gives 1100 at Left 0, and 1920 gives 1024 at Left
            // (1920-1024)/2 = 448.
            Rectangle resolution = Screen.GetWorkingArea(this);

            if (resolution.Width < 1024)
            {
                this.Width = 1024;
                this.Left = 0;
            }
            else if (resolution.Width < 1200)
            {
                this.Width = resolution.Width;
                this.Left = 0;
            }
            else
            {
                this.Width = 1024;
                this.Left = (resolution.Width - this.Width) / 2;
            }
            this.Height = 719;
            // For each of the five settings, a value stored in the registry replaces the current
            // AppSettings value; otherwise the current value is written as the stored default. An
            // exception ends the remaining reads, is logged, and loading goes on with the values
            // read so far.
            try
            {
                if (AppSettings.Registery.IsRegeditKeyExist(StringResource.GetString((int)AppEnum.StringIndex.RegistryKeyNameLanguage)))
                {
                    AppSettings.CurrentLanguage = AppSettings.Registery.ReadRegeditKey(StringResource.GetString((int)AppEnum.StringIndex.RegistryKeyNameLanguage)).ToString();
                }
                else
                {
                    AppSettings.Registery.WriteRegeditKey(StringResource.GetString((int)AppEnum.StringIndex.RegistryKeyNameLanguage), AppSettings.CurrentLanguage);
                }
                if (AppSettings.Registery.IsRegeditKeyExist(StringResource.GetString((int)AppEnum.StringIndex.RegistryKeyNameRpsUnitMode)))
                {
                    AppSettings.RPSUnitMode = Convert.ToBoolean(AppSettings.Registery.ReadRegeditKey(StringResource.GetString((int)AppEnum.StringIndex.RegistryKeyNameRpsUnitMode)));
                }
                else
                {
                    AppSettings.Registery.WriteRegeditKey(StringResource.GetString((int)AppEnum.StringIndex.RegistryKeyNameRpsUnitMode), AppSettings.RPSUnitMode);
                }
                if (AppSettings.Registery.IsRegeditKeyExist(StringResource.GetString((int)AppEnum.StringIndex.RegistryKeyNameShowDialogWhenReconnect)))
                {
                    AppSettings.ShowDialogWhenReconnect = Convert.ToBoolean(AppSettings.Registery.ReadRegeditKey(StringResource.GetString((int)AppEnum.StringIndex.RegistryKeyNameShowDialogWhenReconnect)));
                }
                else
                {
                    AppSettings.Registery.WriteRegeditKey(StringResource.GetString((int)AppEnum.StringIndex.RegistryKeyNameShowDialogWhenReconnect), AppSettings.ShowDialogWhenReconnect);
                }

                if (AppSettings.Registery.IsRegeditKeyExist(StringResource.GetString((int)AppEnum.StringIndex.RegistryKeyNameAutomaticalUploadWhenReconnect)))
                {
                    AppSettings.AutomaticalUploadWhenReconnect = Convert.ToBoolean(AppSettings.Registery.ReadRegeditKey(StringResource.GetString((int)AppEnum.StringIndex.RegistryKeyNameAutomaticalUploadWhenReconnect)));
                }
                else
                {
                    AppSettings.Registery.WriteRegeditKey(StringResource.GetString((int)AppEnum.StringIndex.RegistryKeyNameAutomaticalUploadWhenReconnect), AppSettings.AutomaticalUploadWhenReconnect);
                }

                if (AppSettings.Registery.IsRegeditKeyExist(StringResource.GetString((int)AppEnum.StringIndex.RegistryKeyNameDownloadQProgramWhenReconnect)))
                {
                    AppSettings.UploadQProgramWhenReconnect = Convert.ToBoolean(AppSettings.Registery.ReadRegeditKey(StringResource.GetString((int)AppEnum.StringIndex.RegistryKeyNameDownloadQProgramWhenReconnect)));
                }
                else
                {
                    AppSettings.Registery.WriteRegeditKey(StringResource.GetString((int)AppEnum.StringIndex.RegistryKeyNameDownloadQProgramWhenReconnect), AppSettings.UploadQProgramWhenReconnect);
                }
            }
            catch (Exception ex)
            {
                AppSettings.Log.Info(String.Format("\nMainForm_Load Exception:{0}", ex.Message));
            }

            BindEnumToControl();
            LoadQProgrammerEditor();
            InitDriveSeletion();
            // An empty configuration is created before ReckonMotorCurrent, which reads its running
            // current.
            AppSettings.CurrentConfigDataInfo = new ConfigDataInfo();

            ReckonMotorCurrent();
            // The two language menu items are kept mutually exclusive. Only the ZhCN value checks
            // the first item; any other language checks the second.
            if (AppSettings.CurrentLanguage == StringResource.GetString((int)AppEnum.StringIndex.ZhCN))
            {
                LanguageMenuItem1.Checked = true;
                LanguageMenuItem2.Checked = false;
            }
            else
            {
                LanguageMenuItem1.Checked = false;
                LanguageMenuItem2.Checked = true;
            }

            Language.SetCurrentLanguage(AppSettings.CurrentLanguage);
            Language.SetLanguage(this);
            // The LED resource stream is loaded here and later used by SetWorkIndicator, which
            // rewinds it on each switch to working.
            _ledIconMemoryStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(StringResource.GetString((int)AppEnum.StringIndex.LedIconResourceName));
            // The configuration is rebuilt from the controls after the language and editor are set
            // up, so it matches what the form shows.
            AppSettings.CurrentConfigDataInfo = CollectConfigurationDataInfoFromForm();
            SetConfigurationFormat();
            ELLATRO.STConfigurator.BLL.DataRegisters dr = new DataRegisters();

            string strWhereOfSQL = StringResource.GetString((int)AppEnum.StringIndex.ServoRegisterConditon);
            string errMsg = String.Empty;
            // Two queries are run: a filtered list for the grid, and the full table kept in
            // AppSettings with case-sensitive comparisons. Both must load, or the application
            // exits.
            DataTable dtRemoteRegisters = dr.GetDataRegistersList(strWhereOfSQL, out errMsg);
            AppSettings.DataRegistersTable = dr.GetDataRegistersList(out errMsg);
            if (AppSettings.DataRegistersTable != null)
            {
                AppSettings.DataRegistersTable.CaseSensitive = true;
            }
            if (dtRemoteRegisters != null && AppSettings.DataRegistersTable != null)
            {
                InitialGrd_DataRegister();
                // Row 0 is the header, so the grid gets one row per register plus one, and data
                // starts at row 1. For example, three registers give four rows, with name in
                // column 0 and address in column 1 of rows 1 to 3.
                grd_DataRegister.Rows = dtRemoteRegisters.Rows.Count + 1;
                for (int RowIndex = 0; RowIndex < dtRemoteRegisters.Rows.Count; RowIndex++)
                {
                    grd_DataRegister.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpText, RowIndex + 1, 0, dtRemoteRegisters.Rows[RowIndex][StringResource.GetString((int)AppEnum.StringIndex.ColumnChineseName)].ToString());
                    grd_DataRegister.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpText, RowIndex + 1, 1, dtRemoteRegisters.Rows[RowIndex][StringResource.GetString((int)AppEnum.StringIndex.ColumnAddress)].ToString());
                }
            }
            else
            {
                string strError = Language.GetMessage(AppEnum.DefinedMessage.FailtogetRegistersDatabase.ToString());
                string strTittle = Language.GetMessage(AppEnum.DefinedMessage.Error.ToString());
                MessageBox.Show(strError, strTittle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Application.Exit does not stop this method, so the return is needed to skip
                // opening the port and starting the timer.
                Application.Exit();
                return;
            }
            _isClosing = false;

            // The dirty flag is cleared and the control states are set before any connection
            // exists.
            ResetContols();
            // An Ethernet address in App.config selects the Ethernet link to that drive.
            if (AppSettings.IPAddress.Length > 0)
            {
                uc_CommunicationSettingsMSeries.IPAddress = AppSettings.IPAddress;
                uc_CommunicationSettingsMSeries.EthernetOption = true;
            }
            // Cleared just before the OpenPort call below, so that call goes through while earlier
            // ones made during loading did not.
            _isLoading = false;

            // A serial wrapper is created first. OpenPort swaps it for an Ethernet one if the
            // settings control selects Ethernet.
            AppSettings.CurrentCommunicationWrapper = new CommunicationWrapper(CommunicationType.SerialPort);
            AppSettings.CurrentCommunicationWrapper.OnReceiveData += new ReceiveDataEventHandler(_receive_OnReceiveData);
            
            OpenPort();

            m_SplashForm.Close();
            m_SplashForm.Dispose();
            // Cleared again because the setup above can mark the project as changed through
            // control events.
            _IsProjectDataDirty = false;
            t_Send.Start();         
        }

        /// <summary>
        /// Closes any open link and opens a new one for the transport chosen in the settings
        /// control. The send timer and the port list stay off while this runs, and the finally
        /// block turns them back on even if opening fails.
        /// </summary>
        public void OpenPort()
        {
            if (_isClosing || _isLoading)
            {
                return;
            }

            string strTittle = Language.GetMessage(AppEnum.DefinedMessage.Error.ToString());
            uc_CommunicationSettingsMSeries.SerialPortListEnable = false;
            t_Send.Stop();
            try
            {
                if (AppSettings.CurrentCommunicationWrapper != null)
                {
                    if (AppSettings.CurrentCommunicationWrapper.IsOpen)
                    {
                        AppSettings.CurrentCommunicationWrapper.Close();
                    }
                    AppSettings.CurrentCommunicationWrapper.ClearErrorMessage();

                }
                // AllSupported opens nothing and only disables Ping. Ethernet uses the entered IP
                // address, and every other value is treated as a serial port.
                switch (uc_CommunicationSettingsMSeries.CommunicationType)
                {
                    case CommunicationSettingsLite.EnumCommunicationTypeEx.AllSupported:
                        this.btn_Ping_M.Enabled = false;
                        break;
                    case CommunicationSettingsLite.EnumCommunicationTypeEx.Ethernet:
                        this.btn_Ping_M.Enabled = true;

                        this.btn_Ping_M.Visible = true;
                        if (AppSettings.CurrentCommunicationWrapper.CommunicationType != CommunicationType.Ethernet)
                        {
                            // A wrapper is only replaced when the transport kind changes. Staying
                            // on Ethernet reuses the existing wrapper; the address entered is
                            // applied on every open, below.
                            AppSettings.CurrentCommunicationWrapper = new CommunicationWrapper(CommunicationType.Ethernet);
                            // Removing before adding keeps a single subscription of the receive
                            // handler on the new wrapper.
                            AppSettings.CurrentCommunicationWrapper.OnReceiveData -= new ReceiveDataEventHandler(_receive_OnReceiveData);
                            AppSettings.CurrentCommunicationWrapper.OnReceiveData += new ReceiveDataEventHandler(_receive_OnReceiveData);
                        }
                        AppSettings.CurrentCommunicationWrapper.Address = uc_CommunicationSettingsMSeries.IPAddress;
                        // Ethernet links carry no RS-485 address, so it is cleared.
                        AppSettings.CurrentCommunicationWrapper.RS485Address = string.Empty;
                        AppSettings.CurrentCommunicationWrapper.ClearErrorMessage();
                        AppSettings.CurrentCommunicationWrapper.Open();
                        break;
                    case CommunicationSettingsLite.EnumCommunicationTypeEx.SerialPort:
                    default:
                        this.btn_Ping_M.Enabled = false;
                        if (AppSettings.CurrentCommunicationWrapper.CommunicationType != CommunicationType.SerialPort)
                        {
                            AppSettings.CurrentCommunicationWrapper = new CommunicationWrapper(CommunicationType.SerialPort);
                            AppSettings.CurrentCommunicationWrapper.OnReceiveData -= new ReceiveDataEventHandler(_receive_OnReceiveData);
                            AppSettings.CurrentCommunicationWrapper.OnReceiveData += new ReceiveDataEventHandler(_receive_OnReceiveData);
                        }
                        AppSettings.CurrentCommunicationWrapper.Address = uc_CommunicationSettingsMSeries.PortName;
                        // The serial link takes its port name, baud rate and RS-485 address from
                        // the settings control and AppSettings on every open.
                        AppSettings.CurrentCommunicationWrapper.BaudRate = AppSettings.CurrentBaudRate;
                        AppSettings.CurrentCommunicationWrapper.RS485Address = uc_CommunicationSettingsMSeries.RS485Address;
                        AppSettings.CurrentCommunicationWrapper.ClearErrorMessage();
                        AppSettings.CurrentCommunicationWrapper.Open();
                        break;
                }

                // An open failure is reported only for a specific transport. The wrapper's own
                // error text is preferred, with a generic port message used when it is empty.
                if (uc_CommunicationSettingsMSeries.CommunicationType != CommunicationSettingsLite.EnumCommunicationTypeEx.AllSupported
                    && !AppSettings.CurrentCommunicationWrapper.IsOpen)
                {
                    strTittle = Language.GetMessage(AppEnum.DefinedMessage.Error.ToString());
                    if (AppSettings.CurrentCommunicationWrapper.ErrorMessage.Length > 0)
                    {
                        MessageBox.Show(AppSettings.CurrentCommunicationWrapper.ErrorMessage, strTittle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        string strError = Language.GetMessage(AppEnum.DefinedMessage.FaileToOpenComPort.ToString());
                        MessageBox.Show(strError, strTittle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, strTittle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                uc_CommunicationSettingsMSeries.SerialPortListEnable = true;
                // The revision shown is cleared on every reopen, whether or not the open
                // succeeded.
                uc_DriveSelection.Revision = string.Empty;
                t_Send.Start();
            }

            // if current communication type is a specific one, start get drive status period.
            if (uc_CommunicationSettingsMSeries.CommunicationType != CommunicationSettingsLite.EnumCommunicationTypeEx.AllSupported)
            {
                // Runs after the finally block, so the status query is made even if the open
                // failed, as long as a specific transport is selected.
                getDriveStatus();
            }
        }

        /// <summary>
        /// Answering No cancels the close. Answering Yes saves the five registry settings, sets
        /// _isClosing, stops the send timer and closes the link.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            string prompt = string.Empty;
            if (_IsProjectDataDirty)
            {
                // The prompt depends on whether the configuration has unsaved changes.
                prompt = Language.GetMessage(AppEnum.DefinedMessage.ExitConfirmWithConfigChanged.ToString());
            }
            else
            {
                prompt = Language.GetMessage(AppEnum.DefinedMessage.ExitConfirm.ToString());
            }
            string strTittle = Language.GetMessage(AppEnum.DefinedMessage.Confirm.ToString());
            DialogResult rs = MessageBox.Show(prompt, strTittle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (rs == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }

            // Save Regeist key value
            try
            {
                // These are the same five values that MainForm_Load reads, so the next start
                // restores them.
                AppSettings.Registery.WriteRegeditKey(StringResource.GetString((int)AppEnum.StringIndex.RegistryKeyNameLanguage), AppSettings.CurrentLanguage);

                AppSettings.Registery.WriteRegeditKey(StringResource.GetString((int)AppEnum.StringIndex.RegistryKeyNameRpsUnitMode), AppSettings.RPSUnitMode);

                AppSettings.Registery.WriteRegeditKey(StringResource.GetString((int)AppEnum.StringIndex.RegistryKeyNameShowDialogWhenReconnect), AppSettings.ShowDialogWhenReconnect);
                AppSettings.Registery.WriteRegeditKey(StringResource.GetString((int)AppEnum.StringIndex.RegistryKeyNameAutomaticalUploadWhenReconnect), AppSettings.AutomaticalUploadWhenReconnect);
                AppSettings.Registery.WriteRegeditKey(StringResource.GetString((int)AppEnum.StringIndex.RegistryKeyNameDownloadQProgramWhenReconnect), AppSettings.UploadQProgramWhenReconnect);
            }
            catch (Exception ex)
            {
                AppSettings.Log.Info(String.Format("\norSettingForm_closing Exception:{0}", ex.Message));
            }
            // End save Regeist key value

            _isClosing = true;
            // A failure here is both logged and shown, but it does not cancel the close.
            try
            {
                //Stop readingRM
                t_Send.Stop();
                AppSettings.CurrentCommunicationWrapper.Close();
            }
            catch (Exception ex)
            {
                AppSettings.Log.Info(String.Format("\norSettingForm_closing Exception:{0}", ex.Message));
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Raised by the communication wrapper, usually off the UI thread. The buffer is handed to
        /// the UI thread through Invoke, so ProcessReceivedData may touch controls. Calling
        /// Invoke on a disposed form throws, which is why this returns early once the form is
        /// disposed.
        /// </summary>
        private void _receive_OnReceiveData(object p_sender)
        {

            if (this.IsDisposed)
            {
                return;
            }

            // The buffer is read from the current wrapper, not from the sender. An empty buffer is
            // not forwarded, and Invoke blocks this thread until ProcessReceivedData returns.
            List<byte> receivedBuf = AppSettings.CurrentCommunicationWrapper.LatestReceivedBuf;
            if (receivedBuf.Count > 0)
            {
                this.Invoke(new ReceiveBufferDelegate(ProcessReceivedData),
                            receivedBuf);
            }
        }
 
        /// <summary>
        /// This method handles all changes of Model No,
        /// because model No is exclusive-relative with submodel No.
        /// </summary>
        private void modelNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Model No. dependends the received data.
            if (uc_DriveSelection.ModelID <= 0)
            {
                // An ID of zero or less clears the selected model, and nothing else on the form
                // changes.
                AppSettings.CurrentSelectedDriveModelInfo = null;
                return;
            }
            ELLATRO.STConfigurator.BLL.DriveModels driveModel = new DriveModels();
            _previousModelNo = uc_DriveSelection.ModelID;
            string strError = string.Empty;
            // The model is looked up by company text and model ID, with sub-model 0. If no record
            // is found, the selection is cleared and the tabs and menus are left as they are.
            DriveModelsInfo target = driveModel.GetDriveModelsInfo(
                EnumDescription.GetFieldText(AppSettings.Company),
                _previousModelNo, 0, ref strError);
            if (target == null)
            {
                AppSettings.CurrentSelectedDriveModelInfo = null;
                return;
            }
            AppSettings.CurrentSelectedDriveModelInfo = target;

            // The editor gets the new model and sub-model only when it already holds both numbers
            // above zero.
            if (uc_QProgramEditor.ModelNo > 0 && uc_QProgramEditor.SubModelNo > 0)
            {
                uc_QProgramEditor.SetModelNo(uc_DriveSelection.ModelID, uc_DriveSelection.SubModelID);
            }
            // The tabs, menus and work mode are rebuilt for the newly selected model.
            ShowHideDialog();
        }
        
        /// <summary>
        /// This method only used when submodel No received.
        /// because model No is exclusive-relative with submodel No
        /// </summary>
        private void tscmbxSubModelNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SubModelNo depends the received data
            if (uc_DriveSelection.ModelID <= 0)
            {
                AppSettings.CurrentSelectedDriveModelInfo = null;
                return;
            }
            ELLATRO.STConfigurator.BLL.DriveModels driveModel = new DriveModels();
            _previousModelNo = uc_DriveSelection.ModelID;
            _previusSubModelNo = uc_DriveSelection.SubModelID;

            string strError = string.Empty;
            // Unlike the model handler, this lookup includes the sub-model ID. A failed lookup
            // keeps the previously selected model record instead of clearing it.
            DriveModelsInfo target = driveModel.GetDriveModelsInfo(
                EnumDescription.GetFieldText(AppSettings.Company),
                _previousModelNo,
                _previusSubModelNo,
                ref strError);
            if (target == null)
            {
                return;
            }
            AppSettings.CurrentSelectedDriveModelInfo = target;

            if (uc_QProgramEditor.ModelNo > 0 && uc_QProgramEditor.SubModelNo > 0)
            {
                uc_QProgramEditor.SetModelNo(uc_DriveSelection.ModelID, uc_DriveSelection.SubModelID);
            }
            ShowHideDialog();
        }

        /// <summary>
        /// Load configuration from xml file
        /// </summary>
        private void configOpen_Click(object sender, EventArgs e)
        {
            // if config data updated, prompt save.
            string prompt;
            string strTittle;

            // Unsaved changes ask for confirmation first. No leaves the current configuration
            // untouched.
            if (_IsProjectDataDirty)
            {
                prompt = Language.GetMessage(AppEnum.DefinedMessage.OpenFileConfirmWithConfigChanged.ToString());
                strTittle = Language.GetMessage(AppEnum.DefinedMessage.Confirm.ToString());
                if (MessageBox.Show(prompt, strTittle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

            OpenFileDialog configfd = new OpenFileDialog
            {
                FileName = "",
                Filter = "Xml Files(*.xml)|*.xml|All Files(*.*)|*.*",
                FilterIndex = 1,
                InitialDirectory = string.Empty
            };

            try
            {
                if (configfd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // A name typed into the dialog can point to a file that does not exist, so it is
                // checked before loading.
                if (!File.Exists(configfd.FileName))
                {
                    strTittle = Language.GetMessage(AppEnum.DefinedMessage.Error.ToString());
                    MessageBox.Show(StringResource.GetString((int)AppEnum.StringIndex.OpenConfigureFileFailed), strTittle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The title shows the file name followed by the product name and version.
                this.Text = string.Format(
                    Language.GetMessage("window-title") + "[{0}] - {1} ver-{2}",
                    Path.GetFileName(configfd.FileName),
                    Application.ProductName,
                    Application.ProductVersion);
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, loading does not fetch external resources referenced by the
                // file.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(configfd.FileName);
                ConfigDataInfo cdif = LoadConfigDataInfoFromXmlDocument(xmlDoc, false);
                // The communication settings are applied before the configuration is taken over,
                // and the project is marked clean only after both succeed. Any exception is shown
                // and leaves the dirty flag as it was.
                SetCommunicationSettings(cdif);

                UpdateCurrentConfigDataInfo(cdif, true);
                _IsProjectDataDirty = false;
            }
            catch (Exception ex)
            {
                strTittle = Language.GetMessage(AppEnum.DefinedMessage.Error.ToString());
                MessageBox.Show(ex.Message, strTittle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies the transport choice from a loaded configuration into the settings control. An
        /// unknown or null Communication name makes Enum.Parse throw, which is logged and leaves
        /// the control unchanged.
        /// </summary>
        private void SetCommunicationSettings(ConfigDataInfo config)
        {
            try
            {
                // assign the values
                CommunicationSettingsLite.EnumCommunicationTypeEx temp = (CommunicationSettingsLite.EnumCommunicationTypeEx)Enum.Parse(typeof(CommunicationSettingsLite.EnumCommunicationTypeEx), config.Communication);
                switch (temp)
                {
                    case CommunicationSettingsLite.EnumCommunicationTypeEx.AllSupported:
                        // AllSupported maps to the first list entry and Ethernet to the last. For
                        // example, with four entries Ethernet selects index 3.
                        uc_CommunicationSettingsMSeries.PortIndex = 0;
                        break;
                    case CommunicationSettingsLite.EnumCommunicationTypeEx.Ethernet:
                        uc_CommunicationSettingsMSeries.PortIndex = uc_CommunicationSettingsMSeries.PortCounts - 1;
                        break;
                    default:
                        uc_CommunicationSettingsMSeries.PortName = config.SerialPort;
                        // An empty RS-485 address in the file keeps the address already shown.
                        if (config.RS485Address.Length > 0)
                        {
                            uc_CommunicationSettingsMSeries.RS485Address = config.RS485Address;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                AppSettings.Log.Info(String.Format("\nSetCommunicationSettings Exception:{0}", ex.Message));
            }

        }
        #endregion
    }
}
