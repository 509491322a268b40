/*
 * Reads the steps of one process from a SQL Server ProcessDetails table over a connection string
 * assembled from four constructor arguments. GetDetail by id runs a parameterized query and maps
 * each row to a MakeProcessDetail, putting defaults in place of NULL columns. GetDetail by code
 * throws NotImplementedException.
 */
using System.Collections.Generic;
using ValbetorObjectModel;
using System.Data.SqlClient;
using System.Data;

namespace NormeNia
{
    public class ProcessDetailsRepository : IProcessDetailsRepository
    {
        private readonly string _connectionString;

        public ProcessDetailsRepository(string serverName, string databaseName, string userName, string password)
        {
            // Uses SQL Server authentication with the given user and password. The string is built
            // once and reused for every query.
            _connectionString = string.Format("Data Source={0};Initial Catalog={1};User Id={2};Password={3};", serverName, databaseName, userName, password);
        }
        public IEnumerable<MakeProcessDetail> GetDetail(string processCode)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Being an iterator, this opens no connection until enumeration starts. The connection,
        /// command and reader stay open until the caller finishes or disposes the enumerator, and
        /// breaking out of a foreach closes them.
        /// </summary>
        public IEnumerable<MakeProcessDetail> GetDetail(int Id)
        {
            const string queryStatement = @"SELECT [Id], [ProcessId], [Step], [Type], [OldType], [PercentOrMin], [Temperature], [LastChanged]
                                FROM [ProcessDetails] WHERE [ProcessId] = @ProcessId";

            using (var sqlConnection = new SqlConnection(_connectionString))
            {
                if (sqlConnection.State == ConnectionState.Closed)
                {
                    sqlConnection.Open();
                }

                using (var sqlCommand = new SqlCommand(queryStatement, sqlConnection))
                {
                    // The id is sent as a typed Int parameter rather than written into the SQL
                    // text.
                    sqlCommand.Parameters.Add("@ProcessId", SqlDbType.Int).Value = Id;

                    using (var reader = sqlCommand.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // NULL Id, ProcessId, Step and Temperature become -1, NULL OldType
                            // becomes an empty string, and NULL PercentOrMin becomes 0. The query
                            // has no ORDER BY, so rows arrive in whatever order the server returns
                            // them.
                            yield return new MakeProcessDetail
                            {
                                Id = reader.IsDBNull(reader.GetOrdinal("Id")) ? -1 : reader.GetInt32(reader.GetOrdinal("Id")),

                                ProcessId = reader.IsDBNull(reader.GetOrdinal("ProcessId")) ? -1 : reader.GetInt32(reader.GetOrdinal("ProcessId")),

                                Step = reader.IsDBNull(reader.GetOrdinal("Step")) ? -1 : reader.GetInt32(reader.GetOrdinal("Step")),
                                
                                OldType = reader.IsDBNull(reader.GetOrdinal("OldType")) ? string.Empty : reader.GetString(reader.GetOrdinal("OldType")),
                                
                                PercentOrMin = reader.IsDBNull(reader.GetOrdinal("PercentOrMin")) ? 0 : reader.GetDecimal(reader.GetOrdinal("PercentOrMin")),
                                
                                Temperature = reader.IsDBNull(reader.GetOrdinal("Temperature")) ? -1 : reader.GetInt32(reader.GetOrdinal("Temperature")),
                            };
                        }
                    }
                }
            }
        }
    }
}
