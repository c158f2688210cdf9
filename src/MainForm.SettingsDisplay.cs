/*
 * Loads a drive configuration record into the main form and fills the drive-selection, motor, I/O,
 * protocol and CANopen controls from it. It copies the record into
 * AppSettings.CurrentConfigDataInfo and derives WorkMode from the power-up mode. It then re-runs
 * the control-mode change handler so the SCL panel follows that mode, and maps the raw numeric I/O
 * fields onto the uc_IOSettings enums. The same partial class also holds the drive model list, the
 * work-mode combo binding, the I/O enum binding and paged printing. PrintData carries a line index
 * between PrintPage events so a long list is split across pages.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using C1.Win.C1FlexGrid;
using System.Data;
using System.Collections.Generic;

using log4net;

using ELLATRO.Utility;
using ELLATRO.WinControl;
using ELLATRO.WinControlForMServo;
using ELLATRO.FirmwareDownloader;
using ELLATRO.STConfigurator.Model;
using ELLATRO.STConfigurator.BLL;
using ELLATRO.STConfigurator.Common;
using ELLATRO.STConfigurator.AppMain.UserControls;
using ELLATRO.ControlHelper;

namespace ELLATRO.STConfigurator.AppMain
{
    public partial class MainForm : Form
    {
        #region Private functions

        /// <summary>
        /// Update parameter setting after read
        /// </summary>
        private void UpdateCurrentConfigDataInfo(ConfigDataInfo configData, bool hexFormat)
        {
            // A null record returns at once and leaves every control and setting as it was.
            if (configData == null)
                return;

            // Model Number & Submodel Number
            if (AppSettings.CurrentSelectedDriveModelInfo.HasSubModelNo_YN == true)
                this.uc_DriveSelection.SetModelID(configData.ModelNo_ID, configData.SubModelID_NR);
            else
                this.uc_DriveSelection.SetModelID(configData.ModelNo_ID); 
            // These form-level IDs are kept next to the drive-selection control. The main model
            // number is cached even when the drive model has no sub-model.
            _currentModelNoID = configData.ModelNo_ID;
            _currentSubModelNoID = configData.SubModelID_NR;

            // Motor
            AppSettings.CurrentConfigDataInfo.CustomMotor_YN = configData.CustomMotor_YN;
            // The motor text box depends on the model and the record: integrated drives show
            // nothing, custom motors show the custom part number, and all others show the
            // catalogue part number.
            if (AppSettings.CurrentSelectedDriveModelInfo.Integrated_YN == true)
                txb_M170Feedback.Text = string.Empty;
            else if (configData.CustomMotor_YN == true)
                txb_M170Feedback.Text = configData.CustomPartNumber_TX;
            else
                txb_M170Feedback.Text = configData.PartNumber_TX;

            // The custom and catalogue motor values are both copied whatever CustomMotor_YN says,
            // so the current config keeps both sets.
            AppSettings.CurrentConfigDataInfo.CustomPartNumber_TX = configData.CustomPartNumber_TX;
            AppSettings.CurrentConfigDataInfo.CustomCurrent_NR = configData.CustomCurrent_NR;
            AppSettings.CurrentConfigDataInfo.CustomTorque_NR = configData.CustomTorque_NR;
            AppSettings.CurrentConfigDataInfo.CustomTorqueUnit_ID = configData.CustomTorqueUnit_ID;
            AppSettings.CurrentConfigDataInfo.CustomInertia_NR = configData.CustomInertia_NR;
            AppSettings.CurrentConfigDataInfo.CustomInertiaUnit_ID = configData.CustomInertiaUnit_ID;
            AppSettings.CurrentConfigDataInfo.CustomHarmonicGain_NR = configData.CustomHarmonicGain_NR;
            AppSettings.CurrentConfigDataInfo.CustomHarmonicPhase_NR = configData.CustomHarmonicPhase_NR;
            AppSettings.CurrentConfigDataInfo.CustomLeadAngleRps_NR = configData.CustomLeadAngleRps_NR;
            AppSettings.CurrentConfigDataInfo.CustomLeadAngleDeg_NR = configData.CustomLeadAngleDeg_NR;
            AppSettings.CurrentConfigDataInfo.CustomPWMMaxPct_NR = configData.CustomPWMMaxPct_NR;
            AppSettings.CurrentConfigDataInfo.PartNumber_TX = configData.PartNumber_TX;
            AppSettings.CurrentConfigDataInfo.Current_NR = configData.Current_NR;
            AppSettings.CurrentConfigDataInfo.Torque_NR = configData.Torque_NR;
            AppSettings.CurrentConfigDataInfo.TorqueUnit_ID = configData.TorqueUnit_ID;
            AppSettings.CurrentConfigDataInfo.Inertia_NR = configData.Inertia_NR;
            AppSettings.CurrentConfigDataInfo.InertiaUnit_ID = configData.InertiaUnit_ID;
            AppSettings.CurrentConfigDataInfo.HarmonicGain_NR = configData.HarmonicGain_NR;
            AppSettings.CurrentConfigDataInfo.HarmonicPhase_NR = configData.HarmonicPhase_NR;
            AppSettings.CurrentConfigDataInfo.LeadAngleRps_NR = configData.LeadAngleRps_NR;
            AppSettings.CurrentConfigDataInfo.LeadAngleDeg_NR = configData.LeadAngleDeg_NR;
            AppSettings.CurrentConfigDataInfo.PWMMaxPct_NR = configData.PWMMaxPct_NR;

            AppSettings.CurrentConfigDataInfo.DampingOn_YN = configData.DampingOn_YN;
            AppSettings.CurrentConfigDataInfo.SmoothingOn_YN = configData.SmoothingOn_YN;
            AppSettings.CurrentConfigDataInfo.EncoderALeadsB_YN = configData.EncoderALeadsB_YN;
            AppSettings.CurrentConfigDataInfo.EncoderAttempts_NR = configData.EncoderAttempts_NR;
            AppSettings.CurrentConfigDataInfo.EncoderAttemptsFault_YN = configData.EncoderAttemptsFault_YN;
            AppSettings.CurrentConfigDataInfo.EncoderCorrect_YN = configData.EncoderCorrect_YN;
            AppSettings.CurrentConfigDataInfo.EncoderDetect_YN = configData.EncoderDetect_YN;
            AppSettings.CurrentConfigDataInfo.EncoderSingleEnded_YN = configData.EncoderSingleEnded_YN;
            AppSettings.CurrentConfigDataInfo.EncoderCounts_NR = configData.EncoderCounts_NR;
            AppSettings.CurrentConfigDataInfo.ErrorLimit_NR = configData.ErrorLimit_NR;
            AppSettings.CurrentConfigDataInfo.InertiaByRatio_YN = configData.InertiaByRatio_YN;
            AppSettings.CurrentConfigDataInfo.LoadInertia_NR = configData.LoadInertia_NR;
            AppSettings.CurrentConfigDataInfo.LoadInertiaUnit_ID = configData.LoadInertiaUnit_ID;
            AppSettings.CurrentConfigDataInfo.InertiaRatio_NR = configData.InertiaRatio_NR;
            // _inputFilters is indexed 0 to 3 here, so it must hold at least four entries.
            _inputFilters[0] = configData.InputFilter1;
            _inputFilters[1] = configData.InputFilter2;
            _inputFilters[2] = configData.InputFilter3;
            _inputFilters[3] = configData.InputFilter4;
            // The record's maximum acceleration is shown in this viewer and also stored in the
            // current config further down.
            nud_MaxAccelViewer.Value = configData.MaxAccel_NR;
            
            // The chained assignment stores the running current in the current config and shows
            // the same value in uc_MotorRevision.
            this.uc_MotorRevision.Value = (AppSettings.CurrentConfigDataInfo.RunningCurrent_NR = configData.RunningCurrent_NR);

            AppSettings.CurrentConfigDataInfo.IdleCurrentPercent_NR = configData.IdleCurrentPercent_NR;
            AppSettings.CurrentConfigDataInfo.IdleDelay_NR = configData.IdleDelay_NR;
            AppSettings.CurrentConfigDataInfo.MaxAccel_NR = configData.MaxAccel_NR;
            AppSettings.CurrentConfigDataInfo.AccelCurrent_NR = configData.AccelCurrent_NR;
            this.nud_PushinSetting.Value = configData.NoiseFilterKHz_NR / 1000.0;
            // The brake delay and engage values go to both the global AppSettings fields and the
            // current config. Both are set before DisplayBrakeSettings runs.
            AppSettings.BrakeDelay = AppSettings.CurrentConfigDataInfo.BrakeDelay_NR = configData.BrakeDelay_NR;
            AppSettings.BrakeEngage = AppSettings.CurrentConfigDataInfo.BrakeEngage_NR = configData.BrakeEngage_NR;

            DisplayBrakeSettings();


            // Powerup Mode
            if (AppSettings.CurrentSelectedDriveModelInfo.IsCANopen_YN == true)
                WorkMode = AppEnum.WorkModeForAll.CANopen;
            else if (configData.PowerupMode_NR == (int)AppEnum.PowerupModeOption.Q)
            {
                // PowerUp In Q Program Mode
                if (configData.ControlMode_NR == 21)
                {
                    // A Q power-up switches to SCL only when the control mode is 21; other control
                    // modes leave WorkMode unchanged. A CANopen model always takes CANopen
                    // whatever the power-up mode, and any power-up mode not listed in this chain
                    // also leaves WorkMode as it was.
                    WorkMode = AppEnum.WorkModeForAll.SCL;
                    // In this branch the drive starts the Q program itself, so the form's
                    // auto-execute option is cleared.
                    ucSCLControlMode.AutoExecuteQProgram = false;
                }
            }
            else if (configData.PowerupMode_NR == (int)AppEnum.PowerupModeOption.In0isPulsInDir ||
                     configData.PowerupMode_NR == 5)
            {
                // Pulse/direction power-up and power-up mode 5 both map to SCL. Later they are
                // told apart only when input 3 is chosen.
                WorkMode = AppEnum.WorkModeForAll.SCL;
            }
            else if(configData.PowerupMode_NR == (int)AppEnum.PowerupModeOption.In0isGo)
            {
                // Input-0-is-Go also runs in SCL mode. Its auto-execute flag is set later, in the
                // I/O block.
                WorkMode = AppEnum.WorkModeForAll.SCL;
            }
            else if(configData.PowerupMode_NR == (int)AppEnum.PowerupModeOption.ModBusClosed ||
                    configData.PowerupMode_NR == (int)AppEnum.PowerupModeOption.ModBusOpen ||
                    configData.PowerupMode_NR == (int)AppEnum.PowerupModeOption.ModBusClosedQueued)
            {
                // All three Modbus power-up variants share one work mode. The I/O block below
                // tells them apart.
                WorkMode = AppEnum.WorkModeForAll.Modbus;
            }

            // The control-mode change handler is called directly, with no sender or arguments, so
            // whatever it derives from the current mode is recomputed for the new WorkMode.
            cmb_ControlMode_SelectedIndexChanged(null, null);

            // User Unit
            willcard_Department2.Value = configData.StepPerRev_NR;

            // A failure while mapping I/O values is only logged. Filters, transmit delay, data
            // format and node ID are still loaded after it.
            try
            {
                // Digital I/O
                if (WorkMode == AppEnum.WorkModeForAll.Modbus)
                {

                    // ModBusClosed turns auto-execute on and casts the enable-input number
                    // straight into the 4X3Y input-3 enum.
                    if (configData.PowerupMode_NR == (int)AppEnum.PowerupModeOption.ModBusClosed)
                    {
                        ucSCLControlMode.AutoExecuteQProgram = true;
                        // The handler is re-run after every AutoExecuteQProgram change so the
                        // control-mode panel matches the new flag.
                        cmb_ControlMode_SelectedIndexChanged(null, null);
                        uc_IOSettings.InputOption3 = (AppEnum.InputOption4X3Y_3)configData.EnableInput_NR;
                    }
                    else if (configData.PowerupMode_NR == (int)AppEnum.PowerupModeOption.ModBusOpen ||
                             configData.PowerupMode_NR == (int)AppEnum.PowerupModeOption.ModBusClosedQueued)
                    {
                        ucSCLControlMode.AutoExecuteQProgram = false;
                        cmb_ControlMode_SelectedIndexChanged(null, null);

                        // Open and queued Modbus use the SCL-mode enum for input 3. Explicit open
                        // or closed enable settings are kept. Otherwise the power-up mode picks
                        // the case: ModBusOpen gives NotUsedServoDisabled and ModBusClosedQueued
                        // gives NotUsedServoEnable.
                        if (configData.EnableInput_NR == (int)AppEnum.InputOption4X3Y_3.EnableMotorWhenOpen)
                            uc_IOSettings.InputOption3 = AppEnum.InputOption4X3Y_3_ForSCLMode.EnableMotorWhenOpen;
                        else if (configData.EnableInput_NR == (int)AppEnum.InputOption4X3Y_3.EnableMotorWhenClosed)
                            uc_IOSettings.InputOption3 = AppEnum.InputOption4X3Y_3_ForSCLMode.EnableMotorWhenClosed;
                        else if (configData.PowerupMode_NR == (int)AppEnum.PowerupModeOption.ModBusOpen)
                            uc_IOSettings.InputOption3 = AppEnum.InputOption4X3Y_3_ForSCLMode.NotUsedServoDisabled;
                        else if (configData.PowerupMode_NR == (int)AppEnum.PowerupModeOption.ModBusClosedQueued)
                            uc_IOSettings.InputOption3 = AppEnum.InputOption4X3Y_3_ForSCLMode.NotUsedServoEnable;
                    }
                    else
                    {
                        // Any other Modbus power-up mode just clears auto-execute and leaves input
                        // 3 as it was.
                        ucSCLControlMode.AutoExecuteQProgram = false;
                        cmb_ControlMode_SelectedIndexChanged(null, null);
                    }

                    // Both limit inputs are cast from the same LimitInput_NR value, each into its
                    // own enum.
                    uc_IOSettings.InputOption1 = (AppEnum.InputOption4X3Y_1)configData.LimitInput_NR;
                    uc_IOSettings.InputOption2 = (AppEnum.InputOption4X3Y_2)configData.LimitInput_NR;
                    uc_IOSettings.InputOption4 = (AppEnum.InputOption4X3Y_4)configData.AlarmResetInput_NR;
                    
                    // Bit 0x80 of the protocol word selects the 32-bit word order. For example,
                    // 0x81 has the bit set and gives LittleEndian, while 0x01 gives BigEndian.
                    if ((configData.Protocol_NR & 0x80) == 0x80)
                        ucSCLControlMode.WordOrder32Bit = ControlModeSCL.EnumWordOrder32Bit.LittleEndian;
                    else
                        ucSCLControlMode.WordOrder32Bit = ControlModeSCL.EnumWordOrder32Bit.BigEndian;
                    // The whole protocol value, word-order bit included, is then stored on the
                    // control.
                    ucSCLControlMode.Protocol = configData.Protocol_NR;
                }
                else if (WorkMode == AppEnum.WorkModeForAll.CANopen)
                {
                    // CANopen takes all four input numbers as direct enum casts, with no SCL-mode
                    // mapping for input 3.
                    ucSCLControlMode.Protocol = configData.Protocol_NR;
                    uc_IOSettings.InputOption1 = (AppEnum.InputOption4X3Y_1)configData.LimitInput_NR;
                    uc_IOSettings.InputOption2 = (AppEnum.InputOption4X3Y_2)configData.LimitInput_NR;
                    uc_IOSettings.InputOption3 = (AppEnum.InputOption4X3Y_3)configData.EnableInput_NR;
                    uc_IOSettings.InputOption4 = (AppEnum.InputOption4X3Y_4)configData.AlarmResetInput_NR;
                }
                else
                {
                    // In SCL mode the protocol is stored first. The word order is not derived from
                    // it here.
                    ucSCLControlMode.Protocol = configData.Protocol_NR;

                    // With Input-0-is-Go the Q program auto-runs, and all four inputs are cast
                    // directly like CANopen.
                    if (configData.PowerupMode_NR == (int)AppEnum.PowerupModeOption.In0isGo)
                    {
                        ucSCLControlMode.AutoExecuteQProgram = true;
                        cmb_ControlMode_SelectedIndexChanged(null, null);

                        uc_IOSettings.InputOption1 = (AppEnum.InputOption4X3Y_1)configData.LimitInput_NR;
                        uc_IOSettings.InputOption2 = (AppEnum.InputOption4X3Y_2)configData.LimitInput_NR;
                        uc_IOSettings.InputOption3 = (AppEnum.InputOption4X3Y_3)configData.EnableInput_NR;
                        uc_IOSettings.InputOption4 = (AppEnum.InputOption4X3Y_4)configData.AlarmResetInput_NR;
                    }
                    else
                    {
                        // Every other SCL power-up clears auto-execute before input 3 is mapped to
                        // the SCL-mode enum.
                        ucSCLControlMode.AutoExecuteQProgram = false;
                        cmb_ControlMode_SelectedIndexChanged(null, null);

                        uc_IOSettings.InputOption1 = (AppEnum.InputOption4X3Y_1)configData.LimitInput_NR;
                        uc_IOSettings.InputOption2 = (AppEnum.InputOption4X3Y_2)configData.LimitInput_NR;

                        // Explicit open or closed enable settings pass through. Otherwise
                        // pulse/direction power-up gives NotUsedServoEnable and power-up mode 5
                        // gives NotUsedServoDisabled. Any other mode leaves input 3 unchanged.
                        if (configData.EnableInput_NR == (int)AppEnum.InputOption4X3Y_3.EnableMotorWhenOpen)
                            uc_IOSettings.InputOption3 = AppEnum.InputOption4X3Y_3_ForSCLMode.EnableMotorWhenOpen;
                        else if (configData.EnableInput_NR == (int)AppEnum.InputOption4X3Y_3.EnableMotorWhenClosed)
                            uc_IOSettings.InputOption3 = AppEnum.InputOption4X3Y_3_ForSCLMode.EnableMotorWhenClosed;
                        else if (configData.PowerupMode_NR == (int)AppEnum.PowerupModeOption.In0isPulsInDir)
                            uc_IOSettings.InputOption3 = AppEnum.InputOption4X3Y_3_ForSCLMode.NotUsedServoEnable;
                        else if(configData.PowerupMode_NR == 5)
                            uc_IOSettings.InputOption3 = AppEnum.InputOption4X3Y_3_ForSCLMode.NotUsedServoDisabled;

                        // The alarm-reset input is a direct cast, as in the other branches.
                        uc_IOSettings.InputOption4 = (AppEnum.InputOption4X3Y_4)configData.AlarmResetInput_NR;
                    }
                }

                // The alarm and brake outputs are cast directly in every work mode.
                uc_IOSettings.OutputOption1 = (AppEnum.OutputOption4X3Y_1)configData.AlarmOutput_NR;
                uc_IOSettings.OutputOption2 = (AppEnum.OutputOption4X3Y_2)configData.BrakeOutput_NR;

                // The motion-output number is split into ranges. Values up to 3 are direct enum
                // casts. Values 4 to 8 select TachOut and store the number as the tach option; for
                // example, 6 gives TachOut with (TachOutOption)6. The TimingOut value selects
                // TimingOut. Any other value leaves output 3 unchanged.
                if (configData.MotionOutput_NR <= 3)
                    uc_IOSettings.OutputOption3 = (AppEnum.OutputOption4X3Y_3)configData.MotionOutput_NR;
                else if (configData.MotionOutput_NR > 3 && configData.MotionOutput_NR <= 8)
                {
                    uc_IOSettings.OutputOption3 = AppEnum.OutputOption4X3Y_3.TachOut;
                    uc_IOSettings.TachOutOption3 = (AppEnum.TachOutOption)configData.MotionOutput_NR;
                }
                else if (configData.MotionOutput_NR == (int)AppEnum.OutputOption4X3Y_3.TimingOut)
                {
                    uc_IOSettings.OutputOption3 = AppEnum.OutputOption4X3Y_3.TimingOut;
                }
            }
            catch(Exception ex )
            {
                // Only the exception message is logged, with an I/O prefix, and execution
                // continues after the try block.
                AppSettings.Log.Error(string.Format("Input & Output error - {0}", ex.Message));
            }
            
            // The step filter frequency from the record is shown in the maximum-RPM control.
            this.nud_MaximumRPM.Value = configData.StepFilterFreq_NR;
            this.nud_PushinSetting.Value = configData.NoiseFilterKHz_NR;
            
            // The transmit delay is loaded first; bit 0x100 of the stored protocol then decides
            // whether it can be edited. For example, protocol 0x180 disables it and 0x080 enables
            // it.
            ucSCLControlMode.TransmitDelay = configData.TransmitDelay_NR;
            if ((ucSCLControlMode.Protocol & 0x100) == 0x100)
                ucSCLControlMode.TransmitDealyEnable = false;
            else
                ucSCLControlMode.TransmitDealyEnable = true;


            #region Hex Format

            // When hexFormat is true, the record's DataFormat text decides the format. Only the
            // exact strings "Hexadecimal" and "Decimal" change it; any other text keeps the
            // control's current format.
            if (hexFormat == true)
            {
                if (configData.DataFormat.Equals("Hexadecimal"))
                {
                    ucSCLControlMode.DataFormat = ControlModeSCL.EnumDataFormat.Hexadecimal;
                }
                else if (configData.DataFormat.Equals("Decimal"))
                {
                    ucSCLControlMode.DataFormat = ControlModeSCL.EnumDataFormat.Decimal;
                }
            }
            else
            {
                // When hexFormat is false, the application-wide hex flag decides instead of the
                // record.
                if (AppSettings.m_IsHexFormat == true)
                    ucSCLControlMode.DataFormat = ControlModeSCL.EnumDataFormat.Hexadecimal;
                else
                    ucSCLControlMode.DataFormat = ControlModeSCL.EnumDataFormat.Decimal;
            }
            #endregion

            if (AppSettings.CurrentSelectedDriveModelInfo.IsCANopen_YN == true)
            {

                // On CANopen models the node ID is cast straight into the node-ID range enum.
                pnl_ControlModeCANopen.NodeIDRange = (AppEnum.NodeIDRange)configData.CANopenNode_ID;
            }
            else
            {
                // Other models reset the CANopen range to NodeIDRange0 and reuse the same node ID
                // field as the SCL high/low address selection.
                pnl_ControlModeCANopen.NodeIDRange = AppEnum.NodeIDRange.NodeIDRange0;
                ucSCLControlMode.AxisHighLow = (ControlModeSCL.EnumHighLowAddressSelect)configData.CANopenNode_ID;
            }

            double d = Torque.ConvertTorqueToNewtonMeter(configData.Torque_NR, configData.TorqueUnit_ID);
            double i = Inertia.ConvertInertiaToKGM2(configData.Inertia_NR, configData.InertiaUnit_ID);

        }

        /// <summary>
        /// PrintData
        /// </summary>
        public static void PrintData(List<string> content, ref int line, PrintPageEventArgs e)
        {
            // The font is created for each page and disposed on both exit paths. The brush is the
            // shared stock black brush and is not disposed.
            Font printFont = new Font("Arial", 12);
            Brush drawBrush = Brushes.Black;
            // Every page starts at the same origin and moves down 18 units per line.
            PointF drawPointF = AppConst.PrintOriginPoint;
            Graphics graphics = e.Graphics;
            
            // Printing resumes at the caller's line index. The loop runs to the end of the list
            // unless a page fills first.
            for (var i = line; i < content.Count; i++)
            {
                graphics.DrawString(content[i], printFont, drawBrush, drawPointF);
                drawPointF.Y += 18f;

                // Pages break on the absolute index, every 54 lines. For 120 lines, page one
                // prints 0 to 53, page two prints 54 to 107 and page three prints 108 to 119.
                if ((i + 1) % 54 == 0)
                {
                    // The next start index goes back through the ref parameter, and HasMorePages
                    // asks for another PrintPage event.
                    line = i + 1;
                    e.HasMorePages = true;
                    printFont.Dispose();
                    return;
                }
            }
            // When the list ends, HasMorePages keeps its value from the event args and line is not
            // reset. The caller must reset the index before starting another print job.
            printFont.Dispose();
        }

        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The form's shared line counter advances by ref across successive page events of one
            // print job.
            PrintData(_g_listPrintInfo, ref _g_nCurrentPrintLine, e);
        }

        private static string EscapeSqlLiteral(string value)
        {
            // Every single quote is doubled so the text can sit inside a quoted SQL literal; null
            // is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        private void InitDriveSeletion()
        {
            string selectCmd = string.Empty;
            // These flags are passed to GetTopDriveModelsList to choose which top-level models are
            // listed.
            bool hasSubModelID_Only_YN = true;
            bool hasSubModelID_YN = true;
            bool changableName_Only_YN = false;

            DriveModels drivemodel = new DriveModels();
            string err = string.Empty;
            // The top-level models are fetched for the configured company; err receives any error
            // text from the call.
            DataTable driveModels = drivemodel.GetTopDriveModelsList(AppSettings.CompanyString, hasSubModelID_Only_YN, hasSubModelID_YN, changableName_Only_YN, ref err);

            List<DriveInfo> driveModelList = new List<DriveInfo>();

            foreach (DataRow dr in driveModels.Rows)
            {
                DriveInfo info = new DriveInfo();

                // Each row becomes a DriveInfo. Its part number comes from the PartialNo_TX
                // column.
                info.ModelNo_ID = Convert.ToInt32(dr["ModelNo_ID"]);
                info.PartNumber_TX = Convert.ToString(dr["PartialNo_TX"]);


                // For each model, the sub-model view is queried by company name and partial
                // number, ordered by model and sub-model ID.
                selectCmd = string.Format("select * from vSTWebConfiguratorProductModelSubModel where Name_TX = '{0}' and PartialNo_TX = '{1}' order by ModelNo_ID, SubModelID_NR", EscapeSqlLiteral(AppSettings.CompanyString), EscapeSqlLiteral(info.PartNumber_TX));

                DataTable subDriveModels = drivemodel.GetDriveModelsList(selectCmd, ref err);

                

                foreach (DataRow dr1 in subDriveModels.Rows)
                {
                    // Rows with no sub-model ID are skipped, so a model without sub-models keeps
                    // an empty SubModelList.
                    if (dr1["SubModelID_NR"] != DBNull.Value)
                    {
                        // Each sub-model is stored as a pair of its numeric ID and its Value_TX
                        // text.
                        KeyValuePair<int, string> subModelInfo = new KeyValuePair<int, string>(Convert.ToInt32(dr1["SubModelID_NR"]), Convert.ToString(dr1["Value_TX"]));
                        info.SubModelList.Add(subModelInfo);
                    }
                }
                driveModelList.Add(info);
            }


            // The list is assigned before the model is preselected, so SetModelID can find model
            // 30 with sub-model 1 in it.
            this.uc_DriveSelection.DriveList = driveModelList;
            this.uc_DriveSelection.SetModelID(30, 1);
        }

        private void BindWorkModeForAll()
        {
            bool isResetComboboxItem = false;
            // The combo can only be bound once a drive model is selected; otherwise nothing
            // changes.
            if (AppSettings.CurrentSelectedDriveModelInfo == null)
                return;

            // The current work mode is captured before rebinding so that the previous selection
            // can be restored afterwards.
            AppEnum.WorkModeForAll tmpWorkMode = WorkMode;
            if (AppSettings.CurrentSelectedDriveModelInfo.IsCANopen_YN == true)
            {
                // _boundWorkModeType remembers which enum is bound, so the combo is rebound only
                // when the drive switches between CANopen and non-CANopen.
                if (_boundWorkModeType != typeof(AppEnum.WorkModeForC))
                {
                    _boundWorkModeType = typeof(AppEnum.WorkModeForC);
                    ComboBoxHelper.BindComboBox(this.cmb_ControlMode, typeof(AppEnum.WorkModeForC));
                    isResetComboboxItem = true;
                }
            }
            else
            {
                if (_boundWorkModeType != typeof(AppEnum.WorkModeForModbus))
                {
                    _boundWorkModeType = typeof(AppEnum.WorkModeForModbus);
                    ComboBoxHelper.BindComboBox(this.cmb_ControlMode, typeof(AppEnum.WorkModeForModbus));
                    isResetComboboxItem = true;
                }
            }

            if (isResetComboboxItem == true)
            {
                // After a rebind, the previous work mode is reselected by its integer value in the
                // new enum.
                ComboBoxHelper.ShowDefaultValue(this.cmb_ControlMode, ((int)tmpWorkMode).ToString());
 
                // A single-item list is always selected, even when the old mode has no match in
                // it.
                if (this.cmb_ControlMode.Items.Count == 1)
                {
                    this.cmb_ControlMode.SelectedIndex = 0;
                }
                
                // If nothing is selected at this point, the combo falls back to the Q mode.
                if (this.cmb_ControlMode.SelectedIndex == -1)
                {
                    ComboBoxHelper.ShowDefaultValue(this.cmb_ControlMode, ((int)AppEnum.WorkModeForAll.Q).ToString());
                }
            }
        }


        public void BindInputOption4X3Y_Input()
        {
            // Each input slot is rebound only when its enum type differs, and it is then reset to
            // its default. A slot already bound keeps its current selection.
            if (uc_IOSettings.EnumInputOption1 != typeof(AppEnum.InputOption4X3Y_1))
            {
                uc_IOSettings.EnumInputOption1 = typeof(AppEnum.InputOption4X3Y_1);
                uc_IOSettings.InputOption1 = AppEnum.InputOption4X3Y_1.NotUsed;
            }

            if (uc_IOSettings.EnumInputOption2 != typeof(AppEnum.InputOption4X3Y_2))
            {
                uc_IOSettings.EnumInputOption2 = typeof(AppEnum.InputOption4X3Y_2);
                uc_IOSettings.InputOption2 = AppEnum.InputOption4X3Y_2.NotUsed;
            }

            // Input 3 is bound to the SCL-mode enum, and its reset value is NotUsedServoEnable
            // rather than NotUsed.
            if (uc_IOSettings.EnumInputOption3 != typeof(AppEnum.InputOption4X3Y_3_ForSCLMode))
            {
                uc_IOSettings.EnumInputOption3 = typeof(AppEnum.InputOption4X3Y_3_ForSCLMode);
                uc_IOSettings.InputOption3 = AppEnum.InputOption4X3Y_3_ForSCLMode.NotUsedServoEnable;
            }

            if (uc_IOSettings.EnumInputOption4 != typeof(AppEnum.InputOption4X3Y_4))
            {
                uc_IOSettings.EnumInputOption4 = typeof(AppEnum.InputOption4X3Y_4);
                uc_IOSettings.InputOption4 = AppEnum.InputOption4X3Y_4.NotUsed;
            }
        }

        public void BindOutputOption4X3Y_Output()
        {
            // Each of the three output slots follows the same pattern: when the type changes it is
            // rebound and reset to NotUsed, otherwise it is left alone.
            if (uc_IOSettings.EnumOutputOption1 != typeof(AppEnum.OutputOption4X3Y_1))
            {
                uc_IOSettings.EnumOutputOption1 = typeof(AppEnum.OutputOption4X3Y_1);
                uc_IOSettings.OutputOption1 = AppEnum.OutputOption4X3Y_1.NotUsed;
            }

            if (uc_IOSettings.EnumOutputOption2 != typeof(AppEnum.OutputOption4X3Y_2))
            {
                uc_IOSettings.EnumOutputOption2 = typeof(AppEnum.OutputOption4X3Y_2);
                uc_IOSettings.OutputOption2 = AppEnum.OutputOption4X3Y_2.NotUsed;
            }

            if (uc_IOSettings.EnumOutputOption3 != typeof(AppEnum.OutputOption4X3Y_3))
            {
                uc_IOSettings.EnumOutputOption3 = typeof(AppEnum.OutputOption4X3Y_3);
                uc_IOSettings.OutputOption3 = AppEnum.OutputOption4X3Y_3.NotUsed;
            }
        }

        #endregion
    }
}
