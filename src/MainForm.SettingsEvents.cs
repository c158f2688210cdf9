/*
 * Handles the settings controls of the main form. Each input and output option handler marks the
 * project as changed, then returns if _changingControlsByCode shows that code made the change;
 * otherwise it rewrites one line of the input or output status list and may show or hide a
 * dependent panel. Code that writes to these controls raises that flag first, so the handlers and
 * the pulse-filter snapping do not react to those writes. Other handlers open the script, option
 * and brake dialogs and send in-position reset commands. ExecuteSCLCommand sends a typed command
 * through CommandHelper, echoes the request and the reply to the SCL terminal, and turns error
 * replies into entries of AppConst.CommandErrorCode.
 */
using log4net;
using ELLATRO.STConfigurator.Common;
using static ELLATRO.STConfigurator.Common.AppEnum;
using ELLATRO.STConfigurator.Model;
using ELLATRO.Utility;
using System;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using ELLATRO.STConfigurator.BLL;
using ELLATRO.Globalization;
using ELLATRO.WinControl;
using ELLATRO.ControlHelper;
using ELLATRO.CRC;

namespace ELLATRO.STConfigurator.AppMain
{
    public partial class MainForm : Form
    {
        #region Events

        /// <summary>
        /// Keeps input option 1 in step with option 2 and sets the X1 and X2 status lines from
        /// option 2 alone.
        /// </summary>
        void uc_InputOption2_ValueChangedEvent(object o1, EventArgs o2)
        {
            // The dirty flag is set before the code-change check, so changes made by code also
            // mark the project as modified.
            _IsProjectDataDirty = true;

            if (_changingControlsByCode)
            {
                return;
            }

            if (uc_IOSettings.InputOption1 != null && uc_IOSettings.InputOption2 != null)
            {
                InputOption4X3Y_1 v1 = (InputOption4X3Y_1)uc_IOSettings.InputOption1;
                InputOption4X3Y_2 v2 = (InputOption4X3Y_2)uc_IOSettings.InputOption2;

                // The two options belong to different enums, so they are compared by number. When
                // the numbers differ, option 1 takes the member of its own enum with option 2's
                // number; for example, option 2 at 3 makes option 1 the member numbered 3.
                if ((int)v1 != (int)v2)
                {
                    uc_IOSettings.InputOption1 = (InputOption4X3Y_1)v2;
                }

                // NotUsed shows X1 and X2 as 0, and any other choice shows both as 1.
                if (v2 == InputOption4X3Y_2.NotUsed)
                {
                    uc_InputStatus.SetItemText(0, string.Format("{0}:   0", EnumDescription.GetFieldText(InputStatusList4X.X1)));
                    uc_InputStatus.SetItemText(1, string.Format("{0}:   0", EnumDescription.GetFieldText(InputStatusList4X.X2)));
                }
                else
                {
                    uc_InputStatus.SetItemText(0, string.Format("{0}:   1", EnumDescription.GetFieldText(InputStatusList4X.X1)));
                    uc_InputStatus.SetItemText(1, string.Format("{0}:   1", EnumDescription.GetFieldText(InputStatusList4X.X2)));
                }
            }
        }

        void uc_InputOption3_ValueChangedEvent(object o1, EventArgs o2)
        {
            _IsProjectDataDirty = true;

            if (_changingControlsByCode)
            {
                return;
            }

            // Option 3 is cast below, so a null option 3 ends the handler here.
            if (uc_IOSettings.InputOption3 == null)
            {
                return;
            }

            if (this.WorkMode == WorkModeForAll.SCL ||
                this.WorkMode == WorkModeForAll.Modbus)
            {
                if (!ucSCLControlMode.AutoExecuteQProgram)
                {
                    // In the SCL-specific list, NotUsedServoDisabled or a raw value of 0 shows X3
                    // as 1, and anything else shows 0. Both branches return, so the general check
                    // below, which casts to the other enum, does not run.
                    if ((InputOption4X3Y_3_ForSCLMode)uc_IOSettings.InputOption3 == InputOption4X3Y_3_ForSCLMode.NotUsedServoDisabled ||
                        (int)(InputOption4X3Y_3_ForSCLMode)uc_IOSettings.InputOption3 == 0x00)
                    {
                        uc_InputStatus.SetItemText(2, string.Format("{0}:   1", EnumDescription.GetFieldText(InputStatusList4X.X3)));
                        return;
                    }
                    else
                    {
                        uc_InputStatus.SetItemText(2, string.Format("{0}:   0", EnumDescription.GetFieldText(InputStatusList4X.X3)));
                        return;
                    }
                }
            }

            //set status list item text
            if ((InputOption4X3Y_3)uc_IOSettings.InputOption3 == InputOption4X3Y_3.NotUsed)
            {
                // Outside that case, NotUsed shows X3 as 1 and any other choice shows 0. This is
                // the reverse of how X1 and X2 show NotUsed.
                uc_InputStatus.SetItemText(2, string.Format("{0}:   1", EnumDescription.GetFieldText(InputStatusList4X.X3)));
            }
            else
            {
                uc_InputStatus.SetItemText(2, string.Format("{0}:   0", EnumDescription.GetFieldText(InputStatusList4X.X3)));
            }
        }

