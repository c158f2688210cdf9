namespace ELLATRO.CRC
{
    /// <summary>
    /// CRC-8 (polynomial x^8 + x^2 + x + 1, 0x07; initial value 0; no reflection), as used by the
    /// drive's 10-byte identification frame.
    /// </summary>
    public static class CRC8
    {
        #region Methods

        /// <summary>
        /// CRC of count bytes of buffer, starting at offset.
        /// </summary>
        public static byte CalculateCRC(byte[] buffer, int offset, int count)
        {
            byte crc = 0;
            for (int i = offset; i < offset + count; i++)
            {
                crc ^= buffer[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x80) != 0 ? (byte)((crc << 1) ^ 0x07) : (byte)(crc << 1);
                }
            }
            return crc;
        }

        #endregion
    }
}
