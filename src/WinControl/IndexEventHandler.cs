namespace ELLATRO.WinControl
{
    /// <summary>
    /// Handler delegates of the events that carry an IndexEventArgs.
    /// </summary>
    public static class IndexEventHandler
    {
        /// <summary>
        /// Handles a click on an input's filter button.
        /// </summary>
        public delegate void InputFilterClickEventHandler(object sender, IndexEventArgs e);
    }
}
