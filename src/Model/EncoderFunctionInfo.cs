namespace ELLATRO.STConfigurator.Model
{
    /// <summary>
    /// Encoder fault options edited in the motor editor. The defaults are the editor's.
    /// </summary>
    public class EncoderFunctionInfo
    {
        /// <summary>
        /// Stall detection on.
        /// </summary>
        public bool StallDetection_YN { get; set; }

        /// <summary>
        /// Stall correction on.
        /// </summary>
        public bool Correct { get; set; }

        /// <summary>
        /// Maximum available torque for the correction, in percent.
        /// </summary>
        public int MaxTorquePercent { get; set; } = 100;

        /// <summary>
        /// Fault when the correction attempts run out.
        /// </summary>
        public bool AttemptsFault { get; set; }

        /// <summary>
        /// Number of correction attempts.
        /// </summary>
        public int EncoderAttempts { get; set; } = 2;
    }
}
