namespace ELLATRO.STConfigurator.Model
{
    /// <summary>
    /// A drive model and sub-model as the database describes it (AppSettings.CurrentSelectedDriveModelInfo).
    /// </summary>
    public class DriveModelsInfo
    {
        /// <summary>
        /// Model number.
        /// </summary>
        public int ModelNo_ID { get; set; }

        /// <summary>
        /// Sub-model number (0 for a model without sub-models).
        /// </summary>
        public int SubModelNo_ID { get; set; }

        /// <summary>
        /// The model has sub-models.
        /// </summary>
        public bool HasSubModelNo_YN { get; set; }

        /// <summary>
        /// Full part number of the sub-model.
        /// </summary>
        public string FullPartNumber_TX { get; set; } = string.Empty;

        /// <summary>
        /// Integrated motor and drive.
        /// </summary>
        public bool Integrated_YN { get; set; }

        /// <summary>
        /// Integrated drive with FlexIO points.
        /// </summary>
        public bool IsFlexIO_YN { get; set; }

        /// <summary>
        /// Runs stored Q programs.
        /// </summary>
        public bool IsQDrive_YN { get; set; }

        /// <summary>
        /// Runs Si programs.
        /// </summary>
        public bool IsSiDrive_YN { get; set; }

        /// <summary>
        /// CANopen drive.
        /// </summary>
        public bool IsCANopen_YN { get; set; }

        /// <summary>
        /// Has the encoder option.
        /// </summary>
        public bool EncoderOption_YN { get; set; }

        /// <summary>
        /// Uses the newer encoder filter algorithm.
        /// </summary>
        public bool NewEncoderFilterAlgorithm_YN { get; set; }

        /// <summary>
        /// Encoder filter constant.
        /// </summary>
        public int EncoderFilterConstant_NR { get; set; }

        /// <summary>
        /// Number of digital outputs.
        /// </summary>
        public int OutputCount_NR { get; set; }

        /// <summary>
        /// Model_TX of the motor built into an integrated drive.
        /// </summary>
        public string FixedMotor_CD { get; set; } = string.Empty;

        /// <summary>
        /// Maximum output current, A.
        /// </summary>
        public double MaxCurrent_NR { get; set; }

        /// <summary>
        /// Drives three-phase motors.
        /// </summary>
        public bool Phase3_YN { get; set; }
    }
}
