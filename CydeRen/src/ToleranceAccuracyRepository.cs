/*
 * Loads per-valve tolerance and accuracy settings from the TolernAccur table of the machine's
 * apprchtm.mdb into ToleranceAccuracy objects. The connection string is fixed in the constructor,
 * and each call opens, reads and disposes its own connection. Numeric columns are read with narrow
 * typed getters and widened into the object's int and double properties, and NULLs become 0.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace CydeRen
{
    public class ToleranceAccuracyRepository
    {
        private readonly DBParameter _parameter;
        private readonly string _connectionString;

        public ToleranceAccuracyRepository(DBParameter parameter)
        {
            this._parameter = parameter;
            // DataDriver and MachineNo are copied into the string here, so the parameter must be
            // non-null and already set.
            _connectionString = string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}:\MelroRia\Data\M{1}\apprchtm.mdb;Persist Security Info=true;User ID=Admin;", _parameter.DataDriver, _parameter.MachineNo);
        }

        /// <summary>
        /// Returns every row, unfiltered and unordered. Callers looking for one valve must search
        /// the list, and duplicate ValveNo rows all appear.
        /// </summary>
        public List<ToleranceAccuracy> GetToleranceAccuracies()
        {
            List<ToleranceAccuracy> toleranceAccuracies = new List<ToleranceAccuracy>();
            string sqlQuery = string.Empty;
            sqlQuery = @"SELECT [ValveNo], [Tolerance], [Accuracy] FROM TolernAccur";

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
                        using (OleDbDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                ToleranceAccuracy toleranceAccuracy = new ToleranceAccuracy();
                                if (!(reader.IsDBNull(reader.GetOrdinal("ValveNo"))))
                                {
                                    // GetInt16 does no conversion, so ValveNo must be stored as a
                                    // 16-bit integer column; the value is widened to int
                                    // unchanged.
                                    toleranceAccuracy.ValveNo = reader.GetInt16(reader.GetOrdinal("ValveNo"));
                                }
                                else
                                {
                                    // A missing valve number becomes 0, which cannot be told apart
                                    // from a stored 0.
                                    toleranceAccuracy.ValveNo = 0;
                                }
                                if (!(reader.IsDBNull(reader.GetOrdinal("Tolerance"))))
                                {
                                    // GetFloat expects a single-precision column. Widening to
                                    // double exposes float rounding, so a stored 0.1 reads back as
                                    // 0.100000001490116.
                                    toleranceAccuracy.Tolerance = reader.GetFloat(reader.GetOrdinal("Tolerance"));
                                }
                                else
                                {
                                    toleranceAccuracy.Tolerance = 0;
                                }
                                if (!(reader.IsDBNull(reader.GetOrdinal("Accuracy"))))
                                {
                                    toleranceAccuracy.Accuracy = reader.GetFloat(reader.GetOrdinal("Accuracy"));
                                }
                                else
                                {
                                    toleranceAccuracy.Accuracy = 0;
                                }

                                toleranceAccuracies.Add(toleranceAccuracy);
                            }
                        }
                    }
                }
                catch (OleDbException ex)
                {
                    // Provider errors become a plain Exception whose message starts with
                    // "ToleranceAccuracy 10001:"; any other exception passes through unwrapped.
                    throw new Exception("ToleranceAccuracy 10001:" + ex.Message);
                }

            }

            return toleranceAccuracies;
        }
    }
}
