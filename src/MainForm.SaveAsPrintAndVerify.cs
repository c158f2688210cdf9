/*
 * Handles the main form's save-as, print, ping and verify actions. Save As writes the
 * configuration as an XML .cfg file, and printing builds a list of text lines that summarise the
 * configuration. Both save and print start from CollectConfigurationDataInfoFromForm, so they
 * reflect the controls at the moment of the click rather than anything stored earlier. Printing
 * fills the form fields _g_listPrintInfo and _g_nCurrentPrintLine just before
 * GlobalPrintDocument.Print() runs. A successful ping hands control to the verify handler, which
 * pauses the t_Send timer and disables the download and ping buttons while it queries the drive
 * for a checksum and part number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ELLATRO.STConfigurator.Common;
using static ELLATRO.STConfigurator.Common.AppEnum;
using System.Xml;
using ELLATRO.Utility;
using ELLATRO.STConfigurator.Model;
using System.IO;
using System.Drawing.Printing;
using ELLATRO.STConfigurator.BLL;
using System.Drawing;
using ELLATRO.ControlHelper;
using ELLATRO.Globalization;


namespace ELLATRO.STConfigurator.AppMain
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Save config info to xml file.
        /// </summary>
        private void HandleClickOfMenuItem_SaveAs(object s, EventArgs e)
        {
            #region Ask user for confirmation on Save As action
            // A new dialog is made on each click. FileName is preset to the current config name so
            // the dialog proposes it as the default.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = string.Empty;
            saveFileDialog.Filter = Language.GetMessage("File-Dialog8");
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.FileName = _l_strConfigFileName;
            saveFileDialog.InitialDirectory = string.Empty;
            // Any result other than OK, such as Cancel or closing the dialog, returns here with
            // the stored file name, the window title and the dirty flag untouched.
            if (saveFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            string strNewFileName = saveFileDialog.FileName;
            // The extension is added only when the chosen path lacks it, ignoring case: "drive1"
            // becomes "drive1.cfg", while "DRIVE1.CFG" is kept as is.
            if (!saveFileDialog.FileName.EndsWith(".cfg", StringComparison.CurrentCultureIgnoreCase)) { strNewFileName += ".cfg"; }
            // Only the bare file name is kept in _l_strConfigFileName, without its directory. The
            // full path stays in strNewFileName for the Save call below.
            _l_strConfigFileName = System.IO.Path.GetFileName(strNewFileName);// Update the current configure file to new configure file.
            #endregion

            // The data is read from the controls now, so the file holds what the UI shows at the
            // click.
            ConfigDataInfo configDataInfo = CollectConfigurationDataInfoFromForm();
            XmlDocument xdWrite = BuildConfigurationXmlDocument(configDataInfo, false);

            // The title is updated before the write, so it shows the new file name even when Save
            // throws below.
            this.Text = string.Format(Language.GetMessage("window-title") + "[{0}] - {1} ver-{2}",
                 _l_strConfigFileName, Application.ProductName, Application.ProductVersion);

            //Called if user saves configuration
            try
            {
                // XmlDocument.Save writes to the full path, replacing any existing file of that
                // name.
                xdWrite.Save(strNewFileName);
                // The dirty flag is cleared only after a successful write. On an exception it
                // keeps its previous value.
                _IsProjectDataDirty = false;
            }
            catch (Exception ex)
            {
                // The caption is the localized message keyed by the enum member's name. The
                // exception text itself is shown untranslated.
                string strError = Language.GetMessage(AppEnum.DefinedMessage.Error.ToString());
                MessageBox.Show(ex.Message, strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Builds the printed summary as a list of text lines, one entry per line, with values read
        /// from the UI through CollectConfigurationDataInfoFromForm. pfPrintText only tracks a running height
        /// and is not part of the returned list.
        /// </summary>
        private List<string> PreparePrintInfo()
        {
            Font drawFontTextNormal = new Font("Arial", 9);
            Brush drawBrushTextNormal = Brushes.Black;
            Pen drawPenTextNormal = Pens.Black;
            // lineHeight only moves pfPrintText. The returned strings carry no spacing, so the
            // double-height gaps (lineHeight * 2) leave no blank entries in the list.
            int lineHeight = 15;
            // There are two indent levels. indentSpace1 is for top-level entries, and indentSpace2
            // is for items under the "I/O Configuration:" and "Motor Configuration:" headings.
            string indentSpace1 = "    ";
            string indentSpace2 = "       ";
            PointF drawPointCurrentInfo = new PointF(0.0f, 0.0f);

            PointF pfPrintText = drawPointCurrentInfo;

            // Values come fresh from the controls on every call, so the summary matches the UI at
            // print time, not the last saved file.
            ConfigDataInfo configDataInfo = CollectConfigurationDataInfoFromForm();
            List<string> strListPrintInfo = new List<string>();

            AppEnum.WorkModeForAll workMode = this.WorkMode;

            strListPrintInfo.Add(indentSpace1 + Application.ProductName);
            pfPrintText.Y = pfPrintText.Y + lineHeight * 2;

            // The "UI - " and "Config file - " lines are added with nothing after the dash.
            strListPrintInfo.Add(indentSpace1 + "UI - ");
            pfPrintText.Y = pfPrintText.Y + lineHeight;

            strListPrintInfo.Add(indentSpace1 + "Config file - ");
            pfPrintText.Y = pfPrintText.Y + lineHeight;

            // The FPGA line prints Application.ProductVersion, the same version string shown in
            // the window title.
            strListPrintInfo.Add(indentSpace1 + "FPGA - " + Application.ProductVersion);
            pfPrintText.Y = pfPrintText.Y + lineHeight;

            strListPrintInfo.Add(indentSpace1 + "FW - " + uc_DriveSelection.Revision);
            pfPrintText.Y = pfPrintText.Y + lineHeight;
            // The model line shows the full part number of the drive model currently selected in
            // AppSettings.
            strListPrintInfo.Add(indentSpace1 + "Model - " + AppSettings.CurrentSelectedDriveModelInfo.FullPartNumber_TX);
            pfPrintText.Y = pfPrintText.Y + lineHeight * 2;

            String strBitRate;
            String strProtocol = "";

            // Only the SCL and CANopen work modes add protocol lines. Any other mode goes straight
            // to the running-current line.
            if (workMode == AppEnum.WorkModeForAll.SCL)
            {
                // Baud9600 is the default, so BitRate_NR 1 or any value outside 2–5 prints it. For
                // example, BitRate_NR = 4 prints "Baud57600", which is the enum member name, not a
                // plain number.
                strBitRate = BaudRateMotorNetwork.Baud9600.ToString();
                if (configDataInfo.BitRate_NR == 2)
                {
                    strBitRate = BaudRateMotorNetwork.Baud19200.ToString();
                }
                else if (configDataInfo.BitRate_NR == 3)
                {
                    strBitRate = BaudRateMotorNetwork.Baud38400.ToString();
                }
                else if (configDataInfo.BitRate_NR == 4)
                {
                    strBitRate = BaudRateMotorNetwork.Baud57600.ToString();
                }
                else if (configDataInfo.BitRate_NR == 5)
                {
                    strBitRate = BaudRateMotorNetwork.Baud115200.ToString();
                }

                strProtocol = AppEnum.WorkModeForAll.SCL.ToString();

                // The address is printed as text, then as the code of its first character cast to
                // byte; for example, "A" gives "A (65)". An empty address makes the [0] index
                // throw. The bit-rate name fills the parentheses after the delay value.
                strListPrintInfo.Add(indentSpace1 + string.Format("Protocol = {0}, drive address = {1} ({2}), delay = {3} ({4})", new object[] { strProtocol, configDataInfo.RS485Address_TX, (int)((byte)configDataInfo.RS485Address_TX[0]), configDataInfo.TransmitDelay_NR, strBitRate }));
                pfPrintText.Y = pfPrintText.Y + lineHeight;

                // Each flag of Protocol_NR is tested on its own, so several lines can appear
                // together. For example, Protocol_NR = 6 yields the Modbus line and the
                // low-resolution DMX line, and 48 yields high-resolution DMX plus CANopen. Only
                // bits 2, 4, 16, 32 and 256 are examined.
                if ((configDataInfo.Protocol_NR & 2) == 2)
                {
                    strListPrintInfo.Add(indentSpace1 + string.Format("Modbus Interator = enabled", new object[] { }));
                    pfPrintText.Y = pfPrintText.Y + lineHeight;
                }

                if ((configDataInfo.Protocol_NR & 4) == 4)
                {
                    strListPrintInfo.Add(indentSpace1 + string.Format("DMX Input Mode = low resolution", new object[] { }));
                    pfPrintText.Y = pfPrintText.Y + lineHeight;
                }
                if ((configDataInfo.Protocol_NR & 16) == 16)
                {
                    strListPrintInfo.Add(indentSpace1 + string.Format("DMX Input Mode = high resolution", new object[] { }));
                    pfPrintText.Y = pfPrintText.Y + lineHeight;
                }
                if ((configDataInfo.Protocol_NR & 32) == 32)
                {
                    strListPrintInfo.Add(indentSpace1 + string.Format("Motion Control = CANopen", new object[] { }));
                    pfPrintText.Y = pfPrintText.Y + lineHeight;
                }
                if ((configDataInfo.Protocol_NR & 256) == 256)
                {
                    strListPrintInfo.Add(indentSpace1 + string.Format("Powerup-mode motion control = enabled", new object[] { }));
                    pfPrintText.Y = pfPrintText.Y + lineHeight;
                }
                // This line is added in SCL mode whatever the flags are. Pr4.13 is
                // NoiseFilterKHz_NR divided by 1000 as a double, so 2500 prints 2.5.
                strListPrintInfo.Add(indentSpace1 + string.Format("Motion Control = STEP-CLK/DIR (Pr1.00={0},Pr4.13={1})", new object[] { configDataInfo.StepPerRev_NR, (configDataInfo.NoiseFilterKHz_NR / (double)1000) }));
                pfPrintText.Y = pfPrintText.Y + lineHeight;
                strListPrintInfo.Add(indentSpace1 + string.Format("Powerup-mode = {0}", new object[] { configDataInfo.PowerupMode_NR }));
                pfPrintText.Y = pfPrintText.Y + lineHeight;
            }
            else if (workMode == AppEnum.WorkModeForAll.CANopen)
            {
                strListPrintInfo.Add(indentSpace1 + string.Format("Protocol = CANopen", new object[] { }));
                pfPrintText.Y = pfPrintText.Y + lineHeight;
            }

            // This line is printed for every work mode, and its three values are shown as stored,
            // without unit conversion.
            strListPrintInfo.Add(indentSpace1 + string.Format("Running current = {0} Arms, idle current-reduction percent = {1} %, idle time = {2} ms (for logic enable)", configDataInfo.RunningCurrent_NR, configDataInfo.IdleCurrentPercent_NR, configDataInfo.IdleDelay_NR));
            pfPrintText.Y = pfPrintText.Y + lineHeight;

            #region Encoder

            // Detection takes precedence over correction. When both flags are set only this branch
            // runs, and when neither is set no encoder lines are added here.
            if (configDataInfo.EncoderDetect_YN)
            {
                strListPrintInfo.Add(indentSpace1 + string.Format("Encoder detection = enabled", new object[] { }));
                pfPrintText.Y = pfPrintText.Y + lineHeight;
                strListPrintInfo.Add(indentSpace1 + string.Format("Error limit = detection", new object[] { }));
                pfPrintText.Y = pfPrintText.Y + lineHeight;
                strListPrintInfo.Add(indentSpace1 + string.Format("Encoder counts (resolution) = {0}", configDataInfo.EncoderCounts_NR));
                pfPrintText.Y = pfPrintText.Y + lineHeight;
                if (configDataInfo.EncoderALeadsB_YN) { strListPrintInfo.Add(indentSpace1 + string.Format("Position-seek = A leads B", new object[] { })); pfPrintText.Y = pfPrintText.Y + lineHeight; }
                else { strListPrintInfo.Add(indentSpace1 + string.Format("Position-seek = B leads A", new object[] { })); pfPrintText.Y = pfPrintText.Y + lineHeight; }
                strListPrintInfo.Add(indentSpace1 + string.Format("Encoder detection = enabled", new object[] { }));
            }
            else if (configDataInfo.EncoderCorrect_YN)
            {
                strListPrintInfo.Add(indentSpace1 + string.Format("Encoder detection = enabled", new object[] { }));
                pfPrintText.Y = pfPrintText.Y + lineHeight;
                // Unlike the detection branch, correction prints the actual ErrorLimit_NR instead
                // of the fixed "detection" text.
                strListPrintInfo.Add(indentSpace1 + string.Format("Error limit = {0} counts", configDataInfo.ErrorLimit_NR));
                pfPrintText.Y = pfPrintText.Y + lineHeight;
                strListPrintInfo.Add(indentSpace1 + string.Format("Encoder counts (resolution) = {0}", configDataInfo.EncoderCounts_NR));
                pfPrintText.Y = pfPrintText.Y + lineHeight;
                if (configDataInfo.EncoderALeadsB_YN) { strListPrintInfo.Add(indentSpace1 + string.Format("Position-seek = A leads B", new object[] { })); }
                else { strListPrintInfo.Add(indentSpace1 + string.Format("Position-seek = B leads A", new object[] { })); }
                pfPrintText.Y = pfPrintText.Y + lineHeight;
                // The attempts line appears only when EncoderAttemptsFault_YN is set, and it shows
                // EncoderAttempts_NR.
                if (configDataInfo.EncoderAttemptsFault_YN) { strListPrintInfo.Add(indentSpace1 + string.Format("Attempts before fault = {0}", configDataInfo.EncoderAttempts_NR)); }
                pfPrintText.Y = pfPrintText.Y + lineHeight;
                strListPrintInfo.Add(indentSpace1 + string.Format("Encoder detection = enabled", new object[] { }));
                pfPrintText.Y = pfPrintText.Y + lineHeight;
            }

            #endregion

            strListPrintInfo.Add(indentSpace1 + string.Format("I/O Configuration:", new object[] { }));
            pfPrintText.Y = pfPrintText.Y + lineHeight;

            // Values 1 and 2 select the active-low texts, and any other value falls to the
            // active-high A-EN text. The alarm reset, alarm output and brake output blocks below
            // follow the same 1, 2, else pattern.
            if (configDataInfo.EnableInput_NR == 1)
            {
                strListPrintInfo.Add(indentSpace2 + string.Format("Enable Input = A-EN, active low (high = disabled)", new object[] { }));
            }
            else if (configDataInfo.EnableInput_NR == 2)
            {
                strListPrintInfo.Add(indentSpace2 + string.Format("Enable Input = RA-EN, active low (high = disabled)", new object[] { }));
            }
            else
            {
                strListPrintInfo.Add(indentSpace2 + string.Format("Enable Input = A-EN, active high (low = disabled)", new object[] { }));
            }
            pfPrintText.Y = pfPrintText.Y + lineHeight;

            if (configDataInfo.AlarmResetInput_NR == 1)
            {
                strListPrintInfo.Add(indentSpace2 + string.Format("Alarm reset input = disabled", new object[] { }));
            }
            else if (configDataInfo.AlarmResetInput_NR == 2)
            {
                strListPrintInfo.Add(indentSpace2 + string.Format("Alarm reset input = RA-EN (leading edge)", new object[] { }));
            }
            else
            {

                strListPrintInfo.Add(indentSpace2 + string.Format("Alarm reset input = A-EN (low to high)", new object[] { }));
            }
            pfPrintText.Y = pfPrintText.Y + lineHeight;

            if (configDataInfo.AlarmOutput_NR == 1)
            {
                strListPrintInfo.Add(indentSpace2 + string.Format("Alarm output = disabled", new object[] { }));
            }
            else if (configDataInfo.AlarmOutput_NR == 2)
            {
                strListPrintInfo.Add(indentSpace2 + string.Format("Alarm output = RA-FLT, active high (low = disabled)", new object[] { }));
            }
            else
            {

                strListPrintInfo.Add(indentSpace2 + string.Format("Alarm output = A-FLT, active low (high = disabled)", new object[] { }));
            }
            pfPrintText.Y = pfPrintText.Y + lineHeight;


            if (configDataInfo.BrakeOutput_NR == 1)
            {
                strListPrintInfo.Add(indentSpace2 + string.Format("Brake output = disabled", new object[] { }));
            }
            else if (configDataInfo.BrakeOutput_NR == 2)
            {
                // Both brake modes print the same two delays, BrakeDelay_NR as D2 and
                // BrakeEngage_NR as D3. Only the disabled mode (1) omits them.
                strListPrintInfo.Add(indentSpace2 + string.Format("Brake output = BRK1 and BRK2 brake-coil control, time: D2 = {0} ms (disable), D3 = {1} ms (enable)", configDataInfo.BrakeDelay_NR, configDataInfo.BrakeEngage_NR));
            }
            else
                strListPrintInfo.Add(indentSpace2 + string.Format("Brake output = AMPFLT to brake, time: D2 = {0} ms (disable), D3 = {1} ms (enable)", configDataInfo.BrakeDelay_NR, configDataInfo.BrakeEngage_NR));

            pfPrintText.Y = pfPrintText.Y + lineHeight;

            // A MotionOutput_NR outside 1–8 adds no motion-output line, while the running height
            // still advances.
            switch (configDataInfo.MotionOutput_NR)
            {
                case 1:
                    strListPrintInfo.Add(indentSpace2 + string.Format("Motion output = disabled", new object[] { }));
                    break;
                case 2:
                    strListPrintInfo.Add(indentSpace2 + string.Format("Motion output = RB-MO1/2 (in position)", new object[] { }));
                    break;
                case 3:
                    strListPrintInfo.Add(indentSpace2 + string.Format("Motion output = RB-MO1/2 (marker)", new object[] { }));
                    break;
                case 4:
                    strListPrintInfo.Add(indentSpace2 + string.Format("Motion output = RB-MO1/2 (en-in position)", new object[] { }));
                    break;
                case 5:
                    strListPrintInfo.Add(indentSpace2 + string.Format("Motion output = RB-MO1/2 (en-marker)", new object[] { }));
                    break;
                case 6:
                    strListPrintInfo.Add(indentSpace2 + string.Format("Motion output = RB-MO1/2 (avg-speed)", new object[] { }));
                    break;
                case 7:
                    strListPrintInfo.Add(indentSpace2 + string.Format("Motion output = RB-MO1/2 (speed)", new object[] { }));
                    break;
                case 8:
                    strListPrintInfo.Add(indentSpace2 + string.Format("Motion output = RB-MO1/2 (direction)", new object[] { }));
                    break;
                default:
                    break;
            }
            pfPrintText.Y = pfPrintText.Y + lineHeight;

            // Likewise, a LimitInput_NR outside 1–3 leaves the limit line out.
            switch (configDataInfo.LimitInput_NR)
            {
                case 1:
                    strListPrintInfo.Add(indentSpace2 + string.Format("Limit input = none", new object[] { }));
                    break;
                case 2:
                    strListPrintInfo.Add(indentSpace2 + string.Format("Limit input = CW = RB-IN1, active low; CCW = RB-LIM1, active low", new object[] { }));
                    break;
                case 3:
                    strListPrintInfo.Add(indentSpace2 + string.Format("Limit input = CW = RA-CW, active high; CCW = RA-CCW, active high", new object[] { }));
                    break;
                default:
                    break;
            }
            pfPrintText.Y = pfPrintText.Y + lineHeight;

            // Enabled as in the encoder section above: detection or correction is on.
            strListPrintInfo.Add(indentSpace1 + string.Format("Encoder detection = {0}", (configDataInfo.EncoderDetect_YN || configDataInfo.EncoderCorrect_YN) ? "enabled" : "disabled"));
            pfPrintText.Y = pfPrintText.Y + lineHeight;
            pfPrintText.Y = pfPrintText.Y + lineHeight;


            #region Filter
            // The flag reads in the negative. When StepFilterFreqNotUsed_YN is false the frequency
            // in kHz is printed, otherwise the "No Step Input" text.
            if (!configDataInfo.StepFilterFreqNotUsed_YN)
            {
                strListPrintInfo.Add(indentSpace1 + string.Format("Step filter Frequency = {0} kHz", new object[] { configDataInfo.StepFilterFreq_NR }));
            }
            else
            {
                strListPrintInfo.Add(indentSpace1 + string.Format("Step filter Frequency = No Step Input", new object[] { }));
            }

            pfPrintText.Y = pfPrintText.Y + lineHeight;

            // Here NoiseFilterKHz_NR is printed as stored, while the SCL motion-control line above
            // shows it divided by 1000.
            strListPrintInfo.Add(indentSpace1 + string.Format("Noise filter frequency = {0} kHz", new object[] { configDataInfo.NoiseFilterKHz_NR }));
            pfPrintText.Y = pfPrintText.Y + lineHeight;
            strListPrintInfo.Add(indentSpace1 + string.Format("Encoder detection = {0}", (configDataInfo.EncoderDetect_YN || configDataInfo.EncoderCorrect_YN) ? "enabled" : "disabled"));
            #endregion

            pfPrintText.Y = pfPrintText.Y + lineHeight;
            strListPrintInfo.Add(indentSpace1 + string.Format("Motor Configuration:", new object[] { }));
            pfPrintText.Y = pfPrintText.Y + lineHeight;

            // A custom motor prints the Custom* fields and a catalog motor prints the plain
            // fields. Both start with "Custom motor =", followed by CustomPartNumber_TX or
            // PartNumber_TX respectively.
            if (configDataInfo.CustomMotor_YN)
            {
                strListPrintInfo.Add(indentSpace2 + string.Format("Custom motor = {0} ", new object[] { configDataInfo.CustomPartNumber_TX }));
                pfPrintText.Y = pfPrintText.Y + lineHeight;
                // The unit IDs index Torque.TorqueName and Inertia.InertiaName directly, so each
                // must be a valid position in its array or the lookup throws.
                strListPrintInfo.Add(indentSpace2 + string.Format("Current = {0} Arms, Braking torque = {1} {2}, Rotor inertia = {3} {4}", configDataInfo.CustomCurrent_NR, configDataInfo.CustomTorque_NR, Torque.TorqueName[configDataInfo.CustomTorqueUnit_ID], configDataInfo.CustomInertia_NR, Inertia.InertiaName[configDataInfo.CustomInertiaUnit_ID]));
                pfPrintText.Y = pfPrintText.Y + lineHeight;
                strListPrintInfo.Add(indentSpace2 + string.Format("5th Harmonic torque injection gain = {0}, phase = {1}", configDataInfo.CustomHarmonicGain_NR, configDataInfo.CustomHarmonicPhase_NR));
                pfPrintText.Y = pfPrintText.Y + lineHeight;
                strListPrintInfo.Add(indentSpace2 + string.Format("Lead angle = {0} °, {1} rps (@ 1 Krps)", configDataInfo.CustomLeadAngleDeg_NR, configDataInfo.CustomLeadAngleRps_NR));
                pfPrintText.Y = pfPrintText.Y + lineHeight;
            }
            else
            {
                strListPrintInfo.Add(indentSpace2 + string.Format("Custom motor = {0} ", new object[] { configDataInfo.PartNumber_TX }));
                pfPrintText.Y = pfPrintText.Y + lineHeight;
                strListPrintInfo.Add(indentSpace2 + string.Format("Current = {0} Arms, Braking torque = {1} {2}, Rotor inertia = {3} {4}", configDataInfo.Current_NR, configDataInfo.Torque_NR, Torque.TorqueName[configDataInfo.TorqueUnit_ID], configDataInfo.Inertia_NR, Inertia.InertiaName[configDataInfo.InertiaUnit_ID]));
                pfPrintText.Y = pfPrintText.Y + lineHeight;
                strListPrintInfo.Add(indentSpace2 + string.Format("5th Harmonic torque injection gain = {0}, phase = {1}", configDataInfo.HarmonicGain_NR, configDataInfo.HarmonicPhase_NR));
                pfPrintText.Y = pfPrintText.Y + lineHeight;
                strListPrintInfo.Add(indentSpace2 + string.Format("Lead angle = {0} °, {1} rps (@ 1 Krps)", configDataInfo.LeadAngleDeg_NR, configDataInfo.LeadAngleRps_NR));
                pfPrintText.Y = pfPrintText.Y + lineHeight;
            }

            // Either the load-to-rotor ratio or the total system inertia with its unit name is
            // printed, never both.
            if (configDataInfo.InertiaByRatio_YN)
            {
                strListPrintInfo.Add(indentSpace1 + string.Format("Load-to-rotor inertia ration = {0} ", new object[] { configDataInfo.InertiaRatio_NR }));
            }
            else
            {
                strListPrintInfo.Add(indentSpace1 + string.Format("Total system inertia = {0} {1}", new object[] { configDataInfo.LoadInertia_NR, Inertia.InertiaName[configDataInfo.LoadInertiaUnit_ID] }));
            }

            pfPrintText.Y = pfPrintText.Y + lineHeight;

            if (configDataInfo.SmoothingOn_YN)
            {
                strListPrintInfo.Add(indentSpace1 + string.Format("Smoothing = enabled", new object[] { }));
            }
            else
            {
                strListPrintInfo.Add(indentSpace1 + string.Format("Smoothing = disabled", new object[] { }));
            }
            pfPrintText.Y = pfPrintText.Y + lineHeight;

            if (configDataInfo.DampingOn_YN)
            {
                strListPrintInfo.Add(indentSpace1 + string.Format("Damping = enabled", new object[] { }));
            }
            else
            {
                strListPrintInfo.Add(indentSpace1 + string.Format("Damping = disabled", new object[] { }));
            }

            // Only the font is disposed. The brush and pen are the shared stock objects from
            // Brushes and Pens.
            drawFontTextNormal.Dispose();
            return strListPrintInfo;

        }

        /// <summary>
        /// Print the configuration settings of the drive.
        /// All values are taken from the UI controls.
        /// </summary>
        private void HandleClickOfMenuItem_Print(object s, EventArgs e)
        {
            // The dialog is bound to GlobalPrintDocument, so the printer the user chooses applies
            // to that shared document.
            PrintDialog pDialog = new PrintDialog();

            pDialog.Document = GlobalPrintDocument;
            if (pDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // The line index is set to 0 and the list is rebuilt just before Print(). Each
                    // job therefore starts from the first line of a summary taken from the current
                    // UI.
                    _g_nCurrentPrintLine = 0;
                    _g_listPrintInfo = PreparePrintInfo();
                    GlobalPrintDocument.Print();
                }
                catch (Exception ex)
                {
                    // A failure while building the list or while printing shows the exception
                    // message, and nothing is retried.
                    MessageBox.Show(ex.Message, Language.GetMessage(AppEnum.DefinedMessage.Error.ToString()), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                // On Cancel, _g_nCurrentPrintLine and _g_listPrintInfo keep whatever the previous
                // job left in them.
                return;
            }
        }

        /// <summary>
        /// Pings the drive's Ethernet address; when it answers, the communication is verified.
        /// </summary>
        private void btn_Ping_Click(object sender, EventArgs e)
        {
            string caption = Language.GetMessage(AppEnum.DefinedMessage.Error.ToString());
            try
            {
                using (System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping())
                {
                    // IPAddress may carry a port after a colon, so only the part before the first
                    // ':' is pinged; for example, "host:port" pings "host". The reply is awaited
                    // for up to 1000 ms.
                    System.Net.NetworkInformation.PingReply reply = ping.Send(uc_CommunicationSettingsMSeries.IPAddress.Split(':')[0], 1000);
                    if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
                    {
                        // Only a successful reply leads on to the drive query, which reuses the
                        // same sender and event args.
                        HandleClickOfMenuItem_VerifyComm(sender, e);
                        return;
                    }
                    // Any other status, such as TimedOut, is shown by its enum name. Exceptions
                    // thrown by Ping.Send, for example for a host that cannot be resolved, are
                    // reported by the catch below.
                    MessageBox.Show(reply.Status.ToString(), caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Read the parameter checksum and the part number from the drive and show them.
        /// </summary>
        private void HandleClickOfMenuItem_VerifyComm(object s, EventArgs e)
        {
            // Both buttons are disabled and the t_Send timer is stopped while the command runs.
            // The finally block restores all three, including after the early return on a short
            // reply.
            btn_DownLoad_M.Enabled = false;
            btn_Ping_M.Enabled = false;

            int tickStart = Environment.TickCount;
            t_Send.Stop();
            _g_bVerifyButtonIsBusy = true;
            String sVerifyResult = String.Empty;
            string msg = String.Empty;
            string caption = String.Empty;
            try
            {
                // Stale input is discarded first so the reply read next belongs to this command.
                AppSettings.CurrentCommunicationWrapper.DiscardInBuffer();

                byte[] cmd = new byte[] { 0x00, 0x63 };
                // Sends the two command bytes 0x00 0x63, asking for 12 reply bytes with 500 as the
                // wait argument.
                List<byte> bufIn = AppSettings.CurrentCommunicationWrapper.ExecuteCommand(cmd, 12, 500);

                // A reply shorter than 12 bytes is treated as no response. Returning here still
                // runs the finally block.
                if (bufIn.Count < 12)
                {
                    msg = Language.GetMessage(AppEnum.DefinedMessage.DriveDidNotRespond.ToString());
                    caption = Language.GetMessage(AppEnum.DefinedMessage.Error.ToString());
                    MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Bytes 2–5 form the checksum: byte 2 is weighted by Fn.IntPow2(24), byte 3 by
                // Fn.IntPow2(16), byte 4 by Fn.IntPow2(8), and byte 5 is added as is. The long
                // cast makes the sum accumulate as long, and bytes 0 and 1 are not used.
                long iP1 = (long)Fn.IntPow2(24) * bufIn[2] + Fn.IntPow2(16) * bufIn[3] + Fn.IntPow2(8) * bufIn[4] + bufIn[5];
                StringBuilder sb = new StringBuilder();

                // Bytes 6–10 are written as two-digit hex, each followed by a space, and byte 11
                // without one. Six bytes starting 0x01, 0x0a, 0xff therefore print as "01 0A FF
                // ..." after ToUpper.
                for (int i = 6; i < 11; i++)
                {
                    sb.Append(System.Convert.ToString(bufIn[i], 16).PadLeft(2, '0'));
                    sb.Append(" ");
                }
                sb.Append(System.Convert.ToString(bufIn[11], 16).PadLeft(2, '0'));

                msg = string.Format("Checksum: {0}\nPart number: {1}", iP1, sb.ToString().ToUpper());
                caption = Language.GetMessage(AppEnum.DefinedMessage.Info.ToString());
                MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Besides the message box, the failure is written to the application log at info
                // level.
                ELLATRO.STConfigurator.BLL.AppSettings.Log.Info(string.Format("Check parameter failed: {0}", ex.Message));
            }
            finally
            {
                // This runs on success, on a short reply and on an exception alike, so the buttons
                // and the t_Send timer are restored every time.
                btn_DownLoad_M.Enabled = true;
                btn_Ping_M.Enabled = true;
                t_Send.Start();
            }
        }

    }
}
