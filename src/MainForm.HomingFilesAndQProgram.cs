/*
 * Event handlers for the main form's homing test, the configuration file commands (new, open, save
 * as) and the Q program editor's transfers between the editor and the drive. Drive commands go out
 * through the form's ExecuteSCLCommand or through CommandHelper. Handlers that talk to the drive
 * at length stop the t_Send timer first and restart it in a finally block, so polling does not mix
 * with their traffic. The handlers share _IsProjectDataDirty, _motionRunning,
 * AppSettings.IsExecutingQProgram and the prb_DriveFirmwareInstallProcess bar, which also tracks Q
 * program transfers. Q program loops cover segment numbers 1 to 12.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using System.Threading;
using log4net;

using ELLATRO.Communication;
using ELLATRO.Globalization;
using ELLATRO.FirmwareDownloader;

using ELLATRO.STConfigurator.Common;
using static ELLATRO.STConfigurator.Common.AppEnum;
using C1.Win.C1FlexGrid;


namespace ELLATRO.STConfigurator.AppMain
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Sends the homing setup as a chain of commands: optional sensor warnings, distance,
        /// accel, decel, speed, then the limit-and-home command. Each step returns as soon as
        /// ExecuteSCLCommand reports false, so a failure midway leaves every button as it was and
        /// no home move is started. The home command goes last because the distance, accel and
        /// speed values must already be set on the drive when it arrives.
        /// </summary>
        private void HomeStart_ClickHandler(object sender, EventArgs e)
        {
            uc_SCLTerminal.AppendHistory(Language.GetMessage(DefinedMessage.MessageNOT_STOP.ToString()));
            uc_SCLTerminal.AppendHistory(Language.GetMessage(DefinedMessage.MessageNOT_STOP.ToString()));
            // When the low sensor is active, the localized OptimalSensorWarningLow text is passed
            // to ExecuteSCLCommand, and a false result ends the handler before any motion value is
            // sent. The high sensor check below works the same way.
            if (motion_test.LowActive)
            {
                if (!ExecuteSCLCommand(Language.GetMessage(DefinedMessage.OptimalSensorWarningLow.ToString())))
                {
                    return;
                }
            }

            if (motion_test.HighActive)
            {
                if (!ExecuteSCLCommand(Language.GetMessage(DefinedMessage.OptimalSensorWarningHigh.ToString())))
                {
                    return;
                }
            }

            string HomeCommand = string.Empty;
            // The sign of the D value comes only from HomingDirection, because Math.Abs strips the
            // sign the user entered. For example, CommandDistance 2000 gives "D-2000" for CW and
            // "D2000" otherwise, and -2000 with a non-CW direction also gives "D2000".
            MoveDirection dir = (MoveDirection)motion_test.HomingDirection;
            if (dir == MoveDirection.CW)
            {
                // The fixed AppConst.CULTURE_NAME culture keeps the number format the same
                // whatever the user's Windows locale is.
                HomeCommand = string.Format(CultureInfo.GetCultureInfo(AppConst.CULTURE_NAME), "D{0}", 0 - Math.Abs(Convert.ToInt32(motion_test.CommandDistance)));
                if (!ExecuteSCLCommand(HomeCommand))
                {
                    return;
                }
            }
            else
            {
                HomeCommand = string.Format(CultureInfo.GetCultureInfo(AppConst.CULTURE_NAME), "D{0}", Math.Abs(Convert.ToInt32(motion_test.CommandDistance)));
                if (!ExecuteSCLCommand(HomeCommand))
                {
                    return;
                }
            }

            // A and DA both receive HomingAccelDecel, so homing always uses one value for both
            // accel and decel.
            HomeCommand = string.Format(CultureInfo.GetCultureInfo(AppConst.CULTURE_NAME), "A{0}", motion_test.HomingAccelDecel);
            if (!ExecuteSCLCommand(HomeCommand))
            {
                return;
            }

            HomeCommand = string.Format(CultureInfo.GetCultureInfo(AppConst.CULTURE_NAME), "DA{0}", motion_test.HomingAccelDecel);
            if (!ExecuteSCLCommand(HomeCommand))
            {
                return;
            }

            HomeCommand = string.Format(CultureInfo.GetCultureInfo(AppConst.CULTURE_NAME), "V{0}", motion_test.HomingSpeed);
            if (!ExecuteSCLCommand(HomeCommand))
            {
                return;
            }

            // The sensor code is 1 for the two internal mark inputs and 4 for any other
            // HomingHintName. For example, with Internal_Mark_I0 and the low sensor active, the
            // command is "LL1|LE1|H".
            int senseResult = 4;
            if (motion_test.HomingHintName == "Internal_Mark_I0")
            {
                senseResult = 1;
            }
            else if (motion_test.HomingHintName == "Internal_Mark_I4")
            {
                senseResult = 1;
            }
            if (motion_test.LowActive)
            {
                HomeCommand = string.Format("LL{0}|LE1|H", senseResult);
            }
            // This check runs after the low-sensor one, so when both flags are set the LH form
            // overwrites the LL form and is the one sent.
            if (motion_test.HighActive)
            {
                HomeCommand = string.Format("LH{0}|LE1|H", senseResult);
            }
            if (!ExecuteSCLCommand(HomeCommand))
            {
                return;
            }

            // Only after the home command is accepted is the motion marked as running and the UI
            // locked down. Stop Home is then the only enabled motion control, so no other move
            // command can interrupt homing from this panel.
            _motionRunning = true;

            motion_test.StopHomeButtonEnable = true;
            motion_test.StartHomeButtonEnable = false;

            motion_test.RelativeCWMoveButtonEnable = false;
            motion_test.MovetoSensorButtonEnable = false;
            motion_test.CWJogButtonEnable = false;
            motion_test.CCWJogButtonEnable = false;
            motion_test.AbsoluteMoveButtonEnable = false;
            motion_test.AbsoluteStopButtonEnable = false;
            motion_test.SensorEnable = false;
            motion_test.StopWhenEnable = false;
            motion_test.DirectionEnable = false;
        }

        /// <summary>
        /// Sends STOP without checking its result, then re-enables the move, jog, sensor and
        /// home-start controls in every case.
        /// </summary>
        private void HomeStop_ClickHandler(object sender, EventArgs e)
        {
            uc_SCLTerminal.AppendHistory(Language.GetMessage(DefinedMessage.MessageNOT_STOP.ToString()));
            uc_SCLTerminal.AppendHistory(Language.GetMessage(DefinedMessage.MessageNOT_STOP.ToString()));

            this.ExecuteSCLCommand("STOP");

            motion_test.AbsoluteMoveButtonEnable = true;
            motion_test.CCWJogButtonEnable = true;
            motion_test.CWJogButtonEnable = true;
            motion_test.MovetoSensorButtonEnable = true;
            motion_test.RelativeCWMoveButtonEnable = true;
            motion_test.StartHomeButtonEnable = true;

            motion_test.SensorEnable = true;
            motion_test.StopWhenEnable = true;
        }

        /// <summary>
        /// Only one MoveProfileForm is kept open. An existing instance gets its RS485Address and
        /// StepsPerRev refreshed from the current settings and is brought to front instead of a
        /// second one being created.
        /// </summary>
        private void PopVelocityAccelDecelForm_ClickHandler(object sender, EventArgs e)
        {
            // to avoid opening more than one VelocityAccelDecel form.

            foreach (System.Windows.Forms.Form form in Application.OpenForms)
            {
                if (form is MoveProfileForm)
                {
                    (form as MoveProfileForm).RS485Address = uc_CommunicationSettingsMSeries.RS485Address;
                    (form as MoveProfileForm).StepsPerRev = Convert.ToInt32(willcard_Department2.Value);
                    form.Focus();
                    return;
                }
            }

            MoveProfileForm seForm = new MoveProfileForm();
            seForm.RS485Address = uc_CommunicationSettingsMSeries.RS485Address;
            seForm.StepsPerRev = Convert.ToInt32(willcard_Department2.Value);

            // The unit mode is applied only to a newly created form; a form that is already open
            // keeps the mode it got when it was made.
            WinControl.UnitModeHelper.SetVelocityAccelDecelUnitMode(seForm, STConfigurator.BLL.AppSettings.RPSUnitMode);

            seForm.Show();
        }

        /// <summary>
        /// Polling is paused for the whole time the firmware dialog is open. ShowDialog blocks
        /// until the dialog closes, and only then is _skipStatusTick cleared and t_Send restarted.
        /// </summary>
        private void FirmwareDownload_ClickHandler(object sender, EventArgs e)
        {
            t_Send.Stop();
            _skipStatusTick = true;
            FirmwareDownloaderForm formFirmwareDownloader = new FirmwareDownloaderForm();
            formFirmwareDownloader.ShowDialog();
            _skipStatusTick = false;
            t_Send.Start();
        }

        private void FileOpen_ClickHandler(object sender, EventArgs e)
        {
            // Unsaved changes are discarded only if the user answers Yes. Answering No leaves both
            // the current configuration and the dirty flag untouched.
            if (_IsProjectDataDirty)
            {
                string msgOpenConfirm = Language.GetMessage(DefinedMessage.OpenFileConfirmWithConfigChanged.ToString());
                string msgOpenTitle = Language.GetMessage(DefinedMessage.Confirm.ToString());
                if (MessageBox.Show(msgOpenConfirm, msgOpenTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.FileName = "";
            dlg.Filter = "XML files (*.xml)|*.xml";
            dlg.FilterIndex = 1;
            dlg.InitialDirectory = string.Empty;          

            try
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The file is checked again after the dialog returns, and a missing file ends
                    // the handler before the title or the configuration is changed.
                    if (!File.Exists(dlg.FileName))
                    {
                        string msgErrorTitle = Language.GetMessage(DefinedMessage.Error.ToString());
                        MessageBox.Show("File does not exist", msgErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    this.Text = string.Format("{0} - {1}  Version {2}", Path.GetFileName(dlg.FileName), Application.ProductName, Application.ProductVersion);

                    System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                    xDoc.Load(dlg.FileName);
                    // Loads in this order: parse the XML, turn it into a ConfigDataInfo, make it
                    // current, then send it to the drive with InternalDownload. The dirty flag is
                    // cleared only after all of these succeed. Any exception on the way is shown
                    // by the catch below and leaves the flag as it was.
                    ELLATRO.STConfigurator.Model.ConfigDataInfo configData = this.LoadConfigDataInfoFromXmlDocument(xDoc, true);

                    this.UpdateCurrentConfigDataInfo(configData, true);
                    this.InternalDownload(true);
                    this._IsProjectDataDirty = false;
                }
            }
            catch (Exception ex)
            {
                string msgErrorTitle = Language.GetMessage(DefinedMessage.Error.ToString());
                MessageBox.Show(ex.Message, msgErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The re-entry guard skips nested Click calls while AutoExecuteQProgram is being updated.
        /// </summary>
        private void chkAutoExecuteQProgram_Click(object sender, EventArgs e)
        {
            // Multiple call of this CheckBox.Click event handler
            if (this._autoExecuteClickBusy)
            {
                return;
            }
            this._autoExecuteClickBusy = true;

            // The property is written only when it differs from the check box, so a click that
            // doesn't change the state makes no update.
            if (ucSCLControlMode.AutoExecuteQProgram != cb_AutoExecuteQProgram.Checked)
            {
                ucSCLControlMode.AutoExecuteQProgram = cb_AutoExecuteQProgram.Checked;
            }

            this._autoExecuteClickBusy = false;
        }

     
        /// <summary>
        /// IsExecutingQProgram is set before UpdateControlStates so that the refreshed controls
        /// show the running state. The Stop button is enabled after that call, so its state is the
        /// last one applied. The run command sent is "QRUN1".
        /// </summary>
        private void Execute_ClickHandler(object sender, EventArgs e)
        {
            STConfigurator.BLL.AppSettings.IsExecutingQProgram = true;

            this.UpdateControlStates();

            btn_QProgram_Stop.Enabled = true;

            CommandHelper.ExecuteSCLCommand(string.Format("QRUN{0}", 1));          
        }

        /// <summary>
        /// QSTOP is sent before the running flag is cleared. The editor's current-queue display is
        /// then reset with SetCurrentQueueNumber(1, 0).
        /// </summary>
        private void Stop_ClickHandler(object sender, EventArgs e)
        {
            CommandHelper.ExecuteSCLCommand("QSTOP");
            STConfigurator.BLL.AppSettings.IsExecutingQProgram = false;
            this.UpdateControlStates();
            uc_QProgramEditor.SetCurrentQueueNumber(1, 0);
        }

        /// <summary>
        /// Sends the Q program to the drive through CheckQProgram. Polling, the form's Q buttons
        /// and the upload, download and execute buttons of all 12 editor segments are disabled
        /// first, so the user can't start a second transfer. This method has no catch, so an
        /// exception from CheckQProgram or a command still runs the finally block and then reaches
        /// the caller.
        /// </summary>
        private void Download_ClickHandler(object sender, EventArgs e)
        {
            t_Send.Stop();
            btn_QProgram_Upload.Enabled = false;
            btn_QProgram_Download.Enabled = false;
            btn_QProgram_Execute.Enabled = false;
            for (int i = 1; i <= 12; i++)
            {
                uc_QProgramEditor.SetUploadButtonEnable(i, false);
                uc_QProgramEditor.SetDownloadButtonEnable(i, false);
                uc_QProgramEditor.SetExecuteButtonEnable(i, false);
            }

            prb_DriveFirmwareInstallProcess.Value = 0;
            prb_DriveFirmwareInstallProcess.Maximum = 100;
            prb_DriveFirmwareInstallProcess.Refresh();

            try
            {
                // SetProgress is called before and after CheckQProgram to move the bar in stages.
                SetProgress(20, 200);

                CheckQProgram();

                SetProgress(60, 200);
                // With auto-execute checked, a run command is sent that depends on the work mode:
                // "QRUN" in SCL mode, or the fixed string shown in Modbus mode. A reply that
                // doesn't end in "OK" gets exactly one resend, and the second reply is not
                // checked.
                if (cb_AutoExecuteQProgram.Checked)
                {
                    string sRet = string.Empty;
                    string str = string.Empty;
                    if (m_WorkMode == WorkModeForAll.SCL)
                    {
                        str = "QRUN";
                    }
                    else if (m_WorkMode == WorkModeForAll.Modbus)
                    {
                        str = "240603e803";
                    }
                    sRet = CommandHelper.ExecuteSCLCommandWithResponse(str);
                    if (!sRet.EndsWith("OK"))
                    {
                        sRet = CommandHelper.ExecuteSCLCommandWithResponse(str);
                    }
                }
            }
            finally
            {
                // The bar is set to Maximum and redrawn before it is reset to 0, so the user sees
                // it complete.
                prb_DriveFirmwareInstallProcess.Value = prb_DriveFirmwareInstallProcess.Maximum;
                prb_DriveFirmwareInstallProcess.Refresh();

                prb_DriveFirmwareInstallProcess.Value = 0;
                prb_DriveFirmwareInstallProcess.Refresh();

                btn_QProgram_Upload.Enabled = true;
                btn_QProgram_Download.Enabled = true;
                btn_QProgram_Execute.Enabled = true;
                for (int i = 1; i <= 12; i++)
                {
                    uc_QProgramEditor.SetUploadButtonEnable(i, true);
                    uc_QProgramEditor.SetDownloadButtonEnable(i, true);
                    uc_QProgramEditor.SetExecuteButtonEnable(i, true);
                }

                // The finally block always sends QSTOP, before t_Send restarts. This happens
                // whether or not the run command was sent above.
                CommandHelper.ExecuteSCLCommand("QSTOP");
                t_Send.Start();
            }
        }

        /// <summary>
        /// Reads all 12 Q segments from the drive into the editor, one progress step per segment.
        /// Before reading, polling is stopped, the input buffer is discarded so stale poll replies
        /// are not read as queue data, QSTOP is sent and the code waits 100 ms. Each
        /// ExecuteQueueUpload call is passed a timeout argument of 1500.
        /// </summary>
        private void Upload_ClickHandler(object sender, EventArgs e)
        {
            string strMsg = string.Empty;
            string strErr = Language.GetMessage(DefinedMessage.Error.ToString());

            this.UpdateControlStates();
            t_Send.Stop();
            STConfigurator.BLL.AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
            CommandHelper.ExecuteSCLCommand("QSTOP");
            System.Threading.Thread.Sleep(100);

            prb_DriveFirmwareInstallProcess.Value = 0;
            prb_DriveFirmwareInstallProcess.Maximum = 12;
            prb_DriveFirmwareInstallProcess.Refresh();

            try
            {
                for (int queueNumber = 1; queueNumber <= 12; queueNumber++)
                {
                    List<string> cmdlist = new List<string>();
                    QueryUploadResponse resp =
                        STConfigurator.BLL.AppSettings.CurrentCommunicationWrapper.ExecuteQueueUpload(queueNumber, ref cmdlist, 1500);

                    // A password-protected drive ends the whole upload. Segments read before this
                    // point stay in the editor, and the finally block still restores polling.
                    if (resp == QueryUploadResponse.PasswordProtected)
                    {
                        strMsg = Language.GetMessage(DefinedMessage.PasswordProtected.ToString());
                        strErr = Language.GetMessage(DefinedMessage.Error.ToString());
                        MessageBox.Show(strMsg, strErr, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else
                    {
                        // A failed read gets one retry after CommandDelay. A second failure is
                        // reported and ends the upload, so that segment keeps its editor lines.
                        if (resp != QueryUploadResponse.Success)
                        {
                            System.Threading.Thread.Sleep(STConfigurator.BLL.AppSettings.CommandDelay);
                            resp = STConfigurator.BLL.AppSettings.CurrentCommunicationWrapper.ExecuteQueueUpload(queueNumber, ref cmdlist, 1500);
                        }
                        if (resp != QueryUploadResponse.Success)
                        {
                            MessageBox.Show(Language.GetMessage(DefinedMessage.DriveDidNotRespond.ToString()), strErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                    //  Show commands in this Q segment
                    this.uc_QProgramEditor.SetCommandList(queueNumber, cmdlist);

                    prb_DriveFirmwareInstallProcess.Value = prb_DriveFirmwareInstallProcess.Value + 1;
                    prb_DriveFirmwareInstallProcess.Refresh();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, strErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // This block runs on every exit path, including the early returns for password
                // protection and no response, so the timer is always restarted.
                prb_DriveFirmwareInstallProcess.Value = prb_DriveFirmwareInstallProcess.Maximum;
                prb_DriveFirmwareInstallProcess.Refresh();

                prb_DriveFirmwareInstallProcess.Value = 0;
                prb_DriveFirmwareInstallProcess.Refresh();

                // Don't forget to continue polling servomotor
                this.UpdateControlStates();
                t_Send.Start();
            }
        }

        /// <summary>
        /// Prints the Q program from the editor control.
        /// </summary>
        private void cmdPrint_QProgram_OnClick(object sender, EventArgs e)
        {
            uc_QProgramEditor.PrintQProgram();
        }

        /// <summary>
        /// Saves the whole Q program to a file through the editor control.
        /// </summary>
        private void Qsave_Click(object sender, EventArgs e)
        {
            uc_QProgramEditor.SaveQProgramFile();
        }

        /// <summary>
        /// Opens a Q program file into the editor; cmd_LoadQProgramFile_OnClick does the same.
        /// </summary>
        private void Qload_Click(object sender, EventArgs e)
        {
            uc_QProgramEditor.OpenQProgamFile();
        }

        /// <summary>
        /// Clicking the title starts the same confirmed clear as the Clear All command. It passes
        /// null for sender and args, which that handler does not use.
        /// </summary>
        private void cmd_QProgram_Title_Click(object sender, EventArgs e)
        {
            this.cmd_QProgram_ClearAll_OnClick(null, null);
        }

        /// <summary>
        /// Asks two Yes/No questions. Only if both are answered Yes does it query QSTATUS for
        /// segments 1 to 12, waiting 100 ms between queries. A reply ending in "S1" for any segment
        /// aborts with a message, and the editor is not cleared.
        /// </summary>
        private void cmd_QProgram_ClearAll_OnClick(object sender, EventArgs e)
        {
            string msgClearConfirm = Language.GetMessage(DefinedMessage.ClearProgramConfirm.ToString());
            string msgTitle = Language.GetMessage(DefinedMessage.Confirm.ToString());
            string msgInfo = Language.GetMessage(DefinedMessage.Info.ToString());

            if (MessageBox.Show(msgClearConfirm, msgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                msgClearConfirm = Language.GetMessage(DefinedMessage.ClearNVMemoryProgramConfirm.ToString());

                if (MessageBox.Show(msgClearConfirm, msgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    for (int i = 1; i <= 12; i++)
                    {
                        string sRet = CommandHelper.ExecuteSCLCommandWithResponse(string.Format("QSTATUS{0}", i));
                        if (sRet.EndsWith("S1"))
                        {
                            msgClearConfirm = Language.GetMessage(DefinedMessage.CannotClearProgramWhenRunning.ToString());
                            MessageBox.Show(msgClearConfirm, msgInfo, MessageBoxButtons.OK, MessageBoxIcon.Information);

                            return;
                        }
                        System.Threading.Thread.Sleep(100);
                    }
                }

                // Answering No to the second question skips the drive status check but still
                // reaches this loop. The loop empties all 12 segments in the editor only; no
                // command is sent to the drive here.
                for (int i = 1; i <= 12; i++)
                {
                    List<string> cmdlist = new List<string>();
                    uc_QProgramEditor.SetCommandList(i, cmdlist);
                }
            }
        }

        private void cmd_LoadQProgramFile_OnClick(object sender, EventArgs e)
        {
            uc_QProgramEditor.OpenQProgamFile();
        }

        private void cmd_SaveQProgramFile_OnClick(object sender, EventArgs e)
        {
            uc_QProgramEditor.SaveQProgramFile();
        }

        /// <summary>
        /// Saves only the segment selected in the editor, using CurrentSelectSegment.
        /// </summary>
        private void cmd_SaveQSegmentFile_OnClick(object sender, EventArgs e)
        {
            uc_QProgramEditor.SaveQSegmentFile(uc_QProgramEditor.CurrentSelectSegment);
        }

        /// <summary>
        /// Loads a segment file into the segment selected in the editor.
        /// </summary>
        private void cmd_OpenQSegmentFile_OnClick(object sender, EventArgs e)
        {
            uc_QProgramEditor.OpenQSegmentFile(uc_QProgramEditor.CurrentSelectSegment);
        }

        /// <summary>
        /// Reads the Q program from the drive the same way Upload_ClickHandler does, with two
        /// differences. It refuses to start while a script is running. A failed segment read is not
        /// retried: the first failure shows "did not respond" and ends the read.
        /// </summary>
        private void cmd_QProgram_GetQProgFromServo_OnClick(object sender, EventArgs e)
        {
            string strMsg = string.Empty;
            string strErr = Language.GetMessage(DefinedMessage.Error.ToString());

            if (STConfigurator.BLL.AppSettings.IsRunningScript)
            {
                strMsg = Language.GetMessage(DefinedMessage.NeedToStopScript.ToString());
                MessageBox.Show(strMsg, strErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.UpdateControlStates();
            t_Send.Stop();
            STConfigurator.BLL.AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
            CommandHelper.ExecuteSCLCommand("QSTOP");
            System.Threading.Thread.Sleep(100);

            prb_DriveFirmwareInstallProcess.Value = 0;
            prb_DriveFirmwareInstallProcess.Maximum = 12;
            prb_DriveFirmwareInstallProcess.Refresh();

            try
            {
                for (int queueNumber = 1; queueNumber <= 12; queueNumber++)
                {
                    List<string> cmdlist = new List<string>();
                    QueryUploadResponse resp =
                        STConfigurator.BLL.AppSettings.CurrentCommunicationWrapper.ExecuteQueueUpload(queueNumber, ref cmdlist, 1500);
                    if (resp == QueryUploadResponse.PasswordProtected)
                    {
                        strMsg = Language.GetMessage(DefinedMessage.PasswordProtected.ToString());
                        strErr = Language.GetMessage(DefinedMessage.Error.ToString());
                        MessageBox.Show(strMsg, strErr, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    if (resp != QueryUploadResponse.Success)
                    {
                        MessageBox.Show(Language.GetMessage(DefinedMessage.DriveDidNotRespond.ToString()), strErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    //  Show commands in this Q segment
                    this.uc_QProgramEditor.SetCommandList(queueNumber, cmdlist);

                    prb_DriveFirmwareInstallProcess.Value = prb_DriveFirmwareInstallProcess.Value + 1;
                    prb_DriveFirmwareInstallProcess.Refresh();

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, strErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                prb_DriveFirmwareInstallProcess.Value = prb_DriveFirmwareInstallProcess.Maximum;
                prb_DriveFirmwareInstallProcess.Refresh();

                prb_DriveFirmwareInstallProcess.Value = 0;
                prb_DriveFirmwareInstallProcess.Refresh();

                // Don't forget to continue polling servomotor
                this.UpdateControlStates();
                t_Send.Start();
            }
        }

        /// <summary>
        /// The panels and the SCL terminal are disabled so that no commands are sent during the
        /// download. An exception is shown, and QSTOP is always sent after polling restarts.
        /// </summary>
        private void cmd_QuickDownload_OnClick(object sender, EventArgs e)
        {
            // The bar's Maximum is set to 100 here so that SetProgress works on the same scale
            // used by Download_ClickHandler.
            try
            {
                prb_DriveFirmwareInstallProcess.Value = 0;
                prb_DriveFirmwareInstallProcess.Maximum = 100;

                // Only the M-series upload and download buttons and the SCL terminal are locked.
                // The Q program editor's own buttons are left as they are.
                btn_Upload_M.Enabled = false;
                btn_DownLoad_M.Enabled = false;
                uc_SCLTerminal.Enabled = false;
                t_Send.Stop();

                SetProgress(20, 200);
                CheckQProgram();
                SetProgress(70, 200);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Language.GetMessage(DefinedMessage.Error.ToString()), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                prb_DriveFirmwareInstallProcess.Value = prb_DriveFirmwareInstallProcess.Maximum;
                prb_DriveFirmwareInstallProcess.Refresh();

                prb_DriveFirmwareInstallProcess.Value = 0;
                prb_DriveFirmwareInstallProcess.Refresh();

                btn_Upload_M.Enabled = true;
                btn_DownLoad_M.Enabled = true;
                uc_SCLTerminal.Enabled = true;
                t_Send.Start();

                CommandHelper.ExecuteSCLCommand("QSTOP");
            }
        }

        /// <summary>
        /// Prints the Q program from the editor control, the same call that
        /// cmdPrint_QProgram_OnClick makes.
        /// </summary>
        private void cmdPrint_CommunicationTerminal_OnClick(object sender, EventArgs e)
        {
            uc_QProgramEditor.PrintQProgram();
        }

        /// <summary>
        /// Nothing is sent unless the password dialog returns OK. Then the "Z" command with the
        /// entered password is sent, followed by "E". The results of both are ignored, and the UI
        /// thread then blocks for 500 ms.
        /// </summary>
        private void SetPassword_Click(object sender, EventArgs e)
        {
            PasswordInputForm frmPIF = new PasswordInputForm();
            if (frmPIF.ShowDialog() == DialogResult.OK)
            {
                string sData = string.Format("Z{0}", frmPIF.Password);
                CommandHelper.ExecuteSCLCommand(sData);

                sData = string.Format("E");
                CommandHelper.ExecuteSCLCommand(sData);

                System.Threading.Thread.Sleep(500);
            }
        }

        /// <summary>
        /// The dialog starts with the last saved file name. The ".xml" check ignores case, so
        /// "motor" is saved as "motor.xml" while "Motor.XML" is kept as is.
        /// </summary>
        private void FileSaveAs_ClickHandler(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = "";
            dlg.Filter = "XML files (*.xml)|*.xml";
            dlg.FilterIndex = 1;
            dlg.FileName = this._l_strConfigFileName;
            dlg.InitialDirectory = string.Empty;
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string fileName = dlg.FileName;
            if (!dlg.FileName.EndsWith(".xml", StringComparison.CurrentCultureIgnoreCase))
            {
                fileName += ".xml";
            }


            // Only the file name, without its folder, is kept for the next Save As prompt. It is
            // stored before the save is tried.
            _l_strConfigFileName = Path.GetFileName(fileName);

            // The form's current values are collected and built into XML outside the try block, so
            // an error there is not caught by this handler. Only the write to disk is guarded. The
            // dirty flag is cleared only when Save succeeds.
            ELLATRO.STConfigurator.Model.ConfigDataInfo configData = this.CollectConfigurationDataInfoFromForm();
            System.Xml.XmlDocument xDoc = this.BuildConfigurationXmlDocument(configData, true);

            this.Text = string.Format("{0} - {1}  Version {2}", Path.GetFileName(dlg.FileName), Application.ProductName, Application.ProductVersion);
            try
            {
                xDoc.Save(fileName);
                this._IsProjectDataDirty = false;
            }
            catch (Exception ex)
            {
                string msgErrorTitle = Language.GetMessage(DefinedMessage.Error.ToString());
                MessageBox.Show(ex.Message, msgErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Starts a new configuration with the default motor settings. Unsaved changes are only
        /// lost after the user confirms.
        /// </summary>
        private void btn_NewDocument_Click(object sender, EventArgs e)
        {
            if (_IsProjectDataDirty)
            {
                string msgConfirm = Language.GetMessage(DefinedMessage.OpenFileConfirmWithConfigChanged.ToString());
                string msgTitle = Language.GetMessage(DefinedMessage.Confirm.ToString());
                if (MessageBox.Show(msgConfirm, msgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            // Clearing the stored file name leaves the next Save As prompt empty. The title is
            // rebuilt from the MainFormTittle resource string.
            _l_strConfigFileName = string.Empty;
            this.Text = string.Format(StringResource.GetString((int)StringIndex.MainFormTittle), Application.ProductName, Application.ProductVersion);
            // A new ConfigDataInfo replaces the current one before ReckonMotorCurrent and
            // ResetContols run, so both work on the default values, and the feedback box shows the
            // new part number.
            STConfigurator.BLL.AppSettings.CurrentConfigDataInfo = new ELLATRO.STConfigurator.Model.ConfigDataInfo();
            txb_M170Feedback.Text = STConfigurator.BLL.AppSettings.CurrentConfigDataInfo.PartNumber_TX;
            ReckonMotorCurrent();
            ResetContols();
        }

        /// <summary>
        /// Quit routes to btnClose_Click with null sender and args.
        /// </summary>
        private void cmdQuitMSeries_Click(object sender, EventArgs e)
        {
            this.btnClose_Click(null, null);
        }

        /// <summary>
        /// Save routes to the Save As handler, so every save asks for a file name.
        /// </summary>
        private void cmdSaveMSeries_Click(object sender, EventArgs e)
        {
            this.FileSaveAs_ClickHandler(null, null);
        }
    }
}
