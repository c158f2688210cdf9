/*
 * Moves drive settings between three forms: a comma-separated text file read by fixed line
 * position, a ConfigDataInfo settings object, and an UpDownloadDataInfo parameter object that is
 * exchanged with the drive. Reading a file splits it into non-empty lines and parses each position
 * into ConfigDataInfo, reporting any failure through the ref error string and a null result. The
 * two Convert methods are near inverses of each other. The bit-packed flags, the noise and analog
 * filter formulas, idle current and delay, and the link between inertia and anti-resonance
 * frequency are unpacked in one direction and rebuilt in the other. Building UpDownloadDataInfo
 * reads AppSettings.CurrentSelectedDriveModelInfo to pick the concrete parameter type, so that
 * must be set before the call.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using ELLATRO.STConfigurator.Common;
using ELLATRO.STConfigurator.Model;
using ELLATRO.STConfigurator.BLL;
using log4net;
using log4net.Config;
using ELLATRO.Utility;

namespace ELLATRO.STConfigurator.AppMain
{
	/// <summary>
	/// Every member is static and keeps no state; apart from its arguments, only the download
	/// conversion reads anything else (the selected drive model in AppSettings).
	/// </summary>
	public class ConfigurationFileHelper
	{
		/// <summary>
		/// 獲取指定文件中所有讀取出來的行數據
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="emsg"></param>
		/// <returns></returns>
		private static string[] GetAllLinesFromFile(string fileName, ref string emsg)
		{
			string[] allStrArray = null;
			try
			{
				using (StreamReader sr = File.OpenText(fileName))
				{
					// Splitting on both CR and LF with RemoveEmptyEntries reads CRLF and LF files
					// alike, but it also drops blank lines, so the parser's indexes count only
					// non-empty lines; "a\r\n\r\nb" gives two entries, not three.
					allStrArray = sr.ReadToEnd().Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
				}
			}
			catch(Exception ex)
			{
				// Any I/O failure, such as a missing file or denied access, becomes the message
				// text and a null array; callers detect it through emsg rather than the return
				// value.
				emsg = ex.Message;
				allStrArray = null;
			}
			return allStrArray;
		}

		/// <summary>
		/// 通過指定的文件獲取ConfigDataInfo類型的數據
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="emsg"></param>
		/// <returns></returns>
		public static ConfigDataInfo GetConfigDataInfoFromConfigFile(string fileName, ref int modelNo_ID,
			ref int subModelNo_ID, ref string emsg)
		{

			//讀取出所有的行數據
			string[] allStrArray = GetAllLinesFromFile(fileName, ref emsg);
			// Failure is judged by emsg alone, so the caller must pass emsg as string.Empty; any
			// other starting value, null included, makes this return null even after a good read.
			if (emsg != string.Empty)
			{
				return null;
			}
			//定義各行解析后獲得的數據的緩存區
			string[] subStrArray = null;
			//英語環境
			CultureInfo currentCulture = new CultureInfo(1033);
			//定義返回整體數據類型
			ConfigDataInfo configInfo = new ConfigDataInfo();
			// Culture 1033 (en-US) makes decimal fields expect '.' whatever the machine settings,
			// so "1.5" reads as 1.5 even where the local culture uses a comma. Every index and
			// field access below can throw, and the single catch turns a short file, a missing
			// field or a bad number into emsg and a null result, so a partly filled object is
			// never returned.
			try
			{
				//第一行固定為fw版本號
				string fwStr = allStrArray[0];
				//第五行為型號選型情況
				string modelNoStr = allStrArray[4];
				subStrArray = modelNoStr.Split(new char[] { ',' });
				configInfo.ModelNo_ID = Convert.ToInt32(subStrArray[0], currentCulture);
				configInfo.SubModelID_NR = Convert.ToInt32(subStrArray[1], currentCulture);
				//第二行固定為注釋
				//第三行:數據=代表速度值設置的組
				string motionProfileStr = allStrArray[2];
				subStrArray = motionProfileStr.Split(new char[] { ',' });
				configInfo.MoveSpeed_NR = Convert.ToDouble(subStrArray[0], currentCulture);
				configInfo.ChangeSpeed_NR = Convert.ToDouble(subStrArray[1], currentCulture);
				configInfo.MoveAccel_NR = Convert.ToInt32(subStrArray[2], currentCulture);
				configInfo.MoveDecel_NR = Convert.ToInt32(subStrArray[3], currentCulture);
				// Booleans are written in quotes; stripping them lets Convert.ToBoolean see "True"
				// or "False" in any case, e.g. "\"False\"" becomes false. Any other text throws
				// FormatException and ends the parse.
				configInfo.UseAnalog_YN = Convert.ToBoolean((subStrArray[4]).Replace("\"", string.Empty));
				configInfo.TwoSpeeds_YN = Convert.ToBoolean(subStrArray[5].Replace("\"", string.Empty));//兩速
				configInfo.RunStop_YN = Convert.ToBoolean(subStrArray[6].Replace("\"", string.Empty));
				//第四行:數據=代表電流設置的組
				string currentStr = allStrArray[3];
				subStrArray = currentStr.Split(new char[] { ',' });
				configInfo.RunningCurrent_NR = Convert.ToDouble(subStrArray[0], currentCulture);
				// The file holds the idle current as a percent of the running current.
				configInfo.IdleCurrentPercent_NR = Convert.ToDouble(subStrArray[1], currentCulture);
				configInfo.IdleDelay_NR = Convert.ToDouble(subStrArray[2], currentCulture);
				//第五行為型號選型情況
				string modelSelectionStr = allStrArray[4];
				subStrArray = modelSelectionStr.Split(new char[] { ',' });
				// The third field of the model line from above; the first two were already used
				// for model and sub-model.
				configInfo.AccelCurrent_NR = Convert.ToDouble(subStrArray[2], currentCulture);
				string customMotorFlagStr = allStrArray[5];
				subStrArray = customMotorFlagStr.Split(new char[] { ',' });
				configInfo.CustomMotor_YN = Convert.ToBoolean(subStrArray[0].Replace("\"", string.Empty));
				string customMotorStr = allStrArray[6];
				subStrArray = customMotorStr.Split(new char[] { ',' });
				// Part numbers carry '#' marks in the file; Replace removes every '#' in the
				// field, not only a leading one.
				configInfo.CustomPartNumber_TX = subStrArray[0].Replace("#", string.Empty);
				configInfo.CustomCurrent_NR = Convert.ToDouble(subStrArray[1], currentCulture);
				configInfo.CustomTorque_NR = Convert.ToDouble(subStrArray[2], currentCulture);
				configInfo.CustomTorqueUnit_ID = Convert.ToInt32(subStrArray[3], currentCulture);
				configInfo.CustomInertia_NR = Convert.ToDouble(subStrArray[4], currentCulture);
				configInfo.CustomInertiaUnit_ID = Convert.ToInt32(subStrArray[5], currentCulture);
				// Harmonic gain and phase are read as whole numbers, so a decimal such as "1.5"
				// throws and fails the whole read.
				configInfo.CustomHarmonicGain_NR = Convert.ToInt32(subStrArray[6], currentCulture);
				configInfo.CustomHarmonicPhase_NR = Convert.ToInt32(subStrArray[7], currentCulture);
				
				string customMotorExtraStr = allStrArray[7];
				subStrArray = customMotorExtraStr.Split(new char[] { ',' });
				configInfo.CustomR_NR = Convert.ToDouble(subStrArray[0], currentCulture);
				configInfo.CustomL_NR = Convert.ToDouble(subStrArray[1], currentCulture);

				string customMotorExtra3Str = allStrArray[8];
				subStrArray = customMotorExtra3Str.Split(new char[] { ',' });
				// From here on, whole numbers are read without a culture argument (the current
				// thread culture reads their digits alike); decimals are read in en-US.
				configInfo.CustomLeadAngleRps_NR = Convert.ToInt32(subStrArray[0]);
				configInfo.CustomLeadAngleDeg_NR = Convert.ToInt32(subStrArray[1]);
				string customMotorExtra4Str = allStrArray[9];
				subStrArray = customMotorExtra4Str.Split(new char[] { ',' });
				configInfo.CustomPWMMaxPct_NR = Convert.ToInt32(subStrArray[0]);

				string stdMotorStr = allStrArray[10];
				subStrArray = stdMotorStr.Split(new char[] { ',' });
				configInfo.PartNumber_TX = subStrArray[0].Replace("#", string.Empty);
				configInfo.Current_NR = Convert.ToDouble(subStrArray[1], currentCulture);
				configInfo.Torque_NR = Convert.ToDouble(subStrArray[2], currentCulture);
				configInfo.TorqueUnit_ID = Convert.ToInt32(subStrArray[3], currentCulture);
				configInfo.Inertia_NR = Convert.ToDouble(subStrArray[4], currentCulture);
				configInfo.InertiaUnit_ID = Convert.ToInt32(subStrArray[5], currentCulture);
				configInfo.HarmonicGain_NR = Convert.ToInt32(subStrArray[6], currentCulture);
				configInfo.HarmonicPhase_NR = Convert.ToInt32(subStrArray[7], currentCulture);

				string stdMotor3Str = allStrArray[11];
				subStrArray = stdMotor3Str.Split(new char[] { ',' });
				configInfo.R_NR = Convert.ToDouble(subStrArray[0], currentCulture);
				configInfo.L_NR = Convert.ToDouble(subStrArray[1], currentCulture);
				string stdMotor4Str = allStrArray[12];
				subStrArray = stdMotor4Str.Split(new char[] { ',' });
				configInfo.LeadAngleRps_NR = Convert.ToInt32(subStrArray[0]);
				configInfo.LeadAngleDeg_NR = Convert.ToInt32(subStrArray[1]);
				string stdMotor5Str = allStrArray[13];
				subStrArray = stdMotor5Str.Split(new char[] { ',' });
				configInfo.PWMMaxPct_NR = Convert.ToInt32(subStrArray[0]);
				string motorDetailStr = allStrArray[14];
				subStrArray = motorDetailStr.Split(new char[] { ',' });
				configInfo.LoadInertia_NR = Convert.ToDouble(subStrArray[0], currentCulture);
				configInfo.LoadInertiaUnit_ID = Convert.ToInt32(subStrArray[1]);
				configInfo.InertiaByRatio_YN = Convert.ToBoolean(subStrArray[2].Replace("\"", string.Empty));
				configInfo.InertiaRatio_NR = Convert.ToDouble(subStrArray[3], currentCulture);
				string motorDetail2Str = allStrArray[15];
				subStrArray = motorDetail2Str.Split(new char[] { ',' });
				configInfo.MaxSpeed_NR = Convert.ToDouble(subStrArray[0], currentCulture);
				configInfo.MaxAccel_NR = Convert.ToDouble(subStrArray[1], currentCulture);
				configInfo.SmoothingOn_YN = Convert.ToBoolean(subStrArray[2].Replace("\"", string.Empty));
				configInfo.DampingOn_YN = Convert.ToBoolean(subStrArray[3].Replace("\"", string.Empty));
				string motorDetail3Str = allStrArray[16];
				subStrArray = motorDetail3Str.Split(new char[] { ',' });
				configInfo.EncoderALeadsB_YN = Convert.ToBoolean(subStrArray[0].Replace("\"", string.Empty));
				configInfo.EncoderSingleEnded_YN = Convert.ToBoolean(subStrArray[1].Replace("\"", string.Empty));
				configInfo.EncoderCounts_NR = Convert.ToInt32(subStrArray[2]);
				configInfo.ErrorLimit_NR = Convert.ToInt32(subStrArray[3]);
				string motionStuffStr = allStrArray[17];
				subStrArray = motionStuffStr.Split(new char[] { ',' });
				configInfo.EncoderDetect_YN = Convert.ToBoolean(subStrArray[0].Replace("\"", string.Empty));
				configInfo.EncoderCorrect_YN = Convert.ToBoolean(subStrArray[1].Replace("\"", string.Empty));
				configInfo.EncoderAttemptsFault_YN = Convert.ToBoolean(subStrArray[2].Replace("\"", string.Empty));
				configInfo.EncoderAttempts_NR = Convert.ToInt32(subStrArray[3]);
				configInfo.EncoderSpeed_NR = Convert.ToDouble(subStrArray[4], currentCulture);
				configInfo.EncoderAccel_NR = Convert.ToDouble(subStrArray[5], currentCulture);
				string motionStuff2Str = allStrArray[18];
				subStrArray = motionStuff2Str.Split(new char[] { ',' });
				configInfo.BrakeDelay_NR = Convert.ToInt32(subStrArray[0]);
				configInfo.BrakeEngage_NR = Convert.ToInt32(subStrArray[1]);
				string controlStuffStr = allStrArray[19];
				subStrArray = controlStuffStr.Split(new char[] { ',' });
				// Convert.ToByte throws OverflowException for values outside 0 to 255, which the
				// catch reports like any other parse error.
				configInfo.ControlMode_NR = Convert.ToByte(subStrArray[0]);
				configInfo.PowerupMode_NR = Convert.ToByte(subStrArray[1]);
				configInfo.PulseMode_NR = Convert.ToByte(subStrArray[2]);
				configInfo.Dir1_YN = Convert.ToBoolean(subStrArray[3].Replace("\"", string.Empty));
				configInfo.StepPerRev_NR = Convert.ToInt32(subStrArray[4]);
				configInfo.StepFilterFreq_NR = Convert.ToInt32(subStrArray[5]);
				configInfo.StepFilterFreqNotUsed_YN = Convert.ToBoolean(subStrArray[6].Replace("\"", string.Empty));
				string featureSetupStr = allStrArray[20];
				subStrArray = featureSetupStr.Split(new char[] { ',' });
				string featureSetup2Str = allStrArray[21];
				subStrArray = featureSetup2Str.Split(new char[] { ',' });
				configInfo.EnableInput_NR = Convert.ToByte(subStrArray[0]);
				configInfo.AlarmResetInput_NR = Convert.ToByte(subStrArray[1]);
				configInfo.LimitInput_NR = Convert.ToByte(subStrArray[2]);
				configInfo.AlarmOutput_NR = Convert.ToByte(subStrArray[3]);
				configInfo.MotionOutput_NR = Convert.ToByte(subStrArray[4]);
				configInfo.BrakeOutput_NR = Convert.ToByte(subStrArray[5]);
				configInfo.MotionCounts_NR = Convert.ToInt32(subStrArray[6]);
				string featureSetup3Str = allStrArray[22];
				subStrArray = featureSetup3Str.Split(new char[] { ',' });
				configInfo.FlexIOOption1_NR = Convert.ToByte(subStrArray[0]);
				configInfo.FlexIOOption2_NR = Convert.ToByte(subStrArray[1]);
				configInfo.FlexIOOption3_NR = Convert.ToByte(subStrArray[2]);
				configInfo.FlexIOOption4_NR = Convert.ToByte(subStrArray[3]);
				string analogSetupStr = allStrArray[23];
				subStrArray = analogSetupStr.Split(new char[] { ',' });
				configInfo.AnalogRangeType_NR = Convert.ToByte(subStrArray[0]);
				configInfo.AnalogSingleEnded_YN = Convert.ToBoolean(subStrArray[1].Replace("\"", string.Empty));
				configInfo.AnalogDeadband_NR = Convert.ToByte(subStrArray[2]);
				string analogSetup2Str = allStrArray[24];
				subStrArray = analogSetup2Str.Split(new char[] { ',' });
				// The analog filter is stored in the file's own units; the download conversion
				// maps it to the device value with its inverse formula.
				configInfo.AnalogFilter_NR = Convert.ToDouble(subStrArray[0], currentCulture);
				configInfo.PositionCommandGain_NR = Convert.ToDouble(subStrArray[1], currentCulture);
				configInfo.VelocityCommandGain_NR = Convert.ToDouble(subStrArray[2], currentCulture);
				configInfo.CommandOffset_NR = Convert.ToInt32(subStrArray[3]);
				string regenResStr = allStrArray[25];
				subStrArray = regenResStr.Split(new char[] { ',' });
				configInfo.RegenOhms_NR = Convert.ToDouble(subStrArray[0], currentCulture);
				configInfo.RegenWatts_NR = Convert.ToDouble(subStrArray[1], currentCulture);
				configInfo.RegenSeconds_NR = Convert.ToDouble(subStrArray[2], currentCulture);
				configInfo.RegenExists_YN = Convert.ToBoolean(subStrArray[3].Replace("\"", string.Empty));
				string RS485Str = allStrArray[26];
				subStrArray = RS485Str.Split(new char[] { ',' });
				// The RS485 address stays text, with '#' marks removed like the part numbers.
				configInfo.RS485Address_TX = subStrArray[0].Replace("#", string.Empty);
				configInfo.TransmitDelay_NR = Convert.ToByte(subStrArray[1]);
				configInfo.BitRate_NR = Convert.ToInt32(subStrArray[2]);
				configInfo.Protocol_NR = Convert.ToInt32(subStrArray[3]);
				configInfo.PowerUpControlMode_NR = Convert.ToByte(subStrArray[4]);
				// The noise filter is kept in kHz here; the download conversion turns it into a
				// register value.
				configInfo.NoiseFilterKHz_NR = Convert.ToDouble(subStrArray[5], currentCulture);

			}
			catch(Exception ex)
			{
				// Only the message of the first exception thrown is kept, and fields parsed before
				// it are discarded along with the object.
				emsg = ex.Message;
				configInfo = null;
			}
			return configInfo;
		}

		/// <summary>
		/// 上傳的數據需要轉化成保存在本地配置文件中的數據格式
		/// </summary>
		/// <param name="upDownloadDataInfo"></param>
		/// <returns></returns>
		public static ConfigDataInfo ConvertUpDownloadDataInfoToConfigDataInfo(UpDownloadDataInfo upDownloadDataInfo,
			bool newEncoderFilterAlgorithm_YN, int encoderFilterConstant_NR)
		{
			// The new object starts with ConfigDataInfo defaults, and fields this method does not
			// set keep them; IdleCurrentPercent_NR, for example, keeps its default when running
			// current is 0 or less.
			ConfigDataInfo configDataInfo = new ConfigDataInfo();
			configDataInfo.MoveSpeed_NR = upDownloadDataInfo.MoveSpeed_NR;
			configDataInfo.ChangeSpeed_NR = upDownloadDataInfo.ChangeSpeed_NR;
			configDataInfo.MoveAccel_NR = upDownloadDataInfo.MoveAccel_NR;
			configDataInfo.MoveDecel_NR = upDownloadDataInfo.MoveDecel_NR;
			configDataInfo.InputFilter1 = (int)upDownloadDataInfo.InputFilter1;
			configDataInfo.InputFilter2 = (int)upDownloadDataInfo.InputFilter2;
			configDataInfo.InputFilter3 = (int)upDownloadDataInfo.InputFilter3;
			configDataInfo.InputFilter4 = (int)upDownloadDataInfo.InputFilter4;
			//WARNING:Assumption - Whenever someone uses analog setspeed they are using analog, everything else we don't care because 
			//we'll have to follow the drawing
			if (upDownloadDataInfo.ControlMode_NR >= 11 && upDownloadDataInfo.ControlMode_NR <= 19)
			{
				// Control modes 11 to 19 become 0 to 8. Bit 4 set means analog is not used, bit 2
				// means two speeds, and bit 1 means run/stop. Mode 14 gives 3, so all three flags
				// are true; mode 15 gives 4, so all three are false.
				byte controlTypeByte = (byte)(upDownloadDataInfo.ControlMode_NR - 11);
				configDataInfo.UseAnalog_YN = ((controlTypeByte & 4) == 4) ? false : true;
				configDataInfo.TwoSpeeds_YN = ((controlTypeByte & 2) == 2) ? true : false;
				configDataInfo.RunStop_YN = ((controlTypeByte & 1) == 1) ? true : false;
			}
			else
			{
				// Any other control mode clears all three flags.
				configDataInfo.UseAnalog_YN = false;
				configDataInfo.TwoSpeeds_YN = false;
				configDataInfo.RunStop_YN = false;
			}                        

			configDataInfo.RunningCurrent_NR = upDownloadDataInfo.RunningCurrent_NR;                        
			if (upDownloadDataInfo.RunningCurrent_NR > 0)
			{
				// Idle current becomes a whole percent of running current, e.g. 1.5 over 3.0 gives
				// 50. Convert.ToInt32 rounds exact halves to even, so 12.5 becomes 12, and the
				// guard above avoids dividing by zero.
				configDataInfo.IdleCurrentPercent_NR = Convert.ToInt32((upDownloadDataInfo.IdleCurrent_NR / upDownloadDataInfo.RunningCurrent_NR) * 100);
			}
			// The device value is divided by 1000, e.g. 500 becomes 0.5; the reverse conversion
			// multiplies by 1000.
			configDataInfo.IdleDelay_NR = (double)upDownloadDataInfo.IdleDelay_NR / 1000;                       
			configDataInfo.ModelNo_ID = upDownloadDataInfo.ModelNo_ID;
			configDataInfo.SubModelID_NR = upDownloadDataInfo.SubModelID_NR;
			configDataInfo.AccelCurrent_NR = upDownloadDataInfo.AccelCurrent_NR;
			// MotorType_NR 1 marks a custom motor, and any other value selects the standard motor
			// fields; this flag decides which torque and inertia feed the inertia calculation
			// below.
			configDataInfo.CustomMotor_YN = (upDownloadDataInfo.MotorType_NR == 1) ? true : false;
			configDataInfo.CustomPartNumber_TX = upDownloadDataInfo.CustomPartNumber_TX;
			configDataInfo.CustomCurrent_NR = upDownloadDataInfo.CustomCurrent_NR;
			configDataInfo.CustomTorque_NR = upDownloadDataInfo.CustomTorque_NR;
			configDataInfo.CustomTorqueUnit_ID = upDownloadDataInfo.CustomTorqueUnit_NR;
			configDataInfo.CustomInertia_NR = upDownloadDataInfo.CustomInertia_NR;
			configDataInfo.CustomInertiaUnit_ID = upDownloadDataInfo.CustomInertiaUnit_NR;
			configDataInfo.CustomHarmonicGain_NR = (int)upDownloadDataInfo.CustomHarmonicGain_NR;
			configDataInfo.CustomHarmonicPhase_NR = upDownloadDataInfo.CustomHarmonicPhase_NR;                       
			configDataInfo.CustomLeadAngleRps_NR = (int)upDownloadDataInfo.CustomLeadAngleRps_NR;
			configDataInfo.CustomLeadAngleDeg_NR = (int)upDownloadDataInfo.CustomLeadAngleDeg_NR;
			configDataInfo.CustomPWMMaxPct_NR = (int)upDownloadDataInfo.CustomPWMMaxPct_NR;                      
			configDataInfo.PartNumber_TX = upDownloadDataInfo.PartNumber_TX;
			configDataInfo.Current_NR = upDownloadDataInfo.Current_NR;
			configDataInfo.Torque_NR = upDownloadDataInfo.Torque_NR;
			configDataInfo.TorqueUnit_ID = upDownloadDataInfo.TorqueUnit_NR;
			configDataInfo.Inertia_NR = upDownloadDataInfo.Inertia_NR;
			configDataInfo.InertiaUnit_ID = upDownloadDataInfo.InertiaUnit_NR;
			configDataInfo.HarmonicGain_NR = (int)upDownloadDataInfo.HarmonicGain_NR;
			configDataInfo.HarmonicPhase_NR = upDownloadDataInfo.HarmonicPhase_NR;                      
			configDataInfo.LeadAngleRps_NR = (int)upDownloadDataInfo.LeadAngleRps_NR;
			configDataInfo.LeadAngleDeg_NR = (int)upDownloadDataInfo.LeadAngleDeg_NR;
			configDataInfo.PWMMaxPct_NR = (int)upDownloadDataInfo.PWMMaxPercent_NR;
			//1. Calculate Custom Motor Inertia and Torque to kg*cm^2 and N.m
			//2. Calculate Total Inertia by Torque and AR frequency
			//3. If ("By Ratio" is checked in inertia box)
			//		-Ratio = Total Inertia / Custom Inertia
			//	   Else
			//		-LoadInertia = Total Inertia/kg*cm^2 - Custom Inertia/kg*cm^2
			//		-Load Inertia Unit = Custom Inertia Unit in S-Terminator drawing
			double motorTorqueInNM = 0;
			double motorInertiaInKGM2 = 0;
			// Torque and inertia come from the custom or the standard motor fields, each converted
			// from its stored unit code by Torque and Utility.Inertia so that the two motor types
			// can be compared on one scale.
			if (configDataInfo.CustomMotor_YN)
			{
				//1. Calculate Custom Motor Inertia and Torque to kg*cm^2 and N.m
				motorTorqueInNM = Torque.ConvertTorqueToNewtonMeter(upDownloadDataInfo.CustomTorque_NR, upDownloadDataInfo.CustomTorqueUnit_NR);
				motorInertiaInKGM2 = Utility.Inertia.ConvertInertiaToKGM2(upDownloadDataInfo.CustomInertia_NR, upDownloadDataInfo.CustomInertiaUnit_NR);
			}
			else
			{
				//1. Calculate Custom Motor Inertia and Torque to kg*cm^2 and N.m
				motorTorqueInNM = Torque.ConvertTorqueToNewtonMeter(upDownloadDataInfo.Torque_NR, upDownloadDataInfo.TorqueUnit_NR);
				motorInertiaInKGM2 = Utility.Inertia.ConvertInertiaToKGM2(upDownloadDataInfo.Inertia_NR, upDownloadDataInfo.InertiaUnit_NR);
			}	   
			double totalInertiaKGM2 = 0;
			double loadInertiaKGM2 = 0;                                     

			double ratioNumber = 0;
			//Use Anti Resonance Frequency to calculate inertia
			if (upDownloadDataInfo.ARFreqency_NR > 0)
			{
				// Total inertia comes from the anti-resonance frequency as J = 50·T / (2πf)², the
				// inverse of the frequency formula in the reverse conversion. T = 1 and f = 100
				// give 50 / 394784, about 1.27e-4. A frequency of 0 leaves total inertia at 0.
				totalInertiaKGM2 = (50.0 * motorTorqueInNM) / Math.Pow((2.0 * Math.PI * upDownloadDataInfo.ARFreqency_NR), 2);
			}            

			// Bit 128 of MotorDetails_NR selects ratio mode, matching the 128 that the reverse
			// conversion adds.
			if ((upDownloadDataInfo.MotorDetails_NR & 128) == 128)//Inertia by ratio
			{
				//3. If ("By Ratio" is checked in inertia box)
				//		-Ratio = Total Inertia / Custom Inertia
				if (motorInertiaInKGM2 > 0)
				{
					// The ratio is load inertia over motor inertia, so a total of 3e-4 with a
					// motor inertia of 1e-4 gives 2. A zero motor inertia, or a total below the
					// motor inertia, yields 0.
					ratioNumber = totalInertiaKGM2 / motorInertiaInKGM2 - 1;
				}
				else
				{
					ratioNumber = 0;
				}
				if (ratioNumber < 0)
				{
					ratioNumber = 0;
				}
				configDataInfo.InertiaByRatio_YN = true;
				configDataInfo.InertiaRatio_NR = ratioNumber;
			}
			else
			{
				//3. If ("By Ratio" is checked in inertia box)
				//		-LoadInertia = Total Inertia/kg*cm^2 - Custom Inertia/kg*cm^2
				//		-Load Inertia Unit = Custom Inertia Unit in S-Terminator drawing
				configDataInfo.InertiaByRatio_YN = false;
				// Bits 4, 8 and 16 hold a load-inertia unit code from 0 to 7; MotorDetails 43
				// masks to 8 and gives unit 2.
				int inertiaUnit = Convert.ToInt32((upDownloadDataInfo.MotorDetails_NR & 28) / 4);
				configDataInfo.LoadInertiaUnit_ID = inertiaUnit;
				// Load inertia is not clamped here, so a zero total (AR frequency 0) gives minus
				// the motor inertia. The value is then converted from unit code 3 into the chosen
				// unit.
				loadInertiaKGM2 = totalInertiaKGM2 - motorInertiaInKGM2;
				configDataInfo.LoadInertia_NR = Utility.Inertia.ConvertInertia(loadInertiaKGM2, 3, inertiaUnit);
			}
			// Max speed, encoder speed, encoder accel and regen existence are fixed values, not
			// taken from the device data.
			configDataInfo.MaxSpeed_NR = 50;
			configDataInfo.MaxAccel_NR = upDownloadDataInfo.MaxAccel_NR;
			// MotorDetails_NR bit 1 is damping, bit 2 is smoothing and bit 32 is encoder
			// A-leads-B, the same layout the reverse conversion builds.
			configDataInfo.SmoothingOn_YN = (upDownloadDataInfo.MotorDetails_NR & 2) == 2;
			configDataInfo.DampingOn_YN = (upDownloadDataInfo.MotorDetails_NR & 1) == 1;
			configDataInfo.EncoderALeadsB_YN = (upDownloadDataInfo.MotorDetails_NR & 32) == 32;
			
			// EncoderStuff_NR bits are 1 for detect, 2 for correct, 4 for fault on attempts and
			// 1024 for single-ended.
			configDataInfo.EncoderSingleEnded_YN = (upDownloadDataInfo.EncoderStuff_NR & 1024) == 1024;
			configDataInfo.EncoderCounts_NR = (int)upDownloadDataInfo.EncoderCounts_NR;
			configDataInfo.ErrorLimit_NR = (int)upDownloadDataInfo.ErrorLimit_NR;
			configDataInfo.EncoderDetect_YN = (upDownloadDataInfo.EncoderStuff_NR & 1) == 1;
			configDataInfo.EncoderCorrect_YN = (upDownloadDataInfo.EncoderStuff_NR & 2) == 2;
			configDataInfo.EncoderAttemptsFault_YN = (upDownloadDataInfo.EncoderStuff_NR & 4) == 4;
			configDataInfo.EncoderAttempts_NR = (int)upDownloadDataInfo.EncoderAttempts_NR;

			configDataInfo.EncoderSpeed_NR = 25;
			configDataInfo.EncoderAccel_NR = 120;

			configDataInfo.BrakeDelay_NR = (int)upDownloadDataInfo.BrakeDelay_NR;
			configDataInfo.BrakeEngage_NR = (int)upDownloadDataInfo.BrakeEngage_NR;

			configDataInfo.ControlMode_NR = upDownloadDataInfo.ControlMode_NR;
			configDataInfo.PowerupMode_NR = upDownloadDataInfo.PowerupMode_NR;
			// Pulse mode keeps the low two bits (0 to 3), and bit 4 carries the direction flag
			// that the reverse conversion adds back; 6 gives mode 2 with Dir1 true.
			configDataInfo.PulseMode_NR = (byte)(upDownloadDataInfo.PulseMode_NR % 4);
			configDataInfo.Dir1_YN = (upDownloadDataInfo.PulseMode_NR & 4) == 4;
			configDataInfo.StepPerRev_NR = (int)upDownloadDataInfo.StepPerRev_NR;
			configDataInfo.StepFilterFreq_NR = (int)upDownloadDataInfo.StepFilterFreq_NR;
			// Only bit 64 of StepFilterNotUsed matters, matching the 64 the reverse conversion
			// writes.
			configDataInfo.StepFilterFreqNotUsed_YN = (upDownloadDataInfo.StepFilterNotUsed & 64) == 64;

			configDataInfo.EnableInput_NR = upDownloadDataInfo.EnableInput_NR;
			configDataInfo.AlarmResetInput_NR = upDownloadDataInfo.AlarmResetInput_NR;
			configDataInfo.LimitInput_NR = upDownloadDataInfo.LimitInput_NR;
			configDataInfo.FlexIOOption1_NR = upDownloadDataInfo.FlexIOOption1_NR;
			configDataInfo.FlexIOOption2_NR = upDownloadDataInfo.FlexIOOption2_NR;
			configDataInfo.FlexIOOption3_NR = upDownloadDataInfo.FlexIOOption3_NR;
			configDataInfo.FlexIOOption4_NR = upDownloadDataInfo.FlexIOOption4_NR;
			// The FlexIOInfo objects are built from the option bytes copied just above, so both
			// describe the same settings.
			configDataInfo.FlexIO1 = new FlexIOInfo(configDataInfo.FlexIOOption1_NR);
			configDataInfo.FlexIO2 = new FlexIOInfo(configDataInfo.FlexIOOption2_NR);
			configDataInfo.FlexIO3 = new FlexIOInfo(configDataInfo.FlexIOOption3_NR);
			configDataInfo.FlexIO4 = new FlexIOInfo(configDataInfo.FlexIOOption4_NR);
			configDataInfo.AlarmOutput_NR = upDownloadDataInfo.AlarmOutput_NR;
			configDataInfo.MotionOutput_NR = upDownloadDataInfo.MotionOutput_NR;
			configDataInfo.BrakeOutput_NR = upDownloadDataInfo.BrakeOutput_NR;
			configDataInfo.AnalogRangeType_NR = upDownloadDataInfo.AnalogRangeType_NR;
			// AnalogRangeType_NR is stored whole, including bit 128; single-ended is true when
			// that bit is clear.
			configDataInfo.AnalogSingleEnded_YN = !((upDownloadDataInfo.AnalogRangeType_NR & 128) == 128);
			configDataInfo.AnalogDeadband_NR = upDownloadDataInfo.AnalogDeadband_NR;
			// Device value x maps to 1400 / (72090 / x − 2.2), so 1000 gives about 20; the reverse
			// conversion applies the inverse.
			configDataInfo.AnalogFilter_NR = 1400 / (72090 / upDownloadDataInfo.AnalogFilter_NR - 2.2);
			configDataInfo.PositionCommandGain_NR = upDownloadDataInfo.PositionCommandGain_NR;
			configDataInfo.VelocityCommandGain_NR = upDownloadDataInfo.VelocityCommandGain_NR;
			configDataInfo.CommandOffset_NR = upDownloadDataInfo.CommandOffset_NR;

			configDataInfo.RegenOhms_NR = upDownloadDataInfo.RegenOhms_NR;
			configDataInfo.RegenSeconds_NR = upDownloadDataInfo.RegenSeconds_NR;
			configDataInfo.RegenWatts_NR = upDownloadDataInfo.RegenWatts_NR;
			// RegenExists_YN is always false here, so converting this object back leaves the regen
			// fields at their defaults.
			configDataInfo.RegenExists_YN = false;

			configDataInfo.RS485Address_TX = upDownloadDataInfo.RS485Address_TX;
			configDataInfo.TransmitDelay_NR = upDownloadDataInfo.TransmitDelay_NR;
			configDataInfo.BitRate_NR = (int)upDownloadDataInfo.BitRate_NR;
			configDataInfo.Protocol_NR = (int)upDownloadDataInfo.Protocol_NR;
			// Power-up control mode is filled from the device's power-up mode value.
			configDataInfo.PowerUpControlMode_NR = upDownloadDataInfo.PowerupMode_NR;
			// Register value X maps to 40000 / (10X + 2) kHz, so X = 10 gives about 392.16 and X =
			// 0 gives 20000.
			configDataInfo.NoiseFilterKHz_NR = 40000.0 / (10 * (upDownloadDataInfo.NoiseFilter_NR) + 2);
			configDataInfo.CANopenNode_ID = upDownloadDataInfo.CANopenNode_ID;
			return configDataInfo;
		}

		/// <summary>
		/// 下載的數據需要轉化成upDownloadDataInfo類型的數據，然後將此數據寫到電機中
		/// </summary>
		/// <param name="configDataInfo"></param>
		/// <returns></returns>
		public static UpDownloadDataInfo ConvertConfigDataInfoToUpDownloadDataInfo(ConfigDataInfo configDataInfo,
			bool newEncoderFilterAlgorithm_YN, int encoderFilterConstant_NR)
		{
			UpDownloadDataInfo upDownloadDataInfo = null;
			// The concrete parameter type depends on the selected drive model: integrated with
			// FlexIO, integrated without it, or a separate drive of each kind, as SetParameters picks.
			if (AppSettings.CurrentSelectedDriveModelInfo.Integrated_YN)
			{
				// Integrated models are split only by the FlexIO flag; part number and drive-type
				// flags are not looked at for them.
				if(AppSettings.CurrentSelectedDriveModelInfo.IsFlexIO_YN)
				{
					upDownloadDataInfo = new STMFlexIODataInfo();
				}
				else
				{
					upDownloadDataInfo = new STMDataInfo();
				}
			}
			else if (AppSettings.CurrentSelectedDriveModelInfo.FullPartNumber_TX.Contains("AC5"))
			{
				// Tested after Integrated_YN, so any non-integrated part number containing "AC5"
				// picks this type before the QDrive, SiDrive and CANopen flags are checked.
				upDownloadDataInfo = new STAC5DataInfo();
			}
			else if (AppSettings.CurrentSelectedDriveModelInfo.IsQDrive_YN || AppSettings.CurrentSelectedDriveModelInfo.IsSiDrive_YN || AppSettings.CurrentSelectedDriveModelInfo.IsCANopen_YN)
			{
				upDownloadDataInfo = new STDataInfo();
			}
			else
			{
				// A model that matches none of the earlier tests gets STSDataInfo.
				upDownloadDataInfo = new STSDataInfo();
			}
			//下列參數需要進行一些轉換計算
			//ErrorLimit_NR
			upDownloadDataInfo.ErrorLimit_NR = (uint)configDataInfo.ErrorLimit_NR;
			//StepFilterNotUsed
			if (configDataInfo.StepFilterFreqNotUsed_YN == true)
			{
				// The flag is set only when true; otherwise the field keeps the default of the new
				// object.
				upDownloadDataInfo.StepFilterNotUsed = 64;
			}
			//MoveSpeed_NR
			upDownloadDataInfo.MoveSpeed_NR = configDataInfo.MoveSpeed_NR;
			//StepFilterFreq_NR
			upDownloadDataInfo.StepFilterFreq_NR = (uint)configDataInfo.StepFilterFreq_NR;
			//Motor Details
			upDownloadDataInfo.MotorDetails_NR = 0;
			// MotorDetails_NR is rebuilt from zero: 1 for damping, 2 for smoothing, the unit times
			// 4 in bits 4 to 16, 32 for A-leads-B and 128 for ratio mode. Damping, smoothing, unit
			// 2 and A-leads-B give 1 + 2 + 8 + 32 = 43.
			if(configDataInfo.DampingOn_YN == true)
			{
				upDownloadDataInfo.MotorDetails_NR += 1;	
			}
			if(configDataInfo.SmoothingOn_YN == true)
			{
				upDownloadDataInfo.MotorDetails_NR += 2;
			}
			// The % 8 keeps the unit within three bits, so it cannot reach the 32 or 128 flags.
			upDownloadDataInfo.MotorDetails_NR += (uint)((configDataInfo.LoadInertiaUnit_ID % 8) * 4);
			if(configDataInfo.EncoderALeadsB_YN)
			{
				upDownloadDataInfo.MotorDetails_NR += 32;
			}
			if(configDataInfo.InertiaByRatio_YN)
			{
				upDownloadDataInfo.MotorDetails_NR += 128;
			}
			//HarmonicGain_NR
			//HarmonicPhase_NR
			if(configDataInfo.CustomMotor_YN == false)
			{
				upDownloadDataInfo.HarmonicGain_NR = (uint)configDataInfo.HarmonicGain_NR;
				upDownloadDataInfo.HarmonicPhase_NR = configDataInfo.HarmonicPhase_NR;
			}
			else
			{
				// The block near the end copies the harmonic fields again for every motor type, so
				// CustomHarmonicGain_NR and CustomHarmonicPhase_NR finally hold the config's own
				// custom values.
				upDownloadDataInfo.CustomHarmonicGain_NR = (uint)configDataInfo.HarmonicGain_NR;
				upDownloadDataInfo.CustomHarmonicPhase_NR = configDataInfo.HarmonicPhase_NR;
			}
			//RunningCurrent_NR
			upDownloadDataInfo.RunningCurrent_NR = configDataInfo.RunningCurrent_NR;
			//IdleCurrent_NR
			upDownloadDataInfo.IdleCurrent_NR = (configDataInfo.RunningCurrent_NR * configDataInfo.IdleCurrentPercent_NR)/100;
			//SubModelID_NR
			upDownloadDataInfo.SubModelID_NR = configDataInfo.SubModelID_NR;
			//ChangeSpeed_NR
			upDownloadDataInfo.ChangeSpeed_NR = configDataInfo.ChangeSpeed_NR;
			//NoiseFilter_NR
			//NoiseFilter_NR=350 KHz  mapping to 10 hex
            //NoiseFilter_NR=40000/(10X+2); X=value in register 0x2413,
            if (configDataInfo.NoiseFilterKHz_NR > 0)
            {
                // The inverse of the noise formula is X = (40000 / kHz − 2) / 10, rounded to a
                // whole number, so 392.16 kHz gives 10. A value of 0 or less leaves the register
                // at its default.
                upDownloadDataInfo.NoiseFilter_NR = Convert.ToUInt32(Convert.ToInt32((40000 / configDataInfo.NoiseFilterKHz_NR - 2) / 10));
            }
			//MaxAccel_NR
			upDownloadDataInfo.MaxAccel_NR = configDataInfo.MaxAccel_NR;
			//EncoderStuff_NR
			upDownloadDataInfo.EncoderStuff_NR = 0;
			// The encoder flags are summed into the same bit layout the read side decodes: 1, 2, 4
			// and 1024.
			int encoderStuffInt32_TMP = 0;
			if(configDataInfo.EncoderDetect_YN == true)
			{
				encoderStuffInt32_TMP += 1;
			}
			if(configDataInfo.EncoderCorrect_YN == true)
			{
				encoderStuffInt32_TMP += 2;
			}
			if(configDataInfo.EncoderAttemptsFault_YN == true)
			{
				encoderStuffInt32_TMP += 4;
			}
			if (configDataInfo.EncoderSingleEnded_YN == true)
			{
				encoderStuffInt32_TMP += 1024;
			}

			upDownloadDataInfo.EncoderStuff_NR = Convert.ToUInt32(encoderStuffInt32_TMP);

			//EncoderCounts_NR
			upDownloadDataInfo.EncoderCounts_NR = Convert.ToUInt32(configDataInfo.EncoderCounts_NR);

			//LeadAngleRps_NR LeadAngleDeg_NR
			if(configDataInfo.CustomMotor_YN == false)
			{
				upDownloadDataInfo.LeadAngleRps_NR = (uint)configDataInfo.LeadAngleRps_NR;
				upDownloadDataInfo.LeadAngleDeg_NR = (uint)configDataInfo.LeadAngleDeg_NR;
			}
			else
			{
				// As with the harmonic fields, the copies near the end reassign both lead-angle
				// pairs from their own config fields.
				upDownloadDataInfo.CustomLeadAngleRps_NR = (uint)configDataInfo.LeadAngleRps_NR;
				upDownloadDataInfo.CustomLeadAngleDeg_NR = (uint)configDataInfo.LeadAngleDeg_NR;
			}
			//AccelCurrent_NR
			upDownloadDataInfo.AccelCurrent_NR = configDataInfo.AccelCurrent_NR;
			//EncoderAttempts_NR    
			upDownloadDataInfo.EncoderAttempts_NR = (uint)configDataInfo.EncoderAttempts_NR;

			upDownloadDataInfo.PositionCommandGain_NR = configDataInfo.PositionCommandGain_NR;
			upDownloadDataInfo.VelocityCommandGain_NR = configDataInfo.VelocityCommandGain_NR;
			upDownloadDataInfo.CommandOffset_NR = configDataInfo.CommandOffset_NR;
            
			//剩余的配置項
			upDownloadDataInfo.MoveAccel_NR = configDataInfo.MoveAccel_NR;
			upDownloadDataInfo.MoveDecel_NR = configDataInfo.MoveDecel_NR;
			upDownloadDataInfo.AnalogRangeType_NR = configDataInfo.AnalogRangeType_NR;
			upDownloadDataInfo.AnalogDeadband_NR = configDataInfo.AnalogDeadband_NR;
			upDownloadDataInfo.ControlMode_NR = configDataInfo.ControlMode_NR;
			upDownloadDataInfo.PulseMode_NR = configDataInfo.PulseMode_NR;
			// Dir1 adds bit 4 on top of PulseMode_NR, which the read side keeps within 0 to 3, so
			// 2 with Dir1 set becomes 6.
			if (configDataInfo.Dir1_YN)
			{
				upDownloadDataInfo.PulseMode_NR += 4;
			}

			upDownloadDataInfo.BrakeDelay_NR = (uint)configDataInfo.BrakeDelay_NR;
			upDownloadDataInfo.BrakeEngage_NR = (uint)configDataInfo.BrakeEngage_NR;
			upDownloadDataInfo.BrakeOutput_NR = configDataInfo.BrakeOutput_NR;
			upDownloadDataInfo.EnableInput_NR = configDataInfo.EnableInput_NR;
			upDownloadDataInfo.AlarmResetInput_NR = configDataInfo.AlarmResetInput_NR;
			upDownloadDataInfo.LimitInput_NR = configDataInfo.LimitInput_NR;
			upDownloadDataInfo.FlexIOOption1_NR = configDataInfo.FlexIOOption1_NR;
			upDownloadDataInfo.FlexIOOption2_NR = configDataInfo.FlexIOOption2_NR;
			upDownloadDataInfo.FlexIOOption3_NR = configDataInfo.FlexIOOption3_NR;
			upDownloadDataInfo.FlexIOOption4_NR = configDataInfo.FlexIOOption4_NR;
			upDownloadDataInfo.AlarmOutput_NR = configDataInfo.AlarmOutput_NR;
			upDownloadDataInfo.MotionOutput_NR = configDataInfo.MotionOutput_NR;
			upDownloadDataInfo.BrakeOutput_NR = configDataInfo.BrakeOutput_NR;
			upDownloadDataInfo.PowerupMode_NR = configDataInfo.PowerupMode_NR;
			upDownloadDataInfo.BrakeOutput_NR = configDataInfo.BrakeOutput_NR;

			upDownloadDataInfo.StepPerRev_NR = (uint)configDataInfo.StepPerRev_NR;
			upDownloadDataInfo.RS485Address_TX = configDataInfo.RS485Address_TX;
			upDownloadDataInfo.VelocityCommandGain_NR = configDataInfo.VelocityCommandGain_NR;
			// This is the inverse of the analog filter formula on the read side, so a config value
			// of about 20 gives back about 1000.
			upDownloadDataInfo.AnalogFilter_NR = 72090 / (1400 / configDataInfo.AnalogFilter_NR + 2.2);
			upDownloadDataInfo.TransmitDelay_NR = configDataInfo.TransmitDelay_NR;
			upDownloadDataInfo.Protocol_NR = (uint)configDataInfo.Protocol_NR;
			upDownloadDataInfo.CANopenNode_ID = configDataInfo.CANopenNode_ID;
			upDownloadDataInfo.BitRate_NR = (uint)configDataInfo.BitRate_NR;
			upDownloadDataInfo.InputFilter1 = (uint)configDataInfo.InputFilter1;
			upDownloadDataInfo.InputFilter2 = (uint)configDataInfo.InputFilter2;
			upDownloadDataInfo.InputFilter3 = (uint)configDataInfo.InputFilter3;
			upDownloadDataInfo.InputFilter4 = (uint)configDataInfo.InputFilter4;
			
			// Regen values are copied only when RegenExists_YN is set; otherwise they keep the
			// defaults of the new object.
			if (configDataInfo.RegenExists_YN)
			{
				upDownloadDataInfo.RegenOhms_NR = configDataInfo.RegenOhms_NR;
				upDownloadDataInfo.RegenSeconds_NR = configDataInfo.RegenSeconds_NR;
				upDownloadDataInfo.RegenWatts_NR = configDataInfo.RegenWatts_NR;
			}
			// This truncating cast is replaced near the end by a value multiplied by 1000.
			upDownloadDataInfo.IdleDelay_NR = (uint)configDataInfo.IdleDelay_NR;

			double motorTorqueInNM = 0;
			double ratioMotorInertiaInKGM2 = 0;
			double motorInertiaInKGM2 = 0;
			double totalInertiaInKGM2 = 0;
			double ratio = 0;

			if (configDataInfo.CustomMotor_YN)
			{
				motorTorqueInNM = Torque.ConvertTorqueToNewtonMeter(configDataInfo.CustomTorque_NR, configDataInfo.CustomTorqueUnit_ID);
				motorInertiaInKGM2 = Utility.Inertia.ConvertInertiaToKGM2(configDataInfo.CustomInertia_NR, configDataInfo.CustomInertiaUnit_ID);
			}
			else
			{
				motorTorqueInNM = Torque.ConvertTorqueToNewtonMeter(configDataInfo.Torque_NR, configDataInfo.TorqueUnit_ID);
				motorInertiaInKGM2 = Utility.Inertia.ConvertInertiaToKGM2(configDataInfo.Inertia_NR, configDataInfo.InertiaUnit_ID);
			}

			// Ratio mode rounds the ratio to one decimal (2.37 becomes 23, then 2.3; exact halves
			// round to even) and takes total inertia as (ratio + 1) × motor inertia.
			if (configDataInfo.InertiaByRatio_YN)
			{
				//compute ratio
				ratio = Convert.ToInt32(configDataInfo.InertiaRatio_NR * 10) / 10.0;
				//use ratio to calculate total inertia
				ratioMotorInertiaInKGM2 = (ratio + 1) * (motorInertiaInKGM2);
			}
			else if (motorInertiaInKGM2 == 0)
			{
				// Without motor inertia no load ratio can be formed, so 9999 forces the maximum
				// gain below.
				ratio = 9999;
			}
			else
			{
				ratioMotorInertiaInKGM2 = Utility.Inertia.ConvertInertiaToKGM2(configDataInfo.LoadInertia_NR, configDataInfo.LoadInertiaUnit_ID);
				// Otherwise the load inertia is converted from its unit and divided by motor
				// inertia, so 2e-4 over 1e-4 gives 2.
				ratio = ratioMotorInertiaInKGM2  / motorInertiaInKGM2;
			}
			// The gain is 32000 above ratio 20 and 12000 at 0 or below; anything in between comes
			// from AntiResonanceHelper.GetAntiRGain.
			if (ratio > 20)
			{
				upDownloadDataInfo.ARGain_NR = 32000;
			}
			else if (ratio <= 0)
			{
				upDownloadDataInfo.ARGain_NR = 12000;
			}
			else
			{
                upDownloadDataInfo.ARGain_NR = Convert.ToUInt32(AntiResonanceHelper.GetAntiRGain(ratio));
			}
			
			// In ratio mode ratioMotorInertiaInKGM2 already holds the total; otherwise it holds
			// the load, and the motor inertia is added to it.
			if (configDataInfo.InertiaByRatio_YN)
			{
				totalInertiaInKGM2 = ratioMotorInertiaInKGM2;
			}
			else
			{
				totalInertiaInKGM2 = ratioMotorInertiaInKGM2 + motorInertiaInKGM2;
			}
			if (totalInertiaInKGM2 != 0)
			{
				// f = √(50·T / J) / (2π), rounded to a whole number, so T = 1 and J = 1.27e-4 give
				// about 100, undoing the read side. A zero total, as when motor inertia is 0, gets
				// 200 instead.
				upDownloadDataInfo.ARFreqency_NR = Convert.ToUInt32(Math.Sqrt(50.0 * motorTorqueInNM / totalInertiaInKGM2) / (2.0 * Math.PI));
			}
			else
			{
				upDownloadDataInfo.ARFreqency_NR = 200; //DefaultValue for ARFreq
			}
			if (configDataInfo.CustomMotor_YN)
			{
				// MotorType_NR 1 marks a custom motor and 0 a standard one, matching the test on
				// the read side.
				upDownloadDataInfo.MotorType_NR = 1;				
			}
			else
			{
				upDownloadDataInfo.MotorType_NR = 0;				
			}

			// These copies run for every motor type and replace the harmonic and lead-angle values
			// set by the earlier custom/standard branches, so both motor sets go to the device as
			// stored in the config.
			upDownloadDataInfo.CustomHarmonicGain_NR = (uint)configDataInfo.CustomHarmonicGain_NR;
			upDownloadDataInfo.CustomHarmonicPhase_NR = configDataInfo.CustomHarmonicPhase_NR;
			upDownloadDataInfo.CustomCurrent_NR = configDataInfo.CustomCurrent_NR;
			upDownloadDataInfo.CustomTorqueUnit_NR = configDataInfo.CustomTorqueUnit_ID;
			upDownloadDataInfo.CustomInertiaUnit_NR = configDataInfo.CustomInertiaUnit_ID;
			upDownloadDataInfo.CustomTorque_NR = configDataInfo.CustomTorque_NR;
			upDownloadDataInfo.CustomInertia_NR = configDataInfo.CustomInertia_NR;
			upDownloadDataInfo.CustomPWMMaxPct_NR = (uint)configDataInfo.CustomPWMMaxPct_NR;
			upDownloadDataInfo.CustomLeadAngleRps_NR = (uint)configDataInfo.CustomLeadAngleRps_NR;
			upDownloadDataInfo.CustomLeadAngleDeg_NR = (uint)configDataInfo.CustomLeadAngleDeg_NR;
			upDownloadDataInfo.CustomPartNumber_TX = configDataInfo.CustomPartNumber_TX;
			upDownloadDataInfo.HarmonicGain_NR = (uint)configDataInfo.HarmonicGain_NR;
			upDownloadDataInfo.HarmonicPhase_NR = configDataInfo.HarmonicPhase_NR;
			upDownloadDataInfo.Current_NR = configDataInfo.Current_NR;
			upDownloadDataInfo.TorqueUnit_NR = configDataInfo.TorqueUnit_ID;
			upDownloadDataInfo.InertiaUnit_NR = configDataInfo.InertiaUnit_ID;
			upDownloadDataInfo.Torque_NR = configDataInfo.Torque_NR;
			upDownloadDataInfo.Inertia_NR = configDataInfo.Inertia_NR;
			upDownloadDataInfo.PWMMaxPercent_NR = (uint)configDataInfo.PWMMaxPct_NR;
			upDownloadDataInfo.LeadAngleRps_NR = (uint)configDataInfo.LeadAngleRps_NR;
			upDownloadDataInfo.LeadAngleDeg_NR = (uint)configDataInfo.LeadAngleDeg_NR;
			upDownloadDataInfo.PartNumber_TX = configDataInfo.PartNumber_TX;
			// This replaces the earlier truncating cast: the value is multiplied by 1000 and
			// rounded, so 0.5 gives 500, reversing the division by 1000 on the read side.
			upDownloadDataInfo.IdleDelay_NR = Convert.ToUInt32(configDataInfo.IdleDelay_NR * 1000);
			return upDownloadDataInfo;
		}
	}
}
