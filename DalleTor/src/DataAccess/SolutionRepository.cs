/*
 * Reads dye-solution rows from a per-machine Access database and maps each row to a Solution, with
 * fixed defaults for null columns. GetAll and FindByPosition always query the database lazily and
 * yield rows one at a time. LoadToCache reads the whole table at once into a private list. After a
 * load succeeds, FindByProductCode filters that list instead of querying. A failed load sets the
 * list back to null, which sends product-code lookups back to the database. Nothing in this
 * repository writes to the database.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Text;
using DalleTor.Infrastructure;
using DalleTor.ObjectModel;

namespace DalleTor.DataAccess
{
    /// <summary>
    /// Implements <see cref="ISolutionRepository"/> interface
    /// </summary>
    public class SolutionRepository : ISolutionRepository
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SolutionRepository" /> class.
        /// </summary>
        /// <param name="user">User property.</param>
        public SolutionRepository(User user)
        {
            // For a user whose DataDrive is "D" and whose MachineNo is 3, this gives
            // D:\MelroRia\Data\M3\Solution.mdb, so each machine has its own solution file.
            _connectionString = string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}:\MelroRia\Data\M{1}\Solution.mdb;Persist Security Info=true;User ID=Admin;", user.DataDrive, user.MachineNo);                        
        }

        #endregion

        #region Private fields and strings
        /// <summary>
        /// Every query method and LoadToCache opens a new connection from this string.
        /// </summary>
        readonly string _connectionString;

        /// <summary>
        /// Used both by GetAll and by LoadToCache, so the cache holds exactly what GetAll would
        /// return at the time of loading.
        /// </summary>
        readonly string _GetAllSolutionsSQL = @"SELECT [lBottNo], [lPosition], [strProdCode], [dwConc], [nConcUnitBase], [dwCurrStockWt],
                                [dtMakeDate], [dtLastDispDateTime], [dwMaxMakeWt], [strMakeProcess], [dwSpecificGravity],
                                [lRefreshSec], [lRefreshInterval], [strDiluteProcess], [strDyePot] 
                                FROM [Solution]";

        /// <summary>
        /// Filters by product code in the database; FindByProductCode uses it only while no cache
        /// is loaded.
        /// </summary>
        readonly string _GetSolutionByProductCodeSQL = @"SELECT [lBottNo], [lPosition], [strProdCode], [dwConc], [nConcUnitBase], [dwCurrStockWt],
                                [dtMakeDate], [dtLastDispDateTime], [dwMaxMakeWt], [strMakeProcess], [dwSpecificGravity],
                                [lRefreshSec], [lRefreshInterval], [strDiluteProcess], [strDyePot] 
                                FROM [Solution] WHERE [strProdCode] = @strProdCode";

        /// <summary>
        /// Filters by position in the database; no cached path exists for positions.
        /// </summary>
        readonly string _GetSolutionByPositionSQL = @"SELECT [lBottNo], [lPosition], [strProdCode], [dwConc], [nConcUnitBase], [dwCurrStockWt],
                                [dtMakeDate], [dtLastDispDateTime], [dwMaxMakeWt], [strMakeProcess], [dwSpecificGravity],
                                [lRefreshSec], [lRefreshInterval], [strDiluteProcess], [strDyePot] 
                                FROM [Solution] WHERE [lPosition] = @lPosition";
        #endregion

        #region Find Methods


        /// <summary>
        /// Gets the all solutions.
        /// </summary>
        /// <returns>IEnumerable of Solution</returns>
        public IEnumerable<Solution> GetAll()
        {
            // Nothing runs until the caller begins enumerating, and the connection then stays open
            // until enumeration ends.
            using (OleDbConnection connection = new OleDbConnection(_connectionString))
            {
                if (connection.State == System.Data.ConnectionState.Closed)
                { connection.Open(); }

                // No parameters are needed, since the query returns every row in the table.
                using (OleDbCommand command = new OleDbCommand(_GetAllSolutionsSQL, connection))
                {
                    // The reader is disposed, and the connection with it, when the iterator
                    // finishes or is disposed.
                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        // This always reads from the database and never from the cache, even after
                        // LoadToCache has run.
                        while (reader.Read())
                        {
                            // Null bottle number and position become -1 rather than 0, so a
                            // missing value stays distinguishable from position 0.
                            // Each row is yielded as soon as it is read, so breaking out of a
                            // foreach closes the reader and connection early.
                            yield return new Solution
                            {
                                BottleNo = reader.IsDBNull(reader.GetOrdinal("lBottNo")) ? -1 : reader.GetInt32(reader.GetOrdinal("lBottNo")),
                                Position = reader.IsDBNull(reader.GetOrdinal("lPosition")) ? -1 : reader.GetInt32(reader.GetOrdinal("lPosition")),
                                ProdCode = reader.IsDBNull(reader.GetOrdinal("strProdCode")) ? "" : reader.GetString(reader.GetOrdinal("strProdCode")),
                                Conc = reader.IsDBNull(reader.GetOrdinal("dwConc")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwConc")),
                                ConcUnitBase = reader.IsDBNull(reader.GetOrdinal("nConcUnitBase")) ? 0 : reader.GetInt16(reader.GetOrdinal("nConcUnitBase")),
                                CurrentStockWt = reader.IsDBNull(reader.GetOrdinal("dwCurrStockWt")) ? 0 : Convert.ToInt32(reader.GetValue(reader.GetOrdinal("dwCurrStockWt"))),
                                MakeDate = reader.IsDBNull(reader.GetOrdinal("dtMakeDate")) ? (DateTime?)null : reader.GetDateTime(reader.GetOrdinal("dtMakeDate")),
                                LastDispDateTime = reader.IsDBNull(reader.GetOrdinal("dtLastDispDateTime")) ? (DateTime?)null : reader.GetDateTime(reader.GetOrdinal("dtLastDispDateTime")),
                                MaxMakeWt = reader.IsDBNull(reader.GetOrdinal("dwMaxMakeWt")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwMaxMakeWt")),
                                MakeProcess = reader.IsDBNull(reader.GetOrdinal("strMakeProcess")) ? "" : reader.GetString(reader.GetOrdinal("strMakeProcess")),
                                SpecificGravity = reader.IsDBNull(reader.GetOrdinal("dwSpecificGravity")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwSpecificGravity")),
                                RefreshSec = reader.IsDBNull(reader.GetOrdinal("lRefreshSec")) ? 0 : reader.GetInt32(reader.GetOrdinal("lRefreshSec")),
                                RefreshInterval = reader.IsDBNull(reader.GetOrdinal("lRefreshInterval")) ? 0 : reader.GetInt32(reader.GetOrdinal("lRefreshInterval")),
                                DiluteProcess = reader.IsDBNull(reader.GetOrdinal("strDiluteProcess")) ? "" : reader.GetString(reader.GetOrdinal("strDiluteProcess")),
                                DyePot = reader.IsDBNull(reader.GetOrdinal("strDyePot")) ? "" : reader.GetString(reader.GetOrdinal("strDyePot")),
                            };
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the by product code.
        /// </summary>
        /// <param name="productCode">The product code.</param>
        /// <returns>IEnumerable of Solution</returns>
        public IEnumerable<Solution> FindByProductCode(string productCode)
        {
            // Because this is an iterator, the cache check runs when enumeration starts, not when
            // the method is called. A LoadToCache call made in between therefore decides which
            // branch is taken.
            if (solutions == null)
            {
                // No cache is loaded, so each enumeration opens its own connection and queries by
                // product code.
                using (OleDbConnection connection = new OleDbConnection(_connectionString))
                {
                    if (connection.State == System.Data.ConnectionState.Closed)
                    { connection.Open(); }

                    using (OleDbCommand command = new OleDbCommand(_GetSolutionByProductCodeSQL, connection))
                    {
                        // The single parameter fills the single placeholder in the WHERE clause.
                        command.Parameters.Add("@strProdCode", OleDbType.VarChar).Value = productCode;
                        using (OleDbDataReader reader = command.ExecuteReader())
                        {
                            // A product code with no matching rows gives an empty sequence.
                            while (reader.Read())
                            {
                                // Maps the row with the same null defaults as GetAll, so the
                                // database branch and the cached branch produce Solutions of the
                                // same shape.
                                yield return new Solution
                                {
                                    BottleNo = reader.IsDBNull(reader.GetOrdinal("lBottNo")) ? -1 : reader.GetInt32(reader.GetOrdinal("lBottNo")),
                                    Position = reader.IsDBNull(reader.GetOrdinal("lPosition")) ? -1 : reader.GetInt32(reader.GetOrdinal("lPosition")),
                                    ProdCode = reader.IsDBNull(reader.GetOrdinal("strProdCode")) ? "" : reader.GetString(reader.GetOrdinal("strProdCode")),
                                    Conc = reader.IsDBNull(reader.GetOrdinal("dwConc")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwConc")),
                                    ConcUnitBase = reader.IsDBNull(reader.GetOrdinal("nConcUnitBase")) ? 0 : reader.GetInt16(reader.GetOrdinal("nConcUnitBase")),
                                    CurrentStockWt = reader.IsDBNull(reader.GetOrdinal("dwCurrStockWt")) ? 0 : Convert.ToInt32(reader.GetValue(reader.GetOrdinal("dwCurrStockWt"))),
                                    MakeDate = reader.IsDBNull(reader.GetOrdinal("dtMakeDate")) ? (DateTime?)null : reader.GetDateTime(reader.GetOrdinal("dtMakeDate")),
                                    LastDispDateTime = reader.IsDBNull(reader.GetOrdinal("dtLastDispDateTime")) ? (DateTime?)null : reader.GetDateTime(reader.GetOrdinal("dtLastDispDateTime")),
                                    MaxMakeWt = reader.IsDBNull(reader.GetOrdinal("dwMaxMakeWt")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwMaxMakeWt")),
                                    MakeProcess = reader.IsDBNull(reader.GetOrdinal("strMakeProcess")) ? "" : reader.GetString(reader.GetOrdinal("strMakeProcess")),
                                    SpecificGravity = reader.IsDBNull(reader.GetOrdinal("dwSpecificGravity")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwSpecificGravity")),
                                    RefreshSec = reader.IsDBNull(reader.GetOrdinal("lRefreshSec")) ? 0 : reader.GetInt32(reader.GetOrdinal("lRefreshSec")),
                                    RefreshInterval = reader.IsDBNull(reader.GetOrdinal("lRefreshInterval")) ? 0 : reader.GetInt32(reader.GetOrdinal("lRefreshInterval")),
                                    DiluteProcess = reader.IsDBNull(reader.GetOrdinal("strDiluteProcess")) ? "" : reader.GetString(reader.GetOrdinal("strDiluteProcess")),
                                    DyePot = reader.IsDBNull(reader.GetOrdinal("strDyePot")) ? "" : reader.GetString(reader.GetOrdinal("strDyePot")),
                                };
                            }
                        }
                    }
                }
            }
            else
            {
                // The == comparison is an exact, case-sensitive ordinal match, so "ab" does not
                // match "AB". How the database branch compares may differ. Where is lazy, so the
                // list is scanned during enumeration.
                var matches = solutions.Where(lst => lst.ProdCode == productCode);
                foreach (var item in matches)
                {
                    // Returns the cached Solution instances themselves, so every caller that gets
                    // one from the cache shares the same object.
                    yield return item;
                }
            }
        }

        /// <summary>
        /// Gets the by position.
        /// </summary>
        /// <param name="position">The position.</param>
        /// <returns>IEnumerable of Solution</returns>
        public IEnumerable<Solution> FindByPosition(int position)
        {
            // Always queries the database; a loaded cache is not consulted for positions.
            using (OleDbConnection connection = new OleDbConnection(_connectionString))
            {
                if (connection.State == System.Data.ConnectionState.Closed)
                { connection.Open(); }

                using (OleDbCommand command = new OleDbCommand(_GetSolutionByPositionSQL, connection))
                {
                    // The parameter is bound as an integer to match the lPosition placeholder.
                    command.Parameters.Add("@lPosition", OleDbType.Integer).Value = position;
                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Null numeric columns default to -1 for bottle and position and 0 for
                            // the others; null dates stay null.
                            // Yielded one at a time, so the connection stays open while the caller
                            // enumerates.
                            yield return new Solution()
                            {
                                BottleNo = reader.IsDBNull(reader.GetOrdinal("lBottNo")) ? -1 : reader.GetInt32(reader.GetOrdinal("lBottNo")),
                                Position = reader.IsDBNull(reader.GetOrdinal("lPosition")) ? -1 : reader.GetInt32(reader.GetOrdinal("lPosition")),
                                ProdCode = reader.IsDBNull(reader.GetOrdinal("strProdCode")) ? "" : reader.GetString(reader.GetOrdinal("strProdCode")),
                                Conc = reader.IsDBNull(reader.GetOrdinal("dwConc")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwConc")),
                                ConcUnitBase = reader.IsDBNull(reader.GetOrdinal("nConcUnitBase")) ? 0 : reader.GetInt16(reader.GetOrdinal("nConcUnitBase")),
                                CurrentStockWt = reader.IsDBNull(reader.GetOrdinal("dwCurrStockWt")) ? 0 : Convert.ToInt32(reader.GetValue(reader.GetOrdinal("dwCurrStockWt"))),
                                MakeDate = reader.IsDBNull(reader.GetOrdinal("dtMakeDate")) ? (DateTime?)null : reader.GetDateTime(reader.GetOrdinal("dtMakeDate")),
                                LastDispDateTime = reader.IsDBNull(reader.GetOrdinal("dtLastDispDateTime")) ? (DateTime?)null : reader.GetDateTime(reader.GetOrdinal("dtLastDispDateTime")),
                                MaxMakeWt = reader.IsDBNull(reader.GetOrdinal("dwMaxMakeWt")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwMaxMakeWt")),
                                MakeProcess = reader.IsDBNull(reader.GetOrdinal("strMakeProcess")) ? "" : reader.GetString(reader.GetOrdinal("strMakeProcess")),
                                SpecificGravity = reader.IsDBNull(reader.GetOrdinal("dwSpecificGravity")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwSpecificGravity")),
                                RefreshSec = reader.IsDBNull(reader.GetOrdinal("lRefreshSec")) ? 0 : reader.GetInt32(reader.GetOrdinal("lRefreshSec")),
                                RefreshInterval = reader.IsDBNull(reader.GetOrdinal("lRefreshInterval")) ? 0 : reader.GetInt32(reader.GetOrdinal("lRefreshInterval")),
                                DiluteProcess = reader.IsDBNull(reader.GetOrdinal("strDiluteProcess")) ? "" : reader.GetString(reader.GetOrdinal("strDiluteProcess")),
                                DyePot = reader.IsDBNull(reader.GetOrdinal("strDyePot")) ? "" : reader.GetString(reader.GetOrdinal("strDyePot")),
                            };
                        }
                    }
                }
            }
        }

        #endregion

        #region Public Method

        /// <summary>
        /// Null means no cache is loaded. Only LoadToCache fills it, and only FindByProductCode
        /// reads it.
        /// </summary>
        private List<Solution> solutions = null;

        /// <summary>
        /// Loads to cache.
        /// </summary>
        public void LoadToCache()
        {            
            // The first call creates the list; later calls reuse it and refill it from the
            // database.
            if (solutions == null)
            {
                solutions = new List<Solution>();
            }
            else
            {
                // If the query below throws, the cache is dropped again, so product code lookups
                // go back to the database instead of returning nothing.
                solutions.Clear();
            }

            // The using statement wraps the try, so the catch runs first and the connection is
            // then disposed as the exception leaves.
            using (OleDbConnection connection = new OleDbConnection(_connectionString))
            try
            {
                // The connection is new, so it is always closed here and is opened every time.
                if (connection.State == System.Data.ConnectionState.Closed)
                { connection.Open(); }

                // Reuses the select-all query that GetAll runs, so the cache covers the whole
                // table.
                using (OleDbCommand command = new OleDbCommand(_GetAllSolutionsSQL, connection))
                {
                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        // Unlike the iterator methods, every row is read now, before the method
                        // returns.
                        while (reader.Read())
                        {
                            // CurrentStockWt goes through Convert.ToInt32, which rounds half to
                            // even and drops the fraction: 12.5 becomes 12, 13.5 becomes 14 and
                            // 7.3 becomes 7. A value outside the int range throws
                            // OverflowException, which reaches the catch below.
                            Solution solution = new Solution
                            {
                                BottleNo = reader.IsDBNull(reader.GetOrdinal("lBottNo")) ? -1 : reader.GetInt32(reader.GetOrdinal("lBottNo")),
                                Position = reader.IsDBNull(reader.GetOrdinal("lPosition")) ? -1 : reader.GetInt32(reader.GetOrdinal("lPosition")),
                                ProdCode = reader.IsDBNull(reader.GetOrdinal("strProdCode")) ? "" : reader.GetString(reader.GetOrdinal("strProdCode")),
                                Conc = reader.IsDBNull(reader.GetOrdinal("dwConc")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwConc")),
                                ConcUnitBase = reader.IsDBNull(reader.GetOrdinal("nConcUnitBase")) ? 0 : reader.GetInt16(reader.GetOrdinal("nConcUnitBase")),
                                CurrentStockWt = reader.IsDBNull(reader.GetOrdinal("dwCurrStockWt")) ? 0 : Convert.ToInt32(reader.GetValue(reader.GetOrdinal("dwCurrStockWt"))),
                                MakeDate = reader.IsDBNull(reader.GetOrdinal("dtMakeDate")) ? (DateTime?)null : reader.GetDateTime(reader.GetOrdinal("dtMakeDate")),
                                LastDispDateTime = reader.IsDBNull(reader.GetOrdinal("dtLastDispDateTime")) ? (DateTime?)null : reader.GetDateTime(reader.GetOrdinal("dtLastDispDateTime")),
                                MaxMakeWt = reader.IsDBNull(reader.GetOrdinal("dwMaxMakeWt")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwMaxMakeWt")),
                                MakeProcess = reader.IsDBNull(reader.GetOrdinal("strMakeProcess")) ? "" : reader.GetString(reader.GetOrdinal("strMakeProcess")),
                                SpecificGravity = reader.IsDBNull(reader.GetOrdinal("dwSpecificGravity")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwSpecificGravity")),
                                RefreshSec = reader.IsDBNull(reader.GetOrdinal("lRefreshSec")) ? 0 : reader.GetInt32(reader.GetOrdinal("lRefreshSec")),
                                RefreshInterval = reader.IsDBNull(reader.GetOrdinal("lRefreshInterval")) ? 0 : reader.GetInt32(reader.GetOrdinal("lRefreshInterval")),
                                DiluteProcess = reader.IsDBNull(reader.GetOrdinal("strDiluteProcess")) ? "" : reader.GetString(reader.GetOrdinal("strDiluteProcess")),
                                DyePot = reader.IsDBNull(reader.GetOrdinal("strDyePot")) ? "" : reader.GetString(reader.GetOrdinal("strDyePot")),
                            };
                            // Rows are added in the order the reader returns them; the query has
                            // no ORDER BY.
                            solutions.Add(solution);
                        }

                    }
                }
            }
            catch
            {
                // Rows added before the failure are discarded with the list, so a partly filled
                // cache is never left behind.
                solutions = null;
                // A bare throw rethrows the original exception with its stack trace.
                throw;
            }
        }
        #endregion
    }
}
