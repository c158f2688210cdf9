namespace ELLATRO.STConfigurator.AppMain
{
    /// <summary>
    /// Texts and SCL commands of the waveform smoothing wizard.
    /// </summary>
    public static class Message
    {
        #region UI texts

        /// <summary>
        /// Shown when the wizard opens without a connection to the drive.
        /// </summary>
        public const string STR_ERROR_COMMUNICATION = "The drive is not connected. Please connect to the drive first.";

        /// <summary>
        /// Shown when the drive does not answer a query.
        /// </summary>
        public const string STR_ERROR_ANSWER_TIMEOUT = "The drive did not answer in time.";

        /// <summary>
        /// Shown when the drive's answer is not a number.
        /// </summary>
        public const string STR_ERROR_ANSWER_INVALID = "The drive sent an invalid answer.";

        /// <summary>
        /// Step 1: before the adjustment starts.
        /// </summary>
        public const string STR_WAVEFORM_STEP1 = "Step 1: Waveform smoothing reduces the motor's vibration at low speed. Run the motor at a low, steady speed, then press Next.";

        /// <summary>
        /// Step 2: H1 gain.
        /// </summary>
        public const string STR_WAVEFORM_STEP2 = "Step 2: Move the slider until the motor runs smoothest, then press Set to adjust the H1 phase.";

        /// <summary>
        /// Step 3: H1 phase.
        /// </summary>
        public const string STR_WAVEFORM_STEP3 = "Step 3: Move the slider until the motor runs smoothest, then press Set to adjust the H2 gain.";

        /// <summary>
        /// Step 4: H2 gain.
        /// </summary>
        public const string STR_WAVEFORM_STEP4 = "Step 4: Move the slider until the motor runs smoothest, then press Finish.";

        /// <summary>
        /// Group title of the H1 phase step.
        /// </summary>
        public const string STR_ADJUSTMENT_H1_PHASE = "H1 Phase";

        /// <summary>
        /// Group title of the H2 gain step.
        /// </summary>
        public const string STR_ADJUSTMENT_H2_GAIN = "H2 Gain";

        /// <summary>
        /// Text of the Set button in the last step.
        /// </summary>
        public const string STR_BUTTON_FINISH = "Finish";

        /// <summary>
        /// Shown when the wizard is finished.
        /// </summary>
        public const string Str_WaveformSmoothing_Finish = "Waveform smoothing is finished.";

        #endregion

        #region SCL commands

        /// <summary>
        /// Sets the inform mode to the RMS current of the next move.
        /// </summary>
        public const string SCL_INFORM_MODE_NEXTMOVERMS = "INFORM.MODE.SetNextMoveRms()";

        /// <summary>
        /// Sets the inform mode to the RMS current per pulse.
        /// </summary>
        public const string SCL_INFORM_MODE_PULSERMS = "INFORM.MODE.SetPulseRms()";

        /// <summary>
        /// Sets the inform control mode to torque.
        /// </summary>
        public const string SCL_INFORM_CONTROLMODE_TORQUE = "INFORM.CONTROLMODE.SetTorque()";

        /// <summary>
        /// Queries the input pulse count (the subdivision in use).
        /// </summary>
        public const string SCL_INPUT_PROFILE_QUERYINPUTPULSECOUNT = "INPUT.PROFILE.GetInputPulseCount()";

        /// <summary>
        /// Reply prefix of the input pulse count query.
        /// </summary>
        public const string SCL_INPUT_PROFILE_INPUTPULSECOUNT = "INPUT.PROFILE.InputPulseCount";

        /// <summary>
        /// Queries the H1 phase of the clean-current harmonics profile.
        /// </summary>
        public const string SCL_CLEAN_CURRENT_HARMONICS = "HARMONICS.ACTIVE.PROFILE.GetH1Phase()";

        /// <summary>
        /// Reply prefix of the H1 phase query.
        /// </summary>
        public const string SCL_HARMONICS_ACTIVE_PROFILE = "HARMONICS.ACTIVE.PROFILE.H1Phase";

        /// <summary>
        /// Queries the H2 gain of the clean-current harmonics adjustment.
        /// </summary>
        public const string SCL_CLEAN_CURRENT_HARMONICS2 = "HARMONICS.ADJUSTMENT.PROFILE.GetH2Gain()";

        /// <summary>
        /// Reply prefix of the H2 gain query.
        /// </summary>
        public const string SCL_HARMONICS_ADJUSTMENT = "HARMONICS.ADJUSTMENT.PROFILE.H2Gain";

        /// <summary>
        /// Queries the subdivision.
        /// </summary>
        public const string SCL_INPUT_PROFILE_QUERYSUBDIVISION = "INPUT.PROFILE.GetSubdivision()";

        /// <summary>
        /// Reply prefix of the subdivision query.
        /// </summary>
        public const string SCL_INPUT_PROFILE_DIVISION = "INPUT.PROFILE.Subdivision";

        #endregion
    }
}