        void uc_InputOption4_ValueChangedEvent(object o1, EventArgs o2)
        {
            _IsProjectDataDirty = true;

            if (_changingControlsByCode)
            {
                return;
            }

            if (uc_IOSettings.InputOption4 == null)
            {
                return;
            }

            //set status list item text
            InputOption4X3Y_4 v1 = (InputOption4X3Y_4)uc_IOSettings.InputOption4;
            if (v1 == InputOption4X3Y_4.NotUsed)
            {
                uc_InputStatus.SetItemText(3, string.Format("{0}:   1", EnumDescription.GetFieldText(InputStatusList4X.X4)));
            }
            else
            {
                uc_InputStatus.SetItemText(3, string.Format("{0}:   0", EnumDescription.GetFieldText(InputStatusList4X.X4)));
            }
        }

        void uc_OutputOption1_ValueChangedEvent(object o1, EventArgs o2)
        {
            _IsProjectDataDirty = true;

            if (_changingControlsByCode)
            {
                return;
            }

            if (uc_IOSettings.OutputOption1 == null)
            {
                return;
            }

            //set status list item text
            OutputOption4X3Y_1 v1 = (OutputOption4X3Y_1)uc_IOSettings.OutputOption1;
            if (v1 == OutputOption4X3Y_1.NotUsed)
            {
                uc_OutputStatus.SetItemText(0, string.Format("{0}:   0", EnumDescription.GetFieldText(OutputList3Y.Y1)));
            }
            else
            {
                uc_OutputStatus.SetItemText(0, string.Format("{0}:   0", EnumDescription.GetFieldText(OutputList3Y.Y1)));
            }
        }

        void uc_OutputOption2_ValueChangedEvent(object o1, EventArgs o2)
        {
            _IsProjectDataDirty = true;

            if (_changingControlsByCode)
            {
                return;
            }

            if (uc_IOSettings.OutputOption2 != null)
            {
                //set status list item text
                OutputOption4X3Y_2 v1 = (OutputOption4X3Y_2)uc_IOSettings.OutputOption2;
                if (v1 == OutputOption4X3Y_2.NotUsed)
                {
                    uc_OutputStatus.SetItemText(1, string.Format("{0}:   0", EnumDescription.GetFieldText(OutputList3Y.Y2)));
                }
                else
                {
                    uc_OutputStatus.SetItemText(1, string.Format("{0}:   0", EnumDescription.GetFieldText(OutputList3Y.Y2)));
                }

                // Visibility is recomputed on every change: the panel shows only for the two
                // brake-release choices, and picking any other option hides it again.
                panel_BrakeSettings.Visible = v1 == OutputOption4X3Y_2.ClosedToReleaseBrake || v1 == OutputOption4X3Y_2.OpenToReleaseBrake;
            }
        }

        void uc_OutputOption3_ValueChangedEvent(object o1, EventArgs o2)
        {
            _IsProjectDataDirty = true;

            if (_changingControlsByCode)
            {
                return;
            }

            if (uc_IOSettings.OutputOption3 != null)
            {
                //set status list item text
                OutputOption4X3Y_3 v1 = (OutputOption4X3Y_3)uc_IOSettings.OutputOption3;
                if (v1 == OutputOption4X3Y_3.NotUsed)
                {
                    uc_OutputStatus.SetItemText(2, string.Format("{0}:   0", EnumDescription.GetFieldText(OutputList3Y.Y3)));
                }
                else if (v1 == OutputOption4X3Y_3.ClosedWhenMoving || v1 == OutputOption4X3Y_3.OpenWhenMoving)
                {
                    uc_OutputStatus.SetItemText(2, string.Format("{0}:   1", EnumDescription.GetFieldText(OutputList3Y.Y3)));
                }
                else if (v1 == OutputOption4X3Y_3.TachOut)
                {
                    uc_OutputStatus.SetItemText(2, string.Format("{0}:   1", EnumDescription.GetFieldText(OutputList3Y.Y3)));
                }
                else if (v1 == OutputOption4X3Y_3.TimingOut)
                {
                    uc_OutputStatus.SetItemText(2, string.Format("{0}:   1", EnumDescription.GetFieldText(OutputList3Y.Y3)));
                }

                // The extra tach-out settings appear only for TachOut. They are hidden for every
                // other choice, including choices that leave the status text unchanged.
                uc_IOSettings.TachOut3Visible = v1 == OutputOption4X3Y_3.TachOut;
            }
        }

