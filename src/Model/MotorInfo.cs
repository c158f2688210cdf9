namespace ELLATRO.STConfigurator.Model
{
    /// <summary>
    /// A motor: a catalogue motor read from the database or a custom motor entered in the motor
    /// editor. A new object holds the editor's defaults for a custom motor.
    /// </summary>
    public class MotorInfo
    {
        /// <summary>
        /// Part number.
        /// </summary>
        public string PartNumber_TX { get; set; } = string.Empty;

        /// <summary>
        /// Rated current, A.
        /// </summary>
        public double Current_NR { get; set; } = 2;

        /// <summary>
        /// Holding torque in the unit TorqueUnit_ID.
        /// </summary>
        public double Torque_NR { get; set; } = 0.01;

        /// <summary>
        /// Torque unit (index into Torque.TorqueName; 4 = N·m).
        /// </summary>
        public int TorqueUnit_ID { get; set; } = 4;

        /// <summary>
        /// Rotor inertia in the unit InertiaUnit_ID.
        /// </summary>
        public double Inertia_NR { get; set; }

        /// <summary>
        /// Inertia unit (index into Inertia.InertiaName).
        /// </summary>
        public int InertiaUnit_ID { get; set; }

        /// <summary>
        /// Waveform smoothing gain.
        /// </summary>
        public int HarmonicGain_NR { get; set; }

        /// <summary>
        /// Waveform smoothing phase.
        /// </summary>
        public int HarmonicPhase_NR { get; set; }

        /// <summary>
        /// Speed at which the lead angle applies, rps.
        /// </summary>
        public int LeadAngleRps_NR { get; set; } = 25;

        /// <summary>
        /// Lead angle, degrees.
        /// </summary>
        public int LeadAngleDeg_NR { get; set; } = 120;

        /// <summary>
        /// Maximum PWM output, percent.
        /// </summary>
        public int PWMMaxPct_NR { get; set; } = 100;
    }
}
