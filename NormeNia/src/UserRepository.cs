/*
 * Reads the first record of the User table from an Access database file at a fixed local path
 * through OLE DB. It maps that record to a DalleTor User, giving defaults for NULL fields.
 */
using System.Data;
using System.Data.OleDb;
using System.Text;
using ValbetorObjectModel;
using User = DalleTor.ObjectModel.User;

namespace NormeNia
{
    public class UserRepository : IUserRepository
    {
        /// <summary>
        /// The provider and file path are fixed here, so the class takes no constructor arguments.
        /// The Jet 4.0 OLE DB provider is available only to 32-bit processes.
        /// </summary>
        private readonly string _connectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=C:\MelroRia\User\User.mdb;Persist Security Info=true;User ID=Admin;";

        public User GetUserInfo()
        {
            // TOP 1 without ORDER BY returns an arbitrary row if the table holds more than one.
            const string selectStatement = @"SELECT TOP 1 [nMachineNo], [nWksNo], [strDataDrive], [strPassWord] FROM [User]";
            
            // Stays null if the table is empty.
            User user = null;

            using (var oleConnection = new OleDbConnection(_connectionString))
            {
                try
                {
                    if (oleConnection.State == ConnectionState.Closed)
                        oleConnection.Open(); 

                    using (var oleCommand = new OleDbCommand(selectStatement, oleConnection))
                    {
                        using (var reader = oleCommand.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // NULL machine and workstation numbers default to 1, and a NULL
                                // drive or password to an empty string. GetInt16 requires those
                                // number columns to be 16-bit integers.
                                user = new User
                                {
                                    MachineNo = reader.IsDBNull(reader.GetOrdinal("nMachineNo")) ? 1 : reader.GetInt16(reader.GetOrdinal("nMachineNo")),
                                    WksNo = reader.IsDBNull(reader.GetOrdinal("nWksNo")) ? 1 : reader.GetInt16(reader.GetOrdinal("nWksNo")),
                                    DataDrive = reader.IsDBNull(reader.GetOrdinal("strDataDrive")) ? "" : reader.GetString(reader.GetOrdinal("strDataDrive")),
                                    Password = reader.IsDBNull(reader.GetOrdinal("strPassWord")) ? "" : reader.GetString(reader.GetOrdinal("strPassWord"))
                                };
                            }
                        }
                    }
                }
                catch
                {
                    // A bare throw rethrows with the original stack trace, and the using block
                    // still closes the connection.
                    throw;
                }
            }

            return user;
        }

    }

}
