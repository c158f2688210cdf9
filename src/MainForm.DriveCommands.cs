/*
 * Runs the main form's drive commands: reading the configuration from the drive, reading it
 * together with the Q program slots, writing it to the drive, the restore command, the alarm
 * history dialog, and the enable, disable and clear-alarm commands. The upload and download
 * handlers stop the t_Send timer and set _skipStatusTick before they use the link, so its ticks do
 * not send while they run. They then identify the drive with GetDriveTypeVersionESBFCcode, trying
 * once more if the first call fails. Uploads resolve the model through DriveModels, move
 * uc_DriveSelection to it and call UploadFromDrive, which reads a checksummed raw block through
 * ReadConfigData and loads it into the form. Downloads go through InternalDownload only after the
 * drive's model ids match the ids in _currentModelNoID and _currentSubModelNoID. The handlers
 * switch the link between ACL and SCL modes around each step and share the found-drive fields and
 * AppSettings flags.
 */
namespace ELLATRO.STConfigurator.AppMain
{
    using global::ELLATRO.Communication;
    using global::ELLATRO.Globalization;
    using global::ELLATRO.QProgramPlatform;
    using global::ELLATRO.STConfigurator.AppMain.Properties;
    using global::ELLATRO.STConfigurator.BLL;
    using global::ELLATRO.STConfigurator.Common;
    using global::ELLATRO.STConfigurator.Model;
    using global::ELLATRO.Utility;
    using global::ELLATRO.WinControl;
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO.Ports;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using C1.Win.C1FlexGrid;

