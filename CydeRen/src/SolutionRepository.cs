/*
 * Reads every row of the Solution table from the machine's Solution.mdb into Solution objects. The
 * constructor builds the connection string once from DataDriver and MachineNo. GetSolutions then
 * opens, reads and disposes its own connection on each call, so the repository keeps no open
 * resources between calls.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace CydeRen
{
    public class SolutionRepository
    {
        private readonly DBParameter _parameter;
        private readonly string _connectionString;

        public SolutionRepository(DBParameter parameter)
        {
            // The parameter must be non-null; its values are copied into the connection string
            // right away.
            this._parameter = parameter;
            _connectionString = string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}:\MelroRia\Data\M{1}\Solution.mdb;Persist Security Info=true;User ID=Admin;", _parameter.DataDriver, _parameter.MachineNo);
        }

        /// <summary>
        /// Returns all rows with no filter and no ORDER BY, so list order is whatever the provider
        /// yields. An empty table gives an empty list.
        /// </summary>
        public List<Solution> GetSolutions()
        {
            List<Solution> solutions = new List<Solution>();
            string sqlQuery = string.Empty;
            sqlQuery = @"SELECT [lBottNo], [lPosition] FROM Solution";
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
                                Solution solution = new Solution();
                                // A NULL lBottNo or lPosition becomes 0, so callers cannot tell a
                                // stored 0 from a missing value. Both columns must be 32-bit
                                // integers, because GetInt32 does no conversion.
                                if (!(reader.IsDBNull(reader.GetOrdinal("lBottNo"))))
                                {
                                    solution.lBottNo = reader.GetInt32(reader.GetOrdinal("lBottNo"));
                                }
                                else
                                {
                                    solution.lBottNo = 0;
                                }
                                if (!(reader.IsDBNull(reader.GetOrdinal("lPosition"))))
                                {
                                    solution.lPosition = reader.GetInt32(reader.GetOrdinal("lPosition"));
                                }
                                else
                                {
                                    solution.lPosition = 0;
                                }

                                solutions.Add(solution);
                            }
                        }
                    }
                }
                catch (OleDbException ex)
                {
                    // Provider errors reach the caller as a plain Exception whose message is
                    // "Solution 10001:" followed by the provider text.
                    throw new Exception("Solution 10001:" + ex.Message);
                }

            }

            return solutions;
        }
    }
}
