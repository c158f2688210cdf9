namespace ELLATRO.Utility
{
    /// <summary>
    /// Torque units (the unit ID is the index into TorqueName) and conversions between them.
    /// </summary>
    public static class Torque
    {
        #region Fields
        /// <summary>
        /// Names of the torque units by unit ID.
        /// </summary>
        public static readonly string[] TorqueName = new string[] { "oz-in", "lb-in", "lb-ft", "N-cm", "N-m" };

        /// <summary>
        /// Newton-metres in one unit, by unit ID.
        /// </summary>
        private static readonly double[] m_NewtonMeters = new double[] { 0.00706155183333, 0.112984829, 1.3558179483, 0.01, 1.0 };
        #endregion

        /// <summary>
        /// Converts a torque in the given unit to N·m.
        /// </summary>
        public static double ConvertTorqueToNewtonMeter(double value, int unitId)
        {
            return value * m_NewtonMeters[unitId];
        }

        /// <summary>
        /// Converts a torque from one unit to another.
        /// </summary>
        public static double ConvertTorque(double value, int fromUnit, int toUnit)
        {
            return value * m_NewtonMeters[fromUnit] / m_NewtonMeters[toUnit];
        }
    }
}
