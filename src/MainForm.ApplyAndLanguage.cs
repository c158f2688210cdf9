/*
 * Pushes the configuration edited on the form to a connected drive and keeps the form's drive
 * identity, language and connection address in step with it. The apply handler checks that no
 * script runs, that the drive answers with the model and sub-model the form already holds and that
 * a motor is entered, then calls InternalDownload, which switches the drive to ACL mode, builds
 * the parameter frame from the form data and sends it over serial or Modbus TCP. Once the handler
 * has disabled the upload and download buttons and stopped t_Send, each return after that
 * re-enables the buttons and restarts the timer. DetectRunningDrive and RefreshConnectionInfo look
 * up the drive model in DriveModels and store it in AppSettings.CurrentSelectedDriveModelInfo and
 * in _currentModelNoID/_currentSubModelNoID, which the apply handler later compares against. The
 * language handlers switch the UI culture for all open forms without losing the selected protocol
 * or the unsaved-changes flag.
 */
#region Using Directives

using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;


using ELLATRO.CRC;
using ELLATRO.ControlHelper;
using ELLATRO.Communication;
using ELLATRO.Utility;
using ELLATRO.Globalization;

using ELLATRO.STConfigurator.Common;
using static ELLATRO.STConfigurator.Common.AppEnum;

using ELLATRO.STConfigurator.Model;
using ELLATRO.STConfigurator.BLL;
using ELLATRO.STConfigurator.AppMain.UserControls;

#endregion

namespace ELLATRO.STConfigurator.AppMain
{
    /// <summary>
    ///     MSeries configurator main form
    /// </summary>
    public partial class MainForm : Form
    {
        #region Form Event Handle

