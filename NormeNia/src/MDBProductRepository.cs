/*
 * Reads products from a Jet Product.mdb file on the user's data drive over OleDb. GetAllProducts
 * streams every row lazily, and GetProduct returns the product for one code, or null when no row
 * matches. Both methods map the same fields: null text becomes "", null numbers become 0, and
 * colours become byte 0. Both select more columns than they map, and both convert the
 * concentration limits from double to decimal.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using ValbetorObjectModel;
using User = DalleTor.ObjectModel.User;

namespace NormeNia
{
    public class MDBProductRepository : IProductRepository
    {
        /// <summary>
        /// Holds the Jet connection string for the user's drive; for example, DataDrive "E" gives
        /// E:\MelroRia\Data\Product.mdb.
        /// </summary>
        private readonly string _connectionString;

        public MDBProductRepository(User user)
        {
            _connectionString = string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}:\MelroRia\Data\Product.mdb;Persist Security Info=true;User ID=Admin;", user.DataDrive);
        }

        /// <summary>
        /// This is an iterator, so no connection opens until the caller starts enumerating, and it
        /// stays open until enumeration ends or is disposed.
        /// </summary>
        public IEnumerable<Product> GetAllProducts()
        {
            const string commandText = @"SELECT [strCode], [strName], [strType], [dwStrength], [dwSaturationFactor], 
                                        [lLifeHours], [nCalUnit], [dwMinConc], [dwMaxConc], [dwCostPerKg], 
                                        [wColorRed], [wColorGreen], [wColorBlue], [iRfid]
                                        FROM [Product]";

            using (OleDbConnection connection = new OleDbConnection(_connectionString))
            {
                if (connection.State == System.Data.ConnectionState.Closed)
                {
                    connection.Open();
                }

                using (OleDbCommand command = new OleDbCommand(commandText, connection))
                {
                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // The colour columns must be byte columns for GetByte, and iRfid must
                            // be a short integer for GetInt16, or the read throws
                            // InvalidCastException. Concentrations go from double to decimal, so a
                            // dwMaxConc of 2.5 becomes 2.5m.
                            yield return new Product()
                            {
                                Code = (reader.IsDBNull(reader.GetOrdinal("strCode"))) ? "" : reader.GetString(reader.GetOrdinal("strCode")),
                                Name = (reader.IsDBNull(reader.GetOrdinal("strName"))) ? "" : reader.GetString(reader.GetOrdinal("strName")),
                                LifeHours = (reader.IsDBNull(reader.GetOrdinal("lLifeHours")) ? 0 : reader.GetInt32(reader.GetOrdinal("lLifeHours"))),
                                MinConc = Convert.ToDecimal(reader.IsDBNull(reader.GetOrdinal("dwMinConc")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwMinConc"))),
                                MaxConc = Convert.ToDecimal(reader.IsDBNull(reader.GetOrdinal("dwMaxConc")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwMaxConc"))),
                                ColorRed = (reader.IsDBNull(reader.GetOrdinal("wColorRed"))) ? (byte)0 : reader.GetByte(reader.GetOrdinal("wColorRed")),
                                ColorGreen = (reader.IsDBNull(reader.GetOrdinal("wColorGreen"))) ? (byte)0 : reader.GetByte(reader.GetOrdinal("wColorGreen")),
                                ColorBlue = (reader.IsDBNull(reader.GetOrdinal("wColorBlue"))) ? (byte)0 : reader.GetByte(reader.GetOrdinal("wColorBlue")),
                                BottleNo = (reader.IsDBNull(reader.GetOrdinal("iRfid")) ? 0 : reader.GetInt16(reader.GetOrdinal("iRfid"))),

                            };
                        }
                    }
                }
            }
        }

        public Product GetProduct(string productCode)
        {
            const string commandText = @"SELECT [strCode], [strName], [strType], [dwStrength], [dwSaturationFactor], 
                                        [lLifeHours], [nCalUnit], [dwMinConc], [dwMaxConc], [dwCostPerKg], 
                                        [wColorRed], [wColorGreen], [wColorBlue], [iRfid]
                                        FROM [Product] WHERE [strCode] = @strCode";

            // This stays null when no row matches the code, and null is what the caller receives.
            Product product = null;

            using (OleDbConnection connection = new OleDbConnection(_connectionString))
            {
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }

                using (OleDbCommand command = new OleDbCommand(commandText, connection))
                {
                    // The code is bound as a parameter rather than concatenated into the SQL, so
                    // quotes in it do not change the query.
                    command.Parameters.Add("@strCode", OleDbType.Char).Value = productCode;

                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        // If several rows share the code, each one overwrites product, so the last
                        // row read is the one returned.
                        while (reader.Read())
                        {
                            // This maps the same fields as GetAllProducts, so a field added to one
                            // mapping needs adding to the other.
                            product = new Product()
                            {
                                Code = (reader.IsDBNull(reader.GetOrdinal("strCode"))) ? "" : reader.GetString(reader.GetOrdinal("strCode")),
                                Name = (reader.IsDBNull(reader.GetOrdinal("strName"))) ? "" : reader.GetString(reader.GetOrdinal("strName")),
                                BottleNo = (reader.IsDBNull(reader.GetOrdinal("iRfid"))) ? 0 : reader.GetInt16(reader.GetOrdinal("iRfid")),
                                LifeHours = (reader.IsDBNull(reader.GetOrdinal("lLifeHours")) ? 0 : reader.GetInt32(reader.GetOrdinal("lLifeHours"))),
                                MinConc = Convert.ToDecimal(reader.IsDBNull(reader.GetOrdinal("dwMinConc")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwMinConc"))),
                                MaxConc = Convert.ToDecimal(reader.IsDBNull(reader.GetOrdinal("dwMaxConc")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwMaxConc"))),
                                ColorRed = (reader.IsDBNull(reader.GetOrdinal("wColorRed"))) ? (byte)0 : reader.GetByte(reader.GetOrdinal("wColorRed")),
                                ColorGreen = (reader.IsDBNull(reader.GetOrdinal("wColorGreen"))) ? (byte)0 : reader.GetByte(reader.GetOrdinal("wColorGreen")),
                                ColorBlue = (reader.IsDBNull(reader.GetOrdinal("wColorBlue"))) ? (byte)0 : reader.GetByte(reader.GetOrdinal("wColorBlue")),
                            };
                        }
                    }
                }
            }

            // The connection and reader are already disposed here, because the product is fully
            // built before the method returns.
            return product;
        }
    }
}
