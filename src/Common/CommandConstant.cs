namespace ELLATRO.STConfigurator.Common
{
    /// <summary>
    /// Patterns of drive replies.
    /// </summary>
    public static class CommandConstant
    {
        /// <summary>
        /// Revision reply: "V", three characters of version, three digits of model number and the
        /// sub-model letter, e.g. "V1.0030A".
        /// </summary>
        public const string ReadRevisionCapsReg = @"^[vV].{3}\d{3}[A-Z]";
    }
}
