/*
 * Streams the steps of one process code from a Jet Process.mdb file on the user's data drive over
 * OleDb. Each row becomes a MakeProcessDetail, with null columns mapped to 0 or an empty string.
 * Lookup by numeric id throws.
 */
using System;
using System.Collections.Generic;
using ValbetorObjectModel;
using User = DalleTor.ObjectModel.User;
using System.Data.OleDb;
using System.Text;

namespace NormeNia
{
    public class MDBProcessDetailsRepository : IProcessDetailsRepository
    {
        private readonly string _connectionString;

        /// <summary>
        /// The database path is built from the user's data drive, so a drive value of "E" gives
        /// E:\MelroRia\Data\Process.mdb.
        /// </summary>
        public MDBProcessDetailsRepository(User user)
        {
            _connectionString = string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}:\MelroRia\Data\Process.mdb;Persist Security Info=true;User ID=Admin;", user.DataDrive);
        }

        /// <summary>
        /// Process.mdb keys its steps by code only, so lookup by numeric key throws here.
        /// </summary>
        public IEnumerable<MakeProcessDetail> GetDetail(int Id)
        {
            throw new NotImplementedException();
        }

        public IEnumerable<MakeProcessDetail> GetDetail(string processCode)
        {
            // The query has no ORDER BY, so rows come back in whatever order Jet returns them, not
            // sorted by step.
            const string commandText = "SELECT [strCode], [nStep], [strType], [nPercentOrMin], [nTemperature] FROM [Process] WHERE [strCode] = @strCode";
            using (OleDbConnection connection = new OleDbConnection(_connectionString))
            {
                // A newly created connection is always Closed, so Open runs on every call.
                if (connection.State == System.Data.ConnectionState.Closed)
                {
                    connection.Open();
                }
                using (OleDbCommand command = new OleDbCommand(commandText, connection))
                {
                    // Only one parameter is added, so it binds to the single placeholder in the
                    // query.
                    command.Parameters.Add("@strCode", OleDbType.Char).Value = processCode;

                    // The reader and connection stay open between yields and close only when the
                    // caller finishes or disposes the enumeration.
                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // nStep and nTemperature must be short-integer columns, or GetInt16
                            // throws InvalidCastException. nPercentOrMin is read as a double and
                            // converted to decimal, so 12.5 becomes 12.5m and null becomes 0m.
                            yield return new MakeProcessDetail()
                            {
                                Step = (reader.IsDBNull(reader.GetOrdinal("nStep")) ? 0 : reader.GetInt16(reader.GetOrdinal("nStep"))),
                                OldType = reader.IsDBNull(reader.GetOrdinal("strType")) ? string.Empty : reader.GetString(reader.GetOrdinal("strType")),
                                PercentOrMin = Convert.ToDecimal(reader.IsDBNull(reader.GetOrdinal("nPercentOrMin")) ? 0 : reader.GetDouble(reader.GetOrdinal("nPercentOrMin"))),
                                Temperature = (reader.IsDBNull(reader.GetOrdinal("nTemperature")) ? 0 : reader.GetInt16(reader.GetOrdinal("nTemperature"))),
                            };
                        }
                    }
                }
            }
        }
    }
}
