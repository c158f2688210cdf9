using System;
using System.Data;
using ELLATRO.STConfigurator.Model;
using Mono.Data.Sqlite;

namespace ELLATRO.STConfigurator.BLL
{
    /// <summary>
    /// Drive models and sub-models from the database. On an error the methods return null and the
    /// error text comes back through the error argument.
    /// </summary>
    public class DriveModels
    {
        /// <summary>
        /// One row (ModelNo_ID, PartialNo_TX) per drive model of the company. With hasSubModelID_Only_YN
        /// only the models whose HasSubModelNo_YN equals hasSubModelID_YN; with changableName_Only_YN only
        /// the models whose name can be changed.
        /// </summary>
        public DataTable GetTopDriveModelsList(string company, bool hasSubModelID_Only_YN, bool hasSubModelID_YN,
            bool changableName_Only_YN, ref string err)
        {
            return DBHelper.GetDataTable("select ModelNo_ID, PartialNo_TX from ProductModel where Name_TX = @Company"
                + " and (@HasSubModelOnly = 0 or HasSubModelNo_YN = @HasSubModel)"
                + " and (@ChangableNameOnly = 0 or ChangableName_YN = 1) order by ModelNo_ID", ref err,
                new SqliteParameter("@Company", company),
                new SqliteParameter("@HasSubModelOnly", hasSubModelID_Only_YN ? 1 : 0),
                new SqliteParameter("@HasSubModel", hasSubModelID_YN ? 1 : 0),
                new SqliteParameter("@ChangableNameOnly", changableName_Only_YN ? 1 : 0));
        }

        /// <summary>
        /// Runs a select statement on the drive models (vSTWebConfiguratorProductModelSubModel).
        /// </summary>
        public DataTable GetDriveModelsList(string selectSql, ref string err)
        {
            return DBHelper.GetDataTable(selectSql, ref err);
        }

        /// <summary>
        /// The model and sub-model of the company; sub-model 0 gives the model's first sub-model. Null
        /// when the database has no such model.
        /// </summary>
        public DriveModelsInfo GetDriveModelsInfo(string company, int modelNo_ID, int subModelNo_ID, ref string err)
        {
            DataTable table = DBHelper.GetDataTable("select * from vSTWebConfiguratorProductModelSubModel where Name_TX = @Company"
                + " and ModelNo_ID = @ModelNo and (@SubModelNo = 0 or SubModelID_NR = @SubModelNo) order by SubModelID_NR", ref err,
                new SqliteParameter("@Company", company),
                new SqliteParameter("@ModelNo", modelNo_ID),
                new SqliteParameter("@SubModelNo", subModelNo_ID));
            if (table == null || table.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = table.Rows[0];
            DriveModelsInfo info = new DriveModelsInfo();
            info.ModelNo_ID = Convert.ToInt32(row["ModelNo_ID"]);
            info.SubModelNo_ID = Convert.ToInt32(row["SubModelID_NR"]);
            info.HasSubModelNo_YN = Convert.ToBoolean(row["HasSubModelNo_YN"]);
            info.FullPartNumber_TX = Convert.ToString(row["FullPartNumber_TX"]);
            info.Integrated_YN = Convert.ToBoolean(row["Integrated_YN"]);
            info.IsFlexIO_YN = Convert.ToBoolean(row["IsFlexIO_YN"]);
            info.IsQDrive_YN = Convert.ToBoolean(row["IsQDrive_YN"]);
            info.IsSiDrive_YN = Convert.ToBoolean(row["IsSiDrive_YN"]);
            info.IsCANopen_YN = Convert.ToBoolean(row["IsCANopen_YN"]);
            info.EncoderOption_YN = Convert.ToBoolean(row["EncoderOption_YN"]);
            info.NewEncoderFilterAlgorithm_YN = Convert.ToBoolean(row["NewEncoderFilterAlgorithm_YN"]);
            info.EncoderFilterConstant_NR = Convert.ToInt32(row["EncoderFilterConstant_NR"]);
            info.OutputCount_NR = Convert.ToInt32(row["OutputCount_NR"]);
            info.FixedMotor_CD = Convert.ToString(row["FixedMotor_CD"]);
            info.MaxCurrent_NR = Convert.ToDouble(row["MaxCurrent_NR"]);
            info.Phase3_YN = Convert.ToBoolean(row["Phase3_YN"]);
            return info;
        }
    }
}
