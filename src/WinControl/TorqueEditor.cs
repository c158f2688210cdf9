using System.ComponentModel;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// Torque box. Value and its range are kept in N·m (unit 4 of ELLATRO.Utility.Torque); the
    /// number is shown in TorqueUnit.
    /// </summary>
    public class TorqueEditor : UnitEditor
    {
        #region Fields
        private const int NewtonMeter = 4;
        private int m_TorqueUnit = NewtonMeter;
        #endregion

        #region Constructor
        public TorqueEditor()
            : base(58)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Unit id (ELLATRO.Utility.Torque) the number is shown in.
        /// </summary>
        [DefaultValue(NewtonMeter)]
        public int TorqueUnit
        {
            get { return m_TorqueUnit; }
            set
            {
                m_TorqueUnit = value;
                ShowValue();
            }
        }

        protected override string UnitName
        {
            get { return Utility.Torque.TorqueName[m_TorqueUnit]; }
        }
        #endregion

        #region Methods
        protected override double ToShown(double value)
        {
            return Utility.Torque.ConvertTorque(value, NewtonMeter, m_TorqueUnit);
        }

        protected override double FromShown(double value)
        {
            return Utility.Torque.ConvertTorque(value, m_TorqueUnit, NewtonMeter);
        }
        #endregion
    }
}
