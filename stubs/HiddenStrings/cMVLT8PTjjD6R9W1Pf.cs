// Stand-in for the obfuscator's string decryptor (lcQokbDUwfDZlyPmYG.cMVLT8PTjjD6R9W1Pf.Qvotn9w7uD):
// the real one decodes hidden strings, which are not decoded here. Every index gives an empty string.

namespace lcQokbDUwfDZlyPmYG
{
    /// <summary>
    /// Hidden-string decryptor stand-in.
    /// </summary>
    internal static class cMVLT8PTjjD6R9W1Pf
    {
        /// <summary>
        /// Returns string.Empty for every index; nothing is decoded.
        /// </summary>
        public static string Qvotn9w7uD(int index)
        {
            return string.Empty;
        }
    }
}
