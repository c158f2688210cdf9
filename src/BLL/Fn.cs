namespace ELLATRO.STConfigurator.BLL
{
    /// <summary>
    /// Integer math used on the drive's bit words.
    /// </summary>
    public static class Fn
    {
        /// <summary>
        /// 2 to the power <paramref name="exponent"/> (0..30).
        /// </summary>
        public static int IntPow2(int exponent)
        {
            return 1 << exponent;
        }
    }
}
