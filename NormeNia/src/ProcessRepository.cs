/*
 * Looks up a process's integer Id by name in the SQL Server Process table, using a connection
 * string built from constructor arguments.
 */
using ValbetorObjectModel;
using System.Data.SqlClient;
using System.Data;

namespace NormeNia
{
    public class ProcessRepository : IProcessRepository
    {
        private readonly string _connectionString;

        public ProcessRepository(string serverName, string databaseName, string userName, string password)
        {
            _connectionString = string.Format("Data Source={0};Initial Catalog={1};User Id={2};Password={3};", serverName, databaseName, userName, password);
        }
        public int GetKey(string code)
        {
            // Returns 0 when no row matches and -1 when the matched Id is NULL.
            int processId = 0;
            
            const string queryStatement = @"SELECT [Id], [Name], [Type], [LastChanged]
                                FROM [Process] WHERE [Name] = @Name";

            using (var sqlConnection = new SqlConnection(_connectionString))
            {
                if (sqlConnection.State == ConnectionState.Closed)
                {
                    sqlConnection.Open();
                }

                using (var sqlCommand = new SqlCommand(queryStatement, sqlConnection))
                {
                    sqlCommand.Parameters.Add("@Name", SqlDbType.NVarChar).Value = code;
                    using (var reader = sqlCommand.ExecuteReader())
                    {
                        // Each row overwrites processId, so if several rows share the name, the
                        // last one read wins.
                        while (reader.Read())
                        {
                            processId = reader.IsDBNull(reader.GetOrdinal("Id")) ? -1 : reader.GetInt32(reader.GetOrdinal("Id"));
                        }
                    }

                }
            }

            return processId;
        }
    }
}
