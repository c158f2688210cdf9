/*
 * Tests how the drive's 170-byte parameter block converts to and from ConfigDataInfo, and checks
 * the database lists. MainForm's GetParameters decodes an uploaded block into an
 * UpDownloadDataInfo, and ConfigurationFileHelper turns that into a ConfigDataInfo. The way back
 * runs through ConfigurationFileHelper again and then MainForm's SetParameters, which encodes a
 * download block. Each conversion test first stores a drive model in the static AppSettings. With
 * model 30 the upload yields an STDataInfo, and with model 31 the download side yields an
 * STSDataInfo. The anti-resonance limits and the sub-model and motor queries are checked as well.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using ELLATRO.STConfigurator.AppMain;
using ELLATRO.STConfigurator.BLL;
using ELLATRO.STConfigurator.Model;
using ELLATRO.Utility;
using Xunit;

namespace ELLATRO.STConfigurator.Tests
{
    /// <summary>
    /// The drive parameter block (upload and download jobs) and the database lists.
    /// </summary>
    public class ModelTests
    {
        /// <summary>
        /// Selects a drive model of the database, as the drive selector does.
        /// </summary>
        private static void SelectModel(int model)
        {
            string err = string.Empty;
            // The result goes into the static AppSettings, where every later conversion in the
            // process reads it, so each test sets it again before converting.
            AppSettings.CurrentSelectedDriveModelInfo = new DriveModels().GetDriveModelsInfo("ELLATRO", model, 1, ref err);
        }

        /// <summary>
        /// Calls MainForm's block encoder or decoder (they use no state of the form).
        /// </summary>
        private static object CallMainForm(string method, object argument)
        {
            // GetUninitializedObject creates the MainForm without running any constructor, so
            // every field is null or zero and no window or control is built.
            return TestHelper.Call(FormatterServices.GetUninitializedObject(typeof(MainForm)), method, argument);
        }

        /// <summary>
        /// Overwrites bytes starting at index. The list keeps its size, so index + bytes.Length
        /// must stay within 170, or the indexer throws ArgumentOutOfRangeException.
        /// </summary>
        private static void Put(List<byte> block, int index, params byte[] bytes)
        {
            for (int i = 0; i < bytes.Length; i++)
            {
                block[index + i] = bytes[i];
            }
        }

        [Fact]
        public void UploadedBlockBecomesConfigDataInfo()
        {
            SelectModel(30);
            // The block starts as 170 zero bytes, so every field not written below decodes from
            // zeros.
            List<byte> block = new List<byte>(new byte[170]);
            Put(block, 2, 5, 64);                  // pulse mode 1 + direction bit 4; step filter not used
            Put(block, 8, 0, 16);                  // noise filter register 16
            Put(block, 20, 0, 200, 0, 100);        // running 2.00 A, idle 1.00 A
            Put(block, 26, 0x01, 0x90);            // idle delay 400 ms
            Put(block, 36, 1, 1 + 8 + 32);         // custom motor; damping, load unit 2, A leads B
            Put(block, 60, 0, 150);                // custom motor 1.5 A
            Put(block, 62, ByteHelper.DoubleToFourBytes(1).ToArray());     // 1 N·m
            Put(block, 66, ByteHelper.DoubleToFourBytes(0.25).ToArray());  // 0.25 kg·cm²
            Put(block, 59, 4);
            Put(block, 70, 2);
            Put(block, 106, 0, 100);               // anti-resonance 100 Hz
            Put(block, 110, 0x04, 0x02);           // correct + single-ended
            Put(block, 132, 0x81);                 // not single-ended analog
            Put(block, 148, (byte)'A');

            UpDownloadDataInfo up = (UpDownloadDataInfo)CallMainForm("GetParameters", block);
            ConfigDataInfo config = ConfigurationFileHelper.ConvertUpDownloadDataInfoToConfigDataInfo(up, false, 0);

            Assert.IsType<STDataInfo>(up);
            Assert.Equal(2, config.RunningCurrent_NR, 6);
            // An idle current of 1.00 A over a running current of 2.00 A comes out as 50 percent.
            Assert.Equal(50, config.IdleCurrentPercent_NR);
            // Bytes 0x01, 0x90 make 400 ms, which comes out in seconds as 0.4.
            Assert.Equal(0.4, config.IdleDelay_NR, 6);
            // Byte 37 = 41 sets bits 1, 8 and 32. Bit 2, which the download test shows is
            // smoothing, and bit 128, by ratio, are clear.
            Assert.Equal(new[] { true, false, true, false }, new[] { config.DampingOn_YN, config.SmoothingOn_YN, config.EncoderALeadsB_YN, config.InertiaByRatio_YN });
            Assert.Equal(new[] { false, true, false, true }, new[] { config.EncoderDetect_YN, config.EncoderCorrect_YN, config.EncoderAttemptsFault_YN, config.EncoderSingleEnded_YN });
            Assert.Equal(1, config.PulseMode_NR);
            Assert.True(config.Dir1_YN);
            Assert.True(config.StepFilterFreqNotUsed_YN);
            Assert.False(config.AnalogSingleEnded_YN);
            // Register value 16 decodes to 40000 / 162 ≈ 246.9 kHz, and the download test encodes
            // 246.9 back to 16.
            Assert.Equal(40000.0 / 162, config.NoiseFilterKHz_NR, 6);
            Assert.True(config.CustomMotor_YN);
            // Bytes 60–61 hold hundredths of an ampere, as bytes 20–23 do: 150 gives 1.5 A.
            Assert.Equal(1.5, config.CustomCurrent_NR, 6);
            // Total inertia 50·1 N·m / (2π·100 Hz)² = 1.26651 kg·cm², less the rotor's 0.25, in unit 2.
            Assert.Equal(2, config.LoadInertiaUnit_ID);
            // 1.26651 − 0.25 = 1.01651, so load unit 2 leaves the value in kg·cm², which is
            // checked to four places.
            Assert.Equal(1.0165, config.LoadInertia_NR, 4);
            // Byte 148 holds the RS-485 address as one ASCII character.
            Assert.Equal("A", config.RS485Address_TX);

            // By ratio (bit 128), the ratio is total over rotor inertia less 1, here for the custom rotor.
            block[37] += 128;
            // The changed block is decoded again from the start. Only bit 128 of byte 37 differs
            // from the first pass.
            config = ConfigurationFileHelper.ConvertUpDownloadDataInfoToConfigDataInfo((UpDownloadDataInfo)CallMainForm("GetParameters", block), false, 0);
            Assert.True(config.InertiaByRatio_YN);
            // 1.26651 / 0.25 = 5.066, less 1 gives a ratio of about 4.066.
            Assert.Equal(1.26651 / 0.25 - 1, config.InertiaRatio_NR, 3);
        }

        [Fact]
        public void ConfigDataInfoBecomesDownloadBlock()
        {
            // Model 31 makes the converter produce an STSDataInfo, which carries the position
            // command gain set below.
            SelectModel(31);
            ConfigDataInfo config = new ConfigDataInfo();
            config.RunningCurrent_NR = 2.5;
            config.IdleCurrentPercent_NR = 40;
            config.IdleDelay_NR = 0.4;
            config.DampingOn_YN = config.SmoothingOn_YN = config.EncoderALeadsB_YN = config.InertiaByRatio_YN = true;
            config.LoadInertiaUnit_ID = 2;
            config.EncoderDetect_YN = config.EncoderAttemptsFault_YN = config.EncoderSingleEnded_YN = true;
            config.PulseMode_NR = 1;
            config.Dir1_YN = true;
            config.StepFilterFreqNotUsed_YN = true;
            config.NoiseFilterKHz_NR = 246.9;
            config.CustomMotor_YN = true;
            config.CustomTorque_NR = 1;
            config.CustomTorqueUnit_ID = 4;
            config.CustomInertia_NR = 1;
            config.CustomInertiaUnit_ID = 2;
            config.InertiaRatio_NR = 3;
            config.RS485Address_TX = "A";
            config.PositionCommandGain_NR = 2.5;

            UpDownloadDataInfo up = ConfigurationFileHelper.ConvertConfigDataInfoToUpDownloadDataInfo(config, false, 0);
            List<byte> block = (List<byte>)CallMainForm("SetParameters", up);

            Assert.IsType<STSDataInfo>(up);
            Assert.Equal(2.5, up.PositionCommandGain_NR);
            // The encoded block has 170 bytes, the same size the upload test decodes.
            Assert.Equal(170, block.Count);
            Assert.Equal(new byte[] { 5, 64 }, block.GetRange(2, 2));
            Assert.Equal(new byte[] { 0, 16 }, block.GetRange(8, 2));
            // 2.5 A is sent as 250 hundredths, and 40 % of it, 1.00 A, as 100.
            Assert.Equal(new byte[] { 0, 250, 0, 100 }, block.GetRange(20, 4));
            // 0.4 s goes back as 400 ms, which is 0x01, 0x90.
            Assert.Equal(new byte[] { 0x01, 0x90 }, block.GetRange(26, 2));
            // 1 + 2 + 8 + 32 + 128 = 171: damping, smoothing, load unit 2, A leads B and by ratio.
            // Byte 36 = 1 marks the custom motor.
            Assert.Equal(new byte[] { 1, 1 + 2 + 8 + 32 + 128 }, block.GetRange(36, 2));
            // Total inertia (3 + 1) · 1 kg·cm² gives √(50·1 N·m / 4e-4 kg·m²) / 2π = 56 Hz.
            Assert.Equal(new byte[] { 0, 56 }, block.GetRange(106, 2));
            Assert.Equal(new byte[] { 0x04, 0x05 }, block.GetRange(110, 2));
            Assert.Equal((byte)'A', block[148]);
            // The last two bytes hold the sum of bytes 0–167, high byte first. 168 bytes of at
            // most 255 add up to at most 42840, so the sum always fits in two bytes.
            int sum = block.Take(168).Sum(b => b);
            Assert.Equal(new byte[] { (byte)(sum / 256), (byte)(sum % 256) }, block.GetRange(168, 2));
        }

        /// <summary>
        /// Reading inertia unit 3 as kg·m², the frequencies follow √(50·torque / total inertia) /
        /// 2π. Ratio 25 gives 26·1e-4 and about 22.07 Hz, sent as 22. No load gives 1e-4 and about
        /// 112.5 Hz, sent as 113. Zero inertia gives the 200 Hz cap.
        /// </summary>
        [Theory]
        [InlineData(true, 25, 1e-4, 0, 32000u, 22u)]      // ratio above 20
        [InlineData(false, 0, 1e-4, 0, 12000u, 113u)]     // no load: ratio 0
        [InlineData(false, 0, 0, 0, 32000u, 200u)]        // no rotor inertia: top gain; no inertia at all: 200 Hz
        public void AntiResonanceGainAndFrequencyLimits(bool byRatio, double ratio, double rotor, double load, uint gain, uint frequency)
        {
            SelectModel(30);
            ConfigDataInfo config = new ConfigDataInfo();
            config.Torque_NR = 1;
            config.TorqueUnit_ID = 4;
            config.Inertia_NR = rotor;
            config.InertiaUnit_ID = 3;
            config.InertiaByRatio_YN = byRatio;
            config.InertiaRatio_NR = ratio;
            config.LoadInertia_NR = load;
            config.LoadInertiaUnit_ID = 3;

            UpDownloadDataInfo up = ConfigurationFileHelper.ConvertConfigDataInfoToUpDownloadDataInfo(config, false, 0);

            Assert.Equal(gain, up.ARGain_NR);
            Assert.Equal(frequency, up.ARFreqency_NR);
        }

        [Fact]
        public void DatabaseListsReturnSeededRowsAndErrorText()
        {
            string err = string.Empty;
            // This is raw SQL over the view, ordered by model and sub-model ID, so the order of
            // the two names is fixed.
            DataTable subModels = new DriveModels().GetDriveModelsList("select * from vSTWebConfiguratorProductModelSubModel where Name_TX = 'ELLATRO' and PartialNo_TX = 'DQ' order by ModelNo_ID, SubModelID_NR", ref err);
            Assert.Equal(new[] { "DQ-5", "DQ-10T" }, subModels.Rows.Cast<DataRow>().Select(r => r["Value_TX"].ToString()));

            Motor motor = new Motor();
            foreach (int phase3 in new[] { 0, 1 })
            {
                // phase3 is appended to the filter text as 0 or 1, so each pass lists only the
                // motors of one phase setting.
                DataTable motors = motor.GetMotorList("Company_TX = 'ELLATRO' AND Phase3_YN = " + phase3 + " AND (MaximumTorque_NR > 0) Order By Series_TX, FrameSize_TX", ref err);
                Assert.Equal(phase3 == 0 ? new[] { "M17-40", "M23-120" } : new[] { "M23T-90" }, motors.Rows.Cast<DataRow>().Select(r => r["Model_TX"].ToString()));
            }
            // The same err is passed to every call above, and it is still empty after all of them.
            Assert.Equal(string.Empty, err);

            // The unclosed quote makes the filter invalid. GetMotorList returns null and puts the
            // error text in err instead of throwing.
            Assert.Null(motor.GetMotorList("Company_TX = 'ELLATRO", ref err));
            Assert.NotEqual(string.Empty, err);
        }
    }
}
