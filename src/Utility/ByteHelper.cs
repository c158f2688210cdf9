using System;
using System.Collections.Generic;
using System.Text;

namespace ELLATRO.Utility
{
    /// <summary>
    /// Conversions between bytes of the drive's data and values.
    /// </summary>
    public static class ByteHelper
    {
        /// <summary>
        /// The ASCII text of <paramref name="count"/> bytes from <paramref name="start"/>.
        /// </summary>
        public static string Bytes2String(byte[] bytes, int start, int count)
        {
            return Encoding.ASCII.GetString(bytes, start, count);
        }

        /// <summary>
        /// The value as a 4-byte IEEE single-precision float, high byte first.
        /// </summary>
        public static List<byte> DoubleToFourBytes(double value)
        {
            byte[] bytes = BitConverter.GetBytes((float)value);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }
            return new List<byte>(bytes);
        }

        /// <summary>
        /// Reads a 4-byte IEEE single-precision float, high byte first, at <paramref name="index"/>.
        /// </summary>
        public static double GetFloatData(List<byte> data, int index)
        {
            byte[] bytes = data.GetRange(index, 4).ToArray();
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(bytes);
            }
            return BitConverter.ToSingle(bytes, 0);
        }
    }
}
