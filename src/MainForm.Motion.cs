/*
 * Runs motion tests from the motion panel by turning button clicks and jog presses into short
 * sequences of SCL text commands sent through ExecuteSCLCommand, with values read from
 * motion_test. Each move handler writes two history entries and sends an opening command. It then
 * sends distance, speed, acceleration and deceleration, and the motion command comes last, so
 * every parameter is sent before the move starts. A false result from any send ends the handler at
 * once. After a started move, the handlers set _motionRunning and switch motion_test's enable
 * flags so the stop button is the one control left enabled; the stop and jog-release handlers
 * switch the flags back.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Globalization;

using log4net;

using ELLATRO.QProgramPlatform;
using ELLATRO.STConfigurator.Common;
using ELLATRO.STConfigurator.BLL;
using ELLATRO.STConfigurator.Model;
using ELLATRO.WinControl;
using ELLATRO.Utility;
using ELLATRO.FirmwareDownloader;
using ELLATRO.ControlHelper;
using ELLATRO.Globalization;
using ELLATRO.Communication;
using ELLATRO.CRC;
using ELLATRO.STConfigurator.AppMain.Properties;
using C1.Win.C1FlexGrid;

namespace ELLATRO.STConfigurator.AppMain
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class MainForm : Form
    {
        #region 事件函数
        #region 运动

        /// <summary>
        /// 绝对定位按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AbsoluteButton_Click(object sender, EventArgs e)
        {
            // The catch turns any exception raised in the sequence, such as a failed format or
            // send, into one localized invalid-input message box.
            try
            {
                //清空缓存命令信息
                uc_SCLTerminal.AppendHistory("");
                uc_SCLTerminal.AppendHistory("");
                // Each step stops the sequence as soon as ExecuteSCLCommand reports failure. The button
                // states and the flag further down are then never touched, so the panel stays
                // usable.
                if (!ExecuteSCLCommand("")) return;

                //清空可能存在的接受缓存信息。
                AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();

                //设置位置  PA 
                string msg = string.Format(CultureInfo.GetCultureInfo(1033), "PA{0}", motion_test.CommandDistance);
                // Values are formatted with the fixed culture 1033 instead of the current culture,
                // so the number text sent does not follow the user's regional settings. PA takes
                // CommandDistance with whatever sign it has, unlike the jog handlers, which force
                // a sign.
                if (!ExecuteSCLCommand(msg)) return;

                //设置速度  VA
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "VA{0}", motion_test.Velocity);
                if (!ExecuteSCLCommand(msg)) return;

                //设置加速度 ADA  
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "ADA{0}", motion_test.Accel);
                if (!ExecuteSCLCommand(msg)) return;

                //设置减速度 DEA
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "DEA{0}", motion_test.Decel);
                if (!ExecuteSCLCommand(msg)) return;

                //运动指令 FP
                msg = "FP";
                // FP is sent only after distance, speed and both ramps are in place; a failure on
                // any earlier step means FP is never sent.
                if (!ExecuteSCLCommand(msg)) return;
                //设置门状态
                _motionRunning = true;

                // While the move runs, every motion_test control is disabled except the absolute
                // stop button, which is enabled here.
                motion_test.AbsoluteMoveButtonEnable = false;
                motion_test.AbsoluteStopButtonEnable = true;
                motion_test.RelativeCWMoveButtonEnable = false;
                motion_test.MovetoSensorButtonEnable = false;
                motion_test.SensorEnable = false;
                motion_test.StopWhenEnable = false;
                motion_test.DirectionEnable = false;
                motion_test.StartHomeButtonEnable = false;
                motion_test.StopHomeButtonEnable = false;
                motion_test.CWJogButtonEnable = false;
                motion_test.CCWJogButtonEnable = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Language.GetMessage(AppEnum.DefinedMessage.InvalidInputParameters.ToString()), Language.GetMessage(AppEnum.DefinedMessage.Error.ToString()), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// 绝对停止按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AbsoluteStopButton_Click(object sender, EventArgs e)
        {
            //清空缓存命令信息
            uc_SCLTerminal.AppendHistory("");
            uc_SCLTerminal.AppendHistory("");
            // The result of this send is ignored, so the controls below are re-enabled whether or
            // not it succeeded.
            ExecuteSCLCommand("");

            // AbsoluteStopButtonEnable, StopHomeButtonEnable and _motionRunning are not changed by
            // this handler.
            motion_test.AbsoluteMoveButtonEnable = true;
            motion_test.CCWJogButtonEnable = true;
            motion_test.CWJogButtonEnable = true;
            motion_test.MovetoSensorButtonEnable = true;
            motion_test.RelativeCWMoveButtonEnable = true;
            motion_test.StartHomeButtonEnable = true;

            motion_test.SensorEnable = true;
            motion_test.StopWhenEnable = true;
            motion_test.DirectionEnable = true;
        }

        /// <summary>
        /// 顺时针点动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CwJogButton_MouseDown(object sender, MouseEventArgs e)
        {
            // The controls are disabled before anything is sent. If a send fails and the handler
            // returns early, they stay disabled until CwJogButton_MouseUp restores them.
            // CCWJogButtonEnable is not touched by the clockwise press.
            motion_test.AbsoluteMoveButtonEnable = false;
            motion_test.CWJogButtonEnable = false;
            motion_test.MovetoSensorButtonEnable = false;
            motion_test.RelativeCWMoveButtonEnable = false;
            motion_test.StartHomeButtonEnable = false;
            motion_test.AbsoluteStopButtonEnable = false;
            motion_test.StopHomeButtonEnable = false;

            motion_test.SensorEnable = false;
            motion_test.StopWhenEnable = false;
            motion_test.DirectionEnable = false;
            try
            {
                //清空缓存命令信息
                uc_SCLTerminal.AppendHistory("");
                uc_SCLTerminal.AppendHistory("");
                if (!ExecuteSCLCommand("")) return;

                string msg;
                //设置位置  PA  
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "PA{0}", Math.Abs(motion_test.CommandDistance));
                // Math.Abs makes the clockwise target non-negative whatever sign was entered, so a
                // CommandDistance of 2000 or -2000 both send PA2000.
                if (!ExecuteSCLCommand(msg)) return;

                //设置速度  VA
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "VA{0}", motion_test.JogSpeed);
                // Jog moves take their speed and ramps from JogSpeed and JogAccelDecel rather than
                // Velocity, Accel and Decel. The single JogAccelDecel value feeds both ADA and
                // DEA, so both ramps use the same rate.
                if (!ExecuteSCLCommand(msg)) return;

                //设置加速度 ADA  
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "ADA{0}", motion_test.JogAccelDecel);
                if (!ExecuteSCLCommand(msg)) return;

                //设置减速度 DEA
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "DEA{0}", motion_test.JogAccelDecel);
                if (!ExecuteSCLCommand(msg)) return;

                //运动指令 FL
                msg = "FL";
                // FL closes the clockwise jog sequence. This handler does not set _motionRunning,
                // so the jog shows only through the disabled controls until the button is
                // released.
                if (!ExecuteSCLCommand(msg)) return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Language.GetMessage(AppEnum.DefinedMessage.InvalidInputParameters.ToString()), Language.GetMessage(AppEnum.DefinedMessage.Error.ToString()), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 顺时针点动按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CwJogButton_MouseUp(object sender, MouseEventArgs e)
        {
            //清空缓存命令信息
            uc_SCLTerminal.AppendHistory("");
            uc_SCLTerminal.AppendHistory("");
            // The result is ignored, and the controls below are restored regardless.
            ExecuteSCLCommand("");

            // Among the jog flags, only CWJogButtonEnable is restored, matching MouseDown, which
            // left CCWJogButtonEnable alone. AbsoluteStop and StopHome come back enabled here as
            // well.
            motion_test.AbsoluteMoveButtonEnable = true;
            motion_test.AbsoluteStopButtonEnable = true;
            motion_test.RelativeCWMoveButtonEnable = true;
            motion_test.MovetoSensorButtonEnable = true;
            motion_test.SensorEnable = true;
            motion_test.StopWhenEnable = true;
            motion_test.DirectionEnable = true;
            motion_test.StartHomeButtonEnable = true;
            motion_test.StopHomeButtonEnable = true;
            motion_test.CWJogButtonEnable = true;
        }

        /// <summary>
        /// 逆时针点动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CcwJogButton_MouseDown(object sender, MouseEventArgs e)
        {
            // This mirrors the clockwise press: everything is disabled up front, and
            // CWJogButtonEnable is left as it was.
            motion_test.AbsoluteMoveButtonEnable = false;
            motion_test.AbsoluteStopButtonEnable = false;
            motion_test.RelativeCWMoveButtonEnable = false;
            motion_test.MovetoSensorButtonEnable = false;
            motion_test.SensorEnable = false;
            motion_test.StopWhenEnable = false;
            motion_test.DirectionEnable = false;
            motion_test.StartHomeButtonEnable = false;
            motion_test.StopHomeButtonEnable = false;
            motion_test.CCWJogButtonEnable = false;

            try
            {
                //清空缓存命令信息
                uc_SCLTerminal.AppendHistory("");
                uc_SCLTerminal.AppendHistory("");
                if (!ExecuteSCLCommand("")) return;

                string msg;
                //设置位置  PR (counter-clockwise: the negative distance, relative)
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "PR{0}", -Math.Abs(motion_test.CommandDistance));
                // -Math.Abs gives a negative value for either sign entered, so 2000 or -2000 both
                // send PR-2000.
                if (!ExecuteSCLCommand(msg)) return;

                //设置速度  VA
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "VA{0}", motion_test.JogSpeed);
                if (!ExecuteSCLCommand(msg)) return;

                //设置加速度 ADA  
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "ADA{0}", motion_test.JogAccelDecel);
                if (!ExecuteSCLCommand(msg)) return;

                //设置减速度 DEA
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "DEA{0}", motion_test.JogAccelDecel);
                if (!ExecuteSCLCommand(msg)) return;

                //运动指令 FP
                msg = "FP";
                // The counter-clockwise sequence ends with FP, while the clockwise press ends with
                // FL.
                if (!ExecuteSCLCommand(msg)) return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Language.GetMessage(AppEnum.DefinedMessage.InvalidInputParameters.ToString()), Language.GetMessage(AppEnum.DefinedMessage.Error.ToString()), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 逆时针按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CcwJogButton_MouseUp(object sender, MouseEventArgs e)
        {
            //清空缓存命令信息
            uc_SCLTerminal.AppendHistory("");
            uc_SCLTerminal.AppendHistory("");
            // The result is ignored and the controls are restored. CWJogButtonEnable is not
            // touched, matching the counter-clockwise MouseDown.
            ExecuteSCLCommand("");

            motion_test.AbsoluteMoveButtonEnable = true;
            motion_test.CCWJogButtonEnable = true;
            motion_test.MovetoSensorButtonEnable = true;
            motion_test.RelativeCWMoveButtonEnable = true;
            motion_test.StartHomeButtonEnable = true;
            motion_test.StopHomeButtonEnable = true;
            motion_test.AbsoluteStopButtonEnable = true;

            motion_test.SensorEnable = true;
            motion_test.StopWhenEnable = true;
            motion_test.DirectionEnable = true;
        }

        /// <summary>
        /// 探测运动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MovetoSensorButton_Click(object sender, EventArgs e)
        {
            try
            {
                //清空缓存命令信息
                uc_SCLTerminal.AppendHistory("");
                uc_SCLTerminal.AppendHistory("");
                if (!ExecuteSCLCommand("")) return;

                // The direction gives the sign of the relative distance.
                string msg = String.Empty;
                //设置方向
                if ((AppEnum.MoveDirection)motion_test.MovetoSensorDirection == AppEnum.MoveDirection.Negative)
                {
                    // The Negative direction sends the negated magnitude, so 2000 becomes PR-2000.
                    // Convert.ToInt32 throws for a value it cannot turn into an int, and the catch
                    // below reports that.
                    msg = string.Format(CultureInfo.GetCultureInfo(1033), "PR{0}", -Math.Abs(Convert.ToInt32(motion_test.CommandDistance)));
                    if (!ExecuteSCLCommand(msg)) return;
                }
                else
                {
                    // Every other MovetoSensorDirection value, including one outside the enum,
                    // lands here and sends the positive magnitude.
                    msg = string.Format(CultureInfo.GetCultureInfo(1033), "PR{0}", Math.Abs(Convert.ToInt32(motion_test.CommandDistance)));
                    if (!ExecuteSCLCommand(msg)) return;
                }

                //设置速度  VA
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "VA{0}", motion_test.Velocity);
                if (!ExecuteSCLCommand(msg)) return;

                //设置加速度 ADA  
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "ADA{0}", motion_test.Accel);
                if (!ExecuteSCLCommand(msg)) return;

                //设置减速度 DEA
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "DEA{0}", motion_test.Decel);
                if (!ExecuteSCLCommand(msg)) return;

                //设置探测器
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "E{0}{1}", motion_test.Sensor.ToString().Substring(1, 1), motion_test.StopWhen.ToString().Substring(0, 1));
                // The sensor command joins the second character of Sensor's text with the first
                // character of StopWhen's text; for example, texts "AB" and "Low" would give
                // "EBL". A Sensor text shorter than two characters makes Substring throw, and the
                // catch reports it. No separate motion command follows this one.
                if (!ExecuteSCLCommand(msg)) return;
                //设置门状态
                _motionRunning = true;

                // As with the other started moves, the absolute stop button stays enabled and
                // every other control is disabled.
                motion_test.StopHomeButtonEnable = false;
                motion_test.StartHomeButtonEnable = false;
                motion_test.RelativeCWMoveButtonEnable = false;
                motion_test.MovetoSensorButtonEnable = false;
                motion_test.CWJogButtonEnable = false;
                motion_test.CCWJogButtonEnable = false;
                motion_test.AbsoluteMoveButtonEnable = false;
                motion_test.AbsoluteStopButtonEnable = true;
                motion_test.SensorEnable = false;
                motion_test.StopWhenEnable = false;
                motion_test.DirectionEnable = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Language.GetMessage(AppEnum.DefinedMessage.InvalidInputParameters.ToString()), Language.GetMessage(AppEnum.DefinedMessage.Error.ToString()), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 相对运动按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RelativeCwMoveButton_Click(object sender, EventArgs e)
        {
            // These opening calls sit before the try, so an exception thrown by them is not turned
            // into the invalid-input message below.
            uc_SCLTerminal.AppendHistory("");
            uc_SCLTerminal.AppendHistory("");
            if (!ExecuteSCLCommand("")) return;

            try
            {
                //设置位置  PR
                string msg = string.Format(CultureInfo.GetCultureInfo(1033), "PR{0}", Convert.ToInt32(motion_test.CommandDistance));
                // The sign of CommandDistance is kept as entered, so a negative distance goes out
                // as a negative PR value. Convert.ToInt32 throws for a value it cannot convert,
                // and the catch reports it.
                if (!ExecuteSCLCommand(msg)) return;

                //设置速度  VA
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "VA{0}", motion_test.Velocity);
                if (!ExecuteSCLCommand(msg)) return;

                //设置加速度 ADA  
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "ADA{0}", motion_test.Accel);
                if (!ExecuteSCLCommand(msg)) return;

                //设置减速度 DEA
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "DEA{0}", motion_test.Decel);
                if (!ExecuteSCLCommand(msg)) return;

                //运动指令 FP
                msg = "FP";
                // FP is sent only after the relative distance, speed and both ramps have all been
                // accepted.
                if (!ExecuteSCLCommand(msg)) return;
                //设置门状态
                _motionRunning = true;

                // The enable flags end up the same as after an absolute move, so
                // AbsoluteStopButton_Click restores this state as well.
                motion_test.AbsoluteMoveButtonEnable = false;
                motion_test.AbsoluteStopButtonEnable = true;
                motion_test.RelativeCWMoveButtonEnable = false;
                motion_test.MovetoSensorButtonEnable = false;
                motion_test.SensorEnable = false;
                motion_test.StopWhenEnable = false;
                motion_test.DirectionEnable = false;
                motion_test.StartHomeButtonEnable = false;
                motion_test.StopHomeButtonEnable = false;
                motion_test.CWJogButtonEnable = false;
                motion_test.CCWJogButtonEnable = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Language.GetMessage(AppEnum.DefinedMessage.InvalidInputParameters.ToString()), Language.GetMessage(AppEnum.DefinedMessage.Error.ToString()), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #endregion
    }
}