        /// <summary>
        /// Code-driven text changes are ignored. A user edit updates the filter notice, which also
        /// marks the project as changed.
        /// </summary>
        void ntb_PulseCommandFilter_TextChanged(object sender, EventArgs e)
        {
            if (_changingControlsByCode)
            {
                return;
            }

            DisplayCommandFilterNotice();
        }

        /// <summary>
        /// Marks the change and shows the command filter's time constant as the tool tip of its
        /// box.
        /// </summary>
        private void DisplayCommandFilterNotice()
        {
            _IsProjectDataDirty = true;
            // The tool tip shows 1000 / (2π × value), formatted in milliseconds with at most three
            // decimals; for a value of 100 this is about 1.592 ms.
            GlobalToolTip.SetToolTip(nud_MaximumRPM, string.Format("{0:0.###} ms", 1000d / (2d * Math.PI * nud_MaximumRPM.Value)));
        }

        void ntb_PulseEncoderFilter_TextChanged(object sender, EventArgs e)
        {
            // An emptied box reads 0, which has no filter index, so it is left as it is.
            if (_changingControlsByCode || nud_PushinSetting.Value == 0)
            {
                return;
            }

            // Rounds the entered frequency to the nearest value of the form 40000 / (10 * n + 2)
            // and snaps the box to it. For example, 1000 gives (40 - 2) / 10 = 3.8, which rounds
            // to 4, so the box becomes 40000 / 42, about 952.4.
            int filterIndex = Convert.ToInt32((40000d / nud_PushinSetting.Value - 2d) / 10d);
            // The flag is raised around the write so that the change raised by setting Value does
            // not run this snapping again, or any other handler that checks the flag.
            _changingControlsByCode = true;
            // Convert.ToInt32 rounds halves to the even integer, so an index that falls exactly
            // halfway snaps to the even neighbour.
            nud_PushinSetting.Value = 40000d / (10 * filterIndex + 2);
            _changingControlsByCode = false;
        }

        /// <summary>
        /// An edit of the transmit delay only marks the project as changed.
        /// </summary>
        void ntb_TransmitDelay_TextChanged(object sender, EventArgs e)
        {
            _IsProjectDataDirty = true;
        }

