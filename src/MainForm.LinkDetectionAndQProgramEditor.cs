/*
 * Detects the serial and checksum settings of a connected drive, reads its identification frame,
 * and moves Q program segments between the drive and an embedded editor.
 * DetectCommunicationSettings tries baud rates and checksum modes until the drive answers with a
 * revision string. ProcessReceivedData collects serial bytes in _receiveFrameBuffer, realigns them
 * with SynchronizeReceiveBuffer and takes one identification frame out of them.
 * _identificationFrameReceived links the two: detection clears it on a match and a received frame
 * sets it. LoadQProgrammerEditor must run before the editor handlers, since it creates
 * uc_QProgramEditor and hooks its events; the download and upload handlers stop t_Send while they
 * talk to the drive and start it again in finally.
 */
using ELLATRO.Communication;
using ELLATRO.ControlHelper;
using ELLATRO.CRC;
using ELLATRO.Globalization;
using ELLATRO.STConfigurator.BLL;
using ELLATRO.STConfigurator.Common;
using ELLATRO.STConfigurator.Model;
using ELLATRO.Utility;
using ELLATRO.WinControl;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ELLATRO.STConfigurator.AppMain
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Tries baud rates from 9600 up to 115200 and, at each rate, four checksum modes, until a
        /// CmdM22 reply matches the revision pattern. The first match sets _linkSettingsDetected,
        /// and the wrapper keeps that rate and checksum mode. Any exception is swallowed by the
        /// empty catch, so the wrapper keeps whatever rate and mode were set last.
        /// </summary>
        private void DetectCommunicationSettings()
        {
            try
            {
                int num = 0;
                string value2 = string.Empty;
                // The method exits before probing if the reconnect thread has stopped, if
                // _driveFindStatus is set, if the port is closed or if no communication type is chosen.
                // Each inner loop checks the same flags again, so the probe stops soon after any
                // of them changes.
                if (m_ReconnectThreadStopped || _driveFindStatus || !AppSettings.CurrentCommunicationWrapper.IsOpen || uc_CommunicationSettingsMSeries.CommunicationType == WinControl.CommunicationSettingsLite.EnumCommunicationTypeEx.None)
                {
                    return;
                }
                if (uc_CommunicationSettingsMSeries.CommunicationType == WinControl.CommunicationSettingsLite.EnumCommunicationTypeEx.SerialPort)
                {
                    // Example: a drive at 38400 with Hex checksum fails at num 0 and 1. At num 2
                    // the inner loop matches at i = 3, the repeated query at the end of the loop
                    // matches too, and the method leaves 38400 with Hex set.
                    for (num = 0; num <= 5; num++)
                    {
                        if (m_ReconnectThreadStopped || _driveFindStatus || !AppSettings.CurrentCommunicationWrapper.IsOpen)
                        {
                            break;
                        }
                        switch (num)
                        {
                            case 0:
                                AppSettings.CurrentCommunicationWrapper.BaudRate = 9600;
                                break;
                            case 1:
                                AppSettings.CurrentCommunicationWrapper.BaudRate = 19200;
                                break;
                            case 2:
                                AppSettings.CurrentCommunicationWrapper.BaudRate = 38400;
                                break;
                            case 3:
                                AppSettings.CurrentCommunicationWrapper.BaudRate = 57600;
                                break;
                            case 4:
                                AppSettings.CurrentCommunicationWrapper.BaudRate = 115200;
                                break;
                        }
                        // At each rate CmdM21 is sent with checksums off, after a 2 ms pause. The
                        // code then waits 100 ms before the first revision query.
                        System.Threading.Thread.Sleep(2);
                        AppSettings.CurrentCommunicationWrapper.UseCheckSum = false;
                        AppSettings.CurrentCommunicationWrapper.SendSCLCommand(ComProtocalM.CmdM21);
                        System.Threading.Thread.Sleep(100);
                        value2 = string.Empty;
                        // Serial probing tries the modes in the order off, Binary, Normal, Hex.
                        // This is not the order used for non-serial links below. A match breaks
                        // only this inner loop and leaves the matching mode set on the wrapper.
                        for (int i = 0; i < 4; i++)
                        {
                            if (m_ReconnectThreadStopped || _driveFindStatus || !AppSettings.CurrentCommunicationWrapper.IsOpen)
                            {
                                return;
                            }
                            switch (i)
                            {
                                case 0:
                                    AppSettings.CurrentCommunicationWrapper.UseCheckSum = false;
                                    break;
                                case 1:
                                    AppSettings.CurrentCommunicationWrapper.UseCheckSum = true;
                                    AppSettings.CurrentCommunicationWrapper.CheckSumFormat = CheckSumFormat.Binary;
                                    break;
                                case 2:
                                    AppSettings.CurrentCommunicationWrapper.UseCheckSum = true;
                                    AppSettings.CurrentCommunicationWrapper.CheckSumFormat = CheckSumFormat.Normal;
                                    break;
                                case 3:
                                    AppSettings.CurrentCommunicationWrapper.UseCheckSum = true;
                                    AppSettings.CurrentCommunicationWrapper.CheckSumFormat = CheckSumFormat.Hex;
                                    break;
                            }
                            // Only a revision reply such as "V107030A#" counts as an answer.
                            value2 = AppSettings.CurrentCommunicationWrapper.ExecuteSCLCommandWithResponse(ComProtocalM.CmdM22, 50);
                            if (Regex.IsMatch(value2, @"[vV].+#"))
                            {
                                _linkSettingsDetected = true;
                                _identificationFrameReceived = false;
                                break;
                            }
                            System.Threading.Thread.Sleep(1);
                        }
                        // The revision is asked once more with the mode the inner loop left: the
                        // matching one after a hit, or Hex after four misses. Only a match here
                        // ends the baud loop. So a rate is kept only when this second query also
                        // answers, even if the inner loop already set _linkSettingsDetected.
                        value2 = AppSettings.CurrentCommunicationWrapper.ExecuteSCLCommandWithResponse(ComProtocalM.CmdM22, 50);
                        if (Regex.IsMatch(value2, @"[vV].+#"))
                        {
                            _linkSettingsDetected = true;
                            _identificationFrameReceived = false;
                            break;
                        }
                        System.Threading.Thread.Sleep(10);
                        // Once the 115200 attempt (num 4) has failed, the wrapper is set back to
                        // 9600 with checksums off before returning. A failed serial probe
                        // therefore leaves the default settings in place.
                        if (num >= 4)
                        {
                            AppSettings.CurrentCommunicationWrapper.BaudRate = 9600;
                            AppSettings.CurrentCommunicationWrapper.UseCheckSum = false;
                            return;
                        }
                    }
                    return;
                }
                // For non-serial links only the checksum mode is cycled, in the order off, Normal,
                // Binary, Hex, and no command is sent, so no reply marks the link found. The mode
                // left set afterwards is Hex.
                for (int j = 0; j < 4; j++)
                {
                    if (m_ReconnectThreadStopped || _driveFindStatus || !AppSettings.CurrentCommunicationWrapper.IsOpen)
                    {
                        return;
                    }
                    switch (j)
                    {
                        case 0:
                            AppSettings.CurrentCommunicationWrapper.UseCheckSum = false;
                            break;
                        case 1:
                            AppSettings.CurrentCommunicationWrapper.UseCheckSum = true;
                            AppSettings.CurrentCommunicationWrapper.CheckSumFormat = CheckSumFormat.Normal;
                            break;
                        case 2:
                            AppSettings.CurrentCommunicationWrapper.UseCheckSum = true;
                            AppSettings.CurrentCommunicationWrapper.CheckSumFormat = CheckSumFormat.Binary;
                            break;
                        case 3:
                            AppSettings.CurrentCommunicationWrapper.UseCheckSum = true;
                            AppSettings.CurrentCommunicationWrapper.CheckSumFormat = CheckSumFormat.Hex;
                            break;
                    }
                    System.Threading.Thread.Sleep(1);
                }
                if (Regex.IsMatch(value2, @"[vV].+#"))
                {
                    _linkSettingsDetected = true;
                    _identificationFrameReceived = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// _driveFindStatus drives most enable states, and btn_ConnectionMSeries always takes the opposite value.
        /// While a Q program or a script is running, every program action is disabled regardless of
        /// _driveFindStatus.
        /// </summary>
        private void UpdateControlStates()
        {
            btn_ConfigEthernet.Enabled = _driveFindStatus;
            btn_InitializeMSeries.Enabled = _driveFindStatus;
            btn_HelpMSeries.Enabled = _driveFindStatus;
            btn_Action_M.Enabled = _driveFindStatus;
            btn_DriveMonitor.Enabled = _driveFindStatus;
            btn_ConnectionMSeries.Enabled = !_driveFindStatus;
            // The SCL terminal is enabled in both cases, whether or not a drive was found.
            uc_SCLTerminal.Enabled = true;
            if (AppSettings.IsExecutingQProgram || AppSettings.IsRunningScript)
            {
                btn_ImportCurrentConfigurationFromDrive.Enabled = false;
                btn_SaveConfigurationFileToDriveAndBurn.Enabled = false;
                btn_QProgram_Upload.Enabled = false;
                btn_QProgram_Download.Enabled = false;
                btn_ResetDrive.Enabled = false;
                btn_Firmware.Enabled = false;
                btn_DownLoad_M.Enabled = false;
                btn_Upload_M.Enabled = false;
                btn_Upgrade_M.Enabled = false;
                btn_SetPassword.Enabled = false;
                btn_Script.Enabled = false;
                btn_QProgram_Execute.Enabled = false;
                MemoryMapLiteMenuItem.Enabled = false;
                btn_QProgram_ClearProgram.Enabled = false;
                btn_QProgram_SetPassword.Enabled = false;
                // Editor segments are numbered 1 to 12, hence i + 1. Only the per-segment execute,
                // upload, download and clear buttons are touched here.
                for (int i = 0; i < 12; i++)
                {
                    uc_QProgramEditor.SetExecuteButtonEnable(i + 1, false);
                    uc_QProgramEditor.SetUploadButtonEnable(i + 1, false);
                    uc_QProgramEditor.SetDownloadButtonEnable(i + 1, false);
                    uc_QProgramEditor.SetClearButtonEnable(i + 1, false);
                }
            }
            else
            {
                btn_ImportCurrentConfigurationFromDrive.Enabled = _driveFindStatus;
                btn_SaveConfigurationFileToDriveAndBurn.Enabled = _driveFindStatus;
                btn_Firmware.Enabled = _driveFindStatus;
                btn_DownLoad_M.Enabled = _driveFindStatus;
                btn_Upload_M.Enabled = _driveFindStatus;
                btn_ResetDrive.Enabled = _driveFindStatus;
                btn_Upgrade_M.Enabled = _driveFindStatus;
                btn_QProgram_Upload.Enabled = _driveFindStatus;
                btn_QProgram_Download.Enabled = _driveFindStatus;
                btn_Upgrade_M.Enabled = _driveFindStatus;
                btn_SetPassword.Enabled = _driveFindStatus;
                btn_Script.Enabled = _driveFindStatus;
                btn_QProgram_Execute.Enabled = _driveFindStatus;
                btn_QProgram_ClearProgram.Enabled = _driveFindStatus;
                btn_QProgram_SetPassword.Enabled = _driveFindStatus;
                MemoryMapLiteMenuItem.Enabled = _driveFindStatus;
                for (int j = 0; j < 12; j++)
                {
                    uc_QProgramEditor.SetExecuteButtonEnable(j + 1, _driveFindStatus);
                    uc_QProgramEditor.SetUploadButtonEnable(j + 1, _driveFindStatus);
                    uc_QProgramEditor.SetDownloadButtonEnable(j + 1, _driveFindStatus);
                    uc_QProgramEditor.SetClearButtonEnable(j + 1, _driveFindStatus);
                }
            }
            // Stop is enabled only while a Q program is executing and _driveFindStatus is set.
            btn_QProgram_Stop.Enabled = _driveFindStatus && AppSettings.IsExecutingQProgram;
        }

        /// <summary>
        /// Unlike UpdateControlStates, this sets btn_ConnectionMSeries and the terminal to the same value as
        /// the other controls.
        /// </summary>
        private void SetConnectionControlsEnabled(bool enabled)
        {
            btn_ConfigEthernet.Enabled = enabled;
            btn_InitializeMSeries.Enabled = enabled;
            btn_HelpMSeries.Enabled = enabled;
            btn_Action_M.Enabled = enabled;
            btn_DriveMonitor.Enabled = enabled;
            btn_ConnectionMSeries.Enabled = enabled;
            uc_SCLTerminal.Enabled = enabled;
        }

        /// <summary>
        /// Leaves the buffer either shorter than 10 bytes or starting with a complete frame whose
        /// CRC matches. ProcessReceivedData relies on this when it tests only the header bytes.
        /// </summary>
        private void SynchronizeReceiveBuffer(List<byte> buf)
        {
            byte b = 0;
            // A frame is 10 bytes: 255 and 200 as a header, then 7 data bytes, with byte 9 holding
            // the CRC8 of bytes 0 to 8. Leading bytes are dropped one at a time until the buffer
            // starts with a header whose CRC matches, or until fewer than 10 bytes remain. The
            // method works on _receiveFrameBuffer directly and does not read its argument.
            while (_receiveFrameBuffer.Count >= 10)
            {
                if (_receiveFrameBuffer[0] == 255 && _receiveFrameBuffer[1] == 200)
                {
                    b = CRC8.CalculateCRC(_receiveFrameBuffer.ToArray(), 0, 9);
                    if (_receiveFrameBuffer[9] != b)
                    {
                        // A header with a bad CRC costs only its first byte. A real header that
                        // starts inside those ten bytes is therefore still found on a later pass.
                        _receiveFrameBuffer.RemoveAt(0);
                        continue;
                    }
                    break;
                }
                _receiveFrameBuffer.RemoveAt(0);
            }
        }

        private void ProcessReceivedData(List<byte> buf)
        {
            // Only serial links are framed here. Bytes that arrive on other link types are dropped
            // and never reach the buffer.
            if (AppSettings.CurrentCommunicationWrapper.CommunicationType != CommunicationType.SerialPort)
            {
                return;
            }
            // Bytes are appended to the shared buffer, so a frame split across several calls is
            // assembled over those calls.
            _receiveFrameBuffer.AddRange(buf);
            SynchronizeReceiveBuffer(_receiveFrameBuffer);
            // After synchronising, a buffer of ten or more bytes that starts with 255, 200 also
            // has a matching CRC. This test alone therefore marks a complete, checked frame.
            if (_receiveFrameBuffer.Count >= 10 && _receiveFrameBuffer[0] == 255 && _receiveFrameBuffer[1] == 200)
            {
                // t_Send is stopped and _skipStatusTick is set before the frame is handled. t_Send
                // is started again only after CmdM2 has been sent and the 200 ms sleep has passed.
                t_Send.Stop();
                _skipStatusTick = true;
                TimeHelper.Delay(400, false);
                // Bytes 2 and 3 form a big-endian model number. For example, 0x01 and 0x2C give 1
                // * 256 + 44 = 300.
                _modelNoIDForFind = _receiveFrameBuffer[2] * 256 + _receiveFrameBuffer[3];
                _subModelNoIDForFind = _receiveFrameBuffer[4];
                _rs485AddressForFind = ByteHelper.Bytes2String(_receiveFrameBuffer.ToArray(), 5, 1);
                // The frame's RS485 address is adopted only when the user left the address field
                // blank and the sub-model is 1 or 2. In every other case the wrapper keeps its
                // current address.
                if (uc_CommunicationSettingsMSeries.RS485Address.Trim().Length == 0 && (_subModelNoIDForFind == 1 || _subModelNoIDForFind == 2))
                {
                    AppSettings.CurrentCommunicationWrapper.RS485Address = _rs485AddressForFind;
                }
                // m_DriveVersion is emptied before CmdM2 is sent, so no value from an earlier
                // drive stays in it.
                m_DriveVersion = string.Empty;
                AppSettings.CurrentCommunicationWrapper.SendACLCommand(ComProtocalM.CmdM2);
                _identificationFrameReceived = true;
                System.Threading.Thread.Sleep(200);
                t_Send.Start();
                // Only the ten frame bytes are removed; anything after them stays for the next
                // call. One call therefore handles at most one frame.
                _receiveFrameBuffer.RemoveRange(0, 10);
            }
        }

        /// <summary>
        /// Each call creates a new editor, adds it to tabPage1 and hooks its six events. The field
        /// then refers to the newest editor.
        /// </summary>
        public void LoadQProgrammerEditor()
        {
            uc_QProgramEditor = new QProgramPlatform.QProgramEditor();
            uc_QProgramEditor.SetDatabase(ConfigurationManager.AppSettings["PathQueueDatabase"]);
            uc_QProgramEditor.SetModelNo(30, 1);
            // The editor sits 3 pixels below pnl_QProgrammer and takes the rest of the tab's
            // client height. For example, a 600-pixel client height with a 40-pixel panel gives
            // 600 - 40 - 3 = 557. The four-side anchor keeps it filling the tab when the tab is
            // resized.
            uc_QProgramEditor.Location = new System.Drawing.Point(0, pnl_QProgrammer.Height + 3);
            uc_QProgramEditor.Width = tabPage1.ClientSize.Width;
            uc_QProgramEditor.Height = tabPage1.ClientSize.Height - pnl_QProgrammer.Height - 3;
            uc_QProgramEditor.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            tabPage1.Controls.Add(uc_QProgramEditor);
            uc_QProgramEditor.DownloadButtonClick += QProgramEditor_DownloadButtonClick;
            uc_QProgramEditor.UploadButtonClick += QProgramEditor_UploadButtonClick;
            uc_QProgramEditor.ExecuteButtonClick += QProgramEditor_ExecuteButtonClick;
            uc_QProgramEditor.ClearButtonClick += QProgramEditor_ClearButtonClick;
            uc_QProgramEditor.OpenButtonClick += cmd_OpenQSegmentFile_OnClick;
            uc_QProgramEditor.SaveButtonClick += cmd_SaveQSegmentFile_OnClick;
        }

        /// <summary>
        /// Validates the selected segment, then sends its lines to the drive one at a time, framed
        /// by CmdM1849 and CmdM1047 before and CmdM101 in finally. It ends by saving them with
        /// ExecuteQueueSave. The segment comes from CurrentSelectSegment, not from e.Index.
        /// </summary>
        private void QProgramEditor_DownloadButtonClick(object sender, QProgramPlatform.ButtonEventArgs e)
        {
            string commandList = string.Empty;
            int problemLineNo = 0;
            // problemLineNo comes back 1-based, hence the - 1 when the failing command is taken
            // from the list for the message. Answering No returns before any button is disabled or
            // t_Send is stopped.
            QProgramPlatform.Enums.ProgramLineValidation programLineValidation = uc_QProgramEditor.CheckProgram(uc_QProgramEditor.CurrentSelectSegment, ref problemLineNo);
            if (programLineValidation != QProgramPlatform.Enums.ProgramLineValidation.OK)
            {
                commandList = $"Segment({uc_QProgramEditor.CurrentSelectSegment})\nLine({problemLineNo})\nThere is error in command({uc_QProgramEditor.GetCommandList(uc_QProgramEditor.CurrentSelectSegment, ref commandList)[problemLineNo - 1]}).";
                if (MessageBox.Show(commandList + "\n\nDo you want to continue to download to drive?", "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No)
                {
                    return;
                }
            }
            // During the transfer, upload, download and execute are disabled for all 12 segments.
            // The clear buttons are left as they are.
            for (int i = 1; i <= 12; i++)
            {
                uc_QProgramEditor.SetUploadButtonEnable(i, enable: false);
                uc_QProgramEditor.SetDownloadButtonEnable(i, enable: false);
                uc_QProgramEditor.SetExecuteButtonEnable(i, enable: false);
            }
            uc_QProgramEditor.SetDownloadButtonEnable(uc_QProgramEditor.CurrentSelectSegment, enable: false);
            t_Send.Stop();
            System.Threading.Thread.Sleep(100);
            List<string> commandList2 = uc_QProgramEditor.GetCommandList(uc_QProgramEditor.CurrentSelectSegment, ref commandList);
            List<string> list = new List<string>();
            // Text from the first ';' on is cut off in place in commandList2, so "MV 1;move"
            // becomes "MV 1". Collection stops at the first line that is empty after cutting, so
            // later lines are never sent. From here on problemLineNo holds the ';' position, not a
            // line number.
            for (int j = 0; j < commandList2.Count; j++)
            {
                if ((problemLineNo = commandList2[j].IndexOf(';')) >= 0)
                {
                    commandList2[j] = commandList2[j].Substring(0, problemLineNo);
                }
                if (commandList2[j].Length <= 0)
                {
                    break;
                }
                list.Add(commandList2[j]);
            }
            try
            {
                // Pending input is read and discarded first, so an old reply is not taken as the
                // answer to the first downloaded line.
                AppSettings.CurrentCommunicationWrapper.ReadExisting();
                AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
                CommandHelper.ExecuteSCLCommand(ComProtocalM.CmdM1849);
                System.Threading.Thread.Sleep(1);
                string format = string.Empty;
                string commandText = string.Empty;
                int num = -1;
                // With no lines to send, only CmdM1849 and the CmdM101 in finally reach the drive,
                // and nothing is saved.
                if (list.Count > 0)
                {
                    CommandHelper.ExecuteSCLCommand(ComProtocalM.CmdM1047);
                    System.Threading.Thread.Sleep(1);
                    int j;
                    // This loop walks commandList2 again. Its entries were already cut at ';', so
                    // it stops at the same first empty line as the collection above and sends
                    // exactly the lines counted in list.
                    for (j = 0; j < commandList2.Count; j++)
                    {
                        num = commandList2[j].IndexOf(';');
                        commandText = ((num < 0) ? commandList2[j] : commandList2[j].Substring(0, num));
                        if (commandText.Length == 0)
                        {
                            break;
                        }
                        string text = CommandHelper.ExecuteSCLCommandWithResponse(commandText);
                        if (text.Length == 0)
                        {
                            // Line numbers in the messages are 1-based (j + 1). Each failure path
                            // sends CmdM101, re-enables the buttons, restarts t_Send and returns.
                            // The finally block then runs as well and repeats those steps.
                            format = string.Format("Download cmd fail on line({0}).  (No response)", j + 1);
                            MessageBox.Show(format, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            CommandHelper.ExecuteSCLCommand(ComProtocalM.CmdM101);
                            for (int i = 1; i <= 12; i++)
                            {
                                uc_QProgramEditor.SetUploadButtonEnable(i, enable: true);
                                uc_QProgramEditor.SetDownloadButtonEnable(i, enable: true);
                                uc_QProgramEditor.SetExecuteButtonEnable(i, enable: true);
                            }
                            t_Send.Start();
                            return;
                        }
                        if (text.Length == 0)
                        {
                            format = string.Format("Download cmd fail on line({0}).  (No response)", j + 1);
                            MessageBox.Show(format, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            CommandHelper.ExecuteSCLCommand(ComProtocalM.CmdM101);
                            for (int i = 1; i <= 12; i++)
                            {
                                uc_QProgramEditor.SetUploadButtonEnable(i, enable: true);
                                uc_QProgramEditor.SetDownloadButtonEnable(i, enable: true);
                                uc_QProgramEditor.SetExecuteButtonEnable(i, enable: true);
                            }
                            t_Send.Start();
                            return;
                        }
                        // A reply ending in '%' fails the line. A reply ending in '*' passes this
                        // check and the next one.
                        if (text[text.Length - 1] != '*' && text[text.Length - 1] == '%')
                        {
                            format = string.Format("Download cmd fail on line({0}).\n(percentage sign responded)", j + 1);
                            MessageBox.Show(format, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            CommandHelper.ExecuteSCLCommand(ComProtocalM.CmdM101);
                            for (int i = 1; i <= 12; i++)
                            {
                                uc_QProgramEditor.SetUploadButtonEnable(i, enable: true);
                                uc_QProgramEditor.SetDownloadButtonEnable(i, enable: true);
                                uc_QProgramEditor.SetExecuteButtonEnable(i, enable: true);
                            }
                            t_Send.Start();
                            return;
                        }
                        // A reply without a trailing '*' fails only when it begins with '/' or '?'
                        // followed by a digit. Any other non-empty reply is accepted and the next
                        // line is sent.
                        if (text[text.Length - 1] != '*' && Regex.IsMatch(text, "^[/?]\\d.*"))
                        {
                            format = string.Format("Download cmd fail on line({0}).  (No Star char)", j + 1);
                            MessageBox.Show(format, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            CommandHelper.ExecuteSCLCommand(ComProtocalM.CmdM101);
                            for (int i = 1; i <= 12; i++)
                            {
                                uc_QProgramEditor.SetUploadButtonEnable(i, enable: true);
                                uc_QProgramEditor.SetDownloadButtonEnable(i, enable: true);
                                uc_QProgramEditor.SetExecuteButtonEnable(i, enable: true);
                            }
                            t_Send.Start();
                            return;
                        }
                    }
                    // The segment is saved only after every line has received an accepted reply,
                    // because each failure returns before this point.
                    QueryUploadResponse queryUploadResponse = CommandHelper.ExecuteQueueSave(uc_QProgramEditor.CurrentSelectSegment);
                    if (queryUploadResponse == QueryUploadResponse.PasswordProtected)
                    {
                        string message = Language.GetMessage(AppEnum.DefinedMessage.PasswordProtected.ToString());
                        string caption = Language.GetMessage(AppEnum.DefinedMessage.Error.ToString());
                        MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // If the save is not refused for a password, leftover input is read and
                        // the method waits 500 ms before finally runs.
                        AppSettings.CurrentCommunicationWrapper.ReadExisting();
                        System.Threading.Thread.Sleep(500);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Runs on every exit from the try block, including the early returns and caught
                // exceptions. This restores the segment buttons, sends CmdM101 and restarts
                // t_Send.
                for (int i = 1; i <= 12; i++)
                {
                    uc_QProgramEditor.SetUploadButtonEnable(i, enable: true);
                    uc_QProgramEditor.SetDownloadButtonEnable(i, enable: true);
                    uc_QProgramEditor.SetExecuteButtonEnable(i, enable: true);
                }
                CommandHelper.ExecuteSCLCommand(ComProtocalM.CmdM101);
                t_Send.Start();
            }
        }

        /// <summary>
        /// Reads segment CurrentSelectSegment from the drive with ExecuteQueueUpload, passing 1500,
        /// and puts the lines into editor segment e.Index. It does not disable the segment buttons
        /// before the transfer, but finally enables them.
        /// </summary>
        private void QProgramEditor_UploadButtonClick(object sender, QProgramPlatform.ButtonEventArgs e)
        {
            t_Send.Stop();
            System.Threading.Thread.Sleep(100);
            try
            {
                List<string> CommandList = new List<string>();
                QueryUploadResponse queryUploadResponse = AppSettings.CurrentCommunicationWrapper.ExecuteQueueUpload(uc_QProgramEditor.CurrentSelectSegment, ref CommandList, 1500);
                // A password refusal, any other non-success answer and an empty successful upload
                // each end in a message. Only a successful, non-empty upload changes the editor.
                if (queryUploadResponse == QueryUploadResponse.PasswordProtected)
                {
                    string message = Language.GetMessage(AppEnum.DefinedMessage.PasswordProtected.ToString());
                    string caption = Language.GetMessage(AppEnum.DefinedMessage.Error.ToString());
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (queryUploadResponse != QueryUploadResponse.Success)
                {
                    MessageBox.Show(Language.GetMessage(AppEnum.DefinedMessage.DriveDidNotRespond.ToString()), Language.GetMessage(AppEnum.DefinedMessage.Error.ToString()), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (CommandList.Count == 0)
                {
                    string message2 = Language.GetMessage(AppEnum.DefinedMessage.NoProgram.ToString());
                    string caption2 = Language.GetMessage(AppEnum.DefinedMessage.Info.ToString());
                    MessageBox.Show(message2, caption2, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    uc_QProgramEditor.SetCommandList(e.Index, CommandList);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Language.GetMessage(AppEnum.DefinedMessage.Error.ToString()), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Re-enables the buttons and restarts t_Send whether the upload succeeded, failed
                // or threw.
                for (int i = 1; i <= 12; i++)
                {
                    uc_QProgramEditor.SetUploadButtonEnable(i, enable: true);
                    uc_QProgramEditor.SetDownloadButtonEnable(i, enable: true);
                    uc_QProgramEditor.SetExecuteButtonEnable(i, enable: true);
                }
                t_Send.Start();
            }
        }

        private void QProgramEditor_ExecuteButtonClick(object sender, QProgramPlatform.ButtonEventArgs e)
        {
            // For segment 3 this sends "_S3T". The flag is set before UpdateControlStates, so that
            // call disables the program buttons and enables Stop when a drive is found.
            CommandHelper.ExecuteSCLCommand(string.Format("_S{0}T", e.Index));
            AppSettings.IsExecutingQProgram = true;
            UpdateControlStates();
        }

        private void QProgramEditor_ClearButtonClick(object sender, QProgramPlatform.ButtonEventArgs e)
        {
            string message = Language.GetMessage(AppEnum.DefinedMessage.ClearSegmentConfirm.ToString());
            string caption = Language.GetMessage(AppEnum.DefinedMessage.Confirm.ToString());
            string caption2 = Language.GetMessage(AppEnum.DefinedMessage.Info.ToString());
            // Answering No to the first prompt leaves both the editor and the drive untouched.
            if (MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                message = Language.GetMessage(AppEnum.DefinedMessage.ClearNVMemorySegmentConfirm.ToString());
                // The drive is queried with _X{index}T only if both prompts are answered Yes. A
                // response ending in "1" means the segment is running, so it is not cleared.
                if (MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes && CommandHelper.ExecuteSCLCommandWithResponse($"_X{e.Index}T").EndsWith("1"))
                {
                    message = Language.GetMessage(AppEnum.DefinedMessage.CannotClearSegmentWhenRunning.ToString());
                    MessageBox.Show(message, caption2, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // This branch also runs when the second prompt is answered No; only the drive
                    // query is skipped then. Either way only the editor's copy of segment e.Index
                    // is emptied, since no clear command is sent to the drive here.
                    List<string> list = new List<string>();
                    uc_QProgramEditor.SetCommandList(e.Index, list);
                }
            }
        }
    }
}
