/*
 * Loads the machine setup record (machine and workstation numbers, data drive, password) from a
 * fixed Access database on drive C and returns it as a User. Repositories such as
 * TolernAccurRepository build their database paths from this User, so it has to be read before
 * they are created.
 */
#region References


using DalleTor.ObjectModel;
using System.Data.OleDb;

#endregion

namespace DalleTor.DataAccess
{
    public class UserRepository : IUserRepository
    {
        private readonly string _connectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=C:\MelroRia\User\User.mdb;Persist Security Info=true;User ID=Admin;";

        public User GetUserInfo()
        {
            // TOP 1 limits the result to one row, so the loop below runs at most once.
            var sql = @"SELECT TOP 1 [nMachineNo], [nWksNo], [strDataDrive], [strPassWord] FROM [User]";
            // Stays null when the User table is empty, so callers get null back rather than an
            // exception.
            User user = null;
            using (var connection = new OleDbConnection(_connectionString))
            {
                try
                {
                    if (connection.State == System.Data.ConnectionState.Closed)
                    {
                        connection.Open();
                    }

                    using (var command = new OleDbCommand(sql, connection))
                    {
                        using (var reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // NULL machine and workstation numbers default to 1, and NULL
                                // strings default to empty. An empty DataDrive produces an invalid
                                // path in every repository built from this user.
                                user = new User
                                {
                                    MachineNo = !reader.IsDBNull(reader.GetOrdinal("nMachineNo")) ? reader.GetInt16(reader.GetOrdinal("nMachineNo")) : 1,
                                    WksNo = !reader.IsDBNull(reader.GetOrdinal("nWksNo")) ? reader.GetInt16(reader.GetOrdinal("nWksNo")) : 1,
                                    DataDrive = !reader.IsDBNull(reader.GetOrdinal("strDataDrive")) ? reader.GetString(reader.GetOrdinal("strDataDrive")) : "",
                                    Password = !reader.IsDBNull(reader.GetOrdinal("strPassWord")) ? reader.GetString(reader.GetOrdinal("strPassWord")) : "",
                                };
                            }
                        }
                    }
                }
                catch
                {
                    // Rethrows with the original stack trace; the using block still disposes the
                    // connection on the way out.
                    throw;
                }
            }
            return user;
        }
    }
}
