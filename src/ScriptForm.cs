/*
 * Loads, edits, saves and runs a line-based script of commands over the shared communication
 * wrapper, and also sends single commands typed into the Command box, appending each sent command
 * and its reply to the read-only Response box. btn_Start_Click sets the shared
 * AppSettings.IsRunningScript flag and calls ExecuteScript, which runs every line on the UI thread
 * and calls Application.DoEvents between lines. Those DoEvents calls let a second Start click,
 * deactivation or closing run mid-script and clear the flag, which ends a repeat loop.
 * m_IsExecutingScript stops a handler run inside DoEvents from starting a second run while the
 * first is still on the stack. Deactivate and Activated pair through HasWindowDeactivated to stop
 * a run and start it again. Lines starting with % are delays, and with Show Text checked the
 * MainForm timer is paused for the run.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using System.Text.RegularExpressions;
using ELLATRO.Communication;
using ELLATRO.Globalization;
using ELLATRO.STConfigurator.BLL;
using ELLATRO.STConfigurator.Common;
using ELLATRO.Utility;
using ELLATRO.WinControl;
using ELLATRO.STConfigurator.Model;

namespace ELLATRO.STConfigurator.AppMain
{
    /// <summary>
    /// Script - 脚本程序编辑窗口
    /// </summary>
    public partial class ScriptForm : Form
    {
        #region Fields
        /// <summary>
        /// Set only by Deactivate when it stops a running script, and cleared by Activated, which
        /// then starts the run again; because it is static, every ScriptForm instance shares the
        /// mark.
        /// </summary>
        private static bool HasWindowDeactivated = false;
        /// <summary>
        /// True while ExecuteScript runs, also while it waits in DoEvents.
        /// </summary>
        private bool m_IsExecutingScript = false;
        #endregion

        #region Constructor
        public ScriptForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods
        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Closing goes through ScriptForm_FormClosing, which clears the shared running flag;
            // during a run this button is disabled by EnableControls(false).
            this.Close();
        }

        private void btn_DebugWindow_Click(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
            }
        }

        /// <summary>
        /// 添加脚本命令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_AddScript_Click(object sender, EventArgs e)
        {
            // Only .txt files are listed, and the chosen file's text replaces the whole editor
            // content.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "打开文件";
            dlg.Filter = "文本文件(*.txt)|*.txt";
            dlg.FilterIndex = 0;
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // 读取文件
            FileStream fs = new FileStream(dlg.FileName, FileMode.Open, FileAccess.Read);
            // The buffer is sized to the file's length so the file is decoded in one piece; a
            // zero-length file leaves the editor empty.
            byte[] buffer = new byte[fs.Length];
            fs.Read(buffer, 0, buffer.Length);
            // Read as UTF-8, the encoding Save writes through StreamWriter's default.
            string str = Encoding.UTF8.GetString(buffer, 0, buffer.Length);
            this.txt_ScriptCommand.Text = string.Empty;
            this.txt_ScriptCommand.Text = str;
            fs.Close();
        }

        /// <summary>
        /// 运行或停止脚本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Start_Click(object sender, EventArgs e)
        {
            // With Show Text checked, the MainForm timer is paused for the run and resumed at the
            // end of ExecuteScript; without a MainForm nothing starts. When the port or script
            // checks below refuse the run, the timer is left running.
            if (cb_ShowText.Checked && AppSettings.CurrentCommunicationWrapper.IsOpen && txt_ScriptCommand.TextLength > 0)
            {
                MainForm frm = null;
                foreach (Form form in Application.OpenForms)
                {
                    if (form is MainForm)
                    {
                        frm = (MainForm)form;
                        break;
                    }
                }
                if (frm == null)
                    return;
                // This pause runs before the checks below, so a second click that acts as Stop
                // pauses the timer again here; the ExecuteScript call still on the stack then
                // resumes it when its loop ends.
                frm.SetTimerEnable(false);
            }

            // 1. 判断是否已经打开了串口
            if (AppSettings.CurrentCommunicationWrapper.IsOpen)
            {
                // 2. 判断脚本中是否为空
                if (txt_ScriptCommand.TextLength > 0)
                {
                    // 3. 运行脚本
                    if (!AppSettings.IsRunningScript)
                    {
                        // ExecuteScript checks this flag after each pass, so with Repeat checked
                        // the script keeps looping until Stop, Deactivate or closing clears it.
                        AppSettings.IsRunningScript = true;
                        // Editing controls are locked so the lines cannot change under the loop,
                        // while Start stays enabled and is relabelled, so the next click reaches
                        // the else branch below.
                        this.EnableControls(false);
                        // A run still waiting in DoEvents goes on instead of a second one starting.
                        if (!m_IsExecutingScript)
                            this.ExecuteScript();
                    }
                    else
                    {
                        // This is the Stop action: clearing the flag ends the repeat loop of the
                        // run still waiting in DoEvents, but its for loop still finishes the lines
                        // of the current pass.
                        AppSettings.IsRunningScript = false;
                        this.EnableControls(true);
                    }
                }
                else
                {
                    MessageBox.Show(Language.GetMessage(AppEnum.DefinedMessage.EmptyScriptCommand.ToString()), Language.GetMessage(AppEnum.DefinedMessage.Error.ToString()), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    AppSettings.IsRunningScript = false;
                }
            }
            else
            {
                // Without an open port the run is refused with a message and nothing is sent.
                MessageBox.Show(Language.GetMessage(AppEnum.DefinedMessage.NoDriveConnected.ToString()), Language.GetMessage(AppEnum.DefinedMessage.Error.ToString()), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                AppSettings.IsRunningScript = false;
            }
        }

        /// <summary>
        /// 保存脚本命令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_SaveScript_Click(object sender, EventArgs e)
        {
            // 1. 判断脚本中是否为空
            if (this.txt_ScriptCommand.TextLength > 0)
            {
                // 2. 保存脚本到文件
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Title = "保存文件";
                dlg.Filter = "文本文件(*.txt)|*.txt";
                dlg.FilterIndex = 0;
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // A StreamWriter built from a path alone overwrites any existing file of that
                // name.
                StreamWriter sw = new StreamWriter(dlg.FileName);
                sw.Write(this.txt_ScriptCommand.Text);
                sw.Close();
            }
            else
            {
                MessageBox.Show(Language.GetMessage(AppEnum.DefinedMessage.EmptyScriptCommand.ToString()), Language.GetMessage(AppEnum.DefinedMessage.Error.ToString()), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 清除脚本 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ClearScript_Click(object sender, EventArgs e)
        {
            // Only the editor is cleared; the Response box is cleared by btn_Clear.
            txt_ScriptCommand.Text = string.Empty;
        }

        /// <summary>
        /// 执行脚本 
        /// </summary>
        private void ExecuteScript()
        {
            // Set before the loop and cleared after it, so Start or Activated handlers run from
            // inside DoEvents can see that a run is still on the stack.
            m_IsExecutingScript = true;
            do
            {
                // 遍历获取脚本中的每行的命令
                for (int i = 0; i < txt_ScriptCommand.Lines.Length; i++)
                {
                    string line = txt_ScriptCommand.Lines[i];

                    if (line.Length > 0)
                    {
                        // A line starting with % is a delay: "%250" parses the rest as 250 and
                        // sleeps 250 ms on the UI thread, so during the wait the window neither
                        // repaints nor handles clicks.
                        if (line[0] == '%')
                        {
                            string delayTime = new string(line.ToCharArray(), 1, line.Length - 1);
                            try
                            {
                                // A value that is not a whole number, such as "%abc" or a bare
                                // "%", makes Convert throw; the catch moves to the next line, and
                                // continue also skips this line's DoEvents.
                                Thread.Sleep(Convert.ToInt32(delayTime));
                            }
                            catch
                            {
                                continue;
                            }
                        }
                        else
                        {
                            string strSend = string.Empty;
                            string strRecv = string.Empty;

                            string strResult = string.Empty;
                            // Leftover input is dropped before each command so the reply read
                            // belongs to this line.
                            AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();

                            try
                            {
                                // An exception from the call is swallowed and strResult stays
                                // empty, so the line is reported like a receive timeout.
                                strResult = CommandHelper.ExecuteSCLCommandWithResponse(line, AppSettings.CommandDelay, ref strSend, ref strRecv);
                            }
                            catch
                            {
                            }

                            if (strResult.Length == 0)
                            {
                                strRecv = AppConst.CommandReceiveTimeout;
                                ShowCommandAndResponse(strSend, strRecv);
                            }
                            else
                            {
                                // 获取错误代码
                                if (Regex.IsMatch(strResult, "[\r][a-zA-Z]+[?=]"))    // 出现错误
                                {
                                    int iIndex = strResult.LastIndexOf('\r');
                                    // The pattern guarantees at least one \r, so iIndex is never
                                    // -1 here.
                                    strResult = strResult.Substring(iIndex + 1);

                                    if (strResult == string.Empty)
                                        strRecv = AppConst.CommandErrorCode[0] + "\r\n";
                                    else if (Regex.IsMatch(strResult, @"\d"))
                                    {
                                        // A code that is not a whole number, such as "3a", or
                                        // one outside the table leaves strRecv as the raw reply
                                        // text.
                                        int iCode;
                                        if (int.TryParse(strResult, out iCode) && iCode >= 0 && iCode < AppConst.CommandErrorCode.Length)
                                            strRecv = AppConst.CommandErrorCode[iCode] + "\r\n";
                                    }
                                    else
                                        strRecv = AppConst.CommandErrorCode[0] + "\r\n";
                                }
                                else if (strResult.EndsWith("\r"))
                                    strRecv = AppConst.CommandErrorCode[0] + "\r\n";
                                // Every non-empty reply is shown; where no branch above set
                                // strRecv it stays the text received for the command.
                                ShowCommandAndResponse(strSend, strRecv);
                            }
                        }
                    }
                    // Pumping messages after each line lets Stop clicks, deactivation and repaints
                    // run mid-script; handlers that could start another run check
                    // m_IsExecutingScript.
                    Application.DoEvents();
                }
                // A further DoEvents after each pass lets a pending Stop clear the flag before the
                // Repeat condition reads it.
                Application.DoEvents();
            }
            while (cb_repeated.Checked && AppSettings.IsRunningScript); // 如果选择了重复运行并且脚本正在运行
            // Reached after one pass when Repeat is unchecked, or once the flag has been cleared;
            // the flag is cleared here too so the next Start begins a new run.
            m_IsExecutingScript = false;
            AppSettings.IsRunningScript = false;
            EnableControls(true);

            if (cb_ShowText.Checked)
            {
                MainForm frm = null;
                foreach (Form form in Application.OpenForms)
                {
                    if (form is MainForm)
                    {
                        frm = (MainForm)form;
                        break;
                    }
                }
                if (frm == null)
                    return;
                // Pairs with the pause in btn_Start_Click; the box is read at the end of the run,
                // and it cannot change during one because EnableControls disables it.
                frm.SetTimerEnable(true);
            }
        }

        /// <summary>
        /// ShowCommandAndResponse
        /// </summary>
        /// <param name="strSend"></param>
        /// <param name="strRecv"></param>
        private void ShowCommandAndResponse(string strSend, string strRecv)
        {
            // Each call adds two lines, the sent text then the reply; when strRecv already ends
            // with CRLF, as the error texts set above do, a blank line follows.
            txt_Response.AppendText(strSend + "\r\n");
            txt_Response.AppendText(strRecv + "\r\n");
        }

        /// <summary>
        /// ShowCommandAndResponseDelegate
        /// </summary>
        /// <param name="strSend"></param>
        /// <param name="strRecv"></param>
        private delegate void ShowCommandAndResponseDelegate(string strSend, string strRecv);

        /// <summary>
        /// 设置脚本编辑框是否可用
        /// </summary>
        /// <param name="enable"></param>
        private void EnableControls(bool enable)
        {
            // Every editing control and Cancel follow enable, while btn_Start is never disabled,
            // so it can serve as Stop.
            this.btn_AddScript.Enabled = enable;
            this.btn_SaveScript.Enabled = enable;
            this.btn_ClearScript.Enabled = enable;
            this.btn_Cancel.Enabled = enable;
            this.txt_ScriptCommand.Enabled = enable;
            this.txt_Command.Enabled = enable;
            this.cb_repeated.Enabled = enable;
            this.cb_ShowText.Enabled = enable;
            this.Focus();
            if (enable)
            {
                // The button's Name, not its Text, is switched between "Start" and "Stop" and then
                // passed to Language.SetLanguage, which sets the caption; the Designer also gives
                // this button the Name "Start".
                this.btn_Start.Name = "Start";
                this.Focus();
            }
            else
                this.btn_Start.Name = "Stop";
            Language.SetLanguage(this.btn_Start);
        }

        private delegate void EnableControlsDelegate(bool enable);
        #endregion
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Clear_Click(object sender, EventArgs e)
        {
            try
            {
                txt_Response.Clear();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sends one typed command and logs it, its reply and any error text, returning true only
        /// for a non-empty reply with no error pattern and no trailing \r.
        /// </summary>
        private bool SendCommand(string command)
        {
            try
            {
                string strSend = string.Empty;
                string strRecv = string.Empty;
                string strResult = string.Empty;

                // Waits in 1 ms steps while the wrapper is still receiving, so a reply in progress
                // is not thrown away by the discard below.
                while (AppSettings.CurrentCommunicationWrapper.Receiving)
                {
                    Thread.Sleep(1);
                }
                AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();

                // 判断是否是在线发送命令
                if (command.Contains("DQ="))
                {
                    // Commands containing "DQ=" use a fixed wait of 2000 in place of
                    // AppSettings.CommandDelay.
                    strResult = CommandHelper.ExecuteSCLCommandWithResponse(command, 2000, ref strSend, ref strRecv);
                }
                else if (command.Contains("DQ ") || command.Contains("DE ") || command.Contains("DS ") || command.Contains("DQ?"))
                {
                    // For these commands checksums are off for this one exchange and back on after
                    // it; an exception from the call skips the reset, leaving UseCheckSum false.
                    AppSettings.CurrentCommunicationWrapper.UseCheckSum = false;
                    strResult = CommandHelper.ExecuteSCLCommandWithResponse(command, AppSettings.CommandDelay, ref strSend, ref strRecv);
                    AppSettings.CurrentCommunicationWrapper.UseCheckSum = true;
                }
                else
                {
                    strResult = CommandHelper.ExecuteSCLCommandWithResponse(command, AppSettings.CommandDelay, ref strSend, ref strRecv);
                }

                // UseCheckSum is still false here only after a "!" command turned it off, and then
                // the log shows the typed command and the raw result in place of strSend and
                // strRecv.
                if (!AppSettings.CurrentCommunicationWrapper.UseCheckSum)
                {
                    strSend = command;
                    strRecv = strResult;
                }

                txt_Response.AppendText("<" + strSend + ">\r\n");
                if (strResult.Length == 0)
                {
                    // On a timeout the log is scrolled to its end and the call counts as a
                    // failure.
                    txt_Response.AppendText(AppConst.CommandReceiveTimeout);
                    txt_Response.SelectionStart = txt_Response.TextLength;
                    txt_Response.ScrollToCaret();
                    return false;
                }
                txt_Response.AppendText(strRecv + "\r\n");

                // 获取错误代码
                if (Regex.IsMatch(strResult, "[\r][a-zA-Z]+[?=]"))    // 出现错误
                {
                    // Uses the same decoding as ExecuteScript, except that the error text is added
                    // below the reply already shown instead of replacing it.
                    int iIndex = strResult.LastIndexOf('\r');
                    strResult = strResult.Substring(iIndex + 1);
                    if (strResult == string.Empty)
                        txt_Response.AppendText(AppConst.CommandErrorCode[0] + "\r\n");
                    else if (Regex.IsMatch(strResult, @"\d"))
                    {
                        // Text that holds a digit but is not a whole number adds no error text,
                        // as a code outside the table.
                        int iCode;
                        if (int.TryParse(strResult, out iCode) && iCode >= 0 && iCode < AppConst.CommandErrorCode.Length)
                            txt_Response.AppendText(AppConst.CommandErrorCode[iCode] + "\r\n");
                    }
                    else
                        txt_Response.AppendText(AppConst.CommandErrorCode[0] + "\r\n");
                    txt_Response.SelectionStart = txt_Response.TextLength;
                    txt_Response.ScrollToCaret();
                    return false;
                }
                else if (strResult.EndsWith("\r"))
                {
                    // A reply that ends in \r without the error pattern is shown with entry 0 and
                    // counts as a failure.
                    txt_Response.AppendText(AppConst.CommandErrorCode[0] + "\r\n");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged by its message and counts as a failure.
                txt_Response.AppendText(ex.Message + "\r\n");
                return false;
            }
        }

        private void txt_Command_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && !string.IsNullOrEmpty(txt_Command.Text))
            {
                // The empty check runs on the untrimmed text, so input of spaces only passes it,
                // becomes "" here and goes on to the validity check.
                var command = txt_Command.Text.Trim();
                txt_Command.Text = string.Empty;
                txt_Command.Focus();
                //process commands from user.
                if (command.StartsWith("!"))
                {
                    CommandHelper.ExecuteSCLCommand("!");
                    txt_Response.AppendText("<!>\r\n");

                    Thread.Sleep(100);
                    AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
                    AppSettings.CurrentCommunicationWrapper.UseCheckSum = false;
                }
                else if (command.Length >= 3 && command.Substring(1, 1).Equals("!"))
                {
                    CommandHelper.ExecuteSCLCommand("!");
                    txt_Response.AppendText("<!>\r\n");

                    Thread.Sleep(100);
                    AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();
                    AppSettings.CurrentCommunicationWrapper.UseCheckSum = false;
                }
                //SUPPER password
                else if (command == AppConst.SupperPassword)
                {
                    // Entering the password toggles SupperMode; while it is on, typed commands
                    // skip the validity check below.
                    AppSettings.SupperMode = !AppSettings.SupperMode;
                    if (AppSettings.SupperMode)
                    {
                        txt_Response.AppendText("<" + command + ">\r\n");
                        txt_Response.AppendText("- SUPPER mode\r\n");
                        
                    }
                    else
                    {
                        txt_Response.AppendText("<" + command + ">\r\n");
                        txt_Response.AppendText("- NORMAL mode!\r\n");
                    }
                }
                else if (!AppSettings.SupperMode)
                {
                    bool forbidden = false, cannotWrite = false;
                    // The check reports through its two ref flags, and either flag blocks the
                    // command.
                    CommandHelper.IsValidSCLCommand(command, ref forbidden, ref cannotWrite);
                    if (forbidden || cannotWrite)
                    {
                        txt_Response.AppendText("<" + command + ">\r\n");
                        txt_Response.AppendText("Only ELLATRO Simple Command Language  allowed.\r\n");
                        // A rejected command also turns checksums back on, ending the checksum-off
                        // state left by a "!" command.
                        AppSettings.CurrentCommunicationWrapper.UseCheckSum = true;
                        return;
                    }
                    else
                    {
                        SendCommand(command);
                    }
                }
                else
                {
                    SendCommand(command);
                }
            }
        }

        /// <summary>
        /// ScriptForm_FormClosing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScriptForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the flag lets a running ExecuteScript leave its repeat loop once its
            // current pass ends.
            AppSettings.IsRunningScript = false;
        }

        /// <summary>
        /// ScriptForm_Deactivate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScriptForm_Deactivate(object sender, EventArgs e)
        {
            // Only a running script is stopped and marked; deactivating an idle window changes
            // nothing.
            if (AppSettings.IsRunningScript)
            {
                // Losing focus stops a running script and marks the window; when it is activated
                // again the script restarts from its first line, or goes on if its pass has not
                // ended yet.
                AppSettings.IsRunningScript = false;
                HasWindowDeactivated = true;
                EnableControls(true);
            }
        }

        /// <summary>
        /// ScriptForm_Activated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScriptForm_Activated(object sender, EventArgs e)
        {
            if (HasWindowDeactivated)
            {
                // The flag is set before ExecuteScript so its repeat loop keeps going; unlike
                // btn_Start_Click, this path does not pause the MainForm timer.
                AppSettings.IsRunningScript = true;
                HasWindowDeactivated = false;
                EnableControls(false);
                // ExecuteScript runs inside the Activated handler and only returns once the script
                // stops. A run still waiting in DoEvents goes on instead of a second one starting.
                if (!m_IsExecutingScript)
                    ExecuteScript();
            }
        }

        /// <summary>
        /// ScriptForm_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScriptForm_Load(object sender, EventArgs e)
        {
            // Language.SetLanguage sets the texts of the form and its controls once at load;
            // EnableControls sets the Start button again on each change.
            Language.SetLanguage(this);
        }
    }
}
