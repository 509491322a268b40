/*
 * Loads every product from a shared Jet database and hands each one out as a ProductProxy that
 * fetches its solutions lazily. GetAll gives each proxy the solution repository passed to the
 * constructor. The first read of Solutions calls that repository with the product code and caches
 * what it returns. Setting Solutions first skips the query altogether.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using DalleTor.ObjectModel;

namespace DalleTor.DataAccess
{
    /// <summary>
    /// SolutionRepository must be set before the first read of Solutions, or RetrieveSolutions
    /// throws NullReferenceException; GetAll sets it on every proxy it yields.
    /// </summary>
    public class ProductProxy : Product
    {
        /// <summary>
        /// False until the first get completes or a value is set; after that the repository is not
        /// queried again, even if it returned null or an empty sequence.
        /// </summary>
        private bool _haveLoadedSolutions;
        private IEnumerable<Solution> _solutions;
        public ISolutionRepository SolutionRepository { get; set; }

        public bool HaveLoadedSolutions()
        {
            return _haveLoadedSolutions;
        }

        /// <summary>
        /// The loaded result is cached; a value set here replaces it and is what this getter
        /// returns.
        /// </summary>
        public override IEnumerable<Solution> Solutions
        {
            get
            {
                // The flag is set only after RetrieveSolutions returns, so if the lookup throws,
                // the next read tries again.
                if (!HaveLoadedSolutions())
                {
                    RetrieveSolutions();
                    _haveLoadedSolutions = true;
                }
                return _solutions;
            }
            set
            {
                _solutions = value;
                _haveLoadedSolutions = true;
            }
        }

        private void RetrieveSolutions()
        {
            // Uses the Code current at the first read; changing Code afterwards does not refresh
            // the cached solutions.
            _solutions = SolutionRepository.FindByProductCode(this.Code);
        }

    }
    public class ProductRepository : IProductRepository
    {
        private ISolutionRepository _solutionRepository;
        private readonly string _connectionString;
        private readonly string _FindAllSQL = @"SELECT [strCode], [strName], [strType], [dwStrength], [dwSaturationFactor], 
                                        [lLifeHours], [nCalUnit], [dwMinConc], [dwMaxConc], [dwCostPerKg], 
                                        [wColorRed], [wColorGreen], [wColorBlue] FROM [Product]";

        /// <summary>
        /// The product database sits directly in the data folder on the user's drive, so its path
        /// does not depend on machine or workstation number.
        /// </summary>
        public ProductRepository(User user, ISolutionRepository solutionRepository)
        {
            _connectionString = String.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}:\MelroRia\Data\Product.mdb;"
                            + @"Persist Security Info=true;User ID=Admin;", user.DataDrive);
            _solutionRepository = solutionRepository;
        }

        /// <summary>
        /// An iterator: the query runs when enumeration starts and holds the connection open while
        /// the caller walks the rows. Each new enumeration runs it again and produces new proxies
        /// with empty solution caches.
        /// </summary>
        public IEnumerable<Product> GetAll()
        {
            using (var connection = new OleDbConnection(_connectionString))
            {
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                using (var command = new OleDbCommand(_FindAllSQL, connection))
                {
                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // NULL columns become 0 or an empty string. nCalUnit must read as a
                            // 16-bit integer and lLifeHours as a 32-bit one, or the typed getters
                            // throw.
                            var product = new ProductProxy
                            {
                                Code = reader.IsDBNull(reader.GetOrdinal("strCode")) ? "" : reader.GetString(reader.GetOrdinal("strCode")),
                                Name = reader.IsDBNull(reader.GetOrdinal("strName")) ? "" : reader.GetString(reader.GetOrdinal("strName")),
                                Type = reader.IsDBNull(reader.GetOrdinal("strType")) ? "" : reader.GetString(reader.GetOrdinal("strType")),
                                Strength = reader.IsDBNull(reader.GetOrdinal("dwStrength")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwStrength")),
                                SaturationFactor = reader.IsDBNull(reader.GetOrdinal("dwSaturationFactor")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwSaturationFactor")),
                                LifeHours = reader.IsDBNull(reader.GetOrdinal("lLifeHours")) ? 0 : reader.GetInt32(reader.GetOrdinal("lLifeHours")),
                                CalUnit = reader.IsDBNull(reader.GetOrdinal("nCalUnit")) ? 0 : reader.GetInt16(reader.GetOrdinal("nCalUnit")),
                                MinConc = reader.IsDBNull(reader.GetOrdinal("dwMinConc")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwMinConc")),
                                MaxConc = reader.IsDBNull(reader.GetOrdinal("dwMaxConc")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwMaxConc")),
                                CostPerKg = reader.IsDBNull(reader.GetOrdinal("dwCostPerKg")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwCostPerKg")),
                            };
                            product.SolutionRepository = this._solutionRepository;
                            yield return product;
                        }
                    }
                }
            }
        }

    }
}
