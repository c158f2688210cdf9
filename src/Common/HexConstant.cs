using System.Text;

namespace ELLATRO.STConfigurator.Common
{
    /// <summary>
    /// Turns the hex-coded commands of HexConstantValue into text.
    /// </summary>
    public static class HexConstant
    {
        /// <summary>
        /// The command text of a HexConstantValue: its bytes as ASCII, highest non-zero byte first.
        /// </summary>
        public static string Op7(HexConstantValue value)
        {
            StringBuilder text = new StringBuilder();
            for (long code = (long)value; code != 0; code >>= 8)
            {
                text.Insert(0, (char)(code & 0xFF));
            }
            return text.ToString();
        }
    }
}
