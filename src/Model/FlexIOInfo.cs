namespace ELLATRO.STConfigurator.Model
{
    /// <summary>
    /// One FlexIO point of an integrated drive, built from its option byte in the parameter block.
    /// </summary>
    public class FlexIOInfo
    {
        /// <summary>
        /// Creates the point from its option byte.
        /// </summary>
        public FlexIOInfo(byte option)
        {
            Option_NR = option;
        }

        /// <summary>
        /// The option byte as the drive keeps it.
        /// </summary>
        public byte Option_NR { get; }
    }
}
