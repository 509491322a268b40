/*
 * Reads WorkingLog entries from the machine's Logs.mdb for one recipe code and version, keeping
 * only rows whose strLogType is 'D'. The connection string is fixed in the constructor.
 * GetWorkingLogs opens, reads and disposes its own connection on each call and maps each row into
 * a WorkingLog, replacing NULLs with fixed defaults. Results come back sorted by dtDateTime,
 * oldest first.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Text;

namespace CydeRen
{
    public class WorkingLogRepository
    {
        private readonly DBParameter _parameter;
        private readonly string _connectionString;

        public WorkingLogRepository(DBParameter parameter)
        {
            // The parameter must be non-null with DataDriver and MachineNo set; only the resulting
            // string is used afterwards.
            this._parameter = parameter;
            _connectionString = string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}:\MelroRia\Data\M{1}\Logs.mdb;Persist Security Info=true;User ID=Admin;", _parameter.DataDriver, _parameter.MachineNo);
        }

        /// <summary>
        /// Returns matching entries in ascending time order. An unknown code or version gives an
        /// empty list, not null.
        /// </summary>
        public List<WorkingLog> GetWorkingLogs(String code, int version)
        {
            List<WorkingLog> workingLogs = new List<WorkingLog>();
            string sqlQuery = string.Empty;

            // The log type 'D' is fixed in the SQL text, so entries of any other type are never
            // returned by this method.
            sqlQuery = @"SELECT [lCode], [lVersion], [dtDateTime], [strRecpCode], [strDescription] FROM WorkingLog WHERE strLogType = 'D' AND lVersion = @lVersion AND strRecpCode = @strRecpCode ORDER BY dtDateTime";

            using (var conn = new OleDbConnection(_connectionString))
            {
                try
                {
                    if (conn.State == System.Data.ConnectionState.Closed)
                    {
                        conn.Open();
                    }
                    using (var command = new OleDbCommand(sqlQuery, conn))
                    {
                        // OleDb binds by position, so lVersion is added first because its
                        // placeholder comes first in the WHERE clause. Swapping the two Add calls
                        // would compare the version column against the code.
                        command.Parameters.Add("@lVersion", System.Data.OleDb.OleDbType.Integer).Value = version;
                        command.Parameters.Add("@strRecpCode", System.Data.OleDb.OleDbType.Char).Value = code;
                        using (OleDbDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                WorkingLog workingLog = new WorkingLog();
                                // Each NULL gets a fixed default: 0 for lCode and lVersion,
                                // DateTime.MinValue for dtDateTime and an empty string for the two
                                // text columns, so callers never see a null string.
                                if (!(reader.IsDBNull(reader.GetOrdinal("lCode"))))
                                {
                                    // lCode must be a 32-bit integer column, because GetInt32 does
                                    // no conversion.
                                    workingLog.Id = reader.GetInt32(reader.GetOrdinal("lCode"));
                                }
                                else
                                {
                                    workingLog.Id = 0;
                                }
                                if (!(reader.IsDBNull(reader.GetOrdinal("lVersion"))))
                                {
                                    workingLog.Version = reader.GetInt32(reader.GetOrdinal("lVersion"));
                                }
                                else
                                {
                                    workingLog.Version = 0;
                                }
                                if (!(reader.IsDBNull(reader.GetOrdinal("dtDateTime"))))
                                {
                                    workingLog.RecordDateTime = reader.GetDateTime(reader.GetOrdinal("dtDateTime"));
                                }
                                else
                                {
                                    // A missing timestamp becomes DateTime.MinValue, so such an
                                    // entry compares earlier than any real record time.
                                    workingLog.RecordDateTime = DateTime.MinValue;
                                }
                                if (!(reader.IsDBNull(reader.GetOrdinal("strRecpCode"))))
                                {
                                    workingLog.RecipeCode = (reader.GetString(reader.GetOrdinal("strRecpCode")));
                                }
                                else
                                {
                                    workingLog.RecipeCode = "";
                                }
                                if (!(reader.IsDBNull(reader.GetOrdinal("strDescription"))))
                                {
                                    workingLog.Description = (reader.GetString(reader.GetOrdinal("strDescription")));
                                }
                                else
                                {
                                    workingLog.Description = "";
                                }

                                workingLogs.Add(workingLog);
                            }
                        }
                    }
                }
                catch (OleDbException ex)
                {
                    // Provider errors come back as a plain Exception whose message is "WorkingLog
                    // 10001:" followed by the provider text; other exception types pass through
                    // unwrapped.
                    throw new Exception("WorkingLog 10001:" + ex.Message);
                }

            }

            return workingLogs;
        }
    }
}
