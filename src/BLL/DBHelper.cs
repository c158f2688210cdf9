using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace ELLATRO.STConfigurator.BLL
{
    /// <summary>
    /// The configurator's SQLite database, Data/STConfigurator.db beside the program. It is built from
    /// the script Data/STConfigurator.sql the first time it is used, and again when the script is newer.
    /// </summary>
    internal static class DBHelper
    {
        #region Fields

        private static readonly object m_Lock = new object();
        private static string m_ConnectionString;

        #endregion

        #region Methods

        /// <summary>
        /// Runs a query and returns its rows; on an error null, with the error text in err.
        /// </summary>
        internal static DataTable GetDataTable(string sql, ref string err, params SqliteParameter[] parameters)
        {
            try
            {
                DataTable table = new DataTable();
                using (SqliteConnection connection = new SqliteConnection(GetConnectionString()))
                using (SqliteCommand command = new SqliteCommand(sql, connection))
                {
                    command.Parameters.AddRange(parameters);
                    using (SqliteDataAdapter adapter = new SqliteDataAdapter(command))
                    {
                        adapter.Fill(table);
                    }
                }
                return table;
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// The connection string of the database file, building the file from the script when needed.
        /// </summary>
        private static string GetConnectionString()
        {
            lock (m_Lock)
            {
                if (m_ConnectionString == null)
                {
                    string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
                    string script = Path.Combine(folder, "STConfigurator.sql");
                    string file = Path.Combine(folder, "STConfigurator.db");
                    string connectionString = string.Format("Data Source={0};Version=3", file);
                    if (!File.Exists(file) || File.GetLastWriteTimeUtc(file) < File.GetLastWriteTimeUtc(script))
                    {
                        File.Delete(file);
                        using (SqliteConnection connection = new SqliteConnection(connectionString))
                        using (SqliteCommand command = new SqliteCommand(File.ReadAllText(script), connection))
                        {
                            connection.Open();
                            command.ExecuteNonQuery();
                        }
                    }
                    m_ConnectionString = connectionString;
                }
                return m_ConnectionString;
            }
        }

        #endregion
    }
}
