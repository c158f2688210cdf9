namespace ELLATRO.Communication
{
    /// <summary>
    /// How the one-byte checksum (sum of the frame bytes, modulo 256) is appended to an SCL frame
    /// on the serial line when UseCheckSum is on.
    /// </summary>
    public enum CheckSumFormat
    {
        /// <summary>Three decimal digits, e.g. "083".</summary>
        Normal = 0,

        /// <summary>The raw byte.</summary>
        Binary = 1,

        /// <summary>Two upper-case hex digits, e.g. "53".</summary>
        Hex = 2
    }
}
