/*
 * Polls a motion drive on a timer and mirrors its state on the form. Each tick first makes sure a
 * drive is identified: over a serial link it runs one of two reconnect paths chosen by flags, and
 * on other links it identifies the drive and selects its model. It then sends a fixed series of
 * queries through the communication wrapper and turns each hex or binary reply into coloured rows
 * in the status, fault, warning, input and output lists. After that it reads extra values that
 * depend on the selected tab. The fields _statusCommand, _statusReplyPrefix and _statusReply hold
 * the current exchange for the error log. _skipStatusTick lets other code cut a tick short. The
 * t_Send timer polls every 200 ms while a drive answers and every 1000 ms while none does. The
 * data-register grid set up here supplies the names that UpdateDivValue queries.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using ELLATRO.Communication;
using ELLATRO.Globalization;
using ELLATRO.STConfigurator.AppMain.Properties;
using ELLATRO.STConfigurator.BLL;
using static ELLATRO.STConfigurator.Common.AppEnum;
using ELLATRO.STConfigurator.Model;
using ELLATRO.WinControl;

namespace ELLATRO.STConfigurator.AppMain
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region Timer-Refresh Drive Status

        /// <summary>
        /// Runs once per t_Send tick. _driveFindStatus is the shared result of identification: any
        /// step below that loses the drive clears it, and finally then resets the display and slows
        /// the timer. Every query step overwrites _statusCommand and _statusReplyPrefix before it
        /// sends, so a logged exception names the exchange that failed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tmr_RefreshDriveStatus_Tick(object sender, EventArgs e)
        {
            // t_Send is stopped for the whole tick so a slow exchange with the drive cannot
            // start a second tick on top of this one. Every return below still passes through
            // finally, which restarts it.
            t_Send.Stop();

            // Any exception ends the tick at once. catch only logs it, and finally still restores
            // the timer and clears the exchange fields.
            try
            {
                // _statusTickRunning stays true while this tick runs and is cleared again in
                // finally, whichever way the method exits.
                _statusTickRunning = true;

                // Identification runs only while no drive is known. Once _driveFindStatus is true,
                // ticks go straight to the status queries.
                if (!_driveFindStatus)
                {
                    // On a serial link nothing happens here unless one of the two flags is set. A
                    // tick with neither flag set reaches the _driveFindStatus test below and
                    // returns.
                    if (AppSettings.CurrentCommunicationWrapper.CommunicationType == CommunicationType.SerialPort)
                    {
                        // _identificationFrameReceived and _linkSettingsDetected choose between two
                        // serial reconnect paths. Each flag is cleared first, so the path runs once
                        // per setting even when it returns early.
                        if (_identificationFrameReceived)
                        {
                            _identificationFrameReceived = false;
                            // Waits before stopping m_ReconnectThread so that work it already has in
                            // progress can end by itself.
                            ELLATRO.Utility.TimeHelper.Delay(1000, false);

                            // Abort is retried until IsAlive turns false. Any exception it throws
                            // is swallowed, so the loop keeps trying rather than ending the tick.
                            while (m_ReconnectThread.IsAlive)
                            {
                                try
                                {
                                    m_ReconnectThread.Abort();
                                }
                                catch
                                {
                                }
                            }

                            // Clears bytes already received, and reads and ignores whatever is
                            // still pending, so the identification reply that follows is not mixed
                            // with stale data.
                            AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
                            AppSettings.CurrentCommunicationWrapper.ReadExisting();

                            // CheckConnection sets _driveFindStatus. On a miss the tick ends,
                            // finally keeps the 1000 ms interval, and the flag is already cleared,
                            // so this path does not run again on the next tick.
                            CheckConnection();
                            if (!_driveFindStatus)
                            {
                                t_Send.Start();
                                return;
                            }

                            // The test after this call repeats the found check. A drive that still
                            // does not answer gets one more identification after 100 ms, and a
                            // second miss shows the failure box.
                            RefreshConnectionInfo();
                            System.Threading.Thread.Sleep(1);
                            AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();

                            if (!_driveFindStatus)
                            {
                                System.Threading.Thread.Sleep(100);
                                CheckConnection();
                                if (!_driveFindStatus)
                                {
                                    ShowConnectionFailed();
                                    _statusTickRunning = false;
                                    t_Send.Start();
                                    return;
                                }
                            }

                            // The drive is switched to SCL mode before control states are updated.
                            // The short sleeps around the buffer flush let late bytes arrive so
                            // they can be discarded.
                            InitializeDriveAfterConnected();
                            UpdateControlStates();
                            System.Threading.Thread.Sleep(10);
                            AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
                            System.Threading.Thread.Sleep(10);

                            // When an upload was started, the tick ends here and the status poll
                            // waits for the next tick. When no upload happened, the tick goes on
                            // to poll status at once.
                            if (UploadAfterReconnect())
                            {
                                RefreshConnectionInfo();
                                t_Send.Start();
                                return;
                            }
                        }
                        else if (_linkSettingsDetected)
                        {
                            // Same sequence as the identification-frame path, but without the
                            // one-second wait and thread stop. RefreshConnectionInfo also runs
                            // once more before the upload question.
                            _linkSettingsDetected = false;

                            CheckConnection();
                            if (!_driveFindStatus)
                            {
                                t_Send.Start();
                                _statusTickRunning = false;
                                return;
                            }

                            RefreshConnectionInfo();
                            System.Threading.Thread.Sleep(1);
                            AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();

                            if (!_driveFindStatus)
                            {
                                System.Threading.Thread.Sleep(100);
                                CheckConnection();
                                if (!_driveFindStatus)
                                {
                                    ShowConnectionFailed();
                                    _statusTickRunning = false;
                                    t_Send.Start();
                                    return;
                                }
                            }

                            InitializeDriveAfterConnected();
                            AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
                            UpdateControlStates();
                            System.Threading.Thread.Sleep(10);
                            AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();

                            RefreshConnectionInfo();

                            if (UploadAfterReconnect())
                            {
                                RefreshConnectionInfo();
                                t_Send.Start();
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Non-serial links retry identification on every tick until a drive
                        // answers. On a miss the tick returns, and finally applies the 1000 ms
                        // interval and the silver reset.
                        string strRevision = string.Empty;
                        int nModelID = 0;
                        int nModelSubID = 0;

                        _driveFindStatus = GetDriveTypeVersionESBFCcode(ref strRevision, ref nModelID, ref nModelSubID);
                        if (!_driveFindStatus)
                        {
                            return;
                        }

                        System.Threading.Thread.Sleep(1);

                        uc_DriveSelection.Revision = strRevision;
                        _modelNoIDForFind = nModelID;
                        _subModelNoIDForFind = nModelSubID;

                        string strError = string.Empty;
                        DriveModels driveModels = new DriveModels();
                        // The reported model and sub-model numbers are looked up in the model
                        // table. No match counts as no drive, so an unknown model keeps the form
                        // disconnected. This path does not call InitializeDriveAfterConnected.
                        DriveModelsInfo modelInfo = driveModels.GetDriveModelsInfo(AppSettings.CompanyString, _modelNoIDForFind, _subModelNoIDForFind, ref strError);

                        if (modelInfo == null)
                        {
                            _driveFindStatus = false;
                            return;
                        }

                        // HasSubModelNo_YN decides whether the selection control is given the
                        // sub-model number as well, or the model number alone.
                        if (modelInfo.HasSubModelNo_YN)
                        {
                            uc_DriveSelection.SetModelID(_modelNoIDForFind, _subModelNoIDForFind);
                        }
                        else
                        {
                            uc_DriveSelection.SetModelID(_modelNoIDForFind);
                        }
                    }
                }

                // _skipStatusTick is checked between steps. When it is set, the rest of this tick is
                // skipped once and the flag is cleared.
                if (_skipStatusTick)
                {
                    _skipStatusTick = false;
                    return;
                }

                if (!_driveFindStatus)
                {
                    return;
                }

                #region Alarm

                // nAlarmCode stays 0 when the reply is not valid hex, so every fault and warning
                // row is then shown silver.
                int nAlarmCode = 0;
                _statusCommand = StringTable.Get(8840);
                _statusReplyPrefix = StringTable.Get(8848);

                // An empty reply is retried once. Two empty replies in a row mark the drive as
                // lost and also clear m_TuneDriveValid.
                string strAlarm = AppSettings.CurrentCommunicationWrapper.ExecuteSCLCommandWithData(_statusCommand, _statusReplyPrefix);
                System.Threading.Thread.Sleep(1);
                _statusReply = strAlarm;

                if (strAlarm.Length == 0)
                {
                    strAlarm = AppSettings.CurrentCommunicationWrapper.ExecuteSCLCommandWithData(_statusCommand, _statusReplyPrefix);
                    _statusReply = strAlarm;

                    if (strAlarm.Length == 0)
                    {
                        _driveFindStatus = false;
                        m_TuneDriveValid = false;
                        return;
                    }
                }

                // Example: a reply of "0005" gives 5, which sets bits 0 and 2.
                int.TryParse(strAlarm, NumberStyles.HexNumber, null, out nAlarmCode);

                if (_skipStatusTick)
                {
                    _skipStatusTick = false;
                    return;
                }

                // The second call passes the state the first has just stored, so it changes
                // nothing and the indicator shows the alarm state.
                SetWorkIndicator(nAlarmCode != 0);
                SetWorkIndicator(_workState);

                if (uc_Faults.EnumStatusList == typeof(Faults))
                {
                    // Faults are painted only while the list is bound to the Faults enum. Bits 0
                    // to 15 are tested, and only bits whose index is a defined Faults value are
                    // shown, addressed by that value. With code 5, values 0 and 2 turn red and
                    // value 1 turns silver.
                    for (int i = 0; i < 16; i++)
                    {
                        if (Enum.IsDefined(typeof(Faults), i))
                        {
                            int nBit = Fn.IntPow2(i);

                            if ((nAlarmCode & nBit) == nBit)
                            {
                                uc_Faults.SetStatusByValue(i, StatusList.StatusColor.Red);
                            }
                            else
                            {
                                uc_Faults.SetStatusByValue(i, StatusList.StatusColor.Silver);
                            }
                        }
                    }
                }

                // Warnings read the same alarm code as faults, but bits 0 to 16 are tested, a set
                // bit shows yellow, and the list is painted whatever enum the fault list is bound
                // to.
                for (int i = 0; i < 17; i++)
                {
                    if (Enum.IsDefined(typeof(Warnings), i))
                    {
                        int nBit = Fn.IntPow2(i);

                        if ((nAlarmCode & nBit) == nBit)
                        {
                            uc_Warnings.SetStatusByValue(i, StatusList.StatusColor.Yellow);
                        }
                        else
                        {
                            uc_Warnings.SetStatusByValue(i, StatusList.StatusColor.Silver);
                        }
                    }
                }

                if (_skipStatusTick)
                {
                    _skipStatusTick = false;
                    return;
                }

                #endregion

                #region Data Format

                // The buffer is flushed before this query so an unread earlier reply is not taken
                // as the answer.
                AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();

                _statusCommand = StringTable.Get(8724);
                _statusReplyPrefix = StringTable.Get(8732);

                bool bFormatReceived = false;

                // Up to two attempts are made. A reply counts only when it equals one of two
                // string-table entries, and m_IsHexFormat becomes true only for the second of
                // them. Any other reply after both tries marks the drive as lost.
                for (int i = 0; i < 2; i++)
                {
                    string strFormat = AppSettings.CurrentCommunicationWrapper.ExecuteSCLCommandWithData(_statusCommand, _statusReplyPrefix);
                    System.Threading.Thread.Sleep(1);
                    _statusReply = strFormat;

                    if (strFormat.Length >= 1
                        && (strFormat.Equals(StringTable.Get(966)) || strFormat.Equals(StringTable.Get(972))))
                    {
                        AppSettings.m_IsHexFormat = !strFormat.Equals(StringTable.Get(966));
                        bFormatReceived = true;
                        break;
                    }
                }

                if (!bFormatReceived)
                {
                    _driveFindStatus = false;
                    m_TuneDriveValid = false;
                    return;
                }

                if (_skipStatusTick)
                {
                    _skipStatusTick = false;
                    return;
                }

                #endregion

                #region Drive Status

                // The reply is used only when it has at least four characters and lacks the
                // string-table entry that the input and output replies are also checked against.
                // Otherwise the whole block is skipped and the list keeps its previous colours.
                _statusCommand = StringTable.Get(8918);
                _statusReplyPrefix = StringTable.Get(8926);

                string strStatus = AppSettings.CurrentCommunicationWrapper.ExecuteSCLCommandWithData(_statusCommand, _statusReplyPrefix);
                System.Threading.Thread.Sleep(1);
                _statusReply = strStatus;

                if (strStatus.Length >= 4 && !strStatus.Contains(StringTable.Get(8936)))
                {
                    int nStatusCode = 0;
                    // Bit 0 chooses between two pairs of button images. Bit 14 (16384) sets
                    // IsExecutingQProgram and enables the stop button. Example: 0x4001 = 16385
                    // sets both bits.
                    int.TryParse(strStatus, NumberStyles.HexNumber, null, out nStatusCode);

                    if ((nStatusCode & 1) == 1)
                    {
                        btn_ConfigEthernet.Image = Resources.Enable;
                        btn_InitializeMSeries.Image = Resources.Disable_Gray;
                    }
                    else
                    {
                        btn_ConfigEthernet.Image = Resources.Enable_Gray;
                        btn_InitializeMSeries.Image = Resources.Disable;
                    }

                    btn_QProgram_Stop.Enabled = AppSettings.IsExecutingQProgram = (nStatusCode & 16384) == 16384;
                    UpdateControlStates();

                    // nStatusIndex counts only defined DriveStatus bits, so list rows are
                    // positional. If the enum defines 0, 1 and 3, bit 3 paints row 2.
                    int nStatusIndex = 0;

                    for (int i = 0; i < 16; i++)
                    {
                        if (Enum.IsDefined(typeof(DriveStatus), i))
                        {
                            int nBit = Fn.IntPow2(i);

                            if ((nStatusCode & nBit) == nBit)
                            {
                                uc_DriveStatusList.SetStatus(nStatusIndex, StatusList.StatusColor.Green);
                            }
                            else
                            {
                                uc_DriveStatusList.SetStatus(nStatusIndex, StatusList.StatusColor.Silver);
                            }

                            nStatusIndex++;
                        }
                    }

                    // Runs once, when bit 4 (16) is clear and _motionRunning is set. It renames row 4
                    // and re-enables the motion buttons, then clears _motionRunning so the block does
                    // not repeat.
                    if ((nStatusCode & 16) != 16 && _motionRunning)
                    {
                        uc_DriveStatusList.SetItemName(4, StringTable.Get(8942));
                        Language.SetLanguage(uc_DriveStatusList);

                        motion_test.AbsoluteMoveButtonEnable = true;
                        motion_test.RelativeCWMoveButtonEnable = true;
                        motion_test.MovetoSensorButtonEnable = true;
                        motion_test.StartHomeButtonEnable = true;
                        motion_test.SensorEnable = true;
                        motion_test.StopWhenEnable = true;
                        motion_test.DirectionEnable = true;
                        motion_test.StopHomeButtonEnable = true;
                        motion_test.CWJogButtonEnable = true;
                        motion_test.CCWJogButtonEnable = true;

                        _motionRunning = false;
                    }
                }

                #endregion

                #region Q Program

                // The segment query is repeated once when its reply is empty or contains '?'. Both
                // replies are parsed as decimal, and replies that are not numbers are ignored. The
                // queue number is stored against CurrentSegment, which the segment reply may have
                // just updated.
                if (AppSettings.IsExecutingQProgram)
                {
                    string strSegment = CommandHelper.ExecuteSCLCommandWithData(StringTable.Get(8976), StringTable.Get(8986));

                    if (System.Text.RegularExpressions.Regex.IsMatch(strSegment, "\\?") || strSegment.Length <= 0)
                    {
                        strSegment = CommandHelper.ExecuteSCLCommandWithData(StringTable.Get(8976), StringTable.Get(8986));
                    }

                    if (strSegment.Length > 0)
                    {
                        int nSegment = 0;
                        if (int.TryParse(strSegment, out nSegment))
                        {
                            uc_QProgramEditor.CurrentSegment = nSegment;
                        }
                    }

                    string strQueue = CommandHelper.ExecuteSCLCommandWithData(StringTable.Get(8998), StringTable.Get(9008));

                    if (strQueue.Length > 0)
                    {
                        int nQueue = 0;
                        if (int.TryParse(strQueue, out nQueue))
                        {
                            uc_QProgramEditor.SetCurrentQueueNumber(uc_QProgramEditor.CurrentSegment, nQueue);
                        }
                    }
                }
                else
                {
                    // With no program running, the queue number of the current segment is reset to
                    // 0.
                    uc_QProgramEditor.SetCurrentQueueNumber(uc_QProgramEditor.CurrentSegment, 0);
                }

                if (_skipStatusTick)
                {
                    _skipStatusTick = false;
                    return;
                }

                #endregion

                #region Tab Pages

                // Tab 0 shows inputs and outputs, tab 3 shows the two monitor values, and tab 4
                // shows the data registers. Other tabs add no queries.
                if (tab_Alarm.SelectedIndex == 0)
                {
                    int nInputCode = 0;
                    _statusCommand = StringTable.Get(9020);
                    _statusReplyPrefix = StringTable.Get(9028);

                    string strInput = AppSettings.CurrentCommunicationWrapper.ExecuteSCLCommandWithData(_statusCommand, _statusReplyPrefix);
                    System.Threading.Thread.Sleep(1);
                    _statusReply = strInput;

                    // Replies are read as binary strings of at least eight characters.
                    // Convert.ToInt32 with base 2 throws on any other character, and the catch
                    // block then logs that exchange.
                    if (strInput.Length >= 8 && !strInput.Contains(StringTable.Get(8936)))
                    {
                        nInputCode = Convert.ToInt32(strInput, 2);
                    }

                    if (_skipStatusTick)
                    {
                        _skipStatusTick = false;
                        return;
                    }

                    // Unlike the other lists, a set bit shows silver and a clear bit shows green.
                    // Example: "00000101" gives 5, so inputs 0 and 2 are silver and the rest are
                    // green.
                    int nInputCount = uc_InputStatus.Count;
                    for (int i = 0; i < nInputCount; i++)
                    {
                        int nBit = Fn.IntPow2(i);

                        if ((nInputCode & nBit) == nBit)
                        {
                            uc_InputStatus.SetStatus(i, StatusList.StatusColor.Silver);
                        }
                        else
                        {
                            uc_InputStatus.SetStatus(i, StatusList.StatusColor.Green);
                        }
                    }

                    if (_skipStatusTick)
                    {
                        _skipStatusTick = false;
                        return;
                    }

                    int nOutputCode = 0;
                    _statusCommand = StringTable.Get(9038);
                    _statusReplyPrefix = StringTable.Get(9046);

                    string strOutput = AppSettings.CurrentCommunicationWrapper.ExecuteSCLCommandWithData(_statusCommand, _statusReplyPrefix);
                    System.Threading.Thread.Sleep(1);
                    _statusReply = strOutput;

                    if (strOutput.Length >= 8 && !strOutput.Contains(StringTable.Get(8936)))
                    {
                        nOutputCode = Convert.ToInt32(strOutput, 2);
                    }

                    // The number of output rows comes from the selected model's OutputCount_NR and
                    // not from the list's own Count.
                    for (int i = 0; i < AppSettings.CurrentSelectedDriveModelInfo.OutputCount_NR; i++)
                    {
                        int nBit = Fn.IntPow2(i);

                        if ((nOutputCode & nBit) == nBit)
                        {
                            uc_OutputStatus.SetStatus(i, StatusList.StatusColor.Silver);
                        }
                        else
                        {
                            uc_OutputStatus.SetStatus(i, StatusList.StatusColor.Green);
                        }
                    }

                    if (_skipStatusTick)
                    {
                        _skipStatusTick = false;
                        return;
                    }
                }
                else if (tab_Alarm.SelectedIndex == 3)
                {
                    // The monitor cache is cleared first so both monitor controls read values from
                    // this tick.
                    MonitorHelper.ClearCache();

                    MonitorParameters parameter1 = (MonitorParameters)uc_SCLTestMonitor1.MonitorParameter;
                    MonitorParameters parameter2 = (MonitorParameters)uc_SCLTestMonitor2.MonitorParameter;

                    uc_SCLTestMonitor1.MonitorValue = MonitorHelper.MonitorMotionParameter(parameter1);
                    uc_SCLTestMonitor2.MonitorValue = MonitorHelper.MonitorMotionParameter(parameter2);
                }
                else if (tab_Alarm.SelectedIndex == 4)
                {
                    UpdateDivValue();
                }

                #endregion
            }
            catch (Exception ex)
            {
                // The message combines the command and reply of the failing step with the
                // exception text.
                AppSettings.Log.Error(string.Format(StringTable.Get(9056), _statusCommand, _statusReply, ex.Message));
            }
            finally
            {
                // When no drive is known, every status, fault and warning row goes silver, polling
                // slows to one second, and the revision and version strings are cleared. A found
                // drive is polled every 200 ms.
                if (!_driveFindStatus)
                {
                    for (int i = 0; i < uc_DriveStatusList.Count; i++)
                    {
                        uc_DriveStatusList.SetStatus(i, StatusList.StatusColor.Silver);
                    }

                    for (int i = 0; i < uc_Faults.Count; i++)
                    {
                        uc_Faults.SetStatus(i, StatusList.StatusColor.Silver);
                    }

                    for (int i = 0; i < uc_Warnings.Count; i++)
                    {
                        uc_Warnings.SetStatus(i, StatusList.StatusColor.Silver);
                    }

                    t_Send.Interval = 1000;
                    SetWorkIndicator(false);
                    uc_DriveSelection.Revision = string.Empty;
                    m_DriveVersion = string.Empty;
                    UpdateControlStates();
                }
                else
                {
                    t_Send.Interval = 200;
                }

                _statusTickRunning = false;
                // The exchange fields are emptied so a later log entry cannot show values from
                // this tick.
                _statusCommand = string.Empty;
                _statusReplyPrefix = string.Empty;
                _statusReply = string.Empty;

                t_Send.Start();
            }
        }

        /// <summary>
        /// Identifies the drive on the link. _driveFindStatus tells whether it answered; the
        /// revision, model and sub-model it reported are kept for RefreshConnectionInfo.
        /// </summary>
        private void CheckConnection()
        {
            // The fields are updated only when the drive answers, so a failed check keeps the
            // previous model numbers.
            string revision = string.Empty;
            int modelNo = 0;
            int subModelNo = 0;
            _driveFindStatus = GetDriveTypeVersionESBFCcode(ref revision, ref modelNo, ref subModelNo);
            if (_driveFindStatus)
            {
                m_DriveVersion = revision;
                _modelNoIDForFind = modelNo;
                _subModelNoIDForFind = subModelNo;
            }
        }

        /// <summary>
        /// Tells the user that the drive did not answer.
        /// </summary>
        private void ShowConnectionFailed()
        {
            // The message box is modal. Because t_Send is stopped during the tick, no further tick
            // starts while it is open.
            MessageBox.Show(Language.GetMessage(DefinedMessage.DriveDidNotRespond.ToString()), Language.GetMessage(DefinedMessage.Error.ToString()), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// The status poll talks SCL; a drive that announced itself with its ACL identification
        /// frame is switched back to SCL mode.
        /// </summary>
        private void InitializeDriveAfterConnected()
        {
            CommandHelper.ForceToSCLMode();
        }

        /// <summary>
        /// Returns true only when an upload was started. With the dialog turned on, the user
        /// decides. Otherwise AutomaticalUploadWhenReconnect decides alone. With both settings off,
        /// nothing is uploaded and false is returned.
        /// </summary>
        private bool UploadAfterReconnect()
        {
            if (AppSettings.ShowDialogWhenReconnect)
            {
                string strMessage = Language.GetMessage(DefinedMessage.UploadConfirmWhenConnected.ToString());
                string strCaption = Language.GetMessage(DefinedMessage.Confirm.ToString());

                // The dialog opens with the current reconnect settings. The Q program option is
                // visible only for Q drive models.
                AskUploadWhenReconnectForm frmAskUpload = new AskUploadWhenReconnectForm();
                frmAskUpload.Owner = this;
                frmAskUpload.Caption = strCaption;
                frmAskUpload.Message = strMessage;
                frmAskUpload.ShowDialogNextTime = AppSettings.ShowDialogWhenReconnect;
                frmAskUpload.AutomaticalUpload = AppSettings.AutomaticalUploadWhenReconnect;
                frmAskUpload.UploadQProgramChecked = AppSettings.UploadQProgramWhenReconnect;
                frmAskUpload.UploadQProgramVisible = AppSettings.CurrentSelectedDriveModelInfo.IsQDrive_YN;

                // Only a Yes result counts as a request to upload. Any other way of closing the
                // dialog means no upload.
                bool bUpload = frmAskUpload.ShowDialog() == DialogResult.Yes;

                if (bUpload)
                {
                    // Pending window messages are processed before the upload handlers run.
                    Application.DoEvents();

                    // The full upload runs only for a Q drive whose Q program option is checked.
                    // Every other case uploads the configuration alone.
                    if (AppSettings.CurrentSelectedDriveModelInfo.IsQDrive_YN && frmAskUpload.UploadQProgramChecked)
                    {
                        UploadAll_Click(null, null);
                    }
                    else
                    {
                        UploadConfig_Click(null, null);
                    }
                }

                // The dialog's choices are saved whether or not the user uploaded, so clearing
                // "show next time" switches to the automatic setting from the next reconnect.
                AppSettings.ShowDialogWhenReconnect = frmAskUpload.ShowDialogNextTime;
                AppSettings.AutomaticalUploadWhenReconnect = frmAskUpload.AutomaticalUpload;
                AppSettings.UploadQProgramWhenReconnect = frmAskUpload.UploadQProgramChecked;
                frmAskUpload.Dispose();

                return bUpload;
            }

            if (AppSettings.AutomaticalUploadWhenReconnect)
            {
                if (AppSettings.CurrentSelectedDriveModelInfo.IsQDrive_YN && AppSettings.UploadQProgramWhenReconnect)
                {
                    UploadAll_Click(null, null);
                }
                else
                {
                    UploadConfig_Click(null, null);
                }

                return true;
            }

            return false;
        }

        #endregion

        #region UI-Create Project File

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitialGrd_DataRegister()
        {
            #region Normal Format

            // The grid is editable but cannot be sorted or resized. Row 0 is the header, leaving
            // seven data rows. Column 0 holds the names that UpdateDivValue queries, and column 2
            // receives the values it reads.
            grd_DataRegister.Editable = EditableSettings.flexEDKbdMouse;
            grd_DataRegister.Sort = SortSettings.flexSortNone;
            grd_DataRegister.ShowSortPosition = ShowSortPositionEnum.None;
            grd_DataRegister.AllowResizing = AllowResizingEnum.None;
            grd_DataRegister.AllowSorting = AllowSortingEnum.None;

            grd_DataRegister.Cols = 3;
            grd_DataRegister.Rows = 8;

            grd_DataRegister.FixedRows = 1; //設固定列為1
            grd_DataRegister.FixedCols = 0;
            // Row and Col set to -1 leave no cell selected.
            grd_DataRegister.Row = -1;
            grd_DataRegister.Col = -1;

            grd_DataRegister.set_ColComboList(1, "...");

            grd_DataRegister.set_Cell(CellPropertySettings.flexcpText, 0, 0, StringTable.Get(9192));
            grd_DataRegister.set_Cell(CellPropertySettings.flexcpText, 0, 1, StringTable.Get(9200));
            grd_DataRegister.set_Cell(CellPropertySettings.flexcpText, 0, 2, StringTable.Get(9230));

            grd_DataRegister.set_ColAlignment(0, AlignmentSettings.flexAlignLeftCenter);
            grd_DataRegister.set_ColAlignment(1, AlignmentSettings.flexAlignLeftCenter);
            // Column 2 shows the values read back, so it is right-aligned.
            grd_DataRegister.set_ColAlignment(2, AlignmentSettings.flexAlignRightCenter);

            //設定欄寬.
            grd_DataRegister.set_ColWidth(0, 25);
            grd_DataRegister.set_ColWidth(1, 120);
            grd_DataRegister.set_ColWidth(2, 75);

            #endregion
        }
        #endregion

        #region UI-Manual Control Command Interface

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateDivValue()
        {
            // Collects the distinct names in column 0 of the data rows. The dictionary drops
            // duplicates, and the list keeps them in first-seen order. Rows "1", "2", "1" send
            // only two queries.
            Dictionary<string, string> dictCMD = new Dictionary<string, string>();
            List<string> listCMD = new List<string>();

            for (int i = 1; i < grd_DataRegister.Rows; i++)
            {
                string strTempCMD = grd_DataRegister.get_Cell(CellPropertySettings.flexcpText, i, 0).ToString();

                if (!dictCMD.ContainsKey(strTempCMD))
                {
                    listCMD.Add(strTempCMD);
                    dictCMD.Add(strTempCMD, string.Empty);
                }
            }

            // Old bytes are discarded so the first reply is not confused with an earlier answer.
            AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();

            string strInput = string.Empty;
            string strRefSCLCommand = string.Empty;
            string strValue = string.Empty;

            foreach (string item in listCMD)
            {
                // Example: item "5" sends "DI 5?" and expects a reply that begins "I DI(5)".
                strInput = string.Format("DI {0}?", item);
                strRefSCLCommand = string.Format("I DI({0})", item);

                strValue = CommandHelper.ExecuteSCLCommandWithData(strInput, strRefSCLCommand);

                System.Threading.Thread.Sleep(10);

                // 问答出现‘?’解决方法符合SCL编程手册.
                if (System.Text.RegularExpressions.Regex.IsMatch(strValue, "\\?"))
                {
                    strValue = CommandHelper.ExecuteSCLCommandWithData(strInput, strRefSCLCommand);

                    System.Threading.Thread.Sleep(10);
                }

                // An empty reply leaves the stored value as string.Empty, which then clears that
                // row's value column.
                if (strValue.Length > 0)
                {
                    dictCMD[item] = strValue;
                }
            }

            // Every data row is written, because every name in column 0 is in the dictionary. Rows
            // with the same name show the same value.
            for (int i = 1; i < grd_DataRegister.Rows; i++)
            {
                string strCMDname = grd_DataRegister.get_Cell(CellPropertySettings.flexcpText, i, 0).ToString();

                if (dictCMD.ContainsKey(strCMDname))
                {
                    grd_DataRegister.set_Cell(CellPropertySettings.flexcpText, i, 2, dictCMD[strCMDname]);
                }
            }
        }

        #endregion
    }
}