    public partial class MainForm : System.Windows.Forms.Form
    {
        #region EventHandlers
        /// <summary>
        /// Reads the drive's parameter block, without Q programs, into the form. The drive is
        /// identified only when _driveFindStatus is false. Its model is looked up in DriveModels
        /// and made the current selection, and then UploadFromDrive(false) fills the form. Every
        /// path that disables the upload and download buttons enables them again and restarts
        /// t_Send before it returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UploadConfig_Click(object sender, EventArgs e)
        {
            // Nothing is sent to the drive while a script runs; the user is only asked to stop the
            // script.
            if (AppSettings.IsRunningScript)
            {
                MessageBox.Show(Language.GetMessage(AppEnum.DefinedMessage.NeedToStopScript.ToString()),
                    Language.GetMessage(AppEnum.DefinedMessage.Error.ToString()), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                this.SetConnectionControlsEnabled(false);
                btn_DownLoad_M.Enabled = false;
                btn_Upload_M.Enabled = false;
                // Stopping t_Send and setting _skipStatusTick keeps the status polling off the
                // link while this handler exchanges commands on it.
                t_Send.Stop();

                _skipStatusTick = true;
                string message = string.Empty;
                string caption = string.Empty;
                string revision = string.Empty;

                Thread.Sleep(50);
                prb_DriveFirmwareInstallProcess.Value = 0;
                prb_DriveFirmwareInstallProcess.Minimum = 0;
                prb_DriveFirmwareInstallProcess.Maximum = 100;

                // Bytes already waiting in the input buffer, such as a late reply to an earlier
                // command, are dropped so that the identification reply is read on its own.
                AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
                string str = string.Empty;
                int num = 0;
                int num2 = 0;
                // The drive is identified only when it is not yet known to respond. A second call
                // to GetDriveTypeVersionESBFCcode gives a slow or busy drive one more chance.
                if (!_driveFindStatus)
                {
                    // Identification is done in SCL mode, so an ACL session is switched over
                    // first.
                    if (AppSettings.IsACLMode)
                    {
                        CommandHelper.ForceToSCLMode();
                    }
                    _driveFindStatus = this.GetDriveTypeVersionESBFCcode(ref str, ref num, ref num2);
                    if (!_driveFindStatus)
                    {
                        _driveFindStatus = this.GetDriveTypeVersionESBFCcode(ref str, ref num, ref num2); //if 1st time failed, Do it again.
                    }
                    _modelNoIDForFind = num;
                    _subModelNoIDForFind = num2;
                    uc_DriveSelection.Revision = str;
                    if (!_driveFindStatus)
                    {
                        caption = Language.GetMessage(AppEnum.DefinedMessage.DriveDidNotRespond.ToString());
                        message = Language.GetMessage(AppEnum.DefinedMessage.Error.ToString());
                        MessageBox.Show(caption, message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        prb_DriveFirmwareInstallProcess.Value = 0;
                        btn_DownLoad_M.Enabled = true;
                        btn_Upload_M.Enabled = true;
                        t_Send.Start();
                        return;
                    }
                }
                // SetProgress also blocks the UI thread for the given delay, here 500 ms.
                this.SetProgress(20, 500);
                DriveModels driveModels = new DriveModels();
                message = string.Empty;
                // The lookup uses the company string and the ids reported by the drive. A null
                // result means no model entry was found, and the upload is abandoned.
                DriveModelsInfo info = driveModels.GetDriveModelsInfo(AppSettings.CompanyString, _modelNoIDForFind, _subModelNoIDForFind, ref message);
                // When the model lookup fails, the controls are re-enabled and polling resumes.
                if (info == null)
                {
                    _driveFindStatus = false;
                    m_TuneDriveValid = false;
                    btn_DownLoad_M.Enabled = true;
                    btn_Upload_M.Enabled = true;
                    t_Send.Start();
                    return;
                }
                // For models with sub-models, the selection control is moved to the found model
                // and sub-model pair only when the model list for _currentModelNoID has rows and
                // the current pair differs from the found one.
                if (info.HasSubModelNo_YN)
                {
                    DriveModelsInfo info2 = driveModels.GetDriveModelsInfo(AppSettings.CompanyString, _modelNoIDForFind, _subModelNoIDForFind, ref message);
                    if (info2 == null)
                    {
                        _driveFindStatus = false;
                        m_TuneDriveValid = false;
                        btn_DownLoad_M.Enabled = true;
                        btn_Upload_M.Enabled = true;
                        t_Send.Start();
                        return;
                    }
                    AppSettings.CurrentSelectedDriveModelInfo = info2;
                    message = string.Empty;
                    string filterExpression = string.Format(ConstStrings.FilterGlobal, AppSettings.CompanyString, _currentModelNoID);
                    DataTable driveModelsList = driveModels.GetDriveModelsList(filterExpression, ref message);
                    if (((driveModelsList != null) && (driveModelsList.Rows.Count > 0)) && ((_currentModelNoID != info2.ModelNo_ID) || (_currentSubModelNoID != info2.SubModelNo_ID)))
                    {
                        uc_DriveSelection.SetModelID(_modelNoIDForFind, _subModelNoIDForFind);
                    }

                }
                else
                {
                    // Without sub-models, only the model id is passed to the selection control,
                    // and only when the current pair differs from the found ids.
                    AppSettings.CurrentSelectedDriveModelInfo = info;
                    if ((_currentModelNoID != _modelNoIDForFind) || (_currentSubModelNoID != _subModelNoIDForFind))
                    {
                        uc_DriveSelection.SetModelID(_modelNoIDForFind);
                    }
                }
                uc_DriveSelection.Refresh();
                // Download_Click compares a freshly identified drive against these current ids
                // before it writes anything.
                _currentModelNoID = num;
                _currentSubModelNoID = num2;
                this.SetProgress(40, 500);
                // Passing false reads only the parameter block; the Q program editor keeps its
                // lines.
                this.UploadFromDrive(false);
                this.SetProgress(100, 200);
                // The form now matches the drive, so it is no longer marked as changed.
                _IsProjectDataDirty = false;
                // ReadConfigData forces ACL mode, and UploadFromDrive switches back only when the
                // block was read, so this check returns the link to SCL in the other case.
                if (AppSettings.IsACLMode)
                {
                    CommandHelper.ForceToSCLMode();
                }

                prb_DriveFirmwareInstallProcess.Value = 0;
                btn_DownLoad_M.Enabled = true;
                btn_Upload_M.Enabled = true;
                this.UpdateControlStates();
                t_Send.Start();
            }
        }

        /// <summary>
        /// Writes the form's configuration to the drive. Unlike the uploads, the drive is
        /// identified again on every click. Nothing is written when the drive does not answer, when
        /// its model or sub-model differs from the current selection, or when txb_M170Feedback is
        /// empty. On success the settings are marked as unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Download_Click(object sender, EventArgs e)
        {
            string caption;
            string message = Language.GetMessage(AppEnum.DefinedMessage.Error.ToString());
            if (AppSettings.IsRunningScript)
            {
                caption = Language.GetMessage(AppEnum.DefinedMessage.NeedToStopScript.ToString());
                MessageBox.Show(caption, message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                this.SetConnectionControlsEnabled(false);
                btn_DownLoad_M.Enabled = false;
                btn_Upload_M.Enabled = false;
                prb_DriveFirmwareInstallProcess.Value = 0;
                prb_DriveFirmwareInstallProcess.Minimum = 0;
                prb_DriveFirmwareInstallProcess.Maximum = 100;
                t_Send.Stop();
                _skipStatusTick = true;

                Thread.Sleep(50);

                string revision = string.Empty;
                int modelID = 0;
                int subModelID = 0;

                if (AppSettings.IsACLMode)
                {
                    CommandHelper.ForceToSCLMode();
                }
                // _driveFindStatus is overwritten here, so a drive that stops answering also makes
                // the next UploadConfig_Click identify it again.
                _driveFindStatus = GetDriveTypeVersionESBFCcode(ref revision, ref modelID, ref subModelID);
                if (!_driveFindStatus)
                {
                    _driveFindStatus = GetDriveTypeVersionESBFCcode(ref revision, ref modelID, ref subModelID); //if 1st time failed, Do it again.
                }
                if (!_driveFindStatus)
                {
                    caption = Language.GetMessage(AppEnum.DefinedMessage.DriveDidNotRespond.ToString());
                    message = Language.GetMessage(AppEnum.DefinedMessage.Error.ToString());
                    MessageBox.Show(caption, message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    prb_DriveFirmwareInstallProcess.Value = 0;
                    this.UpdateControlStates();
                    btn_DownLoad_M.Enabled = true;
                    btn_Upload_M.Enabled = true;
                    t_Send.Start();
                }
                else
                {
                    this.SetProgress(10, 200);
                    // Both ids must match. For example, a form set up for model 12, sub-model 0,
                    // and a drive reporting 12 and 3 is refused because the sub-model differs.
                    if ((modelID != _currentModelNoID) || (subModelID != _currentSubModelNoID))
                    {
                        caption = Language.GetMessage(AppEnum.DefinedMessage.DriveDoesNotMatch.ToString());
                        message = Language.GetMessage(AppEnum.DefinedMessage.Info.ToString());
                        MessageBox.Show(caption, message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        prb_DriveFirmwareInstallProcess.Value = 0;
                        this.UpdateControlStates();
                        btn_DownLoad_M.Enabled = true;
                        btn_Upload_M.Enabled = true;
                        t_Send.Start();
                    }
                    else
                    {
                        // Trim makes a box that holds only spaces count as empty.
                        if (txb_M170Feedback.Text.Trim().Length == 0)
                        {
                            caption = Language.GetMessage(AppEnum.DefinedMessage.EmptyMotor.ToString());
                            message = Language.GetMessage(AppEnum.DefinedMessage.Info.ToString());
                            MessageBox.Show(caption, message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            prb_DriveFirmwareInstallProcess.Value = 0;
                            this.UpdateControlStates();
                            btn_DownLoad_M.Enabled = true;
                            btn_Upload_M.Enabled = true;

                            t_Send.Start();
                        }
                        else
                        {
                            // The verified ids and the revision are recorded before
                            // InternalDownload runs.
                            _modelNoIDForFind = modelID;
                            _subModelNoIDForFind = subModelID;
                            uc_DriveSelection.Revision = revision;
                            bool downloaded = this.InternalDownload(false);
                            // After a failed write the UI is restored and the handler ends, so the
                            // settings stay marked as changed.
                            if (!downloaded)
                            {
                                prb_DriveFirmwareInstallProcess.Value = 0;
                                btn_DownLoad_M.Enabled = true;
                                btn_Upload_M.Enabled = true;
                                t_Send.Start();
                                return;
                            }
                            this.SetProgress(100, 200);
                            // After a successful write the handler waits 1500 ms through
                            // TimeHelper.Delay before it marks the data clean and releases the
                            // link.
                            TimeHelper.Delay(1500, true);
                            _IsProjectDataDirty = false;
                            if (AppSettings.IsACLMode)
                            {
                                CommandHelper.ForceToSCLMode();
                            }
                            this.UpdateControlStates();
                            prb_DriveFirmwareInstallProcess.Value = 0;
                            btn_DownLoad_M.Enabled = true;
                            btn_Upload_M.Enabled = true;
                            t_Send.Start();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After the user confirms, the link is put in ACL mode and CmdEffectiveLoad is sent. After
        /// a 500 ms delay the drive's parameter block is read into the form, and the form's
        /// configuration is then written back to the drive with InternalDownload. The progress bar
        /// steps through 20, 30, 60 and 100 whatever the read and the write return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RestoreFactoryDefault_Click(object sender, EventArgs e)
        {
            string message = Language.GetMessage(AppEnum.DefinedMessage.RestoreFactoryDefaultConfirm.ToString());
            string title = Language.GetMessage(AppEnum.DefinedMessage.Confirm.ToString());
            // Cancel, or closing the box, leaves the drive and the form untouched.
            if (MessageBox.Show(message, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                prb_DriveFirmwareInstallProcess.Maximum = 100;
                prb_DriveFirmwareInstallProcess.Value = 0;
                this.SetConnectionControlsEnabled(false);

                this.SetProgress(20, 200);

                t_Send.Stop();

                _skipStatusTick = true;

                if (!AppSettings.IsACLMode)
                {
                    CommandHelper.ForceToACLMode();
                }

                this.SetProgress(30, 200);

                CommandHelper.SendACLCommand(ConstStrings.CmdEffectiveLoad);
                // The drive gets 500 ms after CmdEffectiveLoad before the parameter block is
                // requested.
                TimeHelper.Delay(500, true);
                this.UploadFromDrive(false);

                this.InternalDownload(false);
                this.SetProgress(60, 200);

                this.UpdateControlStates();

                this.SetProgress(100, 200);
                prb_DriveFirmwareInstallProcess.Value = 0;

                if (AppSettings.IsACLMode)
                {
                    CommandHelper.ForceToSCLMode();
                }
                t_Send.Start();
            }
        }

        /// <summary>
        /// Puts the link in ACL mode and shows the alarm history dialog modally. Because ShowDialog
        /// blocks, t_Send restarts only after the dialog has closed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AlarmHistory_Click(object sender, EventArgs e)
        {
            t_Send.Stop();

            _skipStatusTick = true;

            if (!AppSettings.IsACLMode)
            {
                CommandHelper.ForceToACLMode();
            }

            // Only one alarm history window is allowed. When one is already open it gets focus,
            // and the method returns without restarting t_Send.
            foreach (Form form in Application.OpenForms)
            {
                if (form is AlarmHistoryForm)
                {
                    form.Focus();
                    return;
                }
            }
            AlarmHistoryForm form2 = new AlarmHistoryForm();
            // The dialog gets the velocity and acceleration unit mode and the current language
            // before it is shown, so it opens with both applied.
            UnitModeHelper.SetVelocityAccelDecelUnitMode(form2, AppSettings.RPSUnitMode);
            Language.SetLanguage(form2);
            form2.ShowDialog();
            t_Send.Start();
        }

        /// <summary>
        /// Handler that does nothing when it is raised.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NoAction_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Forms shown with ShowDialog are not disposed when they close, so the About form is
        /// disposed explicitly once the dialog returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void About_Click(object sender, EventArgs e)
        {
            AboutForm form = new AboutForm();
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// Auto Connect: restarts the search for the drive's link settings.
        /// </summary>
        private void btn_AutoConnect_Click(object sender, EventArgs e)
        {
            getDriveStatus();
        }

        /// <summary>
        /// Sends CmdEnable through the command set that matches the current mode. The ACL call
        /// takes an extra argument of 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Enable_Click(object sender, EventArgs e)
        {
            if (AppSettings.IsACLMode)
            {
                CommandHelper.ExecuteACLCommand(ConstStrings.CmdEnable, 0);
            }
            else
            {
                CommandHelper.ExecuteSCLCommand(ConstStrings.CmdEnable);
            }
        }

        /// <summary>
        /// Sends CmdDisable in the current mode, then sets btn_ConfigEthernet to the Enable image
        /// and btn_InitializeMSeries to the Disable image. The image change does not depend on the
        /// command's reply, because no reply is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Disable_Click(object sender, EventArgs e)
        {
            if (AppSettings.IsACLMode)
            {
                CommandHelper.ExecuteACLCommand(ConstStrings.CmdDisable, 0);
            }
            else
            {
                CommandHelper.ExecuteSCLCommand(ConstStrings.CmdDisable);
            }
            btn_ConfigEthernet.Image = global::ELLATRO.STConfigurator.AppMain.Properties.Resources.Enable;
            btn_InitializeMSeries.Image = global::ELLATRO.STConfigurator.AppMain.Properties.Resources.Disable;
        }

        /// <summary>
        /// Sends CmdClearAlarms through the ACL or SCL command set, whichever the mode flag
        /// selects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearAlarms_Click(object sender, EventArgs e)
        {
            if (AppSettings.IsACLMode)
            {
                CommandHelper.ExecuteACLCommand(ConstStrings.CmdClearAlarms, 0);
            }
            else
            {
                CommandHelper.ExecuteSCLCommand(ConstStrings.CmdClearAlarms);
            }
        }

        /// <summary>
        /// Follows UploadConfig_Click with three differences. The drive is identified on every
        /// click. In the case without sub-models, the model id is set on the selection control even
        /// when it already matches. UploadFromDrive(true) also reads every Q program slot. The
        /// first two progress steps wait 200 ms instead of 500 ms.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UploadAll_Click(object sender, EventArgs e)
        {
            string caption;
            string message = Language.GetMessage(AppEnum.DefinedMessage.Error.ToString());
            if (AppSettings.IsRunningScript)
            {
                caption = Language.GetMessage(AppEnum.DefinedMessage.NeedToStopScript.ToString());
                MessageBox.Show(caption, message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                this.SetConnectionControlsEnabled(false);
                btn_DownLoad_M.Enabled = false;
                btn_Upload_M.Enabled = false;


                t_Send.Stop();
                _skipStatusTick = true;

                string errorMessage = string.Empty;
                Thread.Sleep(50);
                prb_DriveFirmwareInstallProcess.Value = 0;
                prb_DriveFirmwareInstallProcess.Minimum = 0;
                prb_DriveFirmwareInstallProcess.Maximum = 100;

                AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
                string str = string.Empty;
                int num = 0;
                int num2 = 0;

                if (AppSettings.IsACLMode)
                {
                    CommandHelper.ForceToSCLMode();
                }

                _driveFindStatus = GetDriveTypeVersionESBFCcode(ref str, ref num, ref num2);
                if (!_driveFindStatus)
                {
                    _driveFindStatus = GetDriveTypeVersionESBFCcode(ref str, ref num, ref num2); //if 1st time failed, Do it again.
                }
                _modelNoIDForFind = num;
                _subModelNoIDForFind = num2;
                uc_DriveSelection.Revision = str;
                if (!_driveFindStatus)
                {
                    caption = Language.GetMessage(AppEnum.DefinedMessage.DriveDidNotRespond.ToString());
                    message = Language.GetMessage(AppEnum.DefinedMessage.Error.ToString());
                    MessageBox.Show(caption, message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    prb_DriveFirmwareInstallProcess.Value = 0;
                    btn_DownLoad_M.Enabled = true;
                    btn_Upload_M.Enabled = true;
                    t_Send.Start();
                }
                else
                {
                    this.SetProgress(20, 200);
                    DriveModels driveModels = new DriveModels();
                    errorMessage = string.Empty;
                    DriveModelsInfo info = driveModels.GetDriveModelsInfo(AppSettings.CompanyString, _modelNoIDForFind, _subModelNoIDForFind, ref errorMessage);
                    if (info == null)
                    {
                        _driveFindStatus = false;
                        m_TuneDriveValid = false;
                        btn_DownLoad_M.Enabled = true;
                        btn_Upload_M.Enabled = true;
                        t_Send.Start();
                    }
                    else
                    {
                        if (info.HasSubModelNo_YN)
                        {
                            DriveModelsInfo info2 = driveModels.GetDriveModelsInfo(AppSettings.CompanyString, _modelNoIDForFind, _subModelNoIDForFind, ref errorMessage);
                            if (info2 == null)
                            {
                                _driveFindStatus = false;
                                m_TuneDriveValid = false;
                                btn_DownLoad_M.Enabled = true;
                                btn_Upload_M.Enabled = true;
                                t_Send.Start();
                                return;
                            }
                            else
                            {
                                AppSettings.CurrentSelectedDriveModelInfo = info2;
                                errorMessage = string.Empty;
                                string filterExpression = string.Format(ConstStrings.FilterGlobal, AppSettings.CompanyString, _currentModelNoID);
                                DataTable driveModelsList = driveModels.GetDriveModelsList(filterExpression, ref errorMessage);
                                if (((driveModelsList != null) && (driveModelsList.Rows.Count > 0)) && ((_currentModelNoID != info2.ModelNo_ID) || (_currentSubModelNoID != info2.SubModelNo_ID)))
                                {
                                    uc_DriveSelection.SetModelID(_modelNoIDForFind, _subModelNoIDForFind);
                                }
                            }
                        }
                        else
                        {
                            AppSettings.CurrentSelectedDriveModelInfo = info;
                            uc_DriveSelection.SetModelID(_modelNoIDForFind);
                        }
                        uc_DriveSelection.Refresh();
                        _currentModelNoID = num;
                        _currentSubModelNoID = num2;
                        this.SetProgress(40, 200);
                        // Passing true also replaces the Q program editor's slots when the
                        // selected model is a Q drive.
                        this.UploadFromDrive(true);
                        this.SetProgress(100, 200);
                        _IsProjectDataDirty = false;
                        if (AppSettings.IsACLMode)
                        {
                            CommandHelper.ForceToSCLMode();
                        }
                        prb_DriveFirmwareInstallProcess.Value = 0;
                        btn_DownLoad_M.Enabled = true;
                        btn_Upload_M.Enabled = true;
                        this.UpdateControlStates();
                        t_Send.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Reads the parameter block with ReadConfigData. When the block arrives intact, this
        /// method probes the drive's number format and loads the block into the form. When
        /// includeQPrograms is set and the selected model is a Q drive, it then reads the Q program
        /// slots, even if the parameter block was rejected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UploadFromDrive(bool includeQPrograms)
        {
            ConfigDataInfo info = this.ReadConfigData();
            if (info != null)
            {
                if (AppSettings.IsACLMode)
                {
                    CommandHelper.ForceToSCLMode();
                }
                // _statusCommand, _statusReplyPrefix and _statusReply are fields, so they keep the
                // values set here after the method returns.
                _statusCommand = ConstStrings.CmdStoGetIOState;
                _statusReplyPrefix = ConstStrings.CmdStoIOState_In1;
                // The loop makes up to two attempts. A reply of exactly "1" clears
                // AppSettings.m_IsHexFormat and a reply of exactly "-1" sets it, and either one
                // ends the loop. Any other reply, including an empty one, leaves the flag at its
                // earlier value.
                for (int i = 0; i < 2; i++)
                {
                    string str = AppSettings.CurrentCommunicationWrapper.ExecuteSCLCommandWithData(_statusCommand, _statusReplyPrefix);
                    Thread.Sleep(1);
                    _statusReply = str;
                    if (str.Length >= 1)
                    {
                        if (str.Equals("1") || str.Equals("-1"))
                        {
                            if (str.Equals("1"))
                            {
                                AppSettings.m_IsHexFormat = false;
                            }
                            else
                            {
                                AppSettings.m_IsHexFormat = true;
                            }
                            break;
                        }
                    }
                }

                // This runs after the probe, so the form is loaded with the m_IsHexFormat value
                // just read.
                this.UpdateCurrentConfigDataInfo(info, false);
                this.SetProgress(70, 200);
            }

            if (includeQPrograms)
            {
                if (AppSettings.IsACLMode)
                {
                    CommandHelper.ForceToSCLMode();
                }

                // CurrentSelectedDriveModelInfo is the model that the calling upload handler
                // stored before this call.
                if (AppSettings.CurrentSelectedDriveModelInfo.IsQDrive_YN)
                {
                    // Slots 1 to 12 are read in order, each with a 1500 ms timeout. Leaving the
                    // loop early leaves the later slots as they were and skips the 80 percent
                    // progress step.
                    for (int i = 1; i <= 12; i++)
                    {
                        List<string> temporarylines = new List<string>();
                        QueryUploadResponse response = AppSettings.CurrentCommunicationWrapper.ExecuteQueueUpload(i, ref temporarylines, 1500);
                        // A password-protected drive ends the whole upload at the first slot that
                        // reports it, after an information box.
                        if (response == QueryUploadResponse.PasswordProtected)
                        {
                            string message = Language.GetMessage(AppEnum.DefinedMessage.PasswordProtected.ToString());
                            string title = Language.GetMessage(AppEnum.DefinedMessage.Error.ToString());
                            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        else
                        {
                            // Any response other than the default value is retried once after the
                            // command delay. A second failure is reported and ends the upload, so
                            // that slot keeps its editor lines.
                            if (response != default(QueryUploadResponse))
                            {
                                Thread.Sleep(AppSettings.CommandDelay);
                                response = AppSettings.CurrentCommunicationWrapper.ExecuteQueueUpload(i, ref temporarylines, 1500);
                            }
                            if (response != QueryUploadResponse.Success)
                            {
                                MessageBox.Show(Language.GetMessage(AppEnum.DefinedMessage.DriveDidNotRespond.ToString()), Language.GetMessage(AppEnum.DefinedMessage.Error.ToString()), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            // A slot's editor lines are replaced only after that slot has been
                            // read successfully.
                            this.uc_QProgramEditor.SetCommandList(i, temporarylines);
                        }
                    }
                    this.SetProgress(80, 200);
                }
            }
        }

        /// <summary>
        /// Reads the drive's raw 170-byte parameter block in ACL mode and checks its length and
        /// checksum. It casts the parsed data to the class for the selected model and converts it
        /// to a ConfigDataInfo. It returns null after showing an error box when the block is short
        /// or fails the checksum. The link is left in ACL mode on every path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ConfigDataInfo ReadConfigData()
        {
            CommandHelper.ForceToACLMode();
            CommandHelper.SendACLCommand(ConstStrings.CmdGetDownload);
            Thread.Sleep(100);
            List<byte> collection = new List<byte>();
            AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
            // Serial links use the ACL upload command, expecting 170 bytes within 500 ms (0x1f4).
            // Other links send the raw command bytes 0 and 6 with the same length and timeout.
            if (AppSettings.CurrentCommunicationWrapper.CommunicationType == CommunicationType.SerialPort)
            {
                collection = CommandHelper.ExecuteACLCommand(ConstStrings.CmdUploadData, 170, 0x1f4);
            }
            else
            {
                collection = AppSettings.CurrentCommunicationWrapper.ExecuteCommand(new byte[] { 0, 6 }, 170, 500);
                // When the reply starts with the same two bytes that were sent, they are removed
                // so that the parameter data starts at index 0.
                if (((collection.Count > 2) && (collection[0] == 0)) && (collection[1] == 6))
                {
                    collection.RemoveRange(0, 2);
                }
            }
            Thread.Sleep(10);
            // The raw reply is logged as dash-separated hex pairs, for example 00-1F-A0.
            AppSettings.Log.Info(string.Format("Upload Data:{0}", BitConverter.ToString(collection.ToArray())));

            string message = string.Empty;
            string caption = string.Empty;

            // A short reply is rejected. The message shows the received and the expected counts,
            // for example 120 and 170.
            if (collection.Count < 170)
            {
                message = string.Format(Language.GetMessage(AppEnum.DefinedMessage.UploadDataNotEnough.ToString()), collection.Count, 170);
                caption = Language.GetMessage(AppEnum.DefinedMessage.Error.ToString());
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            // The checksum is the plain sum of bytes 0 to 167 (0xa8 is 168 bytes). The largest
            // possible sum, 168 × 255 = 42840, fits in the two check bytes.
            int num = 0;
            for (int i = 0; i < 0xa8; i++)
            {
                num += collection[i];
            }

            // The last two bytes of the reply must hold the sum high byte first. For example, a
            // sum of 5000 must be followed by 19 (5000 / 256) and 136 (5000 % 256). A sum of 0 is
            // rejected as well. For a reply of exactly 170 bytes, the check bytes are bytes 168
            // and 169.
            if ((num == 0) || ((collection[collection.Count - 2] != (num / 0x100)) || (collection[collection.Count - 1] != (num % 0x100))))
            {
                message = Language.GetMessage(AppEnum.DefinedMessage.UploadDataCheckSumFailed.ToString());
                caption = Language.GetMessage(AppEnum.DefinedMessage.Error.ToString());
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            // GetParameters parses the bytes into an object, which is then cast to the data class
            // for the selected model.
            object uploadedDataInfo = GetParameters(collection);
            StringBuilder builder = new StringBuilder();
            for (int j = 0; j < collection.Count; j++)
            {
                builder.AppendLine(Convert.ToString(collection[j], 0x10).ToUpper().PadLeft(2, '0'));
            }

            UpDownloadDataInfo info = null;
            // The data class follows the model flags in this order: integrated drives split by
            // FlexIO, then part numbers containing "AC5", then Q, Si or CANopen drives, then all
            // others. A cast to a class that GetParameters did not build throws
            // InvalidCastException.
            if (AppSettings.CurrentSelectedDriveModelInfo.Integrated_YN)
            {
                if (AppSettings.CurrentSelectedDriveModelInfo.IsFlexIO_YN)
                {
                    info = (STMFlexIODataInfo)uploadedDataInfo;
                }
                else
                {
                    info = (STMDataInfo)uploadedDataInfo;
                }
            }
            else
            {
                if (AppSettings.CurrentSelectedDriveModelInfo.FullPartNumber_TX.Contains("AC5"))
                {
                    info = (STAC5DataInfo)uploadedDataInfo;
                }
                else
                {
                    if (AppSettings.CurrentSelectedDriveModelInfo.IsQDrive_YN || AppSettings.CurrentSelectedDriveModelInfo.IsSiDrive_YN || AppSettings.CurrentSelectedDriveModelInfo.IsCANopen_YN)
                    {
                        info = (STDataInfo)uploadedDataInfo;
                    }
                    else
                    {
                        info = (STSDataInfo)uploadedDataInfo;
                    }
                }
            }

            // The raw data carries the ids found on the drive. The converted ConfigDataInfo takes
            // the ids currently selected in uc_DriveSelection, so the calling handler updates the
            // selection before this call.
            info.ModelNo_ID = _modelNoIDForFind;
            info.SubModelID_NR = _subModelNoIDForFind;
            // The encoder filter flag and the filter constant of the selected model are passed to
            // the conversion along with the raw data.
            ConfigDataInfo info2 = ConfigurationFileHelper.ConvertUpDownloadDataInfoToConfigDataInfo(info, AppSettings.CurrentSelectedDriveModelInfo.NewEncoderFilterAlgorithm_YN, AppSettings.CurrentSelectedDriveModelInfo.EncoderFilterConstant_NR);
            info2.ModelNo_ID = uc_DriveSelection.ModelID;
            info2.SubModelID_NR = uc_DriveSelection.SubModelID;

            // The port name comes from the communication settings control and is stored whatever
            // the link type.
            info2.SerialPort = uc_CommunicationSettingsMSeries.PortName;

            return info2;
        }

        /// <summary>
        /// Sets the bar and then blocks the calling thread for delay milliseconds. Callers keep
        /// value between 0 and 100, the range they set, because ProgressBar throws
        /// ArgumentOutOfRangeException for a value outside Minimum to Maximum.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetProgress(int value, int delay)
        {
            prb_DriveFirmwareInstallProcess.Value = value;
            Thread.Sleep(delay);
        }

        /// <summary>
        /// Returns 0 when the first character of text lies in 0x30 to 0x3F, which is the digits 0
        /// to 9 and the characters : ; &lt; = &gt; ?. Any other character returns 1 and is also
        /// written to charCode. For example, "7" gives charCode 55 and result 0, and "A" gives 65
        /// and 1. An empty or null text throws inside the try block, so the result stays -1 and
        /// charCode is left unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetCharacterClass(string text, ref int charCode)
        {
            int result = -1;
            try
            {
                charCode = Convert.ToInt32(text.ToCharArray()[0]);
                if ((charCode >= 0x30) && (charCode <= 0x3f))
                {
                    result = 0;
                }
                else
                {
                    result = 1;
                }
            }
            catch
            {
            }
            return result;
        }
        #endregion

    }

}
