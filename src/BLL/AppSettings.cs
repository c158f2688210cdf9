using System.Configuration;
using System.Data;
using ELLATRO.Communication;
using ELLATRO.ControlHelper;
using ELLATRO.STConfigurator.Common;
using ELLATRO.STConfigurator.Model;
using log4net;

namespace ELLATRO.STConfigurator.BLL
{
    /// <summary>
    /// Application-wide state and preferences shared by the forms: the drive link, the current
    /// configuration and drive model, the modes the UI is in, and the saved preferences.
    /// </summary>
    public static class AppSettings
    {
        #region Fields

        /// <summary>
        /// True while the drive answers in hexadecimal data format.
        /// </summary>
        public static bool m_IsHexFormat;

        #endregion

        #region Constructor

        static AppSettings()
        {
            Log = LogManager.GetLogger(typeof(AppSettings));
            Registery = new RegistryHelper();
            Company = AppEnum.Company.ELLATRO;
            CurrentLanguage = "en-US";
            CurrentBaudRate = 9600;
            CommandDelay = 200;
            RPSUnitMode = true;
            ShowDialogWhenReconnect = true;
            IPAddress = ConfigurationManager.AppSettings["IPAddress"] ?? string.Empty;
        }

        #endregion

        #region Link

        /// <summary>
        /// The link to the drive every command goes through.
        /// </summary>
        public static CommunicationWrapper CurrentCommunicationWrapper { get; set; }

        /// <summary>
        /// Baud rate the serial link is opened with.
        /// </summary>
        public static int CurrentBaudRate { get; set; }

        /// <summary>
        /// Ethernet address of the drive, "host" or "host:port", from the App.config key "IPAddress".
        /// </summary>
        public static string IPAddress { get; set; }

        /// <summary>
        /// Reply timeout and pause (ms) between retried commands.
        /// </summary>
        public static int CommandDelay { get; set; }

        /// <summary>
        /// True while the drive is in ACL (binary) mode.
        /// </summary>
        public static bool IsACLMode { get; set; }

        #endregion

        #region Drive and configuration

        /// <summary>
        /// The configuration shown in the UI.
        /// </summary>
        public static ConfigDataInfo CurrentConfigDataInfo { get; set; }

        /// <summary>
        /// The drive model chosen in the UI; null when none.
        /// </summary>
        public static DriveModelsInfo CurrentSelectedDriveModelInfo { get; set; }

        /// <summary>
        /// All data registers (database list).
        /// </summary>
        public static DataTable DataRegistersTable { get; set; }

        /// <summary>
        /// Brake delay (ms).
        /// </summary>
        public static int BrakeDelay { get; set; }

        /// <summary>
        /// Brake engage time (ms).
        /// </summary>
        public static int BrakeEngage { get; set; }

        #endregion

        #region Modes

        /// <summary>
        /// True while a Q program runs on the drive.
        /// </summary>
        public static bool IsExecutingQProgram { get; set; }

        /// <summary>
        /// True while the script window runs a script.
        /// </summary>
        public static bool IsRunningScript { get; set; }

        /// <summary>
        /// True when the script window lets every command through.
        /// </summary>
        public static bool SupperMode { get; set; }

        #endregion

        #region Preferences

        /// <summary>
        /// The brand the program runs as.
        /// </summary>
        public static AppEnum.Company Company { get; set; }

        /// <summary>
        /// The brand's name as the database knows it.
        /// </summary>
        public static string CompanyString
        {
            get { return EnumDescription.GetFieldText(Company); }
        }

        /// <summary>
        /// UI language code.
        /// </summary>
        public static string CurrentLanguage { get; set; }

        /// <summary>
        /// Velocities in rev/s (true) or rev/min (false).
        /// </summary>
        public static bool RPSUnitMode { get; set; }

        /// <summary>
        /// Ask before uploading when the drive reconnects.
        /// </summary>
        public static bool ShowDialogWhenReconnect { get; set; }

        /// <summary>
        /// Upload the configuration when the drive reconnects.
        /// </summary>
        public static bool AutomaticalUploadWhenReconnect { get; set; }

        /// <summary>
        /// Upload the Q programs too when the drive reconnects.
        /// </summary>
        public static bool UploadQProgramWhenReconnect { get; set; }

        /// <summary>
        /// Where the preferences are kept.
        /// </summary>
        public static RegistryHelper Registery { get; private set; }

        /// <summary>
        /// The application log.
        /// </summary>
        public static ILog Log { get; private set; }

        #endregion
    }
}
