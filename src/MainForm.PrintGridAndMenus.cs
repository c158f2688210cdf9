/*
 * Manages the Q program and several form actions: printing, checking and downloading, the data
 * register grid, the input filter dialog, menu items that switch tabs, log saving, help and
 * disposal. CheckQProgram checks the twelve editor programs and asks the user whether to continue
 * if one fails. It then builds one command list per program, with "##" text cut off, and passes
 * them to DownloadQProgramAndCheck. That method clears the drive's slots, writes each program over
 * the serial link with one retry, and reads it back to compare line counts. The event handlers
 * share _g_listPrintInfo, _inputFilters and _IsProjectDataDirty with the rest of MainForm.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Threading;

using ELLATRO.QProgramPlatform;
using ELLATRO.QProgramPlatform.Enums;
using ELLATRO.Globalization;
using ELLATRO.Utility;
using ELLATRO.STConfigurator.BLL;
using ELLATRO.Communication;
using ELLATRO.FirmwareDownloader;
using ELLATRO.WinControl;
using ELLATRO.STConfigurator.Common;

namespace ELLATRO.STConfigurator.AppMain
{
    /// <summary>
    /// MainForm
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region Event
        /// <summary>
        /// Print builds its text only after the user accepts the dialog. Parameter lines from
        /// PreparePrintInfo come first, then the editor's Q program lines, and then
        /// GlobalPrintDocument is printed. Cancelling changes nothing, and any exception is shown
        /// in an error box.
        /// </summary>
        private void tmiPrint_Click(object sender, System.EventArgs e)
        {
            PrintDialog dlg = new PrintDialog();
            dlg.Document = GlobalPrintDocument;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Reset to 0 before the list is rebuilt, so each job starts its count from the
                    // beginning.
                    _g_nCurrentPrintLine = 0;

                    List<string> parameterlist = PreparePrintInfo();

                    List<string> qplist = uc_QProgramEditor.GetPrintLines();

                    // Cleared first, so lines from an earlier print job are not carried into this
                    // one.
                    this._g_listPrintInfo.Clear();
                    this._g_listPrintInfo.AddRange(parameterlist);
                    this._g_listPrintInfo.AddRange(qplist);

                    GlobalPrintDocument.Print();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Language.GetMessage(AppEnum.DefinedMessage.Error.ToString()), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();

        }

        /// <summary>
        /// Returns false if the user answers No after a failed check, or if the download fails; in
        /// that case the download's message is shown. Otherwise it returns true.
        /// </summary>
        private bool CheckQProgram()
        {
            string progEntryErrorMsg = string.Empty;

            bool okToWrite = true;
            ProgramLineValidation result = ProgramLineValidation.OK;

            int currentProgramNumber = 1;
            int progEntryError = 0;
            // Stops at the first program number whose check is not OK, so currentProgramNumber and
            // progEntryError describe that program. If all twelve pass, okToWrite stays true and
            // no prompt appears.
            for (int i = 1; i <= 12; i++)
            {
                result = uc_QProgramEditor.CheckProgram(i, ref progEntryError);
                if (result != ProgramLineValidation.OK)
                {
                    currentProgramNumber = i;
                    okToWrite = false;
                    break;
                }
            }

            if (!okToWrite)
            {
                // The text carries the failing program number and the entry error set by
                // CheckProgram. Answering Yes goes on with the download anyway.
                progEntryErrorMsg = string.Format(Language.GetMessage("CHECK_QP_ERROR"), currentProgramNumber, progEntryError, progEntryErrorMsg);
                if (System.Windows.Forms.MessageBox.Show(progEntryErrorMsg + Language.GetMessage("CHECK_QP_CONFIRM"), Language.GetMessage("WARNING"), MessageBoxButtons.YesNo, MessageBoxIcon.Error) == System.Windows.Forms.DialogResult.No)
                {
                    return false;
                }
            }

            // Pending input on the link is read and ignored before PROGRAM STATUS is sent.
            AppSettings.CurrentCommunicationWrapper.ReadExisting();
            AppSettings.CurrentCommunicationWrapper.ExecuteSCLCommand("PROGRAM STATUS");

            System.Threading.Thread.Sleep(50);

            // progEntryError is reused below as the position of "##" in each line.
            progEntryError = -1;
            int currentError = 0;
            List<List<string>> program = new List<List<string>>();

            // One list is added per program number in order, so list index i matches program i + 1
            // in DownloadQProgramAndCheck.
            for (int i = 1; i <= 12; i++)
            {
                List<string> tmp = uc_QProgramEditor.GetCommandList(i, ref progEntryErrorMsg);
                List<string> tmp1 = new List<string>();
                currentError = 0;
                // Only the first line is examined, since both branches break. If the first line
                // has two characters or fewer, currentError stays 0 and an empty list is sent. For
                // example, a first line of "" or "X" empties the whole program even when later
                // lines follow.
                for (int j = 0; j < tmp.Count; j++)
                {
                    if (tmp[j].Length <= 2)
                    {
                        break;
                    }
                    currentError++;
                    break;
                }
                if (tmp.Count == 0 || currentError == 0)
                {
                    program.Add(tmp1);
                    continue;
                }
                // Text from "##" onward is cut off. The first line left empty by the cut ends the
                // program and drops every later line. For example, "## note" becomes "" and stops
                // the list, while "ABC ## note" keeps "ABC ".
                for (int j = 0; j < tmp.Count; j++)
                {
                    progEntryError = tmp[j].IndexOf("##");
                    if (progEntryError >= 0)
                    {
                        tmp[j] = tmp[j].Substring(0, progEntryError);
                    }

                    if (tmp[j].Length <= 0)
                    {
                        break;
                    }
                    tmp1.Add(tmp[j]);
                }

                program.Add(tmp1);
            }

            // The drive's slots are cleared and rewritten from this list. A failure message is
            // shown in a box without a title.
            bool success = DownloadQProgramAndCheck(program, ref progEntryErrorMsg);
            if (!success)
            {
                System.Windows.Forms.MessageBox.Show(progEntryErrorMsg);
            }
            return success;
        }


        /// <summary>
        /// Downloads each non-empty program to the drive and reads it back to check the line count.
        /// All twelve slots are first cleared with "DP{n} 0", so a slot left empty in the list ends
        /// up empty on the drive. List index i is written to program number i + 1. Returns false
        /// and sets emsg on the first program whose upload fails or whose line count differs; any
        /// exception also returns false, with its message in emsg.
        /// </summary>
        public bool DownloadQProgramAndCheck(List<List<string>> program, ref string emsg)
        {
            string debugString = string.Empty;
            bool error = false;

            try
            {
                // Each clear is followed by a 100 ms pause, so clearing twelve slots takes at
                // least 1.2 s before any write begins.
                for (int i = 1; i <= 12; i++)
                {
                    CommandHelper.ExecuteSCLCommandWithResponse(string.Format("DP{0} 0", i));
                    Thread.Sleep(100);
                }

                // Only lists with lines are written. If there are fewer than twelve lists, the
                // higher slots stay cleared.
                for (int i = 0; i < program.Count; i++)
                {
                    if (program[i].Count > 0)
                    {
                        error = false;
                        // FL(1) 400 is sent before each write, before an early return after the
                        // retry, and again in the finally block.
                        CommandHelper.ExecuteSCLCommand("FL(1) 400");

                        // The lines are framed by PRGMSTART and PROGRAM END with the target number
                        // i + 1. An empty line ends the write early. A reply ending in neither %
                        // nor * marks the attempt as failed and stops sending.
                        CommandHelper.ExecuteSCLCommand("PRGMSTART");
                        foreach (string s in program[i])
                        {
                            if (s.Length == 0)
                            {
                                break;
                            }
                            // The input buffer is emptied before each line, so the reply that is
                            // read belongs to that line.
                            AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
                            debugString = CommandHelper.ExecuteSCLCommandWithResponse(s);

                            if (!debugString.EndsWith("%") && !debugString.EndsWith("*"))
                            {
                                error = true;
                                break;
                            }
                        }

                        // PROGRAM END is sent even after a bad reply, which closes the first
                        // attempt before the retry.
                        CommandHelper.ExecuteSCLCommand(string.Format("PROGRAM END {0}", i + 1));

                        System.Threading.Thread.Sleep(50);

                        // There is one retry, and it resends the whole program from its first
                        // line. A second bad reply returns false at once. emsg then names the
                        // command together with either its reply or the fact that no reply came.
                        if (error == true)
                        {

                            CommandHelper.ExecuteSCLCommand("PRGMSTART");
                            foreach (string s in program[i])
                            {
                                if (s.Length == 0)
                                {
                                    break;
                                }
                                AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
                                debugString = CommandHelper.ExecuteSCLCommandWithResponse(s);

                                if (!debugString.EndsWith("%") && !debugString.EndsWith("*"))
                                {
                                    if (debugString.Length == 0)
                                    {
                                        emsg = string.Format("command {0} no response from firmware!", s);
                                    }
                                    else
                                    {
                                        emsg = string.Format("response {0} command {1}", debugString, s);
                                    }

                                    CommandHelper.ExecuteSCLCommand("FL(1) 400");
                                    return false;
                                }
                            }

                            CommandHelper.ExecuteSCLCommand(string.Format("PROGRAM END {0}", i + 1));

                            System.Threading.Thread.Sleep(50);
                        }


                        // Leftover input is read off before the upload request is sent.
                        AppSettings.CurrentCommunicationWrapper.ReadExisting();

                        List<string> result1 = new List<string>();
                        // The first read-back passes 1500 as its limit. A failed status, no lines,
                        // or a count different from what was sent triggers one more upload after
                        // AppSettings.CommandDelay with the call's default. The last result is the
                        // one judged below.
                        QueryUploadResponse responsestatus = AppSettings.CurrentCommunicationWrapper.ExecuteQueueUpload(i + 1, ref result1, 1500);

                        if (responsestatus != QueryUploadResponse.Success || result1.Count == 0 || program[i].Count != result1.Count)
                        {
                            System.Threading.Thread.Sleep(AppSettings.CommandDelay);
                            responsestatus = AppSettings.CurrentCommunicationWrapper.ExecuteQueueUpload(i + 1, ref result1);
                        }

                        // Read-back lines can start with the drive's RS485 address character; it
                        // is stripped so the lines hold only the command text. One-character lines
                        // are left as they are. An empty line would throw here and end up in the
                        // catch, which returns false with the exception's message.
                        for (int j = 0; j < result1.Count; j++)
                        {
                            char address = result1[j][0];
                            if (result1[j].Length > 1 && uc_CommunicationSettingsMSeries.RS485AddressString.IndexOf(address) >= 0)
                            {
                                result1[j] = result1[j].Substring(1);
                            }
                        }

                        // Only the line count is compared, not the text. For example, three lines
                        // sent and three read back pass even if their contents differ.
                        if (responsestatus != QueryUploadResponse.Success)
                        {
                            emsg = "Upload Q Program failed!";
                            return false;
                        }

                        if (result1.Count == 0 || program[i].Count != result1.Count)
                        {
                            emsg = "Not match!";
                            return false;
                        }
                    }

                    // The short pause and DoEvents after each program let the form handle pending
                    // window messages during the long download.
                    Thread.Sleep(10);
                    System.Windows.Forms.Application.DoEvents();
                }

                return true;
            }
            catch (Exception ex)
            {
                emsg = ex.Message;
                return false;
            }
            finally
            {
                // Runs after success, after each early return and after an exception; its reply is
                // not checked.
                CommandHelper.ExecuteSCLCommandWithResponse("FL(1) 400");
            }

        }

        /// <summary>
        /// Column 1's button opens DataRegisterSelectForm, seeded with the code in column 0 of the
        /// same row; a row with an empty code does nothing. On OK, the chosen code goes into column
        /// 0 and column 1 gets the matching MNetwork_Name if exactly one table row matches.
        /// </summary>
        private void grd_DataRegister_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (e.Col == 1)
            {
                string registerCode = this.grd_DataRegister.get_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpText, e.Row, 0).ToString();
                if (registerCode.Length > 0)
                {
                    DataRegisterSelectForm frmDataRegisterSelect = new DataRegisterSelectForm();
                    frmDataRegisterSelect.RegisterCode = registerCode;
                    if (frmDataRegisterSelect.ShowDialog() == DialogResult.OK)
                    {
                        this.grd_DataRegister.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpText, e.Row, 0, frmDataRegisterSelect.RegisterCode);

                        try
                        {
                            // The table is searched with every "R" removed from the code, so "R12"
                            // looks up "12", and rows whose code is "---" never match. Any error
                            // from the filter is caught with nothing done, and column 0 keeps the
                            // new code.
                            DataRow[] drs = AppSettings.DataRegistersTable.Select(string.Format("Register_Code = '{0}' AND Register_Code <> '---'", frmDataRegisterSelect.RegisterCode.Replace("R", string.Empty)));
                            if (drs.Length == 1)
                            {
                                this.grd_DataRegister.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpText, e.Row, 1, drs[0]["MNetwork_Name"].ToString());
                            }
                            // Column 2 is cleared whether or not a match was found.
                            this.grd_DataRegister.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpText, e.Row, 2, string.Empty);
                        }
                        catch
                        {

                        }
                    }
                }
            }
        }

        private void grd_DataRegister_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Columns 0 and 2 cannot be typed into; column 0 changes only through the selection
            // dialog.
            if (e.Col == 0 || e.Col == 2)
            {
                e.Cancel = true;
            }
        }

        private void grd_DataRegister_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            if (e.Col == 1)
            {
                // Typing in column 1 is undone, so that column only changes through the dialog in
                // grd_DataRegister_CellButtonClick.
                if (this.grd_DataRegister.EditText != this.grd_DataRegister.Text)
                {
                    e.Cancel = true;
                    this.grd_DataRegister.EditText = this.grd_DataRegister.Text;
                }
            }
        }

        private void QPEditor_DCErrorTimeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Both the test click and a change of link type mark the project data as changed.
        /// </summary>
        private void uc_CommunicationSettingsMSeries_CommunicationSettingsChanged(object sender, EventArgs e)
        {
            // Changing the communication settings reopens the link through the same handler a
            // serial port change uses.
            cmb_ComPort_SelectedIndexChanged(null, null);
        }

        private void uc_CommunicationSettingsMSeries_TestCommunicationClicked(object sender, EventArgs e)
        {
            _IsProjectDataDirty = true;
        }

        private void uc_CommunicationSettingsMSeries_CommunicationTypeChanged(object sender, EventArgs e)
        {
            _IsProjectDataDirty = true;
        }

        /// <summary>
        /// Grid index 1..4 maps to _inputFilters[0..3]. Any other index opens the dialog at 0 and
        /// stores nothing.
        /// </summary>
        private void txtInput_Click(object sender, IndexEventArgs e)
        {
            int parameter = 0;
            if (e.Index == 1)
            {
                parameter = _inputFilters[0];
            }
            else if (e.Index == 2)
            {
                parameter = _inputFilters[1];
            }
            else if (e.Index == 3)
            {
                parameter = _inputFilters[2];
            }
            else if (e.Index == 4)
            {
                parameter = _inputFilters[3];
            }

            // The value is limited to 0 to 32767, and the dialog title shows the grid index as
            // given.
            NumberInputForm frmInput = new NumberInputForm();
            frmInput.Text = string.Format("q Parameter {0}", e.Index);
            frmInput.MaximumValue = 32767;
            frmInput.MinimumValue = 0;
            frmInput.Value = parameter;

            if (frmInput.ShowDialog() == DialogResult.OK)
            {
                parameter = frmInput.Value;
                // Two separate if chains, but for any index at most one branch matches, so at most
                // one filter is written.
                if (e.Index == 1)
                {
                    _inputFilters[0] = parameter;
                }
                else if (e.Index == 2)
                {
                    _inputFilters[1] = parameter;
                }

                if (e.Index == 3)
                {
                    _inputFilters[2] = parameter;
                }
                else if (e.Index == 4)
                {
                    _inputFilters[3] = parameter;
                }
            }
        }


        /// <summary>
        /// Drive Monitor: shows the drive status list.
        /// </summary>
        private void btn_Monitor_Click(object sender, EventArgs e)
        {
            tab_Alarm.SelectedTab = tab_DriveStatus;
        }

        /// <summary>
        /// State View: shows the input and output states.
        /// </summary>
        private void StateViewMenuItem_Click(object sender, EventArgs e)
        {
            tab_Alarm.SelectedTab = tab_DIO;
        }

        /// <summary>
        /// Memory Map Lite: shows the data registers.
        /// </summary>
        private void MemoryMapLiteMenuItem_Click(object sender, EventArgs e)
        {
            tab_Alarm.SelectedTab = cAlarmMonitor;
        }

        /// <summary>
        /// Command Terminal: puts the cursor in the terminal's command box.
        /// </summary>
        private void CommandTerminalMenuItem_Click(object sender, EventArgs e)
        {
            uc_SCLTerminal.SetFocusToCommand();
        }

        /// <summary>
        /// Saves the terminal's command history and replies to a text file.
        /// </summary>
        private void btn_SaveLog_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Text files (*.txt)|*.txt";
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                // The chosen file is created or overwritten, and any write error appears in an
                // error box.
                File.WriteAllText(dlg.FileName, uc_SCLTerminal.History);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Language.GetMessage(AppEnum.DefinedMessage.Error.ToString()), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only the "en-US" language setting gets the English file; every other setting opens the
        /// zh-CN file. If the file is missing from the Help folder under the startup path, the
        /// request does nothing.
        /// </summary>
        private void MainForm_HelpRequested(object sender, EventArgs e)
        {
            string HelpFile = string.Empty;

            if (AppSettings.CurrentLanguage == "en-US")
            {
                HelpFile = Application.StartupPath + "\\Help\\helpfile_en-US.chm";
            }
            else
            {
                HelpFile = Application.StartupPath + "\\Help\\helpfile_zh-CN.chm";
            }
            if (!File.Exists(HelpFile))
            {
                return;
            }
            Help.ShowHelp(this, HelpFile, HelpNavigator.Topic);
        }
        #endregion Event

        #region DisposeCode
        /// <summary>
        /// The designer's component container is released only on an explicit dispose; the base
        /// form is always disposed afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion DisposeCode
    }
}
