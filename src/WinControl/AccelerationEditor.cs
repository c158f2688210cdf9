using System.ComponentModel;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// Acceleration box. Value is kept in rps/s; it is shown in rps/s or, with IsRPSS off, in rpm/s.
    /// </summary>
    public class AccelerationEditor : UnitEditor
    {
        #region Fields
        private bool m_IsRPSS = true;
        #endregion

        #region Constructor
        public AccelerationEditor()
            : base(48)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Shows rps/s when true, rpm/s when false.
        /// </summary>
        [DefaultValue(true)]
        public bool IsRPSS
        {
            get { return m_IsRPSS; }
            set
            {
                m_IsRPSS = value;
                ShowValue();
            }
        }

        protected override string UnitName
        {
            get { return m_IsRPSS ? "rps/s" : "rpm/s"; }
        }
        #endregion

        #region Methods
        protected override double ToShown(double value)
        {
            return m_IsRPSS ? value : value * 60;
        }

        protected override double FromShown(double value)
        {
            return m_IsRPSS ? value : value / 60;
        }
        #endregion
    }
}
