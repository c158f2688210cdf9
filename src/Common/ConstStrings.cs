namespace ELLATRO.STConfigurator.Common
{
    /// <summary>
    /// Drive commands and database texts.
    /// </summary>
    public static class ConstStrings
    {
        /// <summary>
        /// Sub-models of a drive model: {0} company name, {1} model number.
        /// </summary>
        public const string FilterGlobal = "select * from vSTWebConfiguratorProductModelSubModel where Name_TX = '{0}' and ModelNo_ID = {1}";

        /// <summary>
        /// Enables the motor (SCL and ACL).
        /// </summary>
        public const string CmdEnable = "ME";

        /// <summary>
        /// Disables the motor (SCL and ACL).
        /// </summary>
        public const string CmdDisable = "MD";

        /// <summary>
        /// Clears the alarms (SCL and ACL).
        /// </summary>
        public const string CmdClearAlarms = "AR";

        /// <summary>
        /// Loads the factory default parameters (ACL).
        /// </summary>
        public const string CmdEffectiveLoad = "FD";

        /// <summary>
        /// Prepares the parameter block for the upload (ACL).
        /// </summary>
        public const string CmdGetDownload = "GD";

        /// <summary>
        /// Requests the 170-byte parameter block (ACL).
        /// </summary>
        public const string CmdUploadData = "UD";

        /// <summary>
        /// Queries the data format of the drive: "1" decimal, "-1" hexadecimal (SCL).
        /// </summary>
        public const string CmdStoGetIOState = "HX";

        /// <summary>
        /// Prefix of the data format in the reply.
        /// </summary>
        public const string CmdStoIOState_In1 = "HX";
    }
}
