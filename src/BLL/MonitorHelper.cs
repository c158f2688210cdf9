using System.Collections.Generic;
using ELLATRO.STConfigurator.Common;

namespace ELLATRO.STConfigurator.BLL
{
    /// <summary>
    /// Reads the values shown in the SCL monitor boxes from the drive. Each value is queried once
    /// and kept until ClearCache, so monitors watching the same value share one query per refresh.
    /// </summary>
    public static class MonitorHelper
    {
        #region Fields

        /// <summary>
        /// SCL query for each monitor value; the drive answers "&lt;query&gt;=&lt;value&gt;".
        /// </summary>
        private static readonly Dictionary<AppEnum.MonitorParameters, string> m_Queries = new Dictionary<AppEnum.MonitorParameters, string>
        {
            { AppEnum.MonitorParameters.DCBusVoltage, "IU" },
            { AppEnum.MonitorParameters.DriveTemp, "IT" },
            { AppEnum.MonitorParameters.ActualCurrent, "IC" },
            { AppEnum.MonitorParameters.ActualVelocity, "IV" },
            { AppEnum.MonitorParameters.EncoderPosition, "IE" },
            { AppEnum.MonitorParameters.CommandedPosition, "IP" }
        };

        private static readonly Dictionary<AppEnum.MonitorParameters, string> m_Cache = new Dictionary<AppEnum.MonitorParameters, string>();

        #endregion

        #region Methods

        /// <summary>
        /// Forgets the values read, so the next reads query the drive again.
        /// </summary>
        public static void ClearCache()
        {
            m_Cache.Clear();
        }

        /// <summary>
        /// The value of parameter as the drive reports it; empty when the drive does not answer.
        /// </summary>
        public static string MonitorMotionParameter(AppEnum.MonitorParameters parameter)
        {
            string value;
            if (!m_Cache.TryGetValue(parameter, out value))
            {
                string query = m_Queries[parameter];
                value = AppSettings.CurrentCommunicationWrapper.ExecuteSCLCommandWithData(query, query);
                m_Cache[parameter] = value;
            }
            return value;
        }

        #endregion
    }
}
