using System;
using System.Data;
using ELLATRO.STConfigurator.Model;
using Mono.Data.Sqlite;

namespace ELLATRO.STConfigurator.BLL
{
    /// <summary>
    /// Motors from the database. On an error the methods return null and the error text comes back
    /// through the exception argument.
    /// </summary>
    public class Motor
    {
        /// <summary>
        /// The motors that match a where-clause (which may end in an Order By).
        /// </summary>
        public DataTable GetMotorList(string whereSql, ref string exception)
        {
            return DBHelper.GetDataTable("select * from Motor where " + whereSql, ref exception);
        }

        /// <summary>
        /// The motor of the company with the given Model_TX (its part number); null when there is none.
        /// </summary>
        public MotorInfo GetMotorInfo(string company, string model, ref string exception)
        {
            DataTable table = DBHelper.GetDataTable("select * from Motor where Company_TX = @Company and Model_TX = @Model",
                ref exception, new SqliteParameter("@Company", company), new SqliteParameter("@Model", model));
            if (table == null || table.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = table.Rows[0];
            MotorInfo info = new MotorInfo();
            info.PartNumber_TX = Convert.ToString(row["Model_TX"]);
            info.Current_NR = Convert.ToDouble(row["Current_NR"]);
            info.Torque_NR = Convert.ToDouble(row["Torque_NR"]);
            info.TorqueUnit_ID = Convert.ToInt32(row["TorqueUnit_ID"]);
            info.Inertia_NR = Convert.ToDouble(row["Inertia_NR"]);
            info.InertiaUnit_ID = Convert.ToInt32(row["InertiaUnit_ID"]);
            info.HarmonicGain_NR = Convert.ToInt32(row["HarmonicGain_NR"]);
            info.HarmonicPhase_NR = Convert.ToInt32(row["HarmonicPhase_NR"]);
            info.LeadAngleRps_NR = Convert.ToInt32(row["LeadAngleRps_NR"]);
            info.LeadAngleDeg_NR = Convert.ToInt32(row["LeadAngleDeg_NR"]);
            info.PWMMaxPct_NR = Convert.ToInt32(row["PWMMaxPct_NR"]);
            return info;
        }
    }
}
