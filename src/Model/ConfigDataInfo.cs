namespace ELLATRO.STConfigurator.Model
{
    /// <summary>
    /// A drive configuration as the configurator keeps it, saves to a file and converts to and from the
    /// drive parameter block. Every property is saved, so none holds null; the defaults are the motor
    /// editor's and the fixed values the configurator writes.
    /// </summary>
    public class ConfigDataInfo
    {
        #region Identity and communication

        /// <summary>
        /// Drive model number.
        /// </summary>
        public int ModelNo_ID { get; set; }

        /// <summary>
        /// Drive sub-model number.
        /// </summary>
        public int SubModelID_NR { get; set; }

        /// <summary>
        /// Communication type name.
        /// </summary>
        public string Communication { get; set; } = string.Empty;

        /// <summary>
        /// Serial port name.
        /// </summary>
        public string SerialPort { get; set; } = string.Empty;

        /// <summary>
        /// IP address of an Ethernet drive.
        /// </summary>
        public string IPAddress { get; set; } = string.Empty;

        /// <summary>
        /// RS-485 address of the link.
        /// </summary>
        public string RS485Address { get; set; } = string.Empty;

        /// <summary>
        /// RS-485 address the drive keeps (one character).
        /// </summary>
        public string RS485Address_TX { get; set; } = string.Empty;

        /// <summary>
        /// SCL data format, "Decimal" or "Hexadecimal".
        /// </summary>
        public string DataFormat { get; set; } = string.Empty;

        /// <summary>
        /// Transmit delay.
        /// </summary>
        public byte TransmitDelay_NR { get; set; }

        /// <summary>
        /// Bit rate code.
        /// </summary>
        public int BitRate_NR { get; set; }

        /// <summary>
        /// Protocol bits (0x80 little-endian words, 0x100 transmit delay off).
        /// </summary>
        public int Protocol_NR { get; set; }

        /// <summary>
        /// CANopen node ID range, or the axis high/low address select outside CANopen.
        /// </summary>
        public byte CANopenNode_ID { get; set; }

        #endregion

        #region Motion

        /// <summary>
        /// Move speed, rps.
        /// </summary>
        public double MoveSpeed_NR { get; set; }

        /// <summary>
        /// Change speed, rps.
        /// </summary>
        public double ChangeSpeed_NR { get; set; }

        /// <summary>
        /// Move acceleration, rps/s.
        /// </summary>
        public int MoveAccel_NR { get; set; }

        /// <summary>
        /// Move deceleration, rps/s.
        /// </summary>
        public int MoveDecel_NR { get; set; }

        /// <summary>
        /// Analog speed input in use.
        /// </summary>
        public bool UseAnalog_YN { get; set; }

        /// <summary>
        /// Two speeds in use.
        /// </summary>
        public bool TwoSpeeds_YN { get; set; }

        /// <summary>
        /// Run/stop input in use.
        /// </summary>
        public bool RunStop_YN { get; set; }

        /// <summary>
        /// Maximum speed, rps.
        /// </summary>
        public double MaxSpeed_NR { get; set; } = 50;

        /// <summary>
        /// Maximum acceleration, rps/s.
        /// </summary>
        public double MaxAccel_NR { get; set; } = 1500;

        /// <summary>
        /// Control mode.
        /// </summary>
        public byte ControlMode_NR { get; set; }

        /// <summary>
        /// Power-up mode.
        /// </summary>
        public byte PowerupMode_NR { get; set; }

        /// <summary>
        /// Control mode at power-up.
        /// </summary>
        public byte PowerUpControlMode_NR { get; set; }

        /// <summary>
        /// Step input pulse mode.
        /// </summary>
        public byte PulseMode_NR { get; set; }

        /// <summary>
        /// Direction reversed.
        /// </summary>
        public bool Dir1_YN { get; set; }

        /// <summary>
        /// Steps per revolution.
        /// </summary>
        public int StepPerRev_NR { get; set; }

        /// <summary>
        /// Step input filter frequency.
        /// </summary>
        public int StepFilterFreq_NR { get; set; }

        /// <summary>
        /// Step input filter not used.
        /// </summary>
        public bool StepFilterFreqNotUsed_YN { get; set; }

        /// <summary>
        /// Noise filter frequency.
        /// </summary>
        public double NoiseFilterKHz_NR { get; set; }

        /// <summary>
        /// Input 1 filter.
        /// </summary>
        public int InputFilter1 { get; set; }

        /// <summary>
        /// Input 2 filter.
        /// </summary>
        public int InputFilter2 { get; set; }

        /// <summary>
        /// Input 3 filter.
        /// </summary>
        public int InputFilter3 { get; set; }

        /// <summary>
        /// Input 4 filter.
        /// </summary>
        public int InputFilter4 { get; set; }

        #endregion

        #region Currents

        /// <summary>
        /// Rated current of the catalogue motor, A.
        /// </summary>
        public double Current_NR { get; set; } = 2;

        /// <summary>
        /// Running current, A.
        /// </summary>
        public double RunningCurrent_NR { get; set; } = 2;

        /// <summary>
        /// Idle current, percent of the running current.
        /// </summary>
        public double IdleCurrentPercent_NR { get; set; } = 50;

        /// <summary>
        /// Idle current delay, s.
        /// </summary>
        public double IdleDelay_NR { get; set; } = 0.4;

        /// <summary>
        /// Acceleration current, A.
        /// </summary>
        public double AccelCurrent_NR { get; set; } = 1;

        #endregion

        #region Motor

        /// <summary>
        /// A custom motor is used instead of a catalogue motor.
        /// </summary>
        public bool CustomMotor_YN { get; set; }

        /// <summary>
        /// Custom motor part number.
        /// </summary>
        public string CustomPartNumber_TX { get; set; } = string.Empty;

        /// <summary>
        /// Custom motor rated current, A.
        /// </summary>
        public double CustomCurrent_NR { get; set; } = 2;

        /// <summary>
        /// Custom motor torque.
        /// </summary>
        public double CustomTorque_NR { get; set; } = 0.01;

        /// <summary>
        /// Custom motor torque unit.
        /// </summary>
        public int CustomTorqueUnit_ID { get; set; } = 4;

        /// <summary>
        /// Custom motor rotor inertia.
        /// </summary>
        public double CustomInertia_NR { get; set; }

        /// <summary>
        /// Custom motor inertia unit.
        /// </summary>
        public int CustomInertiaUnit_ID { get; set; }

        /// <summary>
        /// Custom motor waveform smoothing gain.
        /// </summary>
        public int CustomHarmonicGain_NR { get; set; }

        /// <summary>
        /// Custom motor waveform smoothing phase.
        /// </summary>
        public int CustomHarmonicPhase_NR { get; set; }

        /// <summary>
        /// Custom motor lead angle speed, rps.
        /// </summary>
        public int CustomLeadAngleRps_NR { get; set; } = 25;

        /// <summary>
        /// Custom motor lead angle, degrees.
        /// </summary>
        public int CustomLeadAngleDeg_NR { get; set; } = 120;

        /// <summary>
        /// Custom motor maximum PWM, percent.
        /// </summary>
        public int CustomPWMMaxPct_NR { get; set; } = 100;

        /// <summary>
        /// Custom motor winding resistance.
        /// </summary>
        public double CustomR_NR { get; set; }

        /// <summary>
        /// Custom motor winding inductance.
        /// </summary>
        public double CustomL_NR { get; set; }

        /// <summary>
        /// Catalogue motor part number.
        /// </summary>
        public string PartNumber_TX { get; set; } = string.Empty;

        /// <summary>
        /// Catalogue motor torque.
        /// </summary>
        public double Torque_NR { get; set; } = 0.01;

        /// <summary>
        /// Catalogue motor torque unit.
        /// </summary>
        public int TorqueUnit_ID { get; set; } = 4;

        /// <summary>
        /// Catalogue motor rotor inertia.
        /// </summary>
        public double Inertia_NR { get; set; }

        /// <summary>
        /// Catalogue motor inertia unit.
        /// </summary>
        public int InertiaUnit_ID { get; set; }

        /// <summary>
        /// Catalogue motor waveform smoothing gain.
        /// </summary>
        public int HarmonicGain_NR { get; set; }

        /// <summary>
        /// Catalogue motor waveform smoothing phase.
        /// </summary>
        public int HarmonicPhase_NR { get; set; }

        /// <summary>
        /// Catalogue motor lead angle speed, rps.
        /// </summary>
        public int LeadAngleRps_NR { get; set; } = 25;

        /// <summary>
        /// Catalogue motor lead angle, degrees.
        /// </summary>
        public int LeadAngleDeg_NR { get; set; } = 120;

        /// <summary>
        /// Catalogue motor maximum PWM, percent.
        /// </summary>
        public int PWMMaxPct_NR { get; set; } = 100;

        /// <summary>
        /// Catalogue motor winding resistance.
        /// </summary>
        public double R_NR { get; set; }

        /// <summary>
        /// Catalogue motor winding inductance.
        /// </summary>
        public double L_NR { get; set; }

        /// <summary>
        /// Lead angle speed of the motor in use, rps.
        /// </summary>
        public int LeadAngleRps2_NR { get; set; }

        /// <summary>
        /// Lead angle of the motor in use, degrees.
        /// </summary>
        public int LeadAngleDeg2_NR { get; set; }

        /// <summary>
        /// The load is given as an inertia ratio.
        /// </summary>
        public bool InertiaByRatio_YN { get; set; }

        /// <summary>
        /// Load to rotor inertia ratio.
        /// </summary>
        public double InertiaRatio_NR { get; set; }

        /// <summary>
        /// Load inertia.
        /// </summary>
        public double LoadInertia_NR { get; set; }

        /// <summary>
        /// Load inertia unit.
        /// </summary>
        public int LoadInertiaUnit_ID { get; set; }

        /// <summary>
        /// Waveform smoothing on.
        /// </summary>
        public bool SmoothingOn_YN { get; set; }

        /// <summary>
        /// Damping on.
        /// </summary>
        public bool DampingOn_YN { get; set; }

        #endregion

        #region Encoder

        /// <summary>
        /// Encoder channel A leads B.
        /// </summary>
        public bool EncoderALeadsB_YN { get; set; }

        /// <summary>
        /// Single-ended encoder.
        /// </summary>
        public bool EncoderSingleEnded_YN { get; set; }

        /// <summary>
        /// Encoder counts per revolution.
        /// </summary>
        public int EncoderCounts_NR { get; set; } = 4000;

        /// <summary>
        /// Encoder error limit.
        /// </summary>
        public int ErrorLimit_NR { get; set; } = 100;

        /// <summary>
        /// Stall detection on.
        /// </summary>
        public bool EncoderDetect_YN { get; set; }

        /// <summary>
        /// Stall correction on.
        /// </summary>
        public bool EncoderCorrect_YN { get; set; }

        /// <summary>
        /// Fault when the correction attempts run out.
        /// </summary>
        public bool EncoderAttemptsFault_YN { get; set; }

        /// <summary>
        /// Correction attempts.
        /// </summary>
        public int EncoderAttempts_NR { get; set; } = 2;

        /// <summary>
        /// Correction speed.
        /// </summary>
        public double EncoderSpeed_NR { get; set; } = 25;

        /// <summary>
        /// Correction acceleration.
        /// </summary>
        public double EncoderAccel_NR { get; set; } = 120;

        #endregion

        #region Inputs and outputs

        /// <summary>
        /// Brake release delay.
        /// </summary>
        public int BrakeDelay_NR { get; set; }

        /// <summary>
        /// Brake engage delay.
        /// </summary>
        public int BrakeEngage_NR { get; set; }

        /// <summary>
        /// Enable input function.
        /// </summary>
        public byte EnableInput_NR { get; set; }

        /// <summary>
        /// Alarm reset input function.
        /// </summary>
        public byte AlarmResetInput_NR { get; set; }

        /// <summary>
        /// Limit input function.
        /// </summary>
        public byte LimitInput_NR { get; set; }

        /// <summary>
        /// Alarm output function.
        /// </summary>
        public byte AlarmOutput_NR { get; set; }

        /// <summary>
        /// Motion output function.
        /// </summary>
        public byte MotionOutput_NR { get; set; }

        /// <summary>
        /// Brake output function.
        /// </summary>
        public byte BrakeOutput_NR { get; set; }

        /// <summary>
        /// Motion output counts.
        /// </summary>
        public int MotionCounts_NR { get; set; }

        /// <summary>
        /// FlexIO 1 option.
        /// </summary>
        public byte FlexIOOption1_NR { get; set; }

        /// <summary>
        /// FlexIO 2 option.
        /// </summary>
        public byte FlexIOOption2_NR { get; set; }

        /// <summary>
        /// FlexIO 3 option.
        /// </summary>
        public byte FlexIOOption3_NR { get; set; }

        /// <summary>
        /// FlexIO 4 option.
        /// </summary>
        public byte FlexIOOption4_NR { get; set; }

        /// <summary>
        /// FlexIO 1.
        /// </summary>
        public FlexIOInfo FlexIO1 { get; set; } = new FlexIOInfo(0);

        /// <summary>
        /// FlexIO 2.
        /// </summary>
        public FlexIOInfo FlexIO2 { get; set; } = new FlexIOInfo(0);

        /// <summary>
        /// FlexIO 3.
        /// </summary>
        public FlexIOInfo FlexIO3 { get; set; } = new FlexIOInfo(0);

        /// <summary>
        /// FlexIO 4.
        /// </summary>
        public FlexIOInfo FlexIO4 { get; set; } = new FlexIOInfo(0);

        #endregion

        #region Analog input

        /// <summary>
        /// Analog range type (bit 128: not single-ended).
        /// </summary>
        public byte AnalogRangeType_NR { get; set; }

        /// <summary>
        /// Single-ended analog input.
        /// </summary>
        public bool AnalogSingleEnded_YN { get; set; }

        /// <summary>
        /// Analog deadband.
        /// </summary>
        public byte AnalogDeadband_NR { get; set; }

        /// <summary>
        /// Analog filter frequency.
        /// </summary>
        public double AnalogFilter_NR { get; set; }

        /// <summary>
        /// Analog position command gain.
        /// </summary>
        public double PositionCommandGain_NR { get; set; }

        /// <summary>
        /// Analog velocity command gain.
        /// </summary>
        public double VelocityCommandGain_NR { get; set; }

        /// <summary>
        /// Analog command offset.
        /// </summary>
        public int CommandOffset_NR { get; set; }

        #endregion

        #region Regeneration

        /// <summary>
        /// A regeneration resistor is fitted.
        /// </summary>
        public bool RegenExists_YN { get; set; }

        /// <summary>
        /// Regeneration resistance, ohms.
        /// </summary>
        public double RegenOhms_NR { get; set; } = 40;

        /// <summary>
        /// Regeneration power, W.
        /// </summary>
        public double RegenWatts_NR { get; set; } = 50;

        /// <summary>
        /// Regeneration time constant.
        /// </summary>
        public double RegenSeconds_NR { get; set; } = 1250;

        #endregion
    }
}
