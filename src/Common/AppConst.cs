using System.Drawing;

namespace ELLATRO.STConfigurator.Common
{
    /// <summary>
    /// Constants of the application: terminal texts, SCL error handling and printing.
    /// </summary>
    public static class AppConst
    {
        #region Culture
        /// <summary>
        /// Culture used to format numbers in commands sent to the drive.
        /// </summary>
        public const string CULTURE_NAME = "en-US";
        #endregion

        #region Terminal
        /// <summary>
        /// Ends each line that follows an echoed command in the command terminal.
        /// </summary>
        public const string SaguaroCommandForward = "\r\n";

        /// <summary>
        /// Ends each reply or message line in the command terminal.
        /// </summary>
        public const string ResponseOK = "\r\n";

        /// <summary>
        /// Shown in the script window when the drive does not answer.
        /// </summary>
        public const string CommandReceiveTimeout = "No response (timeout)\r\n";

        /// <summary>
        /// No service password is shipped: super mode of the script window stays closed.
        /// </summary>
        public static readonly string SupperPassword = null;

        /// <summary>
        /// Terminal command answered by the program: checksum option.
        /// </summary>
        public const string CommandNameClearScreen = "CLS";

        /// <summary>
        /// Terminal command answered by the program: baud rate.
        /// </summary>
        public const string CommandNameDisplayModbusSetting = "MBSET";

        /// <summary>
        /// Terminal command answered by the program: protocol of the configuration.
        /// </summary>
        public const string CommandNameDisplayMSetting = "MSET";

        /// <summary>
        /// Terminal command answered by the program: Modbus status.
        /// </summary>
        public const string CommandNameDisplayModbusStatus = "MBSTATUS";

        /// <summary>
        /// Terminal command answered by the program: drive address.
        /// </summary>
        public const string CommandNameDisplayModbusAddress = "MBADDR";

        /// <summary>
        /// Terminal command answered by the program: last communication error.
        /// </summary>
        public const string CommandNameDisplayModbusErrorMessage = "MBERR";

        /// <summary>
        /// Terminal command answered by the program: Modbus error code.
        /// </summary>
        public const string CommandNameDisplayModbusErrorCode = "MBERRCODE";
        #endregion

        #region SCL errors
        /// <summary>
        /// A reply with a CR followed by letters and '?' or '=' reports an error.
        /// </summary>
        public const string CommandErrorCodePattern = "[\r][a-zA-Z]+[?=]";

        /// <summary>
        /// The error code follows the last CR of an error reply; a reply ending in CR is an error.
        /// </summary>
        public const string CommandErrorCodeIndex = "\r";

        /// <summary>
        /// A numeric error code.
        /// </summary>
        public const string CommandErrorCodeDecimalPattern = @"^\d+$";

        /// <summary>
        /// Texts of the SCL error codes; entry 0 is the generic error.
        /// </summary>
        public static readonly string[] CommandErrorCode = new string[]
        {
            "Command error",
            "Command timed out",
            "Parameter is too long",
            "Too few parameters",
            "Too many parameters",
            "Parameter out of range",
            "Command buffer full",
            "Cannot process command",
            "Program running",
            "Bad password",
            "Comm port error",
            "Bad character",
            "I/O point already used by the current command mode",
            "I/O point configured for incorrect use",
            "I/O point cannot be used for the requested function",
        };
        #endregion

        #region Printing
        /// <summary>
        /// Top-left point of the first printed line on each page (1/100 inch).
        /// </summary>
        public static readonly PointF PrintOriginPoint = new PointF(50f, 50f);
        #endregion
    }
}
