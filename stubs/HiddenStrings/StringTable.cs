// Stand-in for the obfuscator's string table (StringTable.Get): the real table holds encoded
// strings that are not decoded here. Every index gives an empty string.

namespace ELLATRO.STConfigurator.AppMain
{
    /// <summary>
    /// Hidden-string table stand-in.
    /// </summary>
    internal static class StringTable
    {
        /// <summary>
        /// Returns string.Empty for every index; nothing is decoded.
        /// </summary>
        public static string Get(int index)
        {
            return string.Empty;
        }
    }
}
