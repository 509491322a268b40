/*
 * Looks up one raw-material product by its code in the Product table of Product.mdb on the
 * DataDriver drive. It implements IProductRepository, which RecipeDetProxy uses to load product
 * names and types. FindByProductCode opens a connection per call, runs a parameterized query, and
 * copies each column into a Product, using defaults for nulls. OLE DB errors come back as a plain
 * Exception with the prefix "Product 10001:".
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace CydeRen
{

    public class ProductRepository : IProductRepository
    {
        /// <summary>
        /// Computed once in the constructor, so later changes to the parameter are not seen here.
        /// </summary>
        private readonly string _connectionString;
        private readonly DBParameter _parameter;

        /// <summary>
        /// 建構子
        /// </summary>
        /// <param name="parameter"></param>
        public ProductRepository(DBParameter parameter)
        {
            _parameter = parameter;
            // With DataDriver "D" the source is D:\MelroRia\Data\Product.mdb, with no machine
            // folder in the path, unlike the parameter database.
            _connectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}:\\MelroRia\\Data\\Product.mdb;Persist Security Info=true;User ID=Admin;", _parameter.DataDriver);
        }

        /// <summary>
        /// find Product by product code
        /// </summary>
        /// <param name="productCode"></param>
        /// <returns>The product, or an empty Product when no row has the code</returns>
        public Product FindByProductCode(string productCode)
        {
            // Created before the query runs, so a code with no match returns this empty Product,
            // with null strCode and strName.
            Product product = new Product();
            string sqlCommand = string.Empty;

            // Selects the thirteen columns that Product holds, one per property, and filters on
            // the product code.
            sqlCommand = "SELECT [strCode], [strName], [strType], [dwStrength], [dwSaturationFactor]," +
                " [lLifeHours], [nCalUnit], [dwMinConc], [dwMaxConc], [dwCostPerKg], [wColorRed], [wColorGreen], [wColorBlue]" +
                " FROM [Product] WHERE [strCode] = @strCode";

            using (OleDbConnection conn = new OleDbConnection(_connectionString))
            {
                try
                {
                    if (conn.State == ConnectionState.Closed)
                    {
                        conn.Open();
                    }

                    using (OleDbCommand comm = new OleDbCommand(sqlCommand, conn))
                    {
                        // OLE DB binds parameters by position, so "@strCode" just marks the single
                        // placeholder. The code is sent as a value, not joined into the SQL text.
                        comm.Parameters.Add("@strCode", OleDbType.VarChar).Value = productCode;

                        using (OleDbDataReader dr = comm.ExecuteReader())
                        {
                            // If several rows share the code, each one overwrites the fields in
                            // turn and the last row read wins. With no match the loop never runs.
                            while (dr.Read())
                            {
                                #region strCode
                                // No null check is needed here: a row matches only when strCode
                                // equals the parameter, which a null column never does.
                                product.strCode = dr.GetString(dr.GetOrdinal("strCode"));
                                #endregion
                                #region strName
                                if (!dr.IsDBNull(dr.GetOrdinal("strName")))
                                {
                                    product.strName = dr.GetString(dr.GetOrdinal("strName"));
                                }
                                else
                                {
                                    // Null text columns become empty strings, so a found product
                                    // never has a null name or type, unlike the empty Product
                                    // returned when nothing matches.
                                    product.strName = "";
                                }
                                #endregion
                                #region strType
                                if (!dr.IsDBNull(dr.GetOrdinal("strType")))
                                {
                                    product.strType = dr.GetString(dr.GetOrdinal("strType"));
                                }
                                else
                                {
                                    product.strType = "";
                                }
                                #endregion
                                #region dwStrength
                                if (!dr.IsDBNull(dr.GetOrdinal("dwStrength")))
                                {
                                    // GetDouble needs an Access Double column. A Single or other
                                    // numeric type throws a cast exception instead of converting.
                                    product.dwStrength = dr.GetDouble(dr.GetOrdinal("dwStrength"));
                                }
                                else
                                {
                                    // A null numeric column becomes 0, so a missing strength reads
                                    // the same as a stored 0.
                                    product.dwStrength = 0.00;
                                }
                                #endregion
                                #region dwSaturationFactor
                                if (!dr.IsDBNull(dr.GetOrdinal("dwSaturationFactor")))
                                {
                                    product.dwSaturationFactor = dr.GetDouble(dr.GetOrdinal("dwSaturationFactor"));
                                }
                                else
                                {
                                    product.dwSaturationFactor = 0.00;
                                }
                                #endregion
                                #region lLifeHours
                                if (!dr.IsDBNull(dr.GetOrdinal("lLifeHours")))
                                {
                                    // GetInt32 expects a Long Integer column here, while nCalUnit
                                    // below is read with GetInt16, so each column must keep its
                                    // own Access type.
                                    product.lLifeHours = dr.GetInt32(dr.GetOrdinal("lLifeHours"));
                                }
                                else
                                {
                                    product.lLifeHours = 0;
                                }
                                #endregion
                                #region nCalUnit
                                if (!dr.IsDBNull(dr.GetOrdinal("nCalUnit")))
                                {
                                    product.nCalUnit = dr.GetInt16(dr.GetOrdinal("nCalUnit"));
                                }
                                else
                                {
                                    product.nCalUnit = 0;
                                }
                                #endregion
                                #region dwMinConc
                                if (!dr.IsDBNull(dr.GetOrdinal("dwMinConc")))
                                {
                                    product.dwMinConc = dr.GetDouble(dr.GetOrdinal("dwMinConc"));
                                }
                                else
                                {
                                    product.dwMinConc = 0.00;
                                }
                                #endregion
                                #region dwMaxConc
                                if (!dr.IsDBNull(dr.GetOrdinal("dwMaxConc")))
                                {
                                    product.dwMaxConc = dr.GetDouble(dr.GetOrdinal("dwMaxConc"));
                                }
                                else
                                {
                                    product.dwMaxConc = 0.00;
                                }
                                #endregion
                                #region dwCostPerKg
                                if (!dr.IsDBNull(dr.GetOrdinal("dwCostPerKg")))
                                {
                                    product.dwCostPerKg = dr.GetDouble(dr.GetOrdinal("dwCostPerKg"));
                                }
                                else
                                {
                                    product.dwCostPerKg = 0.00;
                                }
                                #endregion
                                #region wColorRed
                                if (!dr.IsDBNull(dr.GetOrdinal("wColorRed")))
                                {
                                    // GetByte needs an Access Byte column, which keeps each color
                                    // part within 0 to 255. With all three parts null, a product
                                    // reads as RGB (0,0,0).
                                    product.wColorRed = dr.GetByte(dr.GetOrdinal("wColorRed"));
                                }
                                else
                                {
                                    product.wColorRed = 0;
                                }
                                #endregion
                                #region wColorGreen
                                if (!dr.IsDBNull(dr.GetOrdinal("wColorGreen")))
                                {
                                    product.wColorGreen = dr.GetByte(dr.GetOrdinal("wColorGreen"));
                                }
                                else
                                {
                                    product.wColorGreen = 0;
                                }
                                #endregion
                                #region wColorBlue
                                if (!dr.IsDBNull(dr.GetOrdinal("wColorBlue")))
                                {
                                    product.wColorBlue = dr.GetByte(dr.GetOrdinal("wColorBlue"));
                                }
                                else
                                {
                                    product.wColorBlue = 0;
                                }
                                #endregion
                            }

                        }
                    }

                    // The return happens inside the using blocks, so the reader, command and
                    // connection are disposed before the caller gets the Product.
                    return product;

                }
                catch (OleDbException ex)
                {
                    // Only OleDbException is wrapped. The original is not kept as the inner
                    // exception, so callers see only its message after the prefix.
                    throw new Exception("Product 10001:" + ex.Message);

                }
            }
        }
    }
}
