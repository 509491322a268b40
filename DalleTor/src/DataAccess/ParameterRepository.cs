/*
 * Reads the recipe minimum dispense weight from the Parameter table of a per-machine Jet database,
 * opening and closing a connection on each call.
 */
using System;
using System.Data;
using System.Data.OleDb;
using DalleTor.ObjectModel;


namespace DalleTor.DataAccess
{
    public class ParameterRepository: IParameterRepository
    {
        private readonly string _connectionString;
        private readonly string _FindByRecipeMinDispWtSQL = @"SELECT [dwRecpMinDispWt] FROM [Parameter]";

        /// <summary>
        /// One database per drive and machine; unlike the queue database, no workstation number is
        /// part of the path.
        /// </summary>
        public ParameterRepository(User user)
        {
            _connectionString = String.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}:\MelroRia\Data\M{1}\Paramete.mdb;"
                + @"Persist Security Info=true;User ID=Admin;", user.DataDrive, user.MachineNo);
        }

        /// <summary>
        /// Scans every row and keeps the last value read, so with several rows the final one wins.
        /// An empty table or a NULL value returns 0. The column must read as a double for GetDouble
        /// to succeed.
        /// </summary>
        public double GetRecipeMinDispWt()
        {
            double minDispWt = 0;
            using (var connection = new OleDbConnection(_connectionString))
            {
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                using (var command = new OleDbCommand(_FindByRecipeMinDispWtSQL, connection))
                {
                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            minDispWt =  reader.IsDBNull(reader.GetOrdinal("dwRecpMinDispWt")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwRecpMinDispWt"));
                        }
                    }
                }
            }
            return minDispWt;
        }   

    }
}
