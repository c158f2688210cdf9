namespace ELLATRO.STConfigurator.Common
{
    /// <summary>
    /// Fixed texts of the application, indexed by AppEnum.StringIndex.
    /// </summary>
    public static class StringResource
    {
        #region Fields
        /// <summary>
        /// The texts in the order of AppEnum.StringIndex.
        /// </summary>
        private static readonly string[] m_Strings = new string[]
        {
            // QProgramFileFormat: filter of the Q program file dialogs.
            "Q Program files (*.qpg)|*.qpg|All files (*.*)|*.*",
            // DefaultFontName
            "Arial",
            // MainFormTittle: {0} product name, {1} version.
            "{0} - {1}",
            // Registry values of the preferences.
            "Language",
            "RpsUnitMode",
            "ShowDialogWhenReconnect",
            "AutomaticalUploadWhenReconnect",
            "DownloadQProgramWhenReconnect",
            // ZhCN: culture name of Simplified Chinese.
            "zh-CN",
            // LedIconResourceName: manifest resource of the lit connection LED.
            "ELLATRO.STConfigurator.AppMain.Resources.Led_Green.png",
            // ServoRegisterConditon: data registers shown in the register grid.
            "Servo_YN = 1",
            // ColumnChineseName: register code column (grid column 0).
            "RegisterCode",
            // ColumnAddress: register name column (grid column 1).
            "RegisterDescription",
            // OpenConfigureFileFailed
            "The configuration file could not be opened.",
        };
        #endregion

        /// <summary>
        /// The text with the given AppEnum.StringIndex value.
        /// </summary>
        public static string GetString(int index)
        {
            return m_Strings[index];
        }
    }
}
