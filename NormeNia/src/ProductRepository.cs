/*
 * Loads a Product by its code from the SQL Server Product table over a connection built from
 * constructor arguments, copying the row's fields with defaults for NULLs. GetAllProducts throws
 * NotImplementedException.
 */
using System.Collections.Generic;
using ValbetorObjectModel;
using System.Data.SqlClient;
using System.Data;

namespace NormeNia
{
    public class ProductRepository : IProductRepository
    {
        private readonly string _connectionString;

        public ProductRepository(string serverName, string databaseName, string userName, string password)
        {
            _connectionString = string.Format("Data Source={0};Initial Catalog={1};User Id={2};Password={3};", serverName, databaseName, userName, password);
        }
        public IEnumerable<Product> GetAllProducts()
        {
            throw new System.NotImplementedException();
        }

        public Product GetProduct(string productCode)
        {
            // Stays null when no row matches the code, so callers must handle a null result.
            Product product = null;

            const string queryStatement = @"SELECT [Id], [BottleNo], [Code], [Name], [Type], [LifeHours], [LastChanged]
                                FROM [Product] WHERE [Code] = @Code";

            using (var sqlConnection = new SqlConnection(_connectionString))
            {
                if (sqlConnection.State == ConnectionState.Closed)
                {
                    sqlConnection.Open();
                }

                using (var sqlCommand = new SqlCommand(queryStatement, sqlConnection))
                {
                    // The code is matched against the Code column as an NVarChar parameter rather
                    // than spliced into the SQL.
                    sqlCommand.Parameters.Add("@Code", SqlDbType.NVarChar).Value = productCode;
                    using (var reader = sqlCommand.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // A new Product is created for each row, so with duplicate codes only
                            // the last row read is returned.
                            product = new Product();

                            // A NULL Id becomes -1, NULL BottleNo and LifeHours become 0, and a
                            // NULL Code or Name becomes an empty string.
                            product.Id = reader.IsDBNull(reader.GetOrdinal("Id")) ? -1 : reader.GetInt32(reader.GetOrdinal("Id"));
                            product.BottleNo = reader.IsDBNull(reader.GetOrdinal("BottleNo")) ? 0 : reader.GetInt32(reader.GetOrdinal("BottleNo"));
                            product.Code = reader.IsDBNull(reader.GetOrdinal("Code")) ? string.Empty : reader.GetString(reader.GetOrdinal("Code"));
                            product.Name = reader.IsDBNull(reader.GetOrdinal("Name")) ? string.Empty : reader.GetString(reader.GetOrdinal("Name"));
                            product.LifeHours = reader.IsDBNull(reader.GetOrdinal("LifeHours")) ? 0 : reader.GetInt32(reader.GetOrdinal("LifeHours"));
                        }
                    }

                }
            }

            return product;
        }
    }
}
