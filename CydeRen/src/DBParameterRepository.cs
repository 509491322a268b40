/*
 * Reads a machine number and data drive letter from a local .mdb file through the Jet OLE DB
 * provider and returns them as a DBParameter, keeping the defaults 1 and "C" for anything missing.
 * The constructor fixes the connection string. Each GetParameter call opens its own connection,
 * runs a one-row query and closes the connection when the using block ends.
 */
using System.Data.OleDb;

namespace CydeRen
{
    public class DBParameterRepository : IDBParameterRepository
    {
        private readonly string _connectionString;

        /// <summary>
        /// To get Machine no from local mdb
        /// </summary>
        public DBParameterRepository()
        {
            // Every instance reads the same file; the Jet 4.0 provider is 32-bit only, so the
            // process must run as 32-bit.
            _connectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=C:\MelroRia\User\User.mdb;Persist Security Info=true;User ID=Admin;";
        }

        /// <summary>
        /// Get Machine No
        /// </summary>
        /// <returns></returns>
        public DBParameter GetParameter()
        {
            var result = new DBParameter();

            result.MachineNo = 1;       // Default Setting 
            result.DataDriver = "C";    // Default Setting

            // TOP 1 returns at most one row, so the read loop below runs zero or one times.
            string strSQL = "SELECT TOP 1 [nMachineNo],[strDataDrive] FROM [USER]";

            using (OleDbConnection objConnection = new OleDbConnection(_connectionString))
            {
                try
                {
                    if (objConnection.State == System.Data.ConnectionState.Closed)
                    {
                        objConnection.Open();
                    }

                    using (OleDbCommand cmd = new OleDbCommand(strSQL, objConnection))
                    {
                        using (OleDbDataReader dr = cmd.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                if (!dr.IsDBNull(dr.GetOrdinal("nMachineNo")))
                                {
                                    // GetInt16 needs a 16-bit integer column; any other column
                                    // type raises InvalidCastException, which the catch below does
                                    // not handle.
                                    result.MachineNo = dr.GetInt16(dr.GetOrdinal("nMachineNo"));
                                };
                                // Each column overrides its default separately: a row with machine
                                // number 3 and a NULL drive gives 3 and C.
                                if (!dr.IsDBNull(dr.GetOrdinal("strDataDrive")))
                                {
                                    result.DataDriver = dr.GetString(dr.GetOrdinal("strDataDrive"));
                                };
                            }
                        }
                    }    //using
                }
                catch (OleDbException ex)
                {
                    throw ex;
                }
            }    //using

            return result;
        }
    }
}
