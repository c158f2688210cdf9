namespace ELLATRO.STConfigurator.AppMain
{
    /// <summary>
    /// Window attributes shared by the dialogs.
    /// </summary>
    public static class Attributes
    {
        /// <summary>
        /// Whether dialogs stay on top of other windows.
        /// </summary>
        public static bool IsFormTopMost { get; set; }
    }
}