        /// <summary>
        /// If a script window is already open it is focused and no second one is created; otherwise
        /// a new one is shown without blocking this form.
        /// </summary>
        private void btn_ScriptForm_Click(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f is ScriptForm)
                {
                    f.Focus();
                    return;
                }
            }
            ScriptForm newForm = new ScriptForm();
            newForm.Show();
        }

        /// <summary>
        /// Brake Settings
        /// </summary>
        private void btn_BrakeSetting_Click(object sender, EventArgs e)
        {
            // The dialog starts from the values in AppSettings, which are copied back only on OK,
            // so Cancel leaves them unchanged.
            BrakeSettingsForm newForm = new BrakeSettingsForm();
            newForm.BrakeDelay = AppSettings.BrakeDelay;
            newForm.BrakeEngage = AppSettings.BrakeEngage;
            if (newForm.ShowDialog() == DialogResult.OK)
            {
                AppSettings.BrakeDelay = newForm.BrakeDelay;
                AppSettings.BrakeEngage = newForm.BrakeEngage;
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            newForm.Dispose();

            // The label is refreshed on both OK and Cancel, so it shows the values AppSettings
            // holds afterwards.
            DisplayBrakeSettings();
        }

        /// <summary>
        /// Display brake settings
        /// </summary>
        protected void DisplayBrakeSettings()
        {
            // IDS_BrakeSettings is used as a format string: the delay fills {0} and the engage
            // value fills {1}.
            lbl_BrakeSettings.Text = string.Format(Language.GetMessage("IDS_BrakeSettings"), AppSettings.BrakeDelay, AppSettings.BrakeEngage);
        }

        /// <summary>
        /// double click Reset InPosBand of SCL command interface
        /// </summary>
        private void resetInPosBand_MouseDoubleClick(int theValue, object o, EventArgs u)
        {
            // The index passed in counts from zero and the command suffix counts from one, so
            // index 0 sends IMP1.
            string cmdIMP = string.Format("IMP{0}", (theValue + 1));

            string retMessage = CommandHelper.ExecuteSCLCommandWithResponse(cmdIMP);

            // A reply that does not end in OK> leads to one more attempt after waiting
            // CommandDelay. The second reply is stored and not checked.
            if (!retMessage.EndsWith("OK>"))
            {
                System.Threading.Thread.Sleep(AppSettings.CommandDelay);
                retMessage = CommandHelper.ExecuteSCLCommandWithResponse(cmdIMP);
            }
        }

        /// <summary>
        /// double click Reset InPosTime of SCL command interface
        /// </summary>
        private void ResetInPosTime_MouseDoubleClick(int theValue, object o, EventArgs u)
        {
            // Same scheme as the in-position band reset: index 0 sends IMT1.
            string cmdIMP = string.Format("IMT{0}", (theValue + 1));

            string retMessage = CommandHelper.ExecuteSCLCommandWithResponse(cmdIMP);

            // A reply without OK> is retried once after CommandDelay.
            if (!retMessage.EndsWith("OK>"))
            {
                System.Threading.Thread.Sleep(AppSettings.CommandDelay);
                retMessage = CommandHelper.ExecuteSCLCommandWithResponse(cmdIMP);
            }
        }

        private void rdAutoExecuteQProgram_Changed(object sender, EventArgs e)
        {
            if (_changingControlsByCode)
            {
                return;
            }

            // The flag stays raised until the end, so the option 3 and checkbox changes below do
            // not start their own handlers' logic or run this handler again.
            _changingControlsByCode = true;

            WorkModeForAll v = WorkMode;

            // Auto-execution switches input 3 to the general list and sets it to NotUsed. Without
            // it, SCL and Modbus get the SCL list set to NotUsedServoEnable, and CANopen gets the
            // general list set to NotUsed. Any other mode leaves input 3 as it is.
            if (ucSCLControlMode.AutoExecuteQProgram)
            {
                //set input 4 is not used.
                if (uc_IOSettings.EnumInputOption3 != typeof(InputOption4X3Y_3))
                {
                    // The enum type is replaced before a value is assigned, so the control always
                    // holds a list that contains the value given to it.
                    uc_IOSettings.EnumInputOption3 = typeof(InputOption4X3Y_3);
                }
                uc_IOSettings.InputOption3 = InputOption4X3Y_3.NotUsed;
            }
            else
            {
                if (v == WorkModeForAll.Modbus || v == WorkModeForAll.SCL)
                {
                    if (uc_IOSettings.EnumInputOption3 != typeof(InputOption4X3Y_3_ForSCLMode))
                    {
                        uc_IOSettings.EnumInputOption3 = typeof(InputOption4X3Y_3_ForSCLMode);
                    }
                    uc_IOSettings.InputOption3 = InputOption4X3Y_3_ForSCLMode.NotUsedServoEnable;
                }
                else if (v == WorkModeForAll.CANopen)
                {
                    if (uc_IOSettings.EnumInputOption3 != typeof(InputOption4X3Y_3))
                    {
                        uc_IOSettings.EnumInputOption3 = typeof(InputOption4X3Y_3);
                    }
                    uc_IOSettings.InputOption3 = InputOption4X3Y_3.NotUsed;
                }
            }

            // The checkbox is set to match the control mode's setting while the flag is still
            // raised.
            if (ucSCLControlMode.AutoExecuteQProgram != this.cb_AutoExecuteQProgram.Checked)
            {
                this.cb_AutoExecuteQProgram.Checked = ucSCLControlMode.AutoExecuteQProgram;
            }

            _changingControlsByCode = false;
        }

        /// <summary>
        /// set modified status.
        /// </summary>
        private void SetModifiedStatus(object sender, EventArgs e)
        {
            _IsProjectDataDirty = true;
        }

        private void ntb_Protocol_TextChanged(object sender, EventArgs e)
        {
            _IsProjectDataDirty = true;
            // Bit 0x100 of the protocol value turns off the transmit delay: the delay is set to 0
            // and its input is disabled. For example, 0x101 has the bit set and 0x001 does not.
            if ((ucSCLControlMode.Protocol & 0x100) == 0x100)
            {
                ucSCLControlMode.TransmitDelay = 0;
                ucSCLControlMode.TransmitDealyEnable = false;
            }
            else
            {
                // Clearing the bit enables the input again but keeps the delay value it last had.
                ucSCLControlMode.TransmitDealyEnable = true;
            }
        }

        private void btn_OptionForm_Click(object sender, EventArgs e)
        {
            // Like the script window, an open option form is focused rather than created again.
            foreach (Form f in Application.OpenForms)
            {
                if (f is OptionForm)
                {
                    f.Focus();
                    return;
                }
            }
            OptionForm newForm = new OptionForm();
            // The unit mode is applied from AppSettings before the dialog opens, and again after
            // OK using AppSettings.RPSUnitMode as it stands once the dialog has closed.
            UnitModeHelper.SetVelocityAccelDecelUnitMode(this, AppSettings.RPSUnitMode);

            if (newForm.ShowDialog() == DialogResult.OK)
            {
                UnitModeHelper.SetVelocityAccelDecelUnitMode(this, AppSettings.RPSUnitMode);
            }
            newForm.Dispose();
        }

        /// <summary>
        /// send user define sCL command
        /// </summary>
        /// <param name="command"></param>
        /// <returns>true is output can modify, else cannot modify</returns>
        private bool ExecuteSCLCommand(string command)
        {
            // The return value tells the caller whether the command succeeded: false for no
            // response, an error reply or an exception, and true otherwise.
            try
            {
                string sCommand = string.Empty;
                string sRes = string.Empty;

                //discard inbuffer data
                AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();

                string responseRes = string.Empty;

                //cls command
                if (command == ELLATRO.STConfigurator.Common.AppConst.CommandNameClearScreen ||
                    command == ELLATRO.STConfigurator.Common.AppConst.CommandNameDisplayModbusSetting ||
                    command == ELLATRO.STConfigurator.Common.AppConst.CommandNameDisplayMSetting ||
                    command == ELLATRO.STConfigurator.Common.AppConst.CommandNameDisplayModbusStatus ||
                    command == ELLATRO.STConfigurator.Common.AppConst.CommandNameDisplayModbusAddress ||
                    command == ELLATRO.STConfigurator.Common.AppConst.CommandNameDisplayModbusErrorMessage ||
                    command == ELLATRO.STConfigurator.Common.AppConst.CommandNameDisplayModbusErrorCode)
                {
                    // These commands are answered locally from the communication wrapper or the
                    // configuration data, and nothing is sent to the drive. The Modbus status and
                    // error-code commands only echo the request.
                    if (command == ELLATRO.STConfigurator.Common.AppConst.CommandNameClearScreen)
                    {
                        uc_SCLTerminal.AppendHistory(@"> " + command + AppConst.SaguaroCommandForward);
                        uc_SCLTerminal.AppendHistory(Language.GetMessage("IDS_CheckSumOption") + AppSettings.CurrentCommunicationWrapper.UseCheckSum + AppConst.ResponseOK);
                    }
                    else if (command == ELLATRO.STConfigurator.Common.AppConst.CommandNameDisplayModbusSetting)
                    {
                        uc_SCLTerminal.AppendHistory(@"> " + command + AppConst.SaguaroCommandForward);
                        uc_SCLTerminal.AppendHistory(Language.GetMessage("IDS_BaudRate") + AppSettings.CurrentCommunicationWrapper.BaudRate + AppConst.ResponseOK);
                    }
                    else if (command == ELLATRO.STConfigurator.Common.AppConst.CommandNameDisplayMSetting)
                    {
                        uc_SCLTerminal.AppendHistory(@"> " + command + AppConst.SaguaroCommandForward);
                        uc_SCLTerminal.AppendHistory(Language.GetMessage("IDS_ProtocolNR") + AppSettings.CurrentConfigDataInfo.Protocol_NR + AppConst.ResponseOK);
                    }
                    else if (command == ELLATRO.STConfigurator.Common.AppConst.CommandNameDisplayModbusStatus)
                    {
                        uc_SCLTerminal.AppendHistory(@"> " + command + AppConst.SaguaroCommandForward);
                    }
                    else if (command == ELLATRO.STConfigurator.Common.AppConst.CommandNameDisplayModbusAddress)
                    {
                        uc_SCLTerminal.AppendHistory(@"> " + command + AppConst.SaguaroCommandForward);
                        uc_SCLTerminal.AppendHistory(Language.GetMessage("IDS_AddressDevice") + AppSettings.CurrentCommunicationWrapper.RS485Address + AppConst.ResponseOK);
                    }
                    else if (command == ELLATRO.STConfigurator.Common.AppConst.CommandNameDisplayModbusErrorMessage)
                    {
                        uc_SCLTerminal.AppendHistory(@"> " + command + AppConst.SaguaroCommandForward);
                        uc_SCLTerminal.AppendHistory(Language.GetMessage("IDS_LastErrorMessage") +
                                                     AppSettings.CurrentCommunicationWrapper.ErrorMessage + AppConst.ResponseOK);
                    }
                    else if (command == ELLATRO.STConfigurator.Common.AppConst.CommandNameDisplayModbusErrorCode)
                    {
                        uc_SCLTerminal.AppendHistory(@"> " + command + AppConst.SaguaroCommandForward);
                    }

                    // Every locally answered command reports success.
                    return true;
                }

                //execute sclcommand
                responseRes = CommandHelper.ExecuteSCLCommandWithResponse(command, AppSettings.CommandDelay, ref sCommand, ref sRes);

                // ExecuteSCLCommandWithResponse fills sCommand and sRes through ref with the text
                // as sent and as received. When checksums are off or hidden, the plain command and
                // response are shown instead.
                if (!AppSettings.CurrentCommunicationWrapper.UseCheckSum || chk_HideCheckSum.Checked == true)
                {
                    sCommand = command;
                    sRes = responseRes;
                }

                uc_SCLTerminal.AppendHistory(@"> " + sCommand + AppConst.SaguaroCommandForward);

                // An empty response is treated as a timeout and returns false before any error
                // parsing.
                if (responseRes.Length == 0)
                {
                    //timeout occured.
                    uc_SCLTerminal.AppendHistory(Language.GetMessage("IDS_NoResponseFromServo"));
                    return false;
                }
                else
                {
                    uc_SCLTerminal.AppendHistory(sRes + AppConst.ResponseOK);
                }

                //check return value.
                bool hasErrorMessage = Regex.IsMatch(responseRes, AppConst.CommandErrorCodePattern);

                int errorCodeIndex, errorCodeValue;

                // For a reply matching CommandErrorCodePattern, the text after the last
                // CommandErrorCodeIndex marker is the code. Empty or non-decimal text shows entry
                // 0, a decimal within the table's range shows its own entry, and a number outside
                // the range shows no message. All of these cases return false.
                if (hasErrorMessage)
                {
                    errorCodeIndex = responseRes.LastIndexOf(AppConst.CommandErrorCodeIndex);
                    // Cutting at errorCodeIndex + 1 drops one character from where the marker
                    // starts. If the marker is absent, LastIndexOf gives -1 and the whole reply is
                    // kept.
                    responseRes = responseRes.Substring(errorCodeIndex + 1);

                    if (responseRes == string.Empty)
                    {
                        // "-1" occur
                        uc_SCLTerminal.AppendHistory(AppConst.CommandErrorCode[0] + AppConst.ResponseOK);
                    }
                    else if (Regex.IsMatch(responseRes, ELLATRO.STConfigurator.Common.AppConst.CommandErrorCodeDecimalPattern))
                    {
                        errorCodeValue = Convert.ToInt32(responseRes);
                        if (errorCodeValue >= 0 && errorCodeValue < AppConst.CommandErrorCode.Length)
                        {
                            uc_SCLTerminal.AppendHistory(AppConst.CommandErrorCode[errorCodeValue] + AppConst.ResponseOK);
                        }
                    }
                    else
                    {
                        //-1 occur.
                        uc_SCLTerminal.AppendHistory(AppConst.CommandErrorCode[0] + AppConst.ResponseOK);
                    }
                    return false;
                }
                else if (responseRes.EndsWith(AppConst.CommandErrorCodeIndex))
                {
                    //error occur.
                    uc_SCLTerminal.AppendHistory(AppConst.CommandErrorCode[0] + AppConst.ResponseOK);
                    // A reply that does not match the pattern but ends with the marker also shows
                    // entry 0 and returns false.
                    return false;
                }

                // Any other non-empty reply counts as success.
                return true;
            }
            catch (Exception ex)
            {
                // An exception thrown anywhere in the exchange is written to the terminal as a
                // line and reported as false.
                uc_SCLTerminal.AppendHistory(ex.Message + AppConst.ResponseOK);
                return false;
            }
        }
        #endregion
    }
}
