namespace ELLATRO.Utility
{
    /// <summary>
    /// Inertia units (the unit ID is the index into InertiaName) and conversions between them.
    /// </summary>
    public static class Inertia
    {
        #region Fields
        /// <summary>
        /// Names of the inertia units by unit ID.
        /// </summary>
        public static readonly string[] InertiaName = new string[] { "g-mm²", "oz-in²", "kg-cm²", "kg-m²" };

        /// <summary>
        /// kg·m² in one unit, by unit ID.
        /// </summary>
        private static readonly double[] m_KilogramSquareMeters = new double[] { 1e-9, 1.82899783e-5, 1e-4, 1.0 };
        #endregion

        /// <summary>
        /// Converts an inertia in the given unit to kg·m².
        /// </summary>
        public static double ConvertInertiaToKGM2(double value, int unitId)
        {
            return value * m_KilogramSquareMeters[unitId];
        }

        /// <summary>
        /// Converts an inertia from one unit to another.
        /// </summary>
        public static double ConvertInertia(double value, int fromUnit, int toUnit)
        {
            return value * m_KilogramSquareMeters[fromUnit] / m_KilogramSquareMeters[toUnit];
        }
    }
}
