/*
 * Responds to user actions on the main configuration window. It edits motor and load settings
 * through a modal editor, keeps the project's dirty flag up to date, reopens the port or changes
 * the RS-485 address, adapts the input-3 choices to the control mode, and runs a command terminal.
 * Most handlers read and write the shared AppSettings.CurrentConfigDataInfo and
 * AppSettings.CurrentSelectedDriveModelInfo. The _DoingRefresh flag is shared state: while it is
 * set, several handlers return early so that values written by code are not taken as user edits.
 * Port and address changes stop or restart the t_Send timer around their work.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

using ELLATRO.STConfigurator;
using ELLATRO.STConfigurator.BLL;
using ELLATRO.ControlHelper;
using ELLATRO.Utility;
using ELLATRO.STConfigurator.Model;
using ELLATRO.STConfigurator.Common;
using ELLATRO.WinControl;
using log4net;
using ELLATRO.FirmwareDownloader;

namespace ELLATRO.STConfigurator.AppMain
{
    public partial class MainForm : Form
    {   
        #region Variables
        #endregion Variables
        #region U/I Events

        private void MainForm_Shown(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// While a script is running, cancelling the Selecting event keeps the current tab, so the
        /// user cannot switch views mid-script.
        /// </summary>
        private void MainFormTabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (AppSettings.IsRunningScript)
            {
                e.Cancel = true;
            }
        }

        private void materialListControl_MaterialListOpen(object sender, EventArgs e)
        {
            // The editor is seeded from the selected drive model and the current configuration and
            // then shown modally. Only a result of OK writes its values back to
            // CurrentConfigDataInfo, so Cancel leaves the project untouched.
            MotorEditorForm motorEditor = new MotorEditorForm();
            motorEditor.ExistsEncoder = AppSettings.CurrentSelectedDriveModelInfo.EncoderOption_YN;
            motorEditor.IntegratedMotor_YN = AppSettings.CurrentSelectedDriveModelInfo.Integrated_YN;
            motorEditor.StandardMotor_YN = !AppSettings.CurrentConfigDataInfo.CustomMotor_YN;

            MotorInfo motorinfo = new MotorInfo();
            // An integrated drive has a fixed motor, so its record is loaded by FixedMotor_CD
            // rather than built from the project. This record is the motorinfo that is later used
            // for the lead angles and the inertia calculation.
            if (AppSettings.CurrentSelectedDriveModelInfo.Integrated_YN == true)
            {
                string errMsg = String.Empty;
                ELLATRO.STConfigurator.BLL.Motor motor = new ELLATRO.STConfigurator.BLL.Motor();
                motorinfo = motor.GetMotorInfo(AppSettings.CompanyString, AppSettings.CurrentSelectedDriveModelInfo.FixedMotor_CD, ref errMsg);
            }
            else
            {
                // The project keeps two parallel sets of motor values: the Custom* fields and the
                // standard fields. CustomMotor_YN chooses which set seeds the editor, and the same
                // flag is later used to choose which set receives the edited values.
                if (AppSettings.CurrentConfigDataInfo.CustomMotor_YN)
                {
                    motorinfo.PartNumber_TX = AppSettings.CurrentConfigDataInfo.CustomPartNumber_TX;
                    motorinfo.Current_NR = AppSettings.CurrentConfigDataInfo.CustomCurrent_NR;
                    motorinfo.Torque_NR = AppSettings.CurrentConfigDataInfo.CustomTorque_NR;
                    motorinfo.TorqueUnit_ID = AppSettings.CurrentConfigDataInfo.CustomTorqueUnit_ID;
                    motorinfo.Inertia_NR = AppSettings.CurrentConfigDataInfo.CustomInertia_NR;
                    motorinfo.InertiaUnit_ID = AppSettings.CurrentConfigDataInfo.CustomInertiaUnit_ID;
                    motorinfo.HarmonicGain_NR = AppSettings.CurrentConfigDataInfo.CustomHarmonicGain_NR;
                    motorinfo.LeadAngleRps_NR = AppSettings.CurrentConfigDataInfo.CustomLeadAngleRps_NR;
                    motorinfo.LeadAngleDeg_NR = AppSettings.CurrentConfigDataInfo.CustomLeadAngleDeg_NR;
                    motorinfo.PWMMaxPct_NR = AppSettings.CurrentConfigDataInfo.CustomPWMMaxPct_NR;

                    motorinfo.HarmonicGain_NR = AppSettings.CurrentConfigDataInfo.CustomHarmonicGain_NR;
                    motorinfo.HarmonicPhase_NR = AppSettings.CurrentConfigDataInfo.CustomHarmonicPhase_NR;

                }
                else
                {
                    motorinfo.PartNumber_TX = AppSettings.CurrentConfigDataInfo.PartNumber_TX;
                    motorinfo.Current_NR = AppSettings.CurrentConfigDataInfo.Current_NR;
                    motorinfo.Torque_NR = AppSettings.CurrentConfigDataInfo.Torque_NR;
                    motorinfo.TorqueUnit_ID = AppSettings.CurrentConfigDataInfo.TorqueUnit_ID;
                    motorinfo.Inertia_NR = AppSettings.CurrentConfigDataInfo.Inertia_NR;
                    motorinfo.InertiaUnit_ID = AppSettings.CurrentConfigDataInfo.InertiaUnit_ID;
                    motorinfo.HarmonicGain_NR = AppSettings.CurrentConfigDataInfo.HarmonicGain_NR;
                    motorinfo.LeadAngleRps_NR = AppSettings.CurrentConfigDataInfo.LeadAngleRps_NR;
                    motorinfo.LeadAngleDeg_NR = AppSettings.CurrentConfigDataInfo.LeadAngleDeg_NR;
                    motorinfo.PWMMaxPct_NR = AppSettings.CurrentConfigDataInfo.PWMMaxPct_NR;

                    motorinfo.HarmonicGain_NR = AppSettings.CurrentConfigDataInfo.HarmonicGain_NR;
                    motorinfo.HarmonicPhase_NR = AppSettings.CurrentConfigDataInfo.HarmonicPhase_NR;
                }
                // The editor receives a motor record only in this non-integrated branch.
                motorEditor.MotorInfo = motorinfo;
            }

            // The load is stored either as a ratio to the motor inertia or as an absolute value
            // with its own unit. Only the fields belonging to the chosen form are passed to the
            // editor.
            motorEditor.InertiaByRatio_YN = AppSettings.CurrentConfigDataInfo.InertiaByRatio_YN;
            if (AppSettings.CurrentConfigDataInfo.InertiaByRatio_YN == true)
            {
                motorEditor.InertiaRatio = AppSettings.CurrentConfigDataInfo.InertiaRatio_NR;
            }
            else
            {
                motorEditor.LoadInertiaUnit_ID = AppSettings.CurrentConfigDataInfo.LoadInertiaUnit_ID;
                motorEditor.LoadInertia = AppSettings.CurrentConfigDataInfo.LoadInertia_NR;
            }

            // The encoder settings are packed into one EncoderFunctionInfo for the editor and
            // unpacked into the same five config fields after OK.
            EncoderFunctionInfo encoderFunctionInfo = new EncoderFunctionInfo();
            encoderFunctionInfo.StallDetection_YN = AppSettings.CurrentConfigDataInfo.EncoderDetect_YN;
            encoderFunctionInfo.Correct = AppSettings.CurrentConfigDataInfo.EncoderCorrect_YN;
            encoderFunctionInfo.MaxTorquePercent = AppSettings.CurrentConfigDataInfo.ErrorLimit_NR;
            encoderFunctionInfo.AttemptsFault = AppSettings.CurrentConfigDataInfo.EncoderAttemptsFault_YN;
            encoderFunctionInfo.EncoderAttempts = AppSettings.CurrentConfigDataInfo.EncoderAttempts_NR;

            motorEditor.EncoderFunctionInfo = encoderFunctionInfo;
            motorEditor.SmoothingOn_YN = AppSettings.CurrentConfigDataInfo.SmoothingOn_YN;
            motorEditor.DampingOn = AppSettings.CurrentConfigDataInfo.DampingOn_YN;
            motorEditor.DriveRunningCurrent = AppSettings.CurrentConfigDataInfo.RunningCurrent_NR;
            motorEditor.DriveIdleCurrent = AppSettings.CurrentConfigDataInfo.IdleCurrentPercent_NR;
            motorEditor.DriveIdleCurrentDelay = AppSettings.CurrentConfigDataInfo.IdleDelay_NR;
            motorEditor.DriveAccelDecelCurrent = AppSettings.CurrentConfigDataInfo.AccelCurrent_NR;
            motorEditor.DriveMaxAccelDecel = AppSettings.CurrentConfigDataInfo.MaxAccel_NR;

            if (motorEditor.ShowDialog() == DialogResult.OK)
            {
                // The project is marked dirty on OK even if the user changed nothing in the
                // dialog.
                _IsProjectDataDirty = true;

                // Motor and current values are copied back only for a non-integrated drive whose
                // editor returned a motor record. The lead-angle, inertia, encoder, smoothing and
                // damping values below are written in every OK case.
                if (AppSettings.CurrentSelectedDriveModelInfo.Integrated_YN == false && motorEditor.MotorInfo != null)
                {
                    uc_MotorRevision.Value = AppSettings.CurrentConfigDataInfo.RunningCurrent_NR = motorEditor.DriveRunningCurrent;
                    AppSettings.CurrentConfigDataInfo.IdleCurrentPercent_NR = motorEditor.DriveIdleCurrent;
                    AppSettings.CurrentConfigDataInfo.IdleDelay_NR = motorEditor.DriveIdleCurrentDelay;
                    AppSettings.CurrentConfigDataInfo.AccelCurrent_NR = motorEditor.DriveAccelDecelCurrent;
                    nud_MaxAccelViewer.Value = AppSettings.CurrentConfigDataInfo.MaxAccel_NR = motorEditor.DriveMaxAccelDecel;
                    // The flag is updated from the editor before the branch below. The edited
                    // values therefore land in the set the user chose last, not in the set the
                    // editor was seeded from.
                    AppSettings.CurrentConfigDataInfo.CustomMotor_YN = !motorEditor.StandardMotor_YN;
                    motorinfo = motorEditor.MotorInfo;
                    if (AppSettings.CurrentSelectedDriveModelInfo.Integrated_YN == false)
                    {
                        txb_M170Feedback.Text = motorinfo.PartNumber_TX;
                    }
                    if (AppSettings.CurrentSelectedDriveModelInfo.Integrated_YN == false)
                    {
                        if (AppSettings.CurrentConfigDataInfo.CustomMotor_YN)
                        {
                            AppSettings.CurrentConfigDataInfo.CustomPartNumber_TX = motorinfo.PartNumber_TX;
                            AppSettings.CurrentConfigDataInfo.CustomCurrent_NR = motorinfo.Current_NR;
                            AppSettings.CurrentConfigDataInfo.CustomTorque_NR = motorinfo.Torque_NR;
                            AppSettings.CurrentConfigDataInfo.CustomTorqueUnit_ID = motorinfo.TorqueUnit_ID;
                            AppSettings.CurrentConfigDataInfo.CustomInertia_NR = motorinfo.Inertia_NR;
                            AppSettings.CurrentConfigDataInfo.CustomInertiaUnit_ID = motorinfo.InertiaUnit_ID;
                            AppSettings.CurrentConfigDataInfo.CustomHarmonicGain_NR = motorinfo.HarmonicGain_NR;
                            AppSettings.CurrentConfigDataInfo.CustomLeadAngleRps_NR = motorinfo.LeadAngleRps_NR;
                            AppSettings.CurrentConfigDataInfo.CustomLeadAngleDeg_NR = motorinfo.LeadAngleDeg_NR;
                            AppSettings.CurrentConfigDataInfo.CustomPWMMaxPct_NR = motorinfo.PWMMaxPct_NR;

                            // The editor's waveform smoothing gain replaces the harmonic gain that
                            // was copied from motorinfo two lines above. The smoothing phase is
                            // taken from the editor as well.
                            AppSettings.CurrentConfigDataInfo.CustomHarmonicGain_NR = motorEditor.WaveformSmoothingGain;
                            AppSettings.CurrentConfigDataInfo.CustomHarmonicPhase_NR = motorEditor.WaveformSmoothingPhase;
                        }
                        else
                        {
                            AppSettings.CurrentConfigDataInfo.PartNumber_TX = motorinfo.PartNumber_TX;
                            AppSettings.CurrentConfigDataInfo.Current_NR = motorinfo.Current_NR;
                            AppSettings.CurrentConfigDataInfo.Torque_NR = motorinfo.Torque_NR;
                            AppSettings.CurrentConfigDataInfo.TorqueUnit_ID = motorinfo.TorqueUnit_ID;
                            AppSettings.CurrentConfigDataInfo.Inertia_NR = motorinfo.Inertia_NR;
                            AppSettings.CurrentConfigDataInfo.InertiaUnit_ID = motorinfo.InertiaUnit_ID;
                            AppSettings.CurrentConfigDataInfo.HarmonicGain_NR = motorinfo.HarmonicGain_NR;
                            AppSettings.CurrentConfigDataInfo.LeadAngleRps_NR = motorinfo.LeadAngleRps_NR;
                            AppSettings.CurrentConfigDataInfo.LeadAngleDeg_NR = motorinfo.LeadAngleDeg_NR;
                            AppSettings.CurrentConfigDataInfo.PWMMaxPct_NR = motorinfo.PWMMaxPct_NR;

                            AppSettings.CurrentConfigDataInfo.HarmonicGain_NR = motorEditor.WaveformSmoothingGain;
                            AppSettings.CurrentConfigDataInfo.HarmonicPhase_NR = motorEditor.WaveformSmoothingPhase;
                        }
                    }
                }

                // The second lead-angle pair mirrors the first. For an integrated drive, motorinfo
                // is still the record loaded when the dialog opened.
                AppSettings.CurrentConfigDataInfo.LeadAngleRps2_NR = motorinfo.LeadAngleRps_NR;
                AppSettings.CurrentConfigDataInfo.LeadAngleDeg2_NR = motorinfo.LeadAngleDeg_NR;

                AppSettings.CurrentConfigDataInfo.InertiaByRatio_YN = motorEditor.InertiaByRatio_YN;
                double totalLoadInertia = 0;
                double inertiaRatio = 1;
                // For the ratio form, the stored load is the motor plus the load. For example, a
                // ratio of 3 with a motor inertia of 0.5 gives (3 + 1) × 0.5 = 2.0. For the
                // absolute form, the typed load is stored as it is and the ratio is derived from
                // it.
                if (motorEditor.InertiaByRatio_YN)
                {
                    inertiaRatio = motorEditor.InertiaRatio;
                    totalLoadInertia = (motorEditor.InertiaRatio + 1) * motorinfo.Inertia_NR;
                }
                else
                {
                    totalLoadInertia = motorEditor.LoadInertia;
                    double motorInertia = motorinfo.Inertia_NR;
                    // Before dividing, each inertia is passed through ConvertInertiaToKGM2 with
                    // its own unit id, so a load and a motor given in different units are compared
                    // on one scale. If both conversions scale alike, a load of 0.002 over a motor
                    // of 0.0005 gives a ratio of 4.
                    inertiaRatio =
                        Inertia.ConvertInertiaToKGM2(motorEditor.LoadInertia, motorEditor.LoadInertiaUnit_ID) /
                        Inertia.ConvertInertiaToKGM2(motorinfo.Inertia_NR, motorinfo.InertiaUnit_ID);
                }
                AppSettings.CurrentConfigDataInfo.InertiaRatio_NR = inertiaRatio;
                AppSettings.CurrentConfigDataInfo.LoadInertia_NR = totalLoadInertia;
                AppSettings.CurrentConfigDataInfo.LoadInertiaUnit_ID = motorEditor.LoadInertiaUnit_ID;
                // The editor's returned EncoderFunctionInfo is read here, not the instance built
                // before the dialog opened.
                encoderFunctionInfo = motorEditor.EncoderFunctionInfo;
                AppSettings.CurrentConfigDataInfo.EncoderDetect_YN = encoderFunctionInfo.StallDetection_YN;
                AppSettings.CurrentConfigDataInfo.EncoderCorrect_YN = encoderFunctionInfo.Correct;
                AppSettings.CurrentConfigDataInfo.ErrorLimit_NR = encoderFunctionInfo.MaxTorquePercent;
                AppSettings.CurrentConfigDataInfo.EncoderAttemptsFault_YN = encoderFunctionInfo.AttemptsFault;
                AppSettings.CurrentConfigDataInfo.EncoderAttempts_NR = encoderFunctionInfo.EncoderAttempts;
                AppSettings.CurrentConfigDataInfo.SmoothingOn_YN = motorEditor.SmoothingOn_YN;
                AppSettings.CurrentConfigDataInfo.DampingOn_YN = motorEditor.DampingOn;

            }
        }

        private void numericUpDown1_Scroll(object sender, EventArgs e)
        {
            _IsProjectDataDirty = true;
        }

        private void nud_MaxAccelViewer_ValueChanged(object sender, EventArgs e)
        {
            _IsProjectDataDirty = true;
        }

        private void nud_MaxAccelViewer_Scroll(object sender, EventArgs e)
        {
            _IsProjectDataDirty = true;
        }

        private void nud_MaxAccelViewer_AccelChanged(object sender, EventArgs e)
        {
            _IsProjectDataDirty = true;
        }

        private void willcard_Department2_ValueChanged(object sender, EventArgs e)
        {

            // A value written below while _DoingRefresh is raised re-enters this handler. It stops
            // here instead of marking the project dirty and checking parity again.
            if (_DoingRefresh)
            {
                return;
            }
            _IsProjectDataDirty = true;

            // The control must hold an even value. An odd value is replaced by twice the converted
            // half, and this write is wrapped in _DoingRefresh so the ValueChanged event it raises
            // is ignored.
            if (Convert.ToInt32(willcard_Department2.Value) % 2 == 1)
            {
                _DoingRefresh = true;
                willcard_Department2.Value = Convert.ToInt32(willcard_Department2.Value / 2) * 2;
                _DoingRefresh = false;
            }
        }

        private void cmb_MotionControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            _IsProjectDataDirty = true;
        }

        private void cmb_Function_SelectedIndexChanged(object sender, EventArgs e)
        {
            _IsProjectDataDirty = true;
        }
        private void UpdateOutputMessage(string str)
        {
            // This runs on the form's thread because OutputMessage marshals to it; it appends the
            // text to the terminal history.
            uc_SCLTerminal.AppendHistory(str);
        }
        private void OutputMessage(string str)
        {
            // Control.Invoke blocks the calling thread until UpdateOutputMessage has run on the UI
            // thread. Other threads can therefore write to the terminal without touching the
            // control directly.
            this.Invoke(new SetTextDelegate(this.UpdateOutputMessage), new object[] { str });
        }

        private void bt_ClmConfig_Click(int deviceIndex, object sender, EventArgs e)
        {
            // The fetched format string receives the one-based device number, so deviceIndex 0 is
            // sent as 1. The three handlers below follow the same pattern with their own format
            // strings.
            string str = string.Format(lcQokbDUwfDZlyPmYG.cMVLT8PTjjD6R9W1Pf.Qvotn9w7uD(9274), deviceIndex + 1);
            // The input buffer is emptied before the command so stale bytes are not read as its
            // reply. It is emptied again afterwards so any leftover reply does not reach the next
            // reader.
            AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
            CommandHelper.ExecuteSCLCommand(str);

            AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
        }

        private void bt_ClmEnable_Click(int deviceIndex, object sender, EventArgs e)
        {
            string str = string.Format(lcQokbDUwfDZlyPmYG.cMVLT8PTjjD6R9W1Pf.Qvotn9w7uD(9290), deviceIndex + 1);
            AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
            CommandHelper.ExecuteSCLCommand(str);

            AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
        }

        private void bt_ClmSave_Click(int deviceIndex, object sender, EventArgs e)
        {
            string str = string.Format(lcQokbDUwfDZlyPmYG.cMVLT8PTjjD6R9W1Pf.Qvotn9w7uD(9306), deviceIndex + 1);
            AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
            CommandHelper.ExecuteSCLCommand(str);

            AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
        }

        private void bt_ClmSettingsSave_Click(int deviceIndex, object sender, EventArgs e)
        {
            string str = string.Format(lcQokbDUwfDZlyPmYG.cMVLT8PTjjD6R9W1Pf.Qvotn9w7uD(9320), deviceIndex + 1);
            AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
            CommandHelper.ExecuteSCLCommand(str);

            AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
        }

        /// <summary>
        /// Sets output index + 1 high (open).
        /// </summary>
        private void btn_MultipleOutputSets_ButtonClick(int index, object sender, EventArgs e)
        {
            // The index is zero-based and outputs are numbered from 1, so index 0 sends "SO1H".
            ExecuteSCLCommand(string.Format("SO{0}H", index + 1));
        }

        /// <summary>
        /// Sets output index + 1 low (closed).
        /// </summary>
        private void btn_MultipleOutputsToggle_ButtonClick(int index, object sender, EventArgs e)
        {
            // The index is shifted the same way, so index 2 sends "SO3L".
            ExecuteSCLCommand(string.Format("SO{0}L", index + 1));
        }

        private void uc_CommunicationSettingsMSeries_RS485AddressChanged(object sender, EventArgs e)
        {
            // Address values written by code during a refresh must not trigger a reconnect.
            if (_DoingRefresh == true)
                return;

            // A non-empty address equal to the wrapper's current one needs no work. An empty
            // address always goes through the full change.
            if (uc_CommunicationSettingsMSeries.RS485Address.Length > 0)
            {
                if (AppSettings.CurrentCommunicationWrapper.RS485Address == uc_CommunicationSettingsMSeries.RS485Address)
                {
                    return;
                }
            }
            // The address field is disabled and t_Send is stopped while the address is switched.
            // Both are restored only after DetectRunningDrive returns, so the field stays disabled
            // during detection.
            uc_CommunicationSettingsMSeries.RS485AddressEnable = false;
            t_Send.Stop();

            // Both flags are cleared before the new address is applied, as
            // cmb_ComPort_SelectedIndexChanged also does before OpenPort.
            _CommunicationChanged = false;
            _DiscoveringDrivePort = false;
            try
            {
                // If setting the address throws, the exception is ignored and the detection below
                // still runs.
                AppSettings.CurrentCommunicationWrapper.RS485Address = uc_CommunicationSettingsMSeries.RS485Address;
            }
            catch (Exception)
            {
            }
            // Clearing the revision makes the drive selection show no revision until
            // DetectRunningDrive finds the drive again.
            uc_DriveSelection.Revision = string.Empty;
            uc_SCLTerminal.SetFocusToCommand();
            t_Send.Start();

            DetectRunningDrive();

            uc_CommunicationSettingsMSeries.RS485AddressEnable = true;
        }



        private void cmb_ComPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Either flag being set means code is filling or changing the port list. Reopening the
            // port is skipped so it happens only for a user selection.
            if (_DoingRefresh == true || _SuppressPortEvents == true)
                return;

            try
            {
                _CommunicationChanged = false;
                _DiscoveringDrivePort = false;
                OpenPort();
            }
            catch (Exception)
            {
            }
            finally
            {
                // The finally block restarts t_Send and returns focus to the command line even
                // when OpenPort throws.
                t_Send.Start();
                uc_SCLTerminal.SetFocusToCommand();
            }
        }

        private void cmb_ControlMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Without a selected drive model there is no control mode to apply, so nothing
            // changes.
            if (AppSettings.CurrentSelectedDriveModelInfo == null)
                return;
            ComboBoxItem itemSelected = (ComboBoxItem)cmb_ControlMode.SelectedItem;
            if (itemSelected != null)
            {
                // When nothing is selected, m_WorkMode keeps its previous mode and the
                // branches below act on it.
                m_WorkMode = (AppEnum.WorkModeForAll)Convert.ToInt32(itemSelected.Value);
            }
            // In SCL and Modbus modes, the value set offered for input 3 depends on
            // AutoExecuteQProgram. The selection is reset only when the value set actually
            // changes, so an existing choice survives when the set stays the same.
            if (m_WorkMode == AppEnum.WorkModeForAll.SCL)
            {
                if (ucSCLControlMode.AutoExecuteQProgram)
                {
                    if (uc_IOSettings.EnumInputOption3 != typeof(AppEnum.InputOption4X3Y_3))
                    {
                        uc_IOSettings.EnumInputOption3 = typeof(AppEnum.InputOption4X3Y_3);
                        uc_IOSettings.InputOption3 = AppEnum.InputOption4X3Y_3.NotUsed;
                    }
                }
                else
                {
                    if (uc_IOSettings.EnumInputOption3 != typeof(AppEnum.InputOption4X3Y_3_ForSCLMode))
                    {
                        uc_IOSettings.EnumInputOption3 = typeof(AppEnum.InputOption4X3Y_3_ForSCLMode);
                        uc_IOSettings.InputOption3 = AppEnum.InputOption4X3Y_3_ForSCLMode.NotUsedServoEnable;
                    }
                }
                // The Modbus word-order setting is shown only in Modbus mode and is hidden in the
                // SCL and CANopen branches.
                ucSCLControlMode.ModbusWordOrderVisible = false;
            }
            else if (m_WorkMode == AppEnum.WorkModeForAll.Modbus)
            {
                if (ucSCLControlMode.AutoExecuteQProgram)
                {
                    if (uc_IOSettings.EnumInputOption3 != typeof(AppEnum.InputOption4X3Y_3))
                    {
                        uc_IOSettings.EnumInputOption3 = typeof(AppEnum.InputOption4X3Y_3);
                        uc_IOSettings.InputOption3 = AppEnum.InputOption4X3Y_3.NotUsed;
                    }
                }
                else
                {
                    if (uc_IOSettings.EnumInputOption3 != typeof(AppEnum.InputOption4X3Y_3_ForSCLMode))
                    {
                        uc_IOSettings.EnumInputOption3 = typeof(AppEnum.InputOption4X3Y_3_ForSCLMode);
                        uc_IOSettings.InputOption3 = AppEnum.InputOption4X3Y_3_ForSCLMode.NotUsedServoEnable;
                    }
                }
                if (m_WorkMode == AppEnum.WorkModeForAll.Modbus)
                {
                    ucSCLControlMode.ModbusWordOrderVisible = true;
                }
                else
                {
                    ucSCLControlMode.ModbusWordOrderVisible = false;
                }
            }
            else if (m_WorkMode == AppEnum.WorkModeForAll.CANopen)
            {
                // In CANopen mode, input 3 is reset to NotUsed every time this runs, even when the
                // value set was already correct.
                if (uc_IOSettings.EnumInputOption3 != typeof(AppEnum.InputOption4X3Y_3))
                {
                    uc_IOSettings.EnumInputOption3 = typeof(AppEnum.InputOption4X3Y_3);
                }
                uc_IOSettings.InputOption3 = AppEnum.InputOption4X3Y_3.NotUsed;
                ucSCLControlMode.ModbusWordOrderVisible = false;
            }
        }

        private void uc_SCLTerminal4_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter on a non-empty command line sends anything. Other keys are left to the
            // terminal control.
            if (e.KeyChar == '\r' && uc_SCLTerminal.Command.Length > 0)
            {
                uc_SCLTerminal.AppendHistory(lcQokbDUwfDZlyPmYG.cMVLT8PTjjD6R9W1Pf.Qvotn9w7uD(9334) + uc_SCLTerminal.Command + lcQokbDUwfDZlyPmYG.cMVLT8PTjjD6R9W1Pf.Qvotn9w7uD(9340));

                // The trimmed command is what gets sent. At most its first three characters are
                // checked for the three mode markers.
                string cmd = uc_SCLTerminal.Command.Trim();
                string cmd3 = cmd;
                if (cmd.Length >= 3)
                {
                    cmd3 = cmd.Substring(0, 3);
                }
                var aclIndex = cmd3.IndexOf(lcQokbDUwfDZlyPmYG.cMVLT8PTjjD6R9W1Pf.Qvotn9w7uD(278), 0, cmd3.Length);
                var sclIndex = cmd3.IndexOf(lcQokbDUwfDZlyPmYG.cMVLT8PTjjD6R9W1Pf.Qvotn9w7uD(9350), 0, cmd3.Length);
                var mocIndex = cmd3.IndexOf(lcQokbDUwfDZlyPmYG.cMVLT8PTjjD6R9W1Pf.Qvotn9w7uD(9358), 0, cmd3.Length);
                // When the first marker is present, IsACLMode is cleared. Otherwise, either of the
                // other two markers sets it. A command with none of the markers leaves the mode as
                // it was.
                if(aclIndex>=0 || sclIndex >=0 || mocIndex >= 0)
                {
                    if (aclIndex >= 0)
                    {
                        ELLATRO.STConfigurator.BLL.AppSettings.IsACLMode = false;
                    }else if (sclIndex >= 0 || mocIndex >= 0)
                    {
                        ELLATRO.STConfigurator.BLL.AppSettings.IsACLMode = true;
                    }
                }

                // The call returns only with the response text. The command line is cleared after
                // that, and the response is appended to the history.
                string response = AppSettings.CurrentCommunicationWrapper.ExecuteSCLCommandWithResponse(cmd);


                uc_SCLTerminal.Command = "";
                uc_SCLTerminal.AppendHistory(response + lcQokbDUwfDZlyPmYG.cMVLT8PTjjD6R9W1Pf.Qvotn9w7uD(9366));
            }
        }


        private void uc_InputOption1_ValueChangedEvent(object sender, EventArgs e)
        {
            // The project is marked dirty before the _DoingRefresh check, so changes written
            // during a refresh also mark it dirty. The input-2 sync and label update below run
            // only for user changes.
            _IsProjectDataDirty = true;
            if (_DoingRefresh == true)
                return;

            if (uc_IOSettings.InputOption1 != null && uc_IOSettings.InputOption2 != null)
            {
                AppEnum.InputOption4X3Y_1 Input1 = (AppEnum.InputOption4X3Y_1)uc_IOSettings.InputOption1;
                AppEnum.InputOption4X3Y_2 Input2 = (AppEnum.InputOption4X3Y_2)uc_IOSettings.InputOption2;

                // Inputs 1 and 2 use separate enum types but must hold the same numeric value.
                // Input 2 is overwritten with input 1's value cast across to its type.
                if ((int)Input1 != (int)Input2)
                {
                    uc_IOSettings.InputOption2 = (AppEnum.InputOption4X3Y_2)Input1;
                }
                // The text of status items 0 and 1 depends on whether input 1 is NotUsed. Each
                // branch formats its own pair of fetched strings.
                if (Input1 == AppEnum.InputOption4X3Y_1.NotUsed)
                {
                    uc_InputStatus.SetItemText(0, string.Format(lcQokbDUwfDZlyPmYG.cMVLT8PTjjD6R9W1Pf.Qvotn9w7uD(9374)));
                    uc_InputStatus.SetItemText(1, string.Format(lcQokbDUwfDZlyPmYG.cMVLT8PTjjD6R9W1Pf.Qvotn9w7uD(9390)));
                }
                else
                {
                    uc_InputStatus.SetItemText(0, string.Format(lcQokbDUwfDZlyPmYG.cMVLT8PTjjD6R9W1Pf.Qvotn9w7uD(9406)));
                    uc_InputStatus.SetItemText(1, string.Format(lcQokbDUwfDZlyPmYG.cMVLT8PTjjD6R9W1Pf.Qvotn9w7uD(9432)));
                }
            }
        }
        #endregion U/I Events
    }
}
