/*
 * Reads and updates rows of the Solution table in one machine's Jet database through OleDb. Each
 * method opens its own connection. FindSolution reads its rows before returning, while the three
 * methods that return sequences are iterators, so their SQL runs only when the caller starts
 * enumerating. Every reader maps columns the same way, putting -1, 0, an empty string or null in
 * place of database nulls. UpdateSolution writes two columns inside a transaction.
 * GetSolutionsWhere builds its WHERE clause from two flags and asks the product repository for
 * life hours.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using ValbetorObjectModel;
using User = DalleTor.ObjectModel.User;

namespace NormeNia
{
    /// <summary>
    /// Reads and updates bottled solutions in Solution.mdb. The file is chosen per machine at
    /// construction.
    /// </summary>
    public class MDBSolutionRepository : ISolutionRepository
    {
        /// <summary>
        /// Built once from the user and reused unchanged. Each call or enumeration opens and closes
        /// its own connection with it, so no connection is shared between methods.
        /// </summary>
        private readonly string _connectionString;
        /// <summary>
        /// Only FindSolutionsByProductCode copies this onto its results. FindSolution uses its own
        /// machineNo argument instead, and the other readers leave MachineNo unset.
        /// </summary>
        private readonly int machineNumber;
        /// <summary>
        /// Read only by GetSolutionsWhere when lifeTime is true, to get each product's code and
        /// life hours.
        /// </summary>
        private readonly IProductRepository productRepository;
        
        /// <summary>
        /// Nothing opens the file here. A wrong drive or machine number shows up only as an OleDb
        /// error at the first query.
        /// </summary>
        public MDBSolutionRepository(User user)
        {
            // Example: data drive "D" and machine 3 give D:\MelroRia\Data\M3\Solution.mdb.
            _connectionString = string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}:\MelroRia\Data\M{1}\Solution.mdb;Persist Security Info=true;User ID=Admin;", user.DataDrive, user.MachineNo);
            // Kept apart from the connection string so results can carry the machine number
            // without parsing it back out.
            machineNumber = user.MachineNo;
            // Built from the same user, so GetSolutionsWhere gets its product list from that
            // user's setup.
            productRepository = new MDBProductRepository(user);
        }

        /// <summary>
        /// The database searched is always the one fixed at construction; machineNo is only copied
        /// onto the result. Returns null when the bottle is absent, and the last row wins if
        /// several share the number.
        /// </summary>
        public Solution FindSolution(int machineNo, int bottleNo)
        {
            // The IIf maps the unit code to a display string: 0 gives "%", 1 gives "g/l", 2 gives
            // "G/K", and any other value or null gives "%".
            const string commandText = @"SELECT [lBottNo], [lPosition], [strProdCode], [dwConc], [nConcUnitBase], [dwCurrStockWt],
                                [dtMakeDate], [dtLastDispDateTime], [dwMaxMakeWt], [strMakeProcess], [dwSpecificGravity],
                                [lRefreshSec], [lRefreshInterval], [strDiluteProcess], [strDyePot],
                                IIf([nConcUnitBase] = 0, '%', IIf([nConcUnitBase] = 1, 'g/l', IIf([nConcUnitBase] = 2,'G/K','%'))) AS [ConcUnitDisplay]
                                FROM [Solution] WHERE [lBottNo] = @lBottNo";
            // Stays null unless the reader returns at least one row. Each later row replaces it,
            // so duplicates leave the last one read.
            Solution solution = null;
            using (OleDbConnection connection = new OleDbConnection(_connectionString))
            {
                // A newly built connection is always Closed, so this always opens it. The same
                // check recurs in every method below.
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                using (OleDbCommand command = new OleDbCommand(commandText, connection))
                {
                    // OleDb binds parameters by position, not by name, and this is the only
                    // placeholder. If no row has bottleNo, the loop body never runs.
                    command.Parameters.Add("@lBottNo", OleDbType.Integer).Value = bottleNo;

                    // The reader is read to the end inside these using blocks, so the connection
                    // is closed before the result is returned and the Solution holds no link to
                    // it.
                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // A null bottle number or position becomes -1, so it can be told apart
                            // from a real 0. ConcUnitDisplay is selected but not mapped here.
                            solution = new Solution()
                            {
                                MachineNo = machineNo,
                                BottleNo = (reader.IsDBNull(reader.GetOrdinal("lBottNo"))) ? -1 : reader.GetInt32(reader.GetOrdinal("lBottNo")),
                                Position = (reader.IsDBNull(reader.GetOrdinal("lPosition"))) ? -1 : reader.GetInt32(reader.GetOrdinal("lPosition")),
                                ProductCode = (reader.IsDBNull(reader.GetOrdinal("strProdCode"))) ? "" : reader.GetString(reader.GetOrdinal("strProdCode")),
                                Conc = Convert.ToDecimal(reader.IsDBNull(reader.GetOrdinal("dwConc")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwConc"))),
                                UnitId = ((reader.IsDBNull(reader.GetOrdinal("nConcUnitBase"))) ? 0 : reader.GetInt16(reader.GetOrdinal("nConcUnitBase"))),
                                CurrentStockWeight = Convert.ToDecimal(reader.IsDBNull(reader.GetOrdinal("dwCurrStockWt")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwCurrStockWt"))),
                                MakeDate = (reader.IsDBNull(reader.GetOrdinal("dtMakeDate"))) ? (DateTime?)null : reader.GetDateTime(reader.GetOrdinal("dtMakeDate")),
                                LastDispDate = (reader.IsDBNull(reader.GetOrdinal("dtLastDispDateTime"))) ? (DateTime?)null : reader.GetDateTime(reader.GetOrdinal("dtLastDispDateTime")),
                                MaxMakeWt = Convert.ToDecimal(reader.IsDBNull(reader.GetOrdinal("dwMaxMakeWt")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwMaxMakeWt"))),
                                MakeProcess = (reader.IsDBNull(reader.GetOrdinal("strMakeProcess"))) ? "" : reader.GetString(reader.GetOrdinal("strMakeProcess")),
                                DiluteProcess = (reader.IsDBNull(reader.GetOrdinal("strDiluteProcess"))) ? "" : reader.GetString(reader.GetOrdinal("strDiluteProcess")),
                            };
                        }
                    }
                }
            }
            // Callers must handle null, which means no row has this bottle number.
            return solution;
        }

        /// <summary>
        /// MachineNo is taken from the user given at construction, since every row in this file
        /// belongs to that machine.
        /// </summary>
        public IEnumerable<Solution> FindSolutionsByProductCode(string productCode)
        {
            // Same column list and unit IIf as FindSolution; only the WHERE clause differs.
            const string commandText = @"SELECT [lBottNo], [lPosition], [strProdCode], [dwConc], [nConcUnitBase], [dwCurrStockWt],
                                [dtMakeDate], [dtLastDispDateTime], [dwMaxMakeWt], [strMakeProcess], [dwSpecificGravity],
                                [lRefreshSec], [lRefreshInterval], [strDiluteProcess], [strDyePot],
                                IIf([nConcUnitBase] = 0, '%', IIf([nConcUnitBase] = 1, 'g/l', IIf([nConcUnitBase] = 2,'G/K','%'))) AS [ConcUnitDisplay]
                                FROM [Solution] WHERE [strProdCode] = @strProdCode";
            // Because the method yields, nothing here runs until the first MoveNext. The
            // connection stays open while the caller holds the enumerator and closes when the
            // foreach ends, breaks or the enumerator is disposed.
            using (OleDbConnection connection = new OleDbConnection(_connectionString))
            {
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                using (OleDbCommand command = new OleDbCommand(commandText, connection))
                {
                    // Rows must equal this product code. When none do, the result is an empty
                    // sequence, not null.
                    command.Parameters.Add("@strProdCode", OleDbType.Char).Value = productCode;

                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        // Each row becomes a new Solution as it is read, so the caller sees rows
                        // one at a time rather than a finished list.
                        while (reader.Read())
                        {
                            // This is the only reader that fills ConcUnitDisplay from the IIf
                            // column.
                            yield return new Solution()
                            {
                                MachineNo = machineNumber,
                                BottleNo = (reader.IsDBNull(reader.GetOrdinal("lBottNo"))) ? -1 : reader.GetInt32(reader.GetOrdinal("lBottNo")),
                                Position = (reader.IsDBNull(reader.GetOrdinal("lPosition"))) ? -1 : reader.GetInt32(reader.GetOrdinal("lPosition")),
                                ProductCode = (reader.IsDBNull(reader.GetOrdinal("strProdCode"))) ? "" : reader.GetString(reader.GetOrdinal("strProdCode")),
                                Conc = Convert.ToDecimal(reader.IsDBNull(reader.GetOrdinal("dwConc")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwConc"))),
                                UnitId = ((reader.IsDBNull(reader.GetOrdinal("nConcUnitBase"))) ? 0 : reader.GetInt16(reader.GetOrdinal("nConcUnitBase"))),
                                CurrentStockWeight = Convert.ToDecimal(reader.IsDBNull(reader.GetOrdinal("dwCurrStockWt")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwCurrStockWt"))),
                                MakeDate = (reader.IsDBNull(reader.GetOrdinal("dtMakeDate"))) ? (DateTime?) null : reader.GetDateTime(reader.GetOrdinal("dtMakeDate")),
                                LastDispDate = (reader.IsDBNull(reader.GetOrdinal("dtLastDispDateTime"))) ? (DateTime?)null : reader.GetDateTime(reader.GetOrdinal("dtLastDispDateTime")),
                                MaxMakeWt = Convert.ToDecimal(reader.IsDBNull(reader.GetOrdinal("dwMaxMakeWt")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwMaxMakeWt"))),
                                MakeProcess = (reader.IsDBNull(reader.GetOrdinal("strMakeProcess"))) ? "" : reader.GetString(reader.GetOrdinal("strMakeProcess")),
                                DiluteProcess = (reader.IsDBNull(reader.GetOrdinal("strDiluteProcess"))) ? "" : reader.GetString(reader.GetOrdinal("strDiluteProcess")),
                                ConcUnitDisplay = (reader.IsDBNull(reader.GetOrdinal("ConcUnitDisplay"))) ? "" : reader.GetString(reader.GetOrdinal("ConcUnitDisplay")),
                            };
                        }
                    }
                }
            }
        }

        /// <summary>
        /// MachineNo is left at its default here. A null dwMaxMakeWt becomes 1000 in this method,
        /// where the Find methods use 0.
        /// </summary>
        public IEnumerable<Solution> GetAllSolutions()
        {
            // No WHERE clause, so every row in this machine's file is streamed.
            const string commandText = @"SELECT [lBottNo], [lPosition], [strProdCode], [dwConc], [nConcUnitBase], [dwCurrStockWt],
                                [dtMakeDate], [dtLastDispDateTime], [dwMaxMakeWt], [strMakeProcess], [dwSpecificGravity],
                                [lRefreshSec], [lRefreshInterval], [strDiluteProcess], [strDyePot],
                                IIf([nConcUnitBase] = 0, '%', IIf([nConcUnitBase] = 1, 'g/l', IIf([nConcUnitBase] = 2,'G/K','%'))) AS [ConcUnitDisplay]
                                FROM [Solution]";
            // Deferred like the other iterators: each new enumeration queries the database again,
            // so two passes over the same result can see different rows.
            using (OleDbConnection connection = new OleDbConnection(_connectionString))
            {
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                using (OleDbCommand command = new OleDbCommand(commandText, connection))
                {

                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // The null tests are typed double, so Convert.ToDecimal receives a
                            // double. A stored value too large for decimal would throw
                            // OverflowException here and end the enumeration.
                            yield return new Solution()
                            {
                                BottleNo = (reader.IsDBNull(reader.GetOrdinal("lBottNo"))) ? -1 : reader.GetInt32(reader.GetOrdinal("lBottNo")),
                                Position = (reader.IsDBNull(reader.GetOrdinal("lPosition"))) ? -1 : reader.GetInt32(reader.GetOrdinal("lPosition")),
                                ProductCode = (reader.IsDBNull(reader.GetOrdinal("strProdCode"))) ? "" : reader.GetString(reader.GetOrdinal("strProdCode")),
                                Conc = Convert.ToDecimal(reader.IsDBNull(reader.GetOrdinal("dwConc")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwConc"))),
                                UnitId = ((reader.IsDBNull(reader.GetOrdinal("nConcUnitBase"))) ? 0 : reader.GetInt16(reader.GetOrdinal("nConcUnitBase"))),
                                CurrentStockWeight = Convert.ToDecimal(reader.IsDBNull(reader.GetOrdinal("dwCurrStockWt")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwCurrStockWt"))),
                                MakeDate = (reader.IsDBNull(reader.GetOrdinal("dtMakeDate"))) ? (DateTime?) null : reader.GetDateTime(reader.GetOrdinal("dtMakeDate")),
                                LastDispDate = (reader.IsDBNull(reader.GetOrdinal("dtLastDispDateTime"))) ? (DateTime?)null : reader.GetDateTime(reader.GetOrdinal("dtLastDispDateTime")),
                                MaxMakeWt = Convert.ToDecimal(reader.IsDBNull(reader.GetOrdinal("dwMaxMakeWt")) ? 1000 : reader.GetDouble(reader.GetOrdinal("dwMaxMakeWt"))),
                                MakeProcess = (reader.IsDBNull(reader.GetOrdinal("strMakeProcess"))) ? "" : reader.GetString(reader.GetOrdinal("strMakeProcess")),
                                DiluteProcess = (reader.IsDBNull(reader.GetOrdinal("strDiluteProcess"))) ? "" : reader.GetString(reader.GetOrdinal("strDiluteProcess")),
                            };
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the stock weight and make date are written, matched by bottle number. If no row has
        /// that bottle number, nothing changes.
        /// </summary>
        public void UpdateSolution(Solution solution)
        {
            // Other Solution properties such as Position or Conc are not written by this
            // statement.
            const string commandText = @"UPDATE [Solution] SET [dwCurrStockWt] = @dwCurrStockWt, [dtMakeDate] = @dtMakeDate WHERE [lBottNo] = @lBottNo";

            // Unlike the readers, this method runs at once when called.
            using (OleDbConnection connection = new OleDbConnection(_connectionString))
            {
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                // The update runs inside a Jet transaction, so a failed execute is rolled back
                // rather than half-applied.
                OleDbTransaction transaction = connection.BeginTransaction();
                // The try covers building the command, binding parameters and committing, so a
                // failure at any of these steps reaches the rollback.
                try
                {
                    using (OleDbCommand command = new OleDbCommand(commandText, connection))
                    {
                        // An OleDb command on a connection with a pending transaction must be
                        // given that transaction, or executing it fails.
                        command.Transaction = transaction;
                        // Parameters are bound by position and must follow the SET order and then
                        // the WHERE order: weight, date, bottle number.
                        command.Parameters.Add("@dwCurrStockWt", OleDbType.Double).Value = solution.CurrentStockWeight;
                        // The cast to object lets the ?? operator substitute DBNull.Value, so a
                        // null MakeDate stores a database NULL in dtMakeDate.
                        command.Parameters.Add("@dtMakeDate", OleDbType.Date).Value = (object)solution.MakeDate ?? DBNull.Value;
                        command.Parameters.Add("@lBottNo", OleDbType.Integer).Value = solution.BottleNo;
                        // The affected-row count is discarded, so zero matched rows does not count
                        // as a failure.
                        command.ExecuteNonQuery();
                    }
                    // Commit is reached only after the execute succeeded.
                    transaction.Commit();
                }
                catch(Exception)
                {
                    // Roll back, then rethrow with throw; so the caller gets the original
                    // exception. The using block still disposes the connection.
                    transaction.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// Each true flag appends an OR clause to a WHERE that starts false. If both flags are
        /// false, no rows are returned.
        /// </summary>
        public IEnumerable<Solution> GetSolutionsWhere(bool stockOut , bool lifeTime)
        {
            // Empty strings format into nothing, so a flag that is off adds no clause to the SQL.
            string stockClause = string.Empty;
            string lifeTimeClause = string.Empty;
            // Stays empty when lifeTime is false, so the parameter loop below adds nothing.
            List<Product> products = new List<Product>();

            // The threshold is a fixed literal compared strictly: a bottle at 150 matches, one at
            // exactly 200 does not. Bottles whose lifetime has run out are ORed in as well when
            // lifeTime is also set.
            if (stockOut)
            {
                // With stockOut set, only bottles whose current stock weight is under 200 are
                // returned.
                stockClause = "OR [dwCurrStockWt] < 200 ";
            }
            // Since the whole method is an iterator, GetAllProducts is called only when
            // enumeration starts, and again on each new enumeration.
            if (lifeTime)
            {
                // With lifeTime set, bottles made longer ago than their product's life hours
                // (Product.mdb) are returned: one clause per product.
                products.AddRange(productRepository.GetAllProducts());
                for (int i = 0; i < products.Count; i++)
                {
                    // Example: three products give three clauses numbered 0, 1 and 2, using
                    // @strProdCode0 and @dtMakeDate0 through @strProdCode2 and @dtMakeDate2.
                    // Clause i belongs to products[i]. An empty product list adds no clause.
                    lifeTimeClause += string.Format("OR ([strProdCode] = @strProdCode{0} AND [dtMakeDate] < @dtMakeDate{0}) ", i);
                }
            }
            // Only fixed clause text is formatted into the SQL; the product codes and dates go in
            // as parameters. 1<0 is always false, which lets every added clause start with OR.
            string commandText = string.Format(@"SELECT [lBottNo], [lPosition], [strProdCode], [dwConc], [nConcUnitBase], [dwCurrStockWt],
                                [dtMakeDate], [dtLastDispDateTime], [dwMaxMakeWt], [strMakeProcess], [dwSpecificGravity],
                                [lRefreshSec], [lRefreshInterval], [strDiluteProcess], [strDyePot],
                                IIf([nConcUnitBase] = 0, '%', IIf([nConcUnitBase] = 1, 'g/l', IIf([nConcUnitBase] = 2,'G/K','%'))) AS[ConcUnitDisplay]
                                FROM [Solution] WHERE 1<0 {0} {1}", stockClause, lifeTimeClause);
            // The query runs only at enumeration, after the clause text above has been built.
            using (OleDbConnection connection = new OleDbConnection(_connectionString))
            {
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                using (OleDbCommand command = new OleDbCommand(commandText, connection))
                {
                    // Parameters are added in the order their placeholders appear, code then date
                    // for product 0, then product 1, and so on. OleDb binds by position, so this
                    // loop and the clause loop must keep the same order.
                    for (int i = 0; i < products.Count; i++)
                    {
                        command.Parameters.Add("@strProdCode" + i, OleDbType.Char).Value = products[i].Code;
                        // The cutoff is taken at enumeration time. With LifeHours 48 it is now
                        // minus 48 hours, so a bottle made 50 hours ago matches and one made 10
                        // hours ago does not. A null dtMakeDate never satisfies the comparison.
                        command.Parameters.Add("@dtMakeDate" + i, OleDbType.Date).Value = DateTime.Now.AddHours(-products[i].LifeHours);
                    }

                    // A row that meets both the stock clause and a lifetime clause is returned
                    // once, because the clauses are ORed in a single WHERE.
                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        // Rows arrive in whatever order Jet returns them. No ORDER BY is given.
                        while (reader.Read())
                        {
                            // Same mapping as GetAllSolutions, including the 1000 default for a
                            // null dwMaxMakeWt and no MachineNo.
                            yield return new Solution()
                            {
                                BottleNo = (reader.IsDBNull(reader.GetOrdinal("lBottNo"))) ? -1 : reader.GetInt32(reader.GetOrdinal("lBottNo")),
                                Position = (reader.IsDBNull(reader.GetOrdinal("lPosition"))) ? -1 : reader.GetInt32(reader.GetOrdinal("lPosition")),
                                ProductCode = (reader.IsDBNull(reader.GetOrdinal("strProdCode"))) ? "" : reader.GetString(reader.GetOrdinal("strProdCode")),
                                Conc = Convert.ToDecimal(reader.IsDBNull(reader.GetOrdinal("dwConc")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwConc"))),
                                UnitId = ((reader.IsDBNull(reader.GetOrdinal("nConcUnitBase"))) ? 0 : reader.GetInt16(reader.GetOrdinal("nConcUnitBase"))),
                                CurrentStockWeight = Convert.ToDecimal(reader.IsDBNull(reader.GetOrdinal("dwCurrStockWt")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwCurrStockWt"))),
                                MakeDate = (reader.IsDBNull(reader.GetOrdinal("dtMakeDate"))) ? (DateTime?)null : reader.GetDateTime(reader.GetOrdinal("dtMakeDate")),
                                LastDispDate = (reader.IsDBNull(reader.GetOrdinal("dtLastDispDateTime"))) ? (DateTime?)null : reader.GetDateTime(reader.GetOrdinal("dtLastDispDateTime")),
                                MaxMakeWt = Convert.ToDecimal(reader.IsDBNull(reader.GetOrdinal("dwMaxMakeWt")) ? 1000 : reader.GetDouble(reader.GetOrdinal("dwMaxMakeWt"))),
                                MakeProcess = (reader.IsDBNull(reader.GetOrdinal("strMakeProcess"))) ? "" : reader.GetString(reader.GetOrdinal("strMakeProcess")),
                                DiluteProcess = (reader.IsDBNull(reader.GetOrdinal("strDiluteProcess"))) ? "" : reader.GetString(reader.GetOrdinal("strDiluteProcess")),
                            };
                        }
                    }
                }
            }
        }
    }
}
