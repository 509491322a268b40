/*
 * Loads the single settings row that QueueRepositoryAccess uses to build its database path, from a
 * fixed OLE DB file.
 */
using System.Data.OleDb;
using System.Text;
using DalleTor.ObjectModel;

namespace AlroNor.DAL
{
    public class UserRepositoryAccess : IUserRepository
    {
        private readonly string _connectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=C:\MelroRia\User\User.mdb;Persist Security Info=true;User ID=Admin;";

        public User GetUserInfo()
        {
            // Because of TOP 1, the loop below runs at most once. When the table is empty, user
            // stays null and null is returned.
            string sql = @"SELECT TOP 1 [nMachineNo], [nWksNo], [strDataDrive], [strPassWord] FROM [User]";

            User user = null;

            using (var connection = new OleDbConnection(_connectionString))
            {
                try
                {
                    if (connection.State == System.Data.ConnectionState.Closed)
                        connection.Open();

                    using (var command = new OleDbCommand(sql, connection))
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // A NULL machine or workstation number falls back to 1, and a NULL
                            // drive falls back to an empty string. Both number columns are read as
                            // 16-bit integers, so they must be stored in that type.
                            user = new User
                            {
                                MachineNo = reader.IsDBNull(reader.GetOrdinal("nMachineNo")) ? 1 : reader.GetInt16(reader.GetOrdinal("nMachineNo")),
                                WksNo = reader.IsDBNull(reader.GetOrdinal("nWksNo")) ? 1 : reader.GetInt16(reader.GetOrdinal("nWksNo")),
                                DataDrive = reader.IsDBNull(reader.GetOrdinal("strDataDrive")) ? "" : reader.GetString(reader.GetOrdinal("strDataDrive")),
                                Password = reader.IsDBNull(reader.GetOrdinal("strPassWord")) ? "" : reader.GetString(reader.GetOrdinal("strPassWord"))
                        };
                        }
                    }
                    return user;
                }
                catch
                {
                    // Rethrows the original exception with its stack unchanged, and the using
                    // block still disposes the connection.
                    throw;
                }
            }
        }
    }
}
