namespace ELLATRO.Utility
{
    /// <summary>
    /// Anti-resonance settings of the drive.
    /// </summary>
    public static class AntiResonanceHelper
    {
        /// <summary>
        /// Anti-resonance gain for a load-to-motor inertia ratio from 0 to 20: it rises linearly
        /// from 12000 at ratio 0 to 32000 at ratio 20, the gains used outside that range.
        /// </summary>
        public static double GetAntiRGain(double ratio)
        {
            return 12000 + ratio * 1000;
        }
    }
}
