/*
 * Converts drive configuration between the form's controls, a ConfigDataInfo object and an XML
 * document. CollectConfigurationDataInfoFromForm builds a new ConfigDataInfo from control values
 * and from AppSettings.CurrentConfigDataInfo, then makes it the new shared current configuration.
 * BuildConfigurationXmlDocument writes that object under a Configurations root as a Configuration
 * header, a Config element for each public property and, when asked, Q_Characters segments from
 * uc_QProgramEditor. LoadConfigDataInfoFromXmlDocument reverses the process: it reads the header,
 * fills properties whose names match Config children, and can push segment names and commands back
 * into the editor. Writer and reader match elements purely by property name.
 */
using ELLATRO.STConfigurator.BLL;
using ELLATRO.STConfigurator.Common;
using static ELLATRO.STConfigurator.Common.AppEnum;
using ELLATRO.STConfigurator.Model;
using ELLATRO.WinControl;
using ELLATRO.WinControlForMServo;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace ELLATRO.STConfigurator.AppMain
{
    public partial class MainForm
    {
        #region 加载XML配置文件
        /// <summary>
        /// 将XmlDocument转换为ConfigDataInfo对象
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ConfigDataInfo LoadConfigDataInfoFromXmlDocument(XmlDocument doc, bool inclueQProgram)
        {
            // A fresh object is filled here, so any property with no matching node keeps the
            // default set by ConfigDataInfo's constructor.
            ConfigDataInfo configDataInfo = new ConfigDataInfo();
            XmlElement root = doc.DocumentElement;
            XmlNode node = null;

            // These five header nodes must exist: a missing one leaves node null and the InnerText
            // access throws. Convert.ToInt32 throws on text that is not an integer.
            node = root.SelectSingleNode("Configuration/ModelNo_ID");
            configDataInfo.ModelNo_ID = Convert.ToInt32(node.InnerText);

            node = root.SelectSingleNode("Configuration/SubModelID_NR");
            configDataInfo.SubModelID_NR = Convert.ToInt32(node.InnerText);

            node = root.SelectSingleNode("Configuration/Communication");
            configDataInfo.Communication = node.InnerText;

            node = root.SelectSingleNode("Configuration/SerialPort");
            configDataInfo.SerialPort = node.InnerText;

            node = root.SelectSingleNode("Configuration/RS485Address");
            configDataInfo.RS485Address = node.InnerText;


            // Every public property is looked up as Config/<PropertyName>.
            // BuildConfigurationXmlDocument also writes ModelNo_ID, SubModelID_NR and the other
            // header fields under Config, so the values found here overwrite the ones just read
            // from the Configuration header.
            PropertyInfo[] properties = configDataInfo.GetType().GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                node = root.SelectSingleNode("Config/" + properties[i].Name);
                if (node != null)
                {
                    // Boolean is checked on its own; the chain below handles the numeric types and
                    // string. Properties of any other type are skipped and keep their defaults.
                    // "True"/"False", as produced by bool.ToString, convert back directly.
                    if (properties[i].PropertyType.Equals(typeof(Boolean)))
                    {
                        properties[i].SetValue(configDataInfo,
                          Convert.ToBoolean(node.InnerText), null);
                    }
                    if (properties[i].PropertyType.Equals(typeof(Byte)))
                    {
                        properties[i].SetValue(configDataInfo,
                          Convert.ToByte(node.InnerText), null);
                    }
                    else if (properties[i].PropertyType.Equals(typeof(Int32)))
                    {
                        properties[i].SetValue(configDataInfo,
                          Convert.ToInt32(node.InnerText), null);
                    }
                    else if (properties[i].PropertyType.Equals(typeof(UInt32)))
                    {
                        properties[i].SetValue(configDataInfo,
                          Convert.ToUInt32(node.InnerText), null);
                    }
                    else if (properties[i].PropertyType.Equals(typeof(Double)))
                    {
                        properties[i].SetValue(configDataInfo,
                          Convert.ToDouble(node.InnerText), null);
                    }
                    else if (properties[i].PropertyType.Equals(typeof(decimal)))
                    {
                        properties[i].SetValue(configDataInfo,
                          Convert.ToDecimal(node.InnerText), null);
                    }
                    else if (properties[i].PropertyType.Equals(typeof(String)))
                    {
                        properties[i].SetValue(configDataInfo,
                          Convert.ToString(node.InnerText), null);
                    }
                }
            }

            // The layout is fixed at 12 segments (Q1..Q12) of 62 program counters (PC1..PC62), all
            // 1-based in the element names.
            if (inclueQProgram)
            {
                List<string> cmdListOfList;
                for (int i = 0; i < 12; i++)
                {
                    cmdListOfList = new List<string>();
                    for (int j = 0; j < 62; j++)
                    {
                        node = root.SelectSingleNode(string.Format("Q_Characters/Q{0}/PC{1}", i + 1, j + 1));
                        // Missing or empty PC nodes are skipped, so the list is compacted. For
                        // example, PC1="A", PC2="" and PC3="B" yield ["A","B"], and "B" moves up
                        // to the second position.
                        if (node != null && node.InnerText.Length > 0)
                        {
                            cmdListOfList.Add(node.InnerText);
                        }
                    }

                    // The segment name is only set when its node exists. The command list below is
                    // always set, even if empty, so a file without Q_Characters clears all 12
                    // editor segments.
                    node = root.SelectSingleNode(string.Format("Q_Characters/Q{0}/SegmentName", i + 1));
                    if (node != null)
                    {
                        uc_QProgramEditor.SetSegmentName(i + 1, node.InnerText);
                    }

                    //保存q program 编辑器中的命令
                    uc_QProgramEditor.SetCommandList(i + 1, cmdListOfList);
                }
            }
            return configDataInfo;
        }
        #endregion

        #region 保存为XML配置文件

        /// <summary>
        /// 从控件中获取各环节参数，打包至ConfigDataInfo对象
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ConfigDataInfo CollectConfigurationDataInfoFromForm()
        {
            // Most fields are copied from AppSettings.CurrentConfigDataInfo, so that object must
            // already be set before this runs. It is replaced at the end with the result.
            ConfigDataInfo configDataInfo = new ConfigDataInfo();

            // The enum is stored as a fixed string. Any communication type other than SerialPort
            // and Ethernet is stored as "AllSupported".
            if (uc_CommunicationSettingsMSeries.CommunicationType == CommunicationSettingsLite.EnumCommunicationTypeEx.SerialPort)
            {
                configDataInfo.Communication = "SerialPort";
            }
            else if (uc_CommunicationSettingsMSeries.CommunicationType == CommunicationSettingsLite.EnumCommunicationTypeEx.Ethernet)
            {
                configDataInfo.Communication = "Ethernet";
            }
            else
            {
                configDataInfo.Communication = "AllSupported";
            }
            configDataInfo.SerialPort = uc_CommunicationSettingsMSeries.PortName.ToString();
            configDataInfo.IPAddress = uc_CommunicationSettingsMSeries.IPAddress.ToString();
            configDataInfo.RS485Address = uc_CommunicationSettingsMSeries.RS485Address.ToString();
            // The text form of the RS485 address mirrors the address just read.
            configDataInfo.RS485Address_TX = configDataInfo.RS485Address;
            configDataInfo.ModelNo_ID = uc_DriveSelection.ModelID;
            configDataInfo.SubModelID_NR = uc_DriveSelection.SubModelID;

            // The work mode is read once and picks the power-up and CANopen branches below.
            WorkModeForAll workModeForAll = this.WorkMode;

            // Only Decimal and Hexadecimal are mapped. Any other format leaves DataFormat at its
            // default.
            if (ucSCLControlMode.DataFormat == UserControls.ControlModeSCL.EnumDataFormat.Decimal)
            {
                configDataInfo.DataFormat = "Decimal";
            }
            else if (ucSCLControlMode.DataFormat == UserControls.ControlModeSCL.EnumDataFormat.Hexadecimal)
            {
                configDataInfo.DataFormat = "Hexadecimal";
            }

            configDataInfo.RunningCurrent_NR = AppSettings.CurrentConfigDataInfo.RunningCurrent_NR;
            // The idle current percent is copied only when a positive running current is set. With
            // zero running current it stays at the new object's default.
            if (configDataInfo.RunningCurrent_NR > 0)
            {
                configDataInfo.IdleCurrentPercent_NR = AppSettings.CurrentConfigDataInfo.IdleCurrentPercent_NR;
            }
            configDataInfo.IdleDelay_NR = AppSettings.CurrentConfigDataInfo.IdleDelay_NR;
            configDataInfo.AccelCurrent_NR = AppSettings.CurrentConfigDataInfo.AccelCurrent_NR;

            configDataInfo.CustomMotor_YN = AppSettings.CurrentConfigDataInfo.CustomMotor_YN;
            configDataInfo.CustomPartNumber_TX = AppSettings.CurrentConfigDataInfo.CustomPartNumber_TX;
            configDataInfo.CustomCurrent_NR = AppSettings.CurrentConfigDataInfo.CustomCurrent_NR;
            configDataInfo.CustomTorque_NR = AppSettings.CurrentConfigDataInfo.CustomTorque_NR;
            configDataInfo.CustomTorqueUnit_ID = AppSettings.CurrentConfigDataInfo.CustomTorqueUnit_ID;
            configDataInfo.CustomInertia_NR = AppSettings.CurrentConfigDataInfo.CustomInertia_NR;
            configDataInfo.CustomInertiaUnit_ID = AppSettings.CurrentConfigDataInfo.CustomInertiaUnit_ID;
            configDataInfo.CustomHarmonicGain_NR = AppSettings.CurrentConfigDataInfo.CustomHarmonicGain_NR;
            configDataInfo.CustomHarmonicPhase_NR = AppSettings.CurrentConfigDataInfo.CustomHarmonicPhase_NR;
            configDataInfo.CustomLeadAngleRps_NR = AppSettings.CurrentConfigDataInfo.CustomLeadAngleRps_NR;
            configDataInfo.CustomLeadAngleDeg_NR = AppSettings.CurrentConfigDataInfo.CustomLeadAngleDeg_NR;
            configDataInfo.CustomPWMMaxPct_NR = AppSettings.CurrentConfigDataInfo.CustomPWMMaxPct_NR;
            configDataInfo.PartNumber_TX = AppSettings.CurrentConfigDataInfo.PartNumber_TX;
            configDataInfo.Current_NR = AppSettings.CurrentConfigDataInfo.Current_NR;
            configDataInfo.Torque_NR = AppSettings.CurrentConfigDataInfo.Torque_NR;
            configDataInfo.TorqueUnit_ID = AppSettings.CurrentConfigDataInfo.TorqueUnit_ID;
            configDataInfo.Inertia_NR = AppSettings.CurrentConfigDataInfo.Inertia_NR;
            configDataInfo.InertiaUnit_ID = AppSettings.CurrentConfigDataInfo.InertiaUnit_ID;
            configDataInfo.HarmonicGain_NR = AppSettings.CurrentConfigDataInfo.HarmonicGain_NR;
            configDataInfo.HarmonicPhase_NR = AppSettings.CurrentConfigDataInfo.HarmonicPhase_NR;
            configDataInfo.LeadAngleRps_NR = AppSettings.CurrentConfigDataInfo.LeadAngleRps_NR;
            configDataInfo.LeadAngleDeg_NR = AppSettings.CurrentConfigDataInfo.LeadAngleDeg_NR;
            configDataInfo.PWMMaxPct_NR = AppSettings.CurrentConfigDataInfo.PWMMaxPct_NR;
            // The second lead-angle pair takes the custom motor's values when CustomMotor_YN is
            // set, and the catalogue motor's values otherwise.
            if (AppSettings.CurrentConfigDataInfo.CustomMotor_YN)
            {
                configDataInfo.LeadAngleRps2_NR = AppSettings.CurrentConfigDataInfo.CustomLeadAngleRps_NR;
                configDataInfo.LeadAngleDeg2_NR = AppSettings.CurrentConfigDataInfo.CustomLeadAngleDeg_NR;
            }
            else
            {
                configDataInfo.LeadAngleRps2_NR = AppSettings.CurrentConfigDataInfo.LeadAngleRps_NR;
                configDataInfo.LeadAngleDeg2_NR = AppSettings.CurrentConfigDataInfo.LeadAngleDeg_NR;
            }
            configDataInfo.InertiaByRatio_YN = AppSettings.CurrentConfigDataInfo.InertiaByRatio_YN;
            configDataInfo.InertiaRatio_NR = AppSettings.CurrentConfigDataInfo.InertiaRatio_NR;
            configDataInfo.LoadInertia_NR = AppSettings.CurrentConfigDataInfo.LoadInertia_NR;
            configDataInfo.LoadInertiaUnit_ID = AppSettings.CurrentConfigDataInfo.LoadInertiaUnit_ID;
            configDataInfo.SmoothingOn_YN = AppSettings.CurrentConfigDataInfo.SmoothingOn_YN;
            configDataInfo.DampingOn_YN = AppSettings.CurrentConfigDataInfo.DampingOn_YN;
            configDataInfo.Protocol_NR = ucSCLControlMode.Protocol;
            // MaxSpeed, PulseMode and Dir1 are written as fixed values and do not come from any
            // control.
            configDataInfo.MaxSpeed_NR = 50;
            configDataInfo.MaxAccel_NR = AppSettings.CurrentConfigDataInfo.MaxAccel_NR;
            configDataInfo.BrakeDelay_NR = Convert.ToInt32(AppSettings.BrakeDelay);
            configDataInfo.BrakeEngage_NR = Convert.ToInt32(AppSettings.BrakeEngage);
            configDataInfo.PulseMode_NR = (byte)0;
            configDataInfo.Dir1_YN = false;
            // _inputFilters must hold at least four entries, one for each input filter.
            configDataInfo.InputFilter1 = _inputFilters[0];
            configDataInfo.InputFilter2 = _inputFilters[1];
            configDataInfo.InputFilter3 = _inputFilters[2];
            configDataInfo.InputFilter4 = _inputFilters[3];

            // A failure anywhere in the I/O mapping is logged and then ignored. The method goes on
            // with the encoder and other fields, so the result may have only some of its power-up
            // and I/O fields set, with the rest at their defaults.
            try
            {
                // Control mode 21 is set before the branches, so work modes that match none of
                // them still get it.
                configDataInfo.ControlMode_NR = (byte)21;

                #region "On Power Up"

                if (workModeForAll == WorkModeForAll.SCL)    //SCL Mode
                {
                    // When a Q program runs automatically on power-up, the enable input is copied
                    // only if option 3 uses the InputOption4X3Y_3 enum. Otherwise it keeps its
                    // default.
                    if (ucSCLControlMode.AutoExecuteQProgram)
                    {
                        configDataInfo.PowerupMode_NR = 7;  //execute Q program on power up
                        configDataInfo.ControlMode_NR = (byte)21;
                        if (this.uc_IOSettings.EnumInputOption3 == typeof(AppEnum.InputOption4X3Y_3))
                        {
                            AppEnum.InputOption4X3Y_3 inputOption3 = (AppEnum.InputOption4X3Y_3)this.uc_IOSettings.InputOption3;
                            configDataInfo.EnableInput_NR = (byte)inputOption3;
                        }
                    }
                    else  //others
                    {
                        // Without auto-execution, each SCL-mode option-3 choice maps to a power-up
                        // mode and enable-input pair: NotUsedServoDisabled gives 5/NotUsed, and
                        // the other three give 2 with NotUsed, EnableMotorWhenOpen or
                        // EnableMotorWhenClosed. Any other value leaves both fields unset.
                        AppEnum.InputOption4X3Y_3_ForSCLMode inputOption3 = (AppEnum.InputOption4X3Y_3_ForSCLMode)this.uc_IOSettings.InputOption3;
                        if (inputOption3 == AppEnum.InputOption4X3Y_3_ForSCLMode.NotUsedServoDisabled)
                        {
                            configDataInfo.PowerupMode_NR = (byte)5;   //servo disabled on powerup
                            configDataInfo.EnableInput_NR = (byte)AppEnum.InputOption4X3Y_3.NotUsed;  //Not used
                        }
                        else if (inputOption3 == AppEnum.InputOption4X3Y_3_ForSCLMode.NotUsedServoEnable)
                        {
                            configDataInfo.PowerupMode_NR = (byte)2;   //servo enabled on powerup
                            configDataInfo.EnableInput_NR = (byte)AppEnum.InputOption4X3Y_3.NotUsed;  //Not used
                        }
                        else if (inputOption3 == AppEnum.InputOption4X3Y_3_ForSCLMode.EnableMotorWhenOpen)
                        {
                            configDataInfo.PowerupMode_NR = (byte)2;   //servo ready on powerup
                            configDataInfo.EnableInput_NR = (byte)AppEnum.InputOption4X3Y_3.EnableMotorWhenOpen;  //enable motor when open
                        }
                        else if (inputOption3 == AppEnum.InputOption4X3Y_3_ForSCLMode.EnableMotorWhenClosed)
                        {
                            configDataInfo.PowerupMode_NR = (byte)2;   //servo ready on powerup
                            configDataInfo.EnableInput_NR = (byte)AppEnum.InputOption4X3Y_3.EnableMotorWhenClosed;  //enable motor when close
                        }
                    }

                    // Options 1 and 4 are stored as their numeric values. Convert.ToByte throws on
                    // values above 255, and the catch below handles that.
                    configDataInfo.LimitInput_NR = Convert.ToByte(this.uc_IOSettings.InputOption1);
                    configDataInfo.AlarmResetInput_NR = Convert.ToByte(this.uc_IOSettings.InputOption4);
                }
                else if (workModeForAll == WorkModeForAll.Modbus)  //modbus
                {
                    // Modbus uses the PowerupModeOption values instead of the literal SCL codes.
                    // The non-auto branch runs only when option 3 uses the SCL-mode enum type.
                    if (ucSCLControlMode.AutoExecuteQProgram)
                    {
                        configDataInfo.PowerupMode_NR = (byte)AppEnum.PowerupModeOption.ModBusClosed;
                        if (this.uc_IOSettings.EnumInputOption3 == typeof(AppEnum.InputOption4X3Y_3))
                        {
                            AppEnum.InputOption4X3Y_3 inputOption3 = (AppEnum.InputOption4X3Y_3)this.uc_IOSettings.InputOption3;
                            configDataInfo.EnableInput_NR = (byte)inputOption3;
                        }
                    }
                    else if (this.uc_IOSettings.EnumInputOption3 == typeof(AppEnum.InputOption4X3Y_3_ForSCLMode))
                    {
                        AppEnum.InputOption4X3Y_3_ForSCLMode inputOption3 = (AppEnum.InputOption4X3Y_3_ForSCLMode)this.uc_IOSettings.InputOption3;
                        if (inputOption3 == AppEnum.InputOption4X3Y_3_ForSCLMode.NotUsedServoDisabled)
                        {
                            configDataInfo.PowerupMode_NR = (byte)AppEnum.PowerupModeOption.ModBusOpen;   //servo disabled on powerup
                            configDataInfo.EnableInput_NR = (byte)AppEnum.InputOption4X3Y_3.NotUsed;  //Not used
                        }
                        else if (inputOption3 == AppEnum.InputOption4X3Y_3_ForSCLMode.NotUsedServoEnable)
                        {
                            configDataInfo.PowerupMode_NR = (byte)AppEnum.PowerupModeOption.ModBusClosedQueued;   //servo enabled on powerup
                            configDataInfo.EnableInput_NR = (byte)AppEnum.InputOption4X3Y_3.NotUsed;  //Not used
                        }
                        else if (inputOption3 == AppEnum.InputOption4X3Y_3_ForSCLMode.EnableMotorWhenOpen)
                        {
                            configDataInfo.PowerupMode_NR = (byte)AppEnum.PowerupModeOption.ModBusClosedQueued;   //servo ready on powerup
                            configDataInfo.EnableInput_NR = (byte)AppEnum.InputOption4X3Y_3.EnableMotorWhenOpen;  //enable motor when open
                        }
                        else if (inputOption3 == AppEnum.InputOption4X3Y_3_ForSCLMode.EnableMotorWhenClosed)
                        {
                            configDataInfo.PowerupMode_NR = (byte)AppEnum.PowerupModeOption.ModBusClosedQueued;   //servo ready on powerup
                            configDataInfo.EnableInput_NR = (byte)AppEnum.InputOption4X3Y_3.EnableMotorWhenClosed;  //enable motor when close
                        }
                    }
                    configDataInfo.ControlMode_NR = (byte)21;
                    configDataInfo.LimitInput_NR = Convert.ToByte(this.uc_IOSettings.InputOption1);
                    configDataInfo.AlarmResetInput_NR = Convert.ToByte(this.uc_IOSettings.InputOption4);
                    // Bit 7 (128) of Protocol_NR marks little-endian 32-bit word order. The checks
                    // make setting and clearing it idempotent: with little-endian, protocol 1
                    // becomes 129 and 129 stays 129; with big-endian, 129 becomes 1 and 1 stays 1.
                    if (ucSCLControlMode.WordOrder32Bit == UserControls.ControlModeSCL.EnumWordOrder32Bit.LittleEndian)
                    {
                        if ((configDataInfo.Protocol_NR & 128) != 128)
                        {
                            configDataInfo.Protocol_NR += 128;
                        }
                    }
                    else
                    {
                        if ((configDataInfo.Protocol_NR & 128) == 128)
                        {
                            configDataInfo.Protocol_NR -= 128;
                        }
                    }

                }
                else if (workModeForAll == WorkModeForAll.CANopen) //CanOpen
                {
                    // CANopen always powers up with code 2 and stores option 3's numeric value
                    // directly, with no enum remapping.
                    configDataInfo.PowerupMode_NR = (byte)2;   //servo ready on powerup
                    configDataInfo.ControlMode_NR = (byte)21;
                    configDataInfo.EnableInput_NR = Convert.ToByte(this.uc_IOSettings.InputOption3);
                    configDataInfo.LimitInput_NR = Convert.ToByte(this.uc_IOSettings.InputOption1);
                    configDataInfo.AlarmResetInput_NR = Convert.ToByte(this.uc_IOSettings.InputOption4);
                }
                #endregion

                #region Input Option/ Output Option

                // Output options 1 and 2 are stored as their numeric values, whatever the work
                // mode.
                configDataInfo.AlarmOutput_NR = Convert.ToByte(this.uc_IOSettings.OutputOption1);
                configDataInfo.BrakeOutput_NR = Convert.ToByte(this.uc_IOSettings.OutputOption2);
                // When output 3 is set to TachOut, the separate tach sub-option is stored in
                // MotionOutput_NR instead of the output option value.
                OutputOption4X3Y_3 outputOption3 = (OutputOption4X3Y_3)this.uc_IOSettings.OutputOption3;
                if (outputOption3 != OutputOption4X3Y_3.TachOut)
                {
                    configDataInfo.MotionOutput_NR = Convert.ToByte(this.uc_IOSettings.OutputOption3);
                }
                else
                {
                    TachOutOption tachOutOption = (TachOutOption)this.uc_IOSettings.TachOutOption3;
                    configDataInfo.MotionOutput_NR = (byte)tachOutOption;
                }
                #endregion
            }
            catch (Exception exp)
            {
                AppSettings.Log.Error(String.Format("保存配置时，未能正确设置Motion Output的输入选项. Detail = {0}", exp.Message));
            }

            // Encoder settings are not edited on this form and pass through unchanged from the
            // current configuration.
            configDataInfo.EncoderALeadsB_YN = AppSettings.CurrentConfigDataInfo.EncoderALeadsB_YN;
            configDataInfo.EncoderSingleEnded_YN = AppSettings.CurrentConfigDataInfo.EncoderSingleEnded_YN;
            configDataInfo.EncoderCounts_NR = AppSettings.CurrentConfigDataInfo.EncoderCounts_NR;
            configDataInfo.ErrorLimit_NR = AppSettings.CurrentConfigDataInfo.ErrorLimit_NR;
            configDataInfo.EncoderDetect_YN = AppSettings.CurrentConfigDataInfo.EncoderDetect_YN;
            configDataInfo.EncoderCorrect_YN = AppSettings.CurrentConfigDataInfo.EncoderCorrect_YN;
            configDataInfo.EncoderAttemptsFault_YN = AppSettings.CurrentConfigDataInfo.EncoderAttemptsFault_YN;
            configDataInfo.EncoderAttempts_NR = AppSettings.CurrentConfigDataInfo.EncoderAttempts_NR;

            // The encoder speed and acceleration are fixed values.
            configDataInfo.EncoderSpeed_NR = 25;
            configDataInfo.EncoderAccel_NR = 120;

            // Convert.ToInt32 rounds a decimal to the nearest integer, with ties going to the even
            // one. The (int) cast on the next line truncates instead. For example, 3.5 gives 4
            // here but 3 below.
            configDataInfo.StepPerRev_NR = Convert.ToInt32(willcard_Department2.Value);
            configDataInfo.StepFilterFreq_NR = (int)nud_MaximumRPM.Value;

            // The regen fields are fixed values that do not come from any control.
            configDataInfo.RegenExists_YN = false;
            configDataInfo.RegenWatts_NR = 50;
            configDataInfo.RegenOhms_NR = 40;
            configDataInfo.RegenSeconds_NR = 1250;

            configDataInfo.TransmitDelay_NR = (byte)ucSCLControlMode.TransmitDelay;

            configDataInfo.NoiseFilterKHz_NR = Convert.ToInt32(nud_PushinSetting.Value);

            //CANopen 特有数据
            if (workModeForAll == WorkModeForAll.CANopen)
            {
                // In CANopen mode the node ID comes from the CANopen panel: its NodeIDRange value
                // is turned into its name, parsed back into the enum, then cast to byte. Other
                // modes store the SCL panel's AxisHighLow instead.
                configDataInfo.CANopenNode_ID = (byte)(NodeIDRange)Enum.Parse(typeof(NodeIDRange), this.pnl_ControlModeCANopen.NodeIDRange.ToString());
            }
            else
            {
                configDataInfo.CANopenNode_ID = (byte)ucSCLControlMode.AxisHighLow;
            }

            // This replaces the shared configuration, so the next collection copies its
            // pass-through fields from this object.
            AppSettings.CurrentConfigDataInfo = configDataInfo;
            return configDataInfo;
        }

        /// <summary>
        /// 从UI参数转化至XmlDocument
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public XmlDocument BuildConfigurationXmlDocument(ConfigDataInfo configDataInfo, bool includeQProgram)
        {
            XmlDocument doc = new XmlDocument();
            // The document always starts with an empty Configurations root, and the sections below
            // are appended in order.
            doc.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?><Configurations></Configurations>");
            XmlElement root = doc.DocumentElement;

            #region Configuration
            XmlNode configuration = doc.CreateElement("Configuration");

            // The header holds the application's product name and version, then the fields the
            // loader reads back. Communication, SerialPort and RS485Address come straight from the
            // communication control here, not from configDataInfo.
            XmlNode genNode = doc.CreateNode(XmlNodeType.Element, "ProductName", "");
            genNode.InnerText = Application.ProductName;
            configuration.AppendChild(genNode);
            genNode = doc.CreateNode(XmlNodeType.Element, "ProductVersion", "");
            genNode.InnerText = Application.ProductVersion;
            configuration.AppendChild(genNode);

            genNode = doc.CreateNode(XmlNodeType.Element, "ModelNo_ID", "");
            genNode.InnerText = configDataInfo.ModelNo_ID.ToString();
            configuration.AppendChild(genNode);
            genNode = doc.CreateNode(XmlNodeType.Element, "SubModelID_NR", "");
            genNode.InnerText = configDataInfo.SubModelID_NR.ToString();
            configuration.AppendChild(genNode);
            genNode = doc.CreateNode(XmlNodeType.Element, "Communication", "");
            genNode.InnerText = uc_CommunicationSettingsMSeries.CommunicationType.ToString();
            configuration.AppendChild(genNode);
            genNode = doc.CreateNode(XmlNodeType.Element, "SerialPort", "");
            genNode.InnerText = uc_CommunicationSettingsMSeries.PortName;
            configuration.AppendChild(genNode);
            genNode = doc.CreateNode(XmlNodeType.Element, "RS485Address", "");
            genNode.InnerText = uc_CommunicationSettingsMSeries.RS485Address;
            configuration.AppendChild(genNode);

            root.AppendChild(configuration);
            #endregion

            // One element is written for each public property, holding the text from ToString. A
            // property whose value is null throws at val.ToString(), so every property, including
            // strings, must hold a value.
            XmlNode configNode = doc.CreateElement("Config");
            XmlNode node;
            PropertyInfo[] properties = configDataInfo.GetType().GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                node = doc.CreateNode(XmlNodeType.Element, properties[i].Name, "");
                Object val = properties[i].GetValue(configDataInfo, null);
                node.InnerText = val.ToString();
                configNode.AppendChild(node);
            }

            root.AppendChild(configNode);

            // The Q section is written only when requested and when the selected drive model is a
            // Q drive. The loader reads whatever Q_Characters it finds, without this check.
            if (includeQProgram && AppSettings.CurrentSelectedDriveModelInfo.IsQDrive_YN)
            {
                XmlNode nodeQCharacters = doc.CreateElement("Q_Characters");

                // textBoxValue is passed by ref and reused across all segments; its contents are
                // not used after each call.
                string textBoxValue = string.Empty;
                for (int i = 0; i < uc_QProgramEditor.MaxSegment; i++)
                {
                    XmlNode nodeQ = doc.CreateElement(string.Format("Q{0}", (i + 1)));

                    List<string> cmdListOfList = uc_QProgramEditor.GetCommandList(i + 1, ref textBoxValue);

                    // The first dimension of the segment's content grid sets how many PC elements
                    // are written.
                    string[,] content = uc_QProgramEditor.GetQSegmentContent(i + 1);

                    // SegmentName is added before the PC elements, and the loader reads it by
                    // name.
                    XmlNode nodeProgramCounter = doc.CreateElement(string.Format("SegmentName"));
                    nodeProgramCounter.InnerText = uc_QProgramEditor.GetSegmentName(i + 1);
                    nodeQ.AppendChild(nodeProgramCounter);

                    for (int j = 0; j < content.GetLength(0); j++)
                    {
                        nodeProgramCounter = doc.CreateElement(string.Format("PC{0}", (j + 1)));
                        // Counter slots past the end of the command list are written as empty
                        // elements, which the loader skips. For example, 62 rows and 3 commands
                        // give PC1 to PC3 filled and PC4 to PC62 empty. Commands beyond the row
                        // count are not written.
                        if (j < cmdListOfList.Count)
                        {
                            nodeProgramCounter.InnerText = cmdListOfList[j];
                        }
                        nodeQ.AppendChild(nodeProgramCounter);
                    }
                    nodeQCharacters.AppendChild(nodeQ);
                }

                root.AppendChild(nodeQCharacters);
            }

            return doc;
        }
        #endregion
    }
}
