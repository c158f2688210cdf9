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
        /// <param name="e"></param>
        /// <param name="o"></param>
        private void AbsoluteButton_Click(object e, EventArgs o)
        {
            // Any exception from the sends or from formatting the panel values lands in the catch
            // below. The user then sees the invalid-input message, and the button states are left
            // as they were.
            try
            {
                //清空缓存命令信息
                uc_SCLTerminal.AppendHistory("");
                uc_SCLTerminal.AppendHistory("");
                // Each step stops the sequence as soon as MsgSend reports failure. The button
                // states and the flag further down are then never touched, so the panel stays
                // usable.
                if (!MsgSend("")) return;

                //清空可能存在的接受缓存信息。
                AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();

                //设置位置  PA 
                string msg = string.Format(CultureInfo.GetCultureInfo(1033), "PA{0}", mpPvgoCJLA.CommandDistance);
                // Culture 1033 (en-US) always formats with a '.' decimal point and no grouping.
                // For example, 12.5 is sent as "PA12.5" even on a machine whose locale would write
                // "12,5".
                if (!MsgSend(msg)) return;

                //设置速度  VA
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "VA{0}", mpPvgoCJLA.Velocity);
                if (!MsgSend(msg)) return;

                //设置加速度 ADA  
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "ADA{0}", mpPvgoCJLA.Accel);
                if (!MsgSend(msg)) return;

                //设置减速度 DEA
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "DEA{0}", mpPvgoCJLA.Decel);
                if (!MsgSend(msg)) return;

                //运动指令 FP
                msg = "FP";
                // The motion command goes last so the drive moves with the position, speed,
                // acceleration and deceleration just sent. Moving it earlier would start the move
                // with the previous settings.
                if (!MsgSend(msg)) return;
                //设置门状态
                C8vemN1Vkh = true;

                // Only the stop button stays enabled while the move runs. The inputs that shape a
                // move are locked as well.
                mpPvgoCJLA.AbsoluteMoveButtonEnable = false;
                mpPvgoCJLA.AbsoluteStopButtonEnable = true;
                mpPvgoCJLA.RelativeCWMoveButtonEnable = false;
                mpPvgoCJLA.MovetoSensorButtonEnable = false;
                mpPvgoCJLA.SensorEnable = false;
                mpPvgoCJLA.StopWhenEnable = false;
                mpPvgoCJLA.DirectionEnable = false;
                mpPvgoCJLA.StartHomeButtonEnable = false;
                mpPvgoCJLA.StopHomeButtonEnable = false;
                mpPvgoCJLA.CWJogButtonEnable = false;
                mpPvgoCJLA.CCWJogButtonEnable = false;
            }
            catch (Exception ex)
            {
                // The exception detail is not shown or logged; every failure shows the same
                // message.
                MessageBox.Show(Language.GetMessage(AppEnum.DefinedMessage.InvalidInputParameters.ToString()), Language.GetMessage(AppEnum.DefinedMessage.Error.ToString()), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// 绝对停止按钮
        /// </summary>
        /// <param name="e"></param>
        /// <param name="o"></param>
        private void AbsoluteStopButton_Click(object e, EventArgs o)
        {
            //清空缓存命令信息
            uc_SCLTerminal.AppendHistory("");
            uc_SCLTerminal.AppendHistory("");
            // The send result is ignored, so the buttons are re-enabled even if this send fails.
            MsgSend("");

            // This restores the controls locked by the move handlers. AbsoluteStopButtonEnable and
            // StopHomeButtonEnable are not changed here.
            mpPvgoCJLA.AbsoluteMoveButtonEnable = true;
            mpPvgoCJLA.CCWJogButtonEnable = true;
            mpPvgoCJLA.CWJogButtonEnable = true;
            mpPvgoCJLA.MovetoSensorButtonEnable = true;
            mpPvgoCJLA.RelativeCWMoveButtonEnable = true;
            mpPvgoCJLA.StartHomeButtonEnable = true;

            mpPvgoCJLA.SensorEnable = true;
            mpPvgoCJLA.StopWhenEnable = true;
            mpPvgoCJLA.DirectionEnable = true;
        }

        /// <summary>
        /// 顺时针点动
        /// </summary>
        /// <param name="e"></param>
        /// <param name="o"></param>
        private void CwJogButton_MouseDown(object e, MouseEventArgs o)
        {
            // The buttons are locked before anything is sent, on mouse down. If a send fails and
            // returns early, they stay locked until the matching MouseUp re-enables them.
            mpPvgoCJLA.AbsoluteMoveButtonEnable = false;
            mpPvgoCJLA.CWJogButtonEnable = false;
            mpPvgoCJLA.MovetoSensorButtonEnable = false;
            mpPvgoCJLA.RelativeCWMoveButtonEnable = false;
            mpPvgoCJLA.StartHomeButtonEnable = false;
            mpPvgoCJLA.AbsoluteStopButtonEnable = false;
            mpPvgoCJLA.StopHomeButtonEnable = false;

            mpPvgoCJLA.SensorEnable = false;
            mpPvgoCJLA.StopWhenEnable = false;
            mpPvgoCJLA.DirectionEnable = false;
            try
            {
                //清空缓存命令信息
                uc_SCLTerminal.AppendHistory("");
                uc_SCLTerminal.AppendHistory("");
                if (!MsgSend("")) return;

                string msg;
                //设置位置  PA  
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "PA{0}", Math.Abs(mpPvgoCJLA.CommandDistance));
                if (!MsgSend(msg)) return;

                //设置速度  VA
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "VA{0}", mpPvgoCJLA.JogSpeed);
                if (!MsgSend(msg)) return;

                //设置加速度 ADA  
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "ADA{0}", mpPvgoCJLA.JogAccelDecel);
                if (!MsgSend(msg)) return;

                //设置减速度 DEA
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "DEA{0}", mpPvgoCJLA.JogAccelDecel);
                if (!MsgSend(msg)) return;

                //运动指令 FL
                msg = "FL";
                if (!MsgSend(msg)) return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Language.GetMessage(AppEnum.DefinedMessage.InvalidInputParameters.ToString()), Language.GetMessage(AppEnum.DefinedMessage.Error.ToString()), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 顺时针点动按钮
        /// </summary>
        /// <param name="e"></param>
        /// <param name="o"></param>
        private void CwJogButton_MouseUp(object e, MouseEventArgs o)
        {
            //清空缓存命令信息
            uc_SCLTerminal.AppendHistory("");
            uc_SCLTerminal.AppendHistory("");
            // Mouse up always runs the send and re-enables the buttons, whether or not the
            // mouse-down sequence finished.
            MsgSend("");

            mpPvgoCJLA.AbsoluteMoveButtonEnable = true;
            mpPvgoCJLA.AbsoluteStopButtonEnable = true;
            mpPvgoCJLA.RelativeCWMoveButtonEnable = true;
            mpPvgoCJLA.MovetoSensorButtonEnable = true;
            mpPvgoCJLA.SensorEnable = true;
            mpPvgoCJLA.StopWhenEnable = true;
            mpPvgoCJLA.DirectionEnable = true;
            mpPvgoCJLA.StartHomeButtonEnable = true;
            mpPvgoCJLA.StopHomeButtonEnable = true;
            mpPvgoCJLA.CWJogButtonEnable = true;
        }

        /// <summary>
        /// 逆时针点动
        /// </summary>
        /// <param name="e"></param>
        /// <param name="o"></param>
        private void CcwJogButton_MouseDown(object e, MouseEventArgs o)
        {
            mpPvgoCJLA.AbsoluteMoveButtonEnable = false;
            mpPvgoCJLA.AbsoluteStopButtonEnable = false;
            mpPvgoCJLA.RelativeCWMoveButtonEnable = false;
            mpPvgoCJLA.MovetoSensorButtonEnable = false;
            mpPvgoCJLA.SensorEnable = false;
            mpPvgoCJLA.StopWhenEnable = false;
            mpPvgoCJLA.DirectionEnable = false;
            mpPvgoCJLA.StartHomeButtonEnable = false;
            mpPvgoCJLA.StopHomeButtonEnable = false;
            mpPvgoCJLA.CCWJogButtonEnable = false;

            try
            {
                //清空缓存命令信息
                uc_SCLTerminal.AppendHistory("");
                uc_SCLTerminal.AppendHistory("");
                if (!MsgSend("")) return;

                string msg;
                //设置位置  PA  
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "PA{0}", Math.Abs(mpPvgoCJLA.CommandDistance));
                if (!MsgSend(msg)) return;

                //设置速度  VA
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "VA{0}", mpPvgoCJLA.JogSpeed);
                if (!MsgSend(msg)) return;

                //设置加速度 ADA  
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "ADA{0}", mpPvgoCJLA.JogAccelDecel);
                if (!MsgSend(msg)) return;

                //设置减速度 DEA
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "DEA{0}", mpPvgoCJLA.JogAccelDecel);
                if (!MsgSend(msg)) return;

                //运动指令 FP
                msg = "FP";
                if (!MsgSend(msg)) return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Language.GetMessage(AppEnum.DefinedMessage.InvalidInputParameters.ToString()), Language.GetMessage(AppEnum.DefinedMessage.Error.ToString()), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 逆时针按钮
        /// </summary>
        /// <param name="e"></param>
        /// <param name="o"></param>
        private void CcwJogButton_MouseUp(object e, MouseEventArgs o)
        {
            //清空缓存命令信息
            uc_SCLTerminal.AppendHistory("");
            uc_SCLTerminal.AppendHistory("");
            // This mirrors the clockwise MouseUp, including ignoring the send result.
            MsgSend("");

            mpPvgoCJLA.AbsoluteMoveButtonEnable = true;
            mpPvgoCJLA.CCWJogButtonEnable = true;
            mpPvgoCJLA.MovetoSensorButtonEnable = true;
            mpPvgoCJLA.RelativeCWMoveButtonEnable = true;
            mpPvgoCJLA.StartHomeButtonEnable = true;
            mpPvgoCJLA.StopHomeButtonEnable = true;
            mpPvgoCJLA.AbsoluteStopButtonEnable = true;

            mpPvgoCJLA.SensorEnable = true;
            mpPvgoCJLA.StopWhenEnable = true;
            mpPvgoCJLA.DirectionEnable = true;
        }

        /// <summary>
        /// 探测运动
        /// </summary>
        /// <param name="e"></param>
        /// <param name="o"></param>
        private void MovetoSensorButton_Click(object e, EventArgs o)
        {
            try
            {
                //清空缓存命令信息
                uc_SCLTerminal.AppendHistory("");
                uc_SCLTerminal.AppendHistory("");
                if (!MsgSend("")) return;

                // The direction chooses the command letter, PA or PR, and the value is always the
                // magnitude.
                string msg = String.Empty;
                //设置方向
                if ((AppEnum.MoveDirection)mpPvgoCJLA.MovetoSensorDirection == AppEnum.MoveDirection.Negative)
                {
                    // Convert.ToInt32 rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4. A
                    // value outside the Int32 range throws OverflowException, which the catch
                    // below handles.
                    msg = string.Format(CultureInfo.GetCultureInfo(1033), "PA{0}", Math.Abs(Convert.ToInt32(mpPvgoCJLA.CommandDistance)));
                    if (!MsgSend(msg)) return;
                }
                else
                {
                    msg = string.Format(CultureInfo.GetCultureInfo(1033), "PR{0}", Math.Abs(Convert.ToInt32(mpPvgoCJLA.CommandDistance)));
                    if (!MsgSend(msg)) return;
                }

                //设置速度  VA
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "VA{0}", mpPvgoCJLA.Velocity);
                if (!MsgSend(msg)) return;

                //设置加速度 ADA  
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "ADA{0}", mpPvgoCJLA.Accel);
                if (!MsgSend(msg)) return;

                //设置减速度 DEA
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "DEA{0}", mpPvgoCJLA.Decel);
                if (!MsgSend(msg)) return;

                //设置探测器
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "E{0}{1}", mpPvgoCJLA.Sensor.ToString().Substring(1, 1), mpPvgoCJLA.StopWhen.ToString().Substring(0, 1));
                // No FP or FL follows here; the E command is the last one sent for this move.
                if (!MsgSend(msg)) return;
                //设置门状态
                C8vemN1Vkh = true;

                mpPvgoCJLA.StopHomeButtonEnable = false;
                mpPvgoCJLA.StartHomeButtonEnable = false;
                mpPvgoCJLA.RelativeCWMoveButtonEnable = false;
                mpPvgoCJLA.MovetoSensorButtonEnable = false;
                mpPvgoCJLA.CWJogButtonEnable = false;
                mpPvgoCJLA.CCWJogButtonEnable = false;
                mpPvgoCJLA.AbsoluteMoveButtonEnable = false;
                // As with the absolute move, only the stop button remains enabled while the move
                // runs.
                mpPvgoCJLA.AbsoluteStopButtonEnable = true;
                mpPvgoCJLA.SensorEnable = false;
                mpPvgoCJLA.StopWhenEnable = false;
                mpPvgoCJLA.DirectionEnable = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Language.GetMessage(AppEnum.DefinedMessage.InvalidInputParameters.ToString()), Language.GetMessage(AppEnum.DefinedMessage.Error.ToString()), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 相对运动按钮
        /// </summary>
        /// <param name="e"></param>
        /// <param name="o"></param>
        private void RelativeCwMoveButton_Click(object e, EventArgs o)
        {
            // These sends sit outside the try, so an exception here is not turned into the
            // invalid-input message. A false result still ends the handler before any state
            // changes.
            uc_SCLTerminal.AppendHistory("");
            uc_SCLTerminal.AppendHistory("");
            if (!MsgSend("")) return;

            try
            {
                //设置位置  PR
                string msg = string.Format(CultureInfo.GetCultureInfo(1033), "PR{0}", Convert.ToInt32(mpPvgoCJLA.CommandDistance));
                if (!MsgSend(msg)) return;

                //设置速度  VA
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "VA{0}", mpPvgoCJLA.Velocity);
                if (!MsgSend(msg)) return;

                //设置加速度 ADA  
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "ADA{0}", mpPvgoCJLA.Accel);
                if (!MsgSend(msg)) return;

                //设置减速度 DEA
                msg = string.Format(CultureInfo.GetCultureInfo(1033), "DEA{0}", mpPvgoCJLA.Decel);
                if (!MsgSend(msg)) return;

                //运动指令 FP
                msg = "FP";
                // The parameters are sent before the motion command, so the move uses them.
                if (!MsgSend(msg)) return;
                //设置门状态
                C8vemN1Vkh = true;

                // The enable pattern is the same as for the absolute move, so the same stop
                // handler can undo it.
                mpPvgoCJLA.AbsoluteMoveButtonEnable = false;
                mpPvgoCJLA.AbsoluteStopButtonEnable = true;
                mpPvgoCJLA.RelativeCWMoveButtonEnable = false;
                mpPvgoCJLA.MovetoSensorButtonEnable = false;
                mpPvgoCJLA.SensorEnable = false;
                mpPvgoCJLA.StopWhenEnable = false;
                mpPvgoCJLA.DirectionEnable = false;
                mpPvgoCJLA.StartHomeButtonEnable = false;
                mpPvgoCJLA.StopHomeButtonEnable = false;
                mpPvgoCJLA.CWJogButtonEnable = false;
                mpPvgoCJLA.CCWJogButtonEnable = false;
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
