namespace ELLATRO.STConfigurator.Common
{
    /// <summary>
    /// Commands of the drive search and of the Q segment download.
    /// </summary>
    public static class ComProtocalM
    {
        /// <summary>
        /// An empty line: clears a partly received command in the drive before a probe.
        /// </summary>
        public const string CmdM21 = "";

        /// <summary>
        /// Probe: query the firmware revision.
        /// </summary>
        public const string CmdM22 = "RV";

        /// <summary>
        /// Acknowledges the drive's identification frame (ACL).
        /// </summary>
        public const string CmdM2 = "\x06";

        /// <summary>
        /// Before a Q segment download: stop motion and clear the command queue.
        /// </summary>
        public const string CmdM1849 = "SK";

        /// <summary>
        /// Starts loading the command queue; the drive answers '*' for each buffered line.
        /// </summary>
        public const string CmdM1047 = "QL";

        /// <summary>
        /// Ends a failed Q segment download: stop and clear the command queue.
        /// </summary>
        public const string CmdM101 = "SK";
    }
}