        /// <summary>
        ///     Apply event handle
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            //If currently a script is running: Exit and give the user an error
            if (AppSettings.IsRunningScript)
            {
                // Nothing has been disabled yet at this point, so this return needs no UI restore.
                MessageBox.Show(Language.GetMessage(DefinedMessage.NeedToStopScript.ToString()),
                    Language.GetMessage(DefinedMessage.Error.ToString()),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // From here on, the connection controls and the upload/download buttons are off and
            // t_Send is stopped; every return below restarts the timer and re-enables the two
            // buttons.
            SetConnectionControlsEnabled(false);

            btn_DownLoad_M.Enabled = false;
            btn_Upload_M.Enabled = false;
            prb_DriveFirmwareInstallProcess.Value = 0;
            prb_DriveFirmwareInstallProcess.Minimum = 0;
            prb_DriveFirmwareInstallProcess.Maximum = 100;
            t_Send.Stop();
            _applyRes = true;

            Thread.Sleep(50);

            string message = string.Empty;
            string caption = string.Empty;
            string currentRevision = string.Empty;
            int currentModelNoID = 0;
            int currentSubModelNoID = 0;

            // A drive that AppSettings reports in ACL mode is forced back to SCL before the type
            // query.
            if (AppSettings.IsACLMode)
            {
                CommandHelper.ForceToSCLMode();
            }

            // The type query is tried twice, and only when both attempts fail does the handler
            // report that the drive did not respond. The ref arguments receive the revision and
            // model/sub-model IDs the drive reports.
            this._driveFindStatus = GetDriveTypeVersionESBFCcode(ref currentRevision, ref currentModelNoID, ref currentSubModelNoID);
            if (!this._driveFindStatus)
            {
                this._driveFindStatus = GetDriveTypeVersionESBFCcode(ref currentRevision, ref currentModelNoID, ref currentSubModelNoID);
            }

            if (!this._driveFindStatus)
            {
                message = Language.GetMessage(DefinedMessage.DriveDidNotRespond.ToString());
                caption = Language.GetMessage(DefinedMessage.Error.ToString());
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                prb_DriveFirmwareInstallProcess.Value = 0;
                UpdateControlStates();
                btn_DownLoad_M.Enabled = true;
                btn_Upload_M.Enabled = true;
                t_Send.Start();
                return;
            }

            SetProgress(10, 200);

            // The live drive must match the model and sub-model currently selected on the form;
            // for example, a form on model 5 sub-model 2 and a drive reporting sub-model 1 stop
            // here with an info message.
            if ((currentModelNoID != _currentModelNoID ||
                currentSubModelNoID != _currentSubModelNoID))
            {
                message = Language.GetMessage(DefinedMessage.DriveDoesNotMatch.ToString());
                caption = Language.GetMessage(DefinedMessage.Info.ToString());
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                prb_DriveFirmwareInstallProcess.Value = 0;
                UpdateControlStates();
                btn_DownLoad_M.Enabled = true;
                btn_Upload_M.Enabled = true;
                t_Send.Start();
                return;
            }

            // Motor text made only of whitespace counts as empty.
            if (txb_M170Feedback.Text.Trim().Length == 0)
            {
                message = Language.GetMessage(DefinedMessage.EmptyMotor.ToString());
                caption = Language.GetMessage(DefinedMessage.Info.ToString());
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                prb_DriveFirmwareInstallProcess.Value = 0;
                UpdateControlStates();
                btn_DownLoad_M.Enabled = true;
                btn_Upload_M.Enabled = true;
                t_Send.Start();
                return;
            }

            // The confirmed IDs and revision are copied into the same fields that
            // DetectRunningDrive and RefreshConnectionInfo fill.
            _modelNoIDForFind = currentModelNoID;
            _subModelNoIDForFind = currentSubModelNoID;
            uc_DriveSelection.Revision = currentRevision;

            // Passing true makes InternalDownload run the SCL check and SimplifiedModeAssist
            // before entering ACL mode.
            bool downloadRes = InternalDownload(true);

            // After a failed download the UI is restored and the handler ends, so the settings
            // stay marked as changed.
            if (!downloadRes)
            {
                prb_DriveFirmwareInstallProcess.Value = 0;
                btn_DownLoad_M.Enabled = true;
                btn_Upload_M.Enabled = true;
                t_Send.Start();
                return;
            }

            SetProgress(100, 200);

            // Only a successful download clears the unsaved-changes flag.
            _IsProjectDataDirty = false;

            // InternalDownload leaves the drive in ACL mode; when AppSettings reports ACL mode, it
            // is forced back to SCL here.
            if (AppSettings.IsACLMode)
            {
                CommandHelper.ForceToSCLMode();
            }

            UpdateControlStates();
            prb_DriveFirmwareInstallProcess.Value = 0;
            btn_DownLoad_M.Enabled = true;
            btn_Upload_M.Enabled = true;
            t_Send.Start();
        }

        /// <summary>
        ///     Internal Download
        /// </summary>
        private bool InternalDownload(bool forceToSCLFirst)
        {
            // With false, the SCL check and SimplifiedModeAssist are skipped and the method goes
            // straight to ACL mode.
            if (forceToSCLFirst)
            {
                if (AppSettings.IsACLMode)
                {
                    CommandHelper.ForceToSCLMode();
                }
                SimplifiedModeAssist();
                SetProgress(20, 200);
            }

            CommandHelper.ForceToACLMode();

            // Clear Fault
            CommandHelper.SendACLCommand(HexConstant.Op7(HexConstantValue.di8_ClearFault));
            Thread.Sleep(1);

            SetProgress(40, 200);
            
            ConfigDataInfo configDataInfo;
            // The form contents are collected once and published as
            // AppSettings.CurrentConfigDataInfo, and the same object later receives the model IDs
            // and is converted for download.
            configDataInfo = CollectConfigurationDataInfoFromForm();

            AppSettings.CurrentConfigDataInfo = configDataInfo;

            string ASN = string.Empty;
            List<byte> command = new List<byte>();
            if (ucSCLControlMode.DataFormat == ControlModeSCL.EnumDataFormat.Decimal)
            {
                ASN = HexConstant.Op7(HexConstantValue.oC_DispMotorSerialNumberDecimal);
            }
            else if (ucSCLControlMode.DataFormat == ControlModeSCL.EnumDataFormat.Hexadecimal)
            {
                ASN = HexConstant.Op7(HexConstantValue.oG_DispMotorSerialNumberHex);
            }
            command.Add(0x78); // Operation
            command.Add(0x52); // Sub-Operation
            command.Add(0x00); // Link Count
            // Only the first ASCII byte of the serial-number command goes into the frame. If the
            // data format is neither Decimal nor Hex, ASN stays empty and the [0] index throws.
            command.Add(Encoding.ASCII.GetBytes(ASN)[0]);

            CommandHelper.ExecuteACLCommand(command.ToArray(), 0);

            SetProgress(60, 200);

            // The model IDs come from the selected drive model, not from the form, so the download
            // carries the model found by detection or selection.
            configDataInfo.ModelNo_ID = AppSettings.CurrentSelectedDriveModelInfo.ModelNo_ID;
            configDataInfo.SubModelID_NR = AppSettings.CurrentSelectedDriveModelInfo.SubModelNo_ID;

            // The conversion also takes the selected model's encoder filter algorithm flag and
            // filter constant.
            UpDownloadDataInfo upDownloadDataInfo = ConfigurationFileHelper.ConvertConfigDataInfoToUpDownloadDataInfo(configDataInfo, AppSettings.CurrentSelectedDriveModelInfo.NewEncoderFilterAlgorithm_YN, AppSettings.CurrentSelectedDriveModelInfo.EncoderFilterConstant_NR);

            // SetParameters turns the converted data into the raw byte frame that is sent below.
            List<byte> downloadCommand = SetParameters(upDownloadDataInfo);

            SetProgress(80, 500);

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < downloadCommand.Count; i++)
            {
                sb.AppendLine(Convert.ToString(downloadCommand[i], 16).ToUpper().PadLeft(2, '0'));
            }
            List<byte> receiveBytes = new List<byte>();
            //for ACL
            if (AppSettings.CurrentCommunicationWrapper.CommunicationType == CommunicationType.SerialPort)
            {
                CommandHelper.ExecuteACLCommand(HexConstant.Op7(HexConstantValue.u2_StartProgramStoingACL), 0);
                AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
                CommandHelper.ExecuteACLCommand(HexConstant.Op7(HexConstantValue.u22_InitiateModbus), 0);
                AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
                receiveBytes = CommandHelper.ExecuteACLCommand(downloadCommand.ToArray(), 1, 500);
            }
            else
            {
                //for modbus TCP
                downloadCommand.InsertRange(0, new byte[] { 0x00, 0x05, 0x00, 0xA1 });
                receiveBytes = AppSettings.CurrentCommunicationWrapper.ExecuteCommand(downloadCommand.ToArray(), 1, 500);
                if (receiveBytes.Count > 2
                    && receiveBytes[0] == 0x00
                    && receiveBytes[1] == 0x05      //for modbus TCP
                    )
                {
                    receiveBytes.RemoveRange(0, 2);
                }
            }

            // The frame is logged after the TCP prefix is inserted, as dash-separated hex pairs.
            AppSettings.Log.Info(string.Format("HyperTerminal Download Command：{0}", BitConverter.ToString(downloadCommand.ToArray())));

            string message = string.Empty;
            string caption = string.Empty;
            // An empty reply means no answer came, and a first byte other than 0x06 is reported as
            // a checksum failure. Both cases show an error and return false, so the caller keeps
            // the dirty flag set.
            if (receiveBytes.Count == 0)
            {
                message = Language.GetMessage(DefinedMessage.DownloadDataFailed.ToString());
                caption = Language.GetMessage(DefinedMessage.Error.ToString());
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (receiveBytes[0] != 0x06)
            {
                message = Language.GetMessage(DefinedMessage.DownloadDataCheckSumFailed.ToString());
                caption = Language.GetMessage(DefinedMessage.Error.ToString());
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The method waits 1500 after the drive accepts the data and only then changes the
            // link settings.
            TimeHelper.Delay(1500, true);

            // Bit 3 of the downloaded Protocol_NR decides whether the link uses binary checksums
            // from now on. Protocol_NR 9 gives 9 & 8 = 8, so checksums are on; 1 gives 0, so they
            // are off.
            if ((configDataInfo.Protocol_NR & 8) == 8)
            {
                AppSettings.CurrentCommunicationWrapper.UseCheckSum = true;
                AppSettings.CurrentCommunicationWrapper.CheckSumFormat = CheckSumFormat.Binary;

                TimeHelper.Delay(100, false);
            }
            else
            {
                AppSettings.CurrentCommunicationWrapper.UseCheckSum = false;

                TimeHelper.Delay(100, false);
            }

            if (m_WorkMode != WorkModeForAll.CANopen)
            {
                int asciiVlaueCurrentDeviceRS485 = -1;
                int resultAsciiValue = -1;
                string deviceId = string.Empty;

                // GetCharacterClass returns a class number for the current address and puts its
                // character code in asciiVlaueCurrentDeviceRS485. When that class differs from the
                // downloaded CANopenNode_ID, the address character is moved by 0x10.
                int deviceIdDownload = GetCharacterClass(AppSettings.CurrentCommunicationWrapper.RS485Address, ref asciiVlaueCurrentDeviceRS485);

                // No address (e.g. an Ethernet link) has no bank to follow.
                if (deviceIdDownload >= 0 && deviceIdDownload != configDataInfo.CANopenNode_ID)
                {
                    // With class 0, code 0x31 becomes 0x21 and 0x30 becomes 0x40. With any other
                    // class, 0x41 becomes 0x51 and 0x40 becomes 0x30.
                    if (deviceIdDownload == 0)
                    {
                        if (asciiVlaueCurrentDeviceRS485 != 0x30)       //In CANopen Mode, device Id is 0.
                        {
                            resultAsciiValue = asciiVlaueCurrentDeviceRS485 - 0x10;
                        }
                        else
                        {
                            resultAsciiValue = asciiVlaueCurrentDeviceRS485 + 0x10;
                        }
                    }
                    else
                    {
                        if (asciiVlaueCurrentDeviceRS485 != 0x40)
                        {
                            resultAsciiValue = asciiVlaueCurrentDeviceRS485 + 0x10;
                        }
                        else
                        {
                            resultAsciiValue = asciiVlaueCurrentDeviceRS485 - 0x10;
                        }
                    }

                    // The new address is written both to the live link and to the settings
                    // control. _updateForRS485Address is true only while the control's property is
                    // being set here.
                    deviceId = ((char)resultAsciiValue).ToString();
                    AppSettings.CurrentCommunicationWrapper.RS485Address = deviceId;

                    _updateForRS485Address = true;

                    uc_CommunicationSettingsMSeries.RS485Address = deviceId;

                    _updateForRS485Address = false;
                }
            }

            // Returns true once the drive has acknowledged, whether or not the address changed.
            return true;
        }

        #endregion

        #region Language Event Handle

        /// <summary>
        ///     Chinese ToolStripMenuItem Click
        /// </summary>
        private void tsmiChinese_Click(object sender, EventArgs e)
        {
            // Does nothing if Chinese is already checked. The culture is set globally and then
            // reapplied to every open form, not only this one.
            if (!LanguageMenuItem1.Checked)
            {
                LanguageMenuItem2.Checked = false;
                LanguageMenuItem1.Checked = true;
                AppSettings.CurrentLanguage = "zh-CN";
                Language.SetCurrentLanguage(AppSettings.CurrentLanguage);
                foreach (Form form in Application.OpenForms)
                {
                    Language.SetLanguage(form);
                }

                // Setting the protocol enum type can reset the selected protocol and the
                // _IsProjectDataDirty flag, so both are saved first and put back after the language
                // change.
                bool wasDirty = _IsProjectDataDirty;
                int protocol = ucSCLControlMode.Protocol;
                // The protocol list switches to the Chinese enum type, and the numeric protocol
                // value is carried across.
                ucSCLControlMode.EnumProtocol = typeof(CommunicationProtocolCn);
                ucSCLControlMode.Protocol = protocol;
                _IsProjectDataDirty = wasDirty;
            }
        }

        /// <summary>
        ///     English ToolStripMenuItem Click
        /// </summary>
        private void tsmiEnglish_Click(object sender, EventArgs e)
        {
            // Works the same way as the Chinese handler, but with en-US and the English protocol
            // enum.
            if (!LanguageMenuItem2.Checked)
            {
                LanguageMenuItem2.Checked = true;
                LanguageMenuItem1.Checked = false;
                AppSettings.CurrentLanguage = "en-US";
                Language.SetCurrentLanguage(AppSettings.CurrentLanguage);
                foreach (Form form in Application.OpenForms)
                {
                    Language.SetLanguage(form);
                }

                bool wasDirty = _IsProjectDataDirty;
                int protocol = ucSCLControlMode.Protocol;
                ucSCLControlMode.EnumProtocol = typeof(CommunicationProtocol);
                ucSCLControlMode.Protocol = protocol;
                _IsProjectDataDirty = wasDirty;
            }
        }

        #endregion

        #region About Product

        /// <summary>
        ///     About Soware Form
        /// </summary>
        private void mnuAboutMSeriesConfigurator_Click(object sender, EventArgs e)
        {
            // Shown modally, so the call returns only when the About form closes.
            AboutForm aboutForm = new AboutForm();
            aboutForm.ShowDialog();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// This method will ensure that the drive is in SCL Mode and waiting for the appropriate keyword prompt before going into ACL
        /// This method call is useful for when a drive needs to download a command before entering ACL mode
        /// This is used when trying to access a drives advanced setup menus (ie: Encoder Gain, Commutation, etc)
        /// </summary>
        private void SimplifiedModeAssist()
        {
            // runbits stays 0 if the reply is not valid hex, and in that case no disable command
            // is sent.
            int runbits = 0;

            // The status read should return four hex digits. Any other length triggers one retry,
            // and the second reply is used as it is.
            string response = CommandHelper.ExecuteSCLCommandWithData(HexConstant.Op7(HexConstantValue.dU_ReadDriveOperationStatus), HexConstant.Op7(HexConstantValue.nT_ReadStatusBitsFiveAndTenLow));

            if (response.Length != 4)
            {
                response = CommandHelper.ExecuteSCLCommandWithData(HexConstant.Op7(HexConstantValue.dU_ReadDriveOperationStatus), HexConstant.Op7(HexConstantValue.nT_ReadStatusBitsFiveAndTenLow));
            }

            // For example, the reply 0400 parses to 0x400, so bit 10 is set and the disable
            // command is sent; 0010 gives 0x10 & 0x400 = 0, so nothing is sent.
            int.TryParse(response, NumberStyles.HexNumber, null, out runbits);

            if ((runbits & 0x0400) == 0x0400)
            {
                CommandHelper.ExecuteSCLCommand(HexConstant.Op7(HexConstantValue.dE_NoCodeNecessaryDisableDrive));
            }

            //For issues where going into ACL right after a WriteString command doesn;t work well
            System.Threading.Thread.Sleep(1);
        }

        /// <summary>
        ///     Detect the running drive and remember its model
        /// </summary>
        private void DetectRunningDrive()
        {
            string revisionString = string.Empty;
            string info = string.Empty;

            // Unread data is read and the input buffer cleared so the revision reply is not mixed
            // with earlier output.
            AppSettings.CurrentCommunicationWrapper.ReadExisting();
            AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();

            //Get Drive's Revision String
            info = AppSettings.CurrentCommunicationWrapper.ExecuteSCLCommandWithResponse(HexConstant.Op7(HexConstantValue.u82_querygRevision));
            // A reply that is empty, or that lacks a v or V followed later by '#', is retried
            // once.
            if ((info.Length == 0) || !Regex.IsMatch(info, @"[vV].+#"))
            {
                info = AppSettings.CurrentCommunicationWrapper.ExecuteSCLCommandWithResponse(HexConstant.Op7(HexConstantValue.u82_querygRevision));
            }

            // A reply ending in '$' switches the link to binary checksums and the revision is
            // queried again, so the reply checked next was read with checksums on.
            if ((info.Length > 0) && info.EndsWith("$"))
            {
                AppSettings.CurrentCommunicationWrapper.UseCheckSum = true;
                AppSettings.CurrentCommunicationWrapper.CheckSumFormat = CheckSumFormat.Binary;
                info = AppSettings.CurrentCommunicationWrapper.ExecuteSCLCommandWithResponse(HexConstant.Op7(HexConstantValue.u82_querygRevision));
            }

            // If the reply still fails the revision pattern, the found IDs are zeroed, detection
            // is marked failed and the controls are refreshed before returning.
            if (info.Length == 0 || !Regex.IsMatch(info, CommandConstant.ReadRevisionCapsReg))
            {
                _modelNoIDForFind = 0;
                _subModelNoIDForFind = 0;
                _driveFindStatus = false;

                UpdateControlStates();

                return;
            }

            AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
            Thread.Sleep(50);

            // There return's a V instead of a VA
            revisionString = info.Substring(0, 4).Insert(1, @"A");

            // Characters 4 to 6 of the reply are read as the decimal model number, which is 0 if
            // they don't parse. The shown revision keeps the first four characters with 'A'
            // inserted after the first, so 'V123' becomes 'VA123'.
            int.TryParse(info.Substring(4, 3), out _modelNoIDForFind);
            uc_DriveSelection.Revision = revisionString;

            // Character 7 gives the sub-model: 'A' is 1, 'B' is 2 and '@' is 0. Anything below '@'
            // would give a negative number and is clamped to 0.
            char vendorChar = info[7];
            _subModelNoIDForFind = (int)vendorChar - (int)'A' + 1;
            if (_subModelNoIDForFind < 0)
            {
                _subModelNoIDForFind = 0;
            }

            string result = string.Empty;
            DriveModels driveModels = new DriveModels();
            // The model is looked up first; if it has sub-models, the same lookup is made again
            // and that result becomes the selected model info. A null from either lookup marks
            // detection failed and returns without refreshing the controls.
            DriveModelsInfo modelInfo = driveModels.GetDriveModelsInfo(AppSettings.CompanyString, _modelNoIDForFind, _subModelNoIDForFind, ref result);
            if (modelInfo == null)
            {
                _driveFindStatus = false;
                return;
            }
            if (modelInfo.HasSubModelNo_YN)
            {
                DriveModelsInfo subModelInfo = driveModels.GetDriveModelsInfo(AppSettings.CompanyString, _modelNoIDForFind, _subModelNoIDForFind, ref result);
                if (subModelInfo == null)
                {
                    _driveFindStatus = false;
                    return;
                }
                // The drive selection control is moved only when the found IDs differ from the
                // current ones.
                if (_currentModelNoID != _modelNoIDForFind || _currentSubModelNoID != _subModelNoIDForFind)
                {
                    this.uc_DriveSelection.SetModelID(_modelNoIDForFind, _subModelNoIDForFind);
                }

                AppSettings.CurrentSelectedDriveModelInfo = subModelInfo;
            }
            else
            {
                // Without sub-models, only the model ID is passed to the selection control.
                AppSettings.CurrentSelectedDriveModelInfo = modelInfo;
                if (_currentModelNoID != _modelNoIDForFind || _currentSubModelNoID != _subModelNoIDForFind)
                {
                    this.uc_DriveSelection.SetModelID(_modelNoIDForFind);
                }
            }

            // The found IDs become the current ones, which the apply handler compares the live
            // drive against.
            _currentModelNoID = _modelNoIDForFind;
            _currentSubModelNoID = _subModelNoIDForFind;

            _driveFindStatus = true;

            UpdateControlStates();
        }

        /// <summary>
        ///     Shows the revision and selects the model of the drive CheckConnection found
        /// </summary>
        private void RefreshConnectionInfo()
        {
            // t_Send is stopped and _applyRes set, as in the apply handler. This method does not
            // restart the timer.
            t_Send.Stop();
            _applyRes = true;

            // m_DriveVersion and the _modelNoIDForFind/_subModelNoIDForFind pair must already hold
            // the drive's revision and IDs; this method only shows the revision and looks up the
            // model.
            uc_DriveSelection.Revision = m_DriveVersion;

            string result = string.Empty;
            DriveModels driveModels = new DriveModels();
            // Uses the same lookup, null handling and selection steps as DetectRunningDrive after
            // that method has parsed the reply.
            DriveModelsInfo modelInfo = driveModels.GetDriveModelsInfo(AppSettings.CompanyString, _modelNoIDForFind, _subModelNoIDForFind, ref result);
            if (modelInfo == null)
            {
                _driveFindStatus = false;
                return;
            }
            if (modelInfo.HasSubModelNo_YN)
            {
                DriveModelsInfo subModelInfo = driveModels.GetDriveModelsInfo(AppSettings.CompanyString, _modelNoIDForFind, _subModelNoIDForFind, ref result);
                if (subModelInfo == null)
                {
                    _driveFindStatus = false;
                    return;
                }
                if (_currentModelNoID != _modelNoIDForFind || _currentSubModelNoID != _subModelNoIDForFind)
                {
                    this.uc_DriveSelection.SetModelID(_modelNoIDForFind, _subModelNoIDForFind);
                }

                AppSettings.CurrentSelectedDriveModelInfo = subModelInfo;
            }
            else
            {
                AppSettings.CurrentSelectedDriveModelInfo = modelInfo;
                if (_currentModelNoID != _modelNoIDForFind || _currentSubModelNoID != _subModelNoIDForFind)
                {
                    this.uc_DriveSelection.SetModelID(_modelNoIDForFind);
                }
            }

            _currentModelNoID = _modelNoIDForFind;
            _currentSubModelNoID = _subModelNoIDForFind;

            _driveFindStatus = true;

            UpdateControlStates();
        }

        #endregion
    }
}
