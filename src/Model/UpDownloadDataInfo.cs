namespace ELLATRO.STConfigurator.Model
{
    /// <summary>
    /// Drive parameters as they travel in the 170-byte parameter block (168 data bytes and their 16-bit
    /// sum). Each property's DataDifinitionAttribute gives its place; bytes 154 to 167 are not used.
    /// The drive types share this layout; the subclass only names the type the configurator picks.
    /// </summary>
    public class UpDownloadDataInfo
    {
        #region Block identity (not in the block)

        /// <summary>
        /// Drive model number.
        /// </summary>
        [DataDifinition(Index = 0, ByteCounts = 0)]
        public int ModelNo_ID { get; set; }

        /// <summary>
        /// Drive sub-model number.
        /// </summary>
        [DataDifinition(Index = 0, ByteCounts = 0)]
        public int SubModelID_NR { get; set; }

        #endregion

        #region Motion

        /// <summary>
        /// Control mode.
        /// </summary>
        [DataDifinition(Index = 0, ByteCounts = 1)]
        public byte ControlMode_NR { get; set; }

        /// <summary>
        /// Power-up mode.
        /// </summary>
        [DataDifinition(Index = 1, ByteCounts = 1)]
        public byte PowerupMode_NR { get; set; }

        /// <summary>
        /// Step input pulse mode in bits 0-1, direction in bit 2.
        /// </summary>
        [DataDifinition(Index = 2, ByteCounts = 1)]
        public byte PulseMode_NR { get; set; }

        /// <summary>
        /// 64 when the step input filter is not used.
        /// </summary>
        [DataDifinition(Index = 3, ByteCounts = 1)]
        public byte StepFilterNotUsed { get; set; }

        /// <summary>
        /// Steps per revolution.
        /// </summary>
        [DataDifinition(Index = 4, ByteCounts = 2)]
        public uint StepPerRev_NR { get; set; }

        /// <summary>
        /// Step input filter frequency.
        /// </summary>
        [DataDifinition(Index = 6, ByteCounts = 2)]
        public uint StepFilterFreq_NR { get; set; }

        /// <summary>
        /// Noise filter register X (kHz = 40000 / (10X + 2)).
        /// </summary>
        [DataDifinition(Index = 8, ByteCounts = 2)]
        public uint NoiseFilter_NR { get; set; }

        /// <summary>
        /// Move speed, rps.
        /// </summary>
        [DataDifinition(Index = 10, ByteCounts = 2, Ratio = 0.01)]
        public double MoveSpeed_NR { get; set; }

        /// <summary>
        /// Change speed, rps.
        /// </summary>
        [DataDifinition(Index = 12, ByteCounts = 2, Ratio = 0.01)]
        public double ChangeSpeed_NR { get; set; }

        /// <summary>
        /// Move acceleration, rps/s.
        /// </summary>
        [DataDifinition(Index = 14, ByteCounts = 2)]
        public int MoveAccel_NR { get; set; }

        /// <summary>
        /// Move deceleration, rps/s.
        /// </summary>
        [DataDifinition(Index = 16, ByteCounts = 2)]
        public int MoveDecel_NR { get; set; }

        /// <summary>
        /// Maximum acceleration, rps/s.
        /// </summary>
        [DataDifinition(Index = 18, ByteCounts = 2, Ratio = 0.1)]
        public double MaxAccel_NR { get; set; }

        /// <summary>
        /// Running current, A.
        /// </summary>
        [DataDifinition(Index = 20, ByteCounts = 2, Ratio = 0.01)]
        public double RunningCurrent_NR { get; set; }

        /// <summary>
        /// Idle current, A.
        /// </summary>
        [DataDifinition(Index = 22, ByteCounts = 2, Ratio = 0.01)]
        public double IdleCurrent_NR { get; set; }

        /// <summary>
        /// Acceleration current, A.
        /// </summary>
        [DataDifinition(Index = 24, ByteCounts = 2, Ratio = 0.01)]
        public double AccelCurrent_NR { get; set; }

        /// <summary>
        /// Idle current delay, ms.
        /// </summary>
        [DataDifinition(Index = 26, ByteCounts = 2)]
        public uint IdleDelay_NR { get; set; }

        /// <summary>
        /// Input 1 filter.
        /// </summary>
        [DataDifinition(Index = 28, ByteCounts = 2)]
        public uint InputFilter1 { get; set; }

        /// <summary>
        /// Input 2 filter.
        /// </summary>
        [DataDifinition(Index = 30, ByteCounts = 2)]
        public uint InputFilter2 { get; set; }

        /// <summary>
        /// Input 3 filter.
        /// </summary>
        [DataDifinition(Index = 32, ByteCounts = 2)]
        public uint InputFilter3 { get; set; }

        /// <summary>
        /// Input 4 filter.
        /// </summary>
        [DataDifinition(Index = 34, ByteCounts = 2)]
        public uint InputFilter4 { get; set; }

        #endregion

        #region Motor

        /// <summary>
        /// 1 for a custom motor, 0 for a catalogue motor.
        /// </summary>
        [DataDifinition(Index = 36, ByteCounts = 1)]
        public byte MotorType_NR { get; set; }

        /// <summary>
        /// 1 damping, 2 smoothing, bits 2-4 load inertia unit, 32 A leads B, 128 inertia by ratio.
        /// </summary>
        [DataDifinition(Index = 37, ByteCounts = 1)]
        public uint MotorDetails_NR { get; set; }

        /// <summary>
        /// Catalogue motor rated current, A.
        /// </summary>
        [DataDifinition(Index = 38, ByteCounts = 2, Ratio = 0.01)]
        public double Current_NR { get; set; }

        /// <summary>
        /// Catalogue motor torque.
        /// </summary>
        [DataDifinition(Index = 40, ByteCounts = 4)]
        public double Torque_NR { get; set; }

        /// <summary>
        /// Catalogue motor torque unit.
        /// </summary>
        [DataDifinition(Index = 44, ByteCounts = 1)]
        public int TorqueUnit_NR { get; set; }

        /// <summary>
        /// Catalogue motor inertia unit.
        /// </summary>
        [DataDifinition(Index = 45, ByteCounts = 1)]
        public int InertiaUnit_NR { get; set; }

        /// <summary>
        /// Catalogue motor rotor inertia.
        /// </summary>
        [DataDifinition(Index = 46, ByteCounts = 4)]
        public double Inertia_NR { get; set; }

        /// <summary>
        /// Catalogue motor waveform smoothing gain.
        /// </summary>
        [DataDifinition(Index = 50, ByteCounts = 2)]
        public uint HarmonicGain_NR { get; set; }

        /// <summary>
        /// Catalogue motor waveform smoothing phase.
        /// </summary>
        [DataDifinition(Index = 52, ByteCounts = 2)]
        public int HarmonicPhase_NR { get; set; }

        /// <summary>
        /// Catalogue motor lead angle speed, rps.
        /// </summary>
        [DataDifinition(Index = 54, ByteCounts = 2)]
        public uint LeadAngleRps_NR { get; set; }

        /// <summary>
        /// Catalogue motor lead angle, degrees.
        /// </summary>
        [DataDifinition(Index = 56, ByteCounts = 2)]
        public uint LeadAngleDeg_NR { get; set; }

        /// <summary>
        /// Catalogue motor maximum PWM, percent.
        /// </summary>
        [DataDifinition(Index = 58, ByteCounts = 1)]
        public uint PWMMaxPercent_NR { get; set; }

        /// <summary>
        /// Custom motor torque unit.
        /// </summary>
        [DataDifinition(Index = 59, ByteCounts = 1)]
        public int CustomTorqueUnit_NR { get; set; }

        /// <summary>
        /// Custom motor rated current, A.
        /// </summary>
        [DataDifinition(Index = 60, ByteCounts = 2, Ratio = 0.01)]
        public double CustomCurrent_NR { get; set; }

        /// <summary>
        /// Custom motor torque.
        /// </summary>
        [DataDifinition(Index = 62, ByteCounts = 4)]
        public double CustomTorque_NR { get; set; }

        /// <summary>
        /// Custom motor rotor inertia.
        /// </summary>
        [DataDifinition(Index = 66, ByteCounts = 4)]
        public double CustomInertia_NR { get; set; }

        /// <summary>
        /// Custom motor inertia unit.
        /// </summary>
        [DataDifinition(Index = 70, ByteCounts = 1)]
        public int CustomInertiaUnit_NR { get; set; }

        /// <summary>
        /// Custom motor maximum PWM, percent.
        /// </summary>
        [DataDifinition(Index = 71, ByteCounts = 1)]
        public uint CustomPWMMaxPct_NR { get; set; }

        /// <summary>
        /// Custom motor waveform smoothing gain.
        /// </summary>
        [DataDifinition(Index = 72, ByteCounts = 2)]
        public uint CustomHarmonicGain_NR { get; set; }

        /// <summary>
        /// Custom motor waveform smoothing phase.
        /// </summary>
        [DataDifinition(Index = 74, ByteCounts = 2)]
        public int CustomHarmonicPhase_NR { get; set; }

        /// <summary>
        /// Custom motor lead angle speed, rps.
        /// </summary>
        [DataDifinition(Index = 76, ByteCounts = 2)]
        public uint CustomLeadAngleRps_NR { get; set; }

        /// <summary>
        /// Custom motor lead angle, degrees.
        /// </summary>
        [DataDifinition(Index = 78, ByteCounts = 2)]
        public uint CustomLeadAngleDeg_NR { get; set; }

        /// <summary>
        /// Catalogue motor part number.
        /// </summary>
        [DataDifinition(Index = 80, ByteCounts = 13)]
        public string PartNumber_TX { get; set; } = string.Empty;

        /// <summary>
        /// Custom motor part number.
        /// </summary>
        [DataDifinition(Index = 93, ByteCounts = 13)]
        public string CustomPartNumber_TX { get; set; } = string.Empty;

        /// <summary>
        /// Anti-resonance frequency, Hz.
        /// </summary>
        [DataDifinition(Index = 106, ByteCounts = 2)]
        public uint ARFreqency_NR { get; set; }

        /// <summary>
        /// Anti-resonance gain.
        /// </summary>
        [DataDifinition(Index = 108, ByteCounts = 2)]
        public uint ARGain_NR { get; set; }

        #endregion

        #region Encoder

        /// <summary>
        /// 1 detect, 2 correct, 4 attempts fault, 1024 single-ended.
        /// </summary>
        [DataDifinition(Index = 110, ByteCounts = 2)]
        public uint EncoderStuff_NR { get; set; }

        /// <summary>
        /// Encoder counts per revolution.
        /// </summary>
        [DataDifinition(Index = 112, ByteCounts = 2)]
        public uint EncoderCounts_NR { get; set; }

        /// <summary>
        /// Encoder error limit.
        /// </summary>
        [DataDifinition(Index = 114, ByteCounts = 2)]
        public uint ErrorLimit_NR { get; set; }

        /// <summary>
        /// Correction attempts.
        /// </summary>
        [DataDifinition(Index = 116, ByteCounts = 2)]
        public uint EncoderAttempts_NR { get; set; }

        #endregion

        #region Inputs and outputs

        /// <summary>
        /// Brake release delay.
        /// </summary>
        [DataDifinition(Index = 118, ByteCounts = 2)]
        public uint BrakeDelay_NR { get; set; }

        /// <summary>
        /// Brake engage delay.
        /// </summary>
        [DataDifinition(Index = 120, ByteCounts = 2)]
        public uint BrakeEngage_NR { get; set; }

        /// <summary>
        /// Enable input function.
        /// </summary>
        [DataDifinition(Index = 122, ByteCounts = 1)]
        public byte EnableInput_NR { get; set; }

        /// <summary>
        /// Alarm reset input function.
        /// </summary>
        [DataDifinition(Index = 123, ByteCounts = 1)]
        public byte AlarmResetInput_NR { get; set; }

        /// <summary>
        /// Limit input function.
        /// </summary>
        [DataDifinition(Index = 124, ByteCounts = 1)]
        public byte LimitInput_NR { get; set; }

        /// <summary>
        /// Alarm output function.
        /// </summary>
        [DataDifinition(Index = 125, ByteCounts = 1)]
        public byte AlarmOutput_NR { get; set; }

        /// <summary>
        /// Motion output function.
        /// </summary>
        [DataDifinition(Index = 126, ByteCounts = 1)]
        public byte MotionOutput_NR { get; set; }

        /// <summary>
        /// Brake output function.
        /// </summary>
        [DataDifinition(Index = 127, ByteCounts = 1)]
        public byte BrakeOutput_NR { get; set; }

        /// <summary>
        /// FlexIO 1 option.
        /// </summary>
        [DataDifinition(Index = 128, ByteCounts = 1)]
        public byte FlexIOOption1_NR { get; set; }

        /// <summary>
        /// FlexIO 2 option.
        /// </summary>
        [DataDifinition(Index = 129, ByteCounts = 1)]
        public byte FlexIOOption2_NR { get; set; }

        /// <summary>
        /// FlexIO 3 option.
        /// </summary>
        [DataDifinition(Index = 130, ByteCounts = 1)]
        public byte FlexIOOption3_NR { get; set; }

        /// <summary>
        /// FlexIO 4 option.
        /// </summary>
        [DataDifinition(Index = 131, ByteCounts = 1)]
        public byte FlexIOOption4_NR { get; set; }

        #endregion

        #region Analog input

        /// <summary>
        /// Analog range type (bit 128: not single-ended).
        /// </summary>
        [DataDifinition(Index = 132, ByteCounts = 1)]
        public byte AnalogRangeType_NR { get; set; }

        /// <summary>
        /// Analog deadband.
        /// </summary>
        [DataDifinition(Index = 133, ByteCounts = 1)]
        public byte AnalogDeadband_NR { get; set; }

        /// <summary>
        /// Analog filter register.
        /// </summary>
        [DataDifinition(Index = 134, ByteCounts = 2)]
        public double AnalogFilter_NR { get; set; }

        /// <summary>
        /// Analog position command gain.
        /// </summary>
        [DataDifinition(Index = 136, ByteCounts = 2)]
        public double PositionCommandGain_NR { get; set; }

        /// <summary>
        /// Analog velocity command gain.
        /// </summary>
        [DataDifinition(Index = 138, ByteCounts = 2)]
        public double VelocityCommandGain_NR { get; set; }

        /// <summary>
        /// Analog command offset.
        /// </summary>
        [DataDifinition(Index = 140, ByteCounts = 2)]
        public int CommandOffset_NR { get; set; }

        #endregion

        #region Regeneration

        /// <summary>
        /// Regeneration resistance, ohms.
        /// </summary>
        [DataDifinition(Index = 142, ByteCounts = 2)]
        public double RegenOhms_NR { get; set; }

        /// <summary>
        /// Regeneration power, W.
        /// </summary>
        [DataDifinition(Index = 144, ByteCounts = 2)]
        public double RegenWatts_NR { get; set; }

        /// <summary>
        /// Regeneration time constant.
        /// </summary>
        [DataDifinition(Index = 146, ByteCounts = 2)]
        public double RegenSeconds_NR { get; set; }

        #endregion

        #region Communication

        /// <summary>
        /// RS-485 address (one character).
        /// </summary>
        [DataDifinition(Index = 148, ByteCounts = 1)]
        public string RS485Address_TX { get; set; } = string.Empty;

        /// <summary>
        /// Transmit delay.
        /// </summary>
        [DataDifinition(Index = 149, ByteCounts = 1)]
        public byte TransmitDelay_NR { get; set; }

        /// <summary>
        /// Bit rate code.
        /// </summary>
        [DataDifinition(Index = 150, ByteCounts = 1)]
        public uint BitRate_NR { get; set; }

        /// <summary>
        /// CANopen node ID range, or the axis high/low address select.
        /// </summary>
        [DataDifinition(Index = 151, ByteCounts = 1)]
        public byte CANopenNode_ID { get; set; }

        /// <summary>
        /// Protocol bits.
        /// </summary>
        [DataDifinition(Index = 152, ByteCounts = 2)]
        public uint Protocol_NR { get; set; }

        #endregion
    }
}
