using System.Data;

namespace ELLATRO.STConfigurator.BLL
{
    /// <summary>
    /// Data registers from the database (vDataRegister). On an error the methods return null and the
    /// error text comes back through errMsg.
    /// </summary>
    public class DataRegisters
    {
        /// <summary>
        /// All data registers.
        /// </summary>
        public DataTable GetDataRegistersList(out string errMsg)
        {
            return GetDataRegistersList(null, out errMsg);
        }

        /// <summary>
        /// The data registers that match a where-clause; all of them when it is null.
        /// </summary>
        public DataTable GetDataRegistersList(string whereSql, out string errMsg)
        {
            errMsg = string.Empty;
            return DBHelper.GetDataTable("select * from vDataRegister" + (whereSql == null ? string.Empty : " where " + whereSql), ref errMsg);
        }
    }
}
