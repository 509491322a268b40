/*
 * Loads recipe header rows from the RecipeHead table of a per-machine Jet database and turns each
 * row into a RecipeProxy. The constructor fixes the connection string once from the DBParameter.
 * Each query method then opens and disposes its own connection, so no connection is held between
 * calls. Both methods share one column list and one field mapping, so a column that is added,
 * renamed or retyped must be changed in both places. Each returned recipe is given a
 * RecipeDetRepository built from the same DBParameter.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlTypes;

namespace CydeRen
{
    public class RecipeRepository : IRecipeRepository
    {
        /// <summary>
        /// Kept so that each query can create a RecipeDetRepository from the same settings that
        /// chose this database file.
        /// </summary>
        private readonly DBParameter _parameter;
        private readonly string _connectionString;

        /// <summary>
        /// The parameter must be non-null with DataDriver and MachineNo set. They are copied into
        /// the string here, so later changes to the object do not move this repository to another
        /// file, though detail repositories created later will see them.
        /// </summary>
        public RecipeRepository(DBParameter parameter)
        {
            this._parameter = parameter;
            // The path is built from DataDriver as a drive letter and MachineNo as a folder
            // suffix, so DataDriver "D" and MachineNo 3 open D:\MelroRia\Data\M3\Recipe.mdb.
            _connectionString = string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}:\MelroRia\Data\M{1}\Recipe.mdb;Persist Security Info=true;User ID=Admin;", _parameter.DataDriver, _parameter.MachineNo);
        }

        /// <summary>
        /// Returns every RecipeHead row matching both code and version as a list. When nothing
        /// matches, the list is empty rather than null.
        /// </summary>
        public IEnumerable<Recipe> FindByRecipeCode(string strCode, int lVersion)
        {
            var items = new List<Recipe>();
            // Created before the query runs, so one instance exists per call and is shared by all
            // items returned from that call.
            IRecipeDetRepository recipeDetRepository = new RecipeDetRepository(_parameter);
            // Columns read with typed getters and no IsDBNull check (strCode, lVersion,
            // dwSampleWt, dwLiquidRatio, dwTotalWt, dtModifyDate, dwCostPerKg, bAddWater,
            // dwStdDispWt, lDispFlag) must be non-null in every matching row. Otherwise the getter
            // throws partway through and no list is returned.
            string sqlQuery = @"SELECT [strCode], [lVersion], [strName], [strSubstateCode], [strOperator], [strCustomer], [dwSampleWt], [dwLiquidRatio], [dwTotalWt], [dtModifyDate], [dwCostPerKg], [strUser1], [strUser2], [strUser3], [bAddWater], [strPotCode], [dwStdDispWt], [lDispFlag] FROM [RecipeHead] WHERE [strCode] = @strCode AND [lVersion] = @lVersion";
            using (var conn = new OleDbConnection(_connectionString))
            {
                try
                {
                    // A new connection always starts Closed, so this opens it on every call. The
                    // using block closes it on any exit, including the rethrow below.
                    if (conn.State == System.Data.ConnectionState.Closed)
                    {
                        conn.Open();
                    }
                    using (var command = new OleDbCommand(sqlQuery, conn))
                    {
                        // OleDb binds these values by position, not by name. The order of the Add
                        // calls must therefore match the placeholder order in the WHERE clause:
                        // strCode first, then lVersion.
                        command.Parameters.Add("@strCode", System.Data.OleDb.OleDbType.VarChar).Value = strCode;
                        command.Parameters.Add("@lVersion", System.Data.OleDb.OleDbType.Integer).Value = lVersion;
                        using (OleDbDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // Created as RecipeProxy but typed as Recipe; the cast further
                                // down depends on the object really being a RecipeProxy.
                                Recipe item = new RecipeProxy();
                                item.strCode = reader.GetString(reader.GetOrdinal("strCode"));
                                item.lVersion = reader.GetInt32(reader.GetOrdinal("lVersion"));
                                // Nullable text columns are copied only when present, so a NULL
                                // leaves the property at whatever value RecipeProxy starts with.
                                if (!reader.IsDBNull(reader.GetOrdinal("strName")))
                                {
                                    item.strName = reader.GetString(reader.GetOrdinal("strName"));
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("strSubstateCode")))
                                {
                                    item.strSubstateCode = reader.GetString(reader.GetOrdinal("strSubstateCode"));
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("strOperator")))
                                {
                                    item.strOperator = reader.GetString(reader.GetOrdinal("strOperator"));
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("strCustomer")))
                                {
                                    item.strCustomer = reader.GetString(reader.GetOrdinal("strCustomer"));
                                }
                                item.dwSampleWt = reader.GetDouble(reader.GetOrdinal("dwSampleWt"));
                                item.dwLiquidRatio = reader.GetDouble(reader.GetOrdinal("dwLiquidRatio"));
                                item.dwTotalWt = reader.GetDouble(reader.GetOrdinal("dwTotalWt"));
                                item.dtModifyDate = reader.GetDateTime(reader.GetOrdinal("dtModifyDate"));
                                // GetDouble does no conversion, so the column must be stored as a
                                // double. The value is then narrowed to float, so 12.3456789 ends
                                // up as about 12.345678.
                                item.dwCostPerKg = (float)reader.GetDouble(reader.GetOrdinal("dwCostPerKg"));
                                if (!reader.IsDBNull(reader.GetOrdinal("strUser1")))
                                {
                                    item.strUser1 = reader.GetString(reader.GetOrdinal("strUser1"));
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("strUser2")))
                                {
                                    item.strUser2 = reader.GetString(reader.GetOrdinal("strUser2"));
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("strUser3")))
                                {
                                    item.strUser3 = reader.GetString(reader.GetOrdinal("strUser3"));
                                }
                                item.bAddWater = reader.GetBoolean(reader.GetOrdinal("bAddWater"));
                                if (!reader.IsDBNull(reader.GetOrdinal("strPotCode")))
                                {
                                    item.strPotCode = reader.GetString(reader.GetOrdinal("strPotCode"));
                                }
                                item.dwStdDispWt = reader.GetDouble(reader.GetOrdinal("dwStdDispWt"));
                                item.lDispFlag = reader.GetInt32(reader.GetOrdinal("lDispFlag"));

                                ((RecipeProxy)item).RecipeDetRepository = recipeDetRepository;

                                // Each item is added only after all of its columns have been read
                                // and its detail repository has been set.
                                items.Add(item);
                            }
                        }
                    }
                }
                catch (OleDbException ex)
                {
                    // Only OleDbException is caught and rethrown as a plain Exception, with the
                    // provider message behind the prefix "RecipeHead 10001:". Other exception
                    // types pass through unchanged.
                    throw new Exception("RecipeHead 10001:" + ex.Message);
                }
            }
            // Reached only when every row was read without error; the connection has already been
            // closed by then.
            return items;

        }

        /// <summary>
        /// Runs the same query limited by TOP 1 and returns one recipe, or null when no row matches
        /// the code and version. The query has no ORDER BY, so it does not fix which row is chosen
        /// when several rows share the code and version.
        /// </summary>
        public Recipe GetFirstRecord(string strCode, int lVersion)
        {
            Recipe item = null;
            // Built even when no row is found, and attached to the returned recipe when one is.
            IRecipeDetRepository recipeDetRepository = new RecipeDetRepository(_parameter);
            string sqlQuery = @"SELECT TOP 1 [strCode], [lVersion], [strName], [strSubstateCode], [strOperator], [strCustomer], [dwSampleWt], [dwLiquidRatio], [dwTotalWt], [dtModifyDate], [dwCostPerKg], [strUser1], [strUser2], [strUser3], [bAddWater], [strPotCode], [dwStdDispWt], [lDispFlag] FROM [RecipeHead] WHERE [strCode] = @strCode AND [lVersion] = @lVersion";
            using (var conn = new OleDbConnection(_connectionString))
            {
                try
                {
                    if (conn.State == System.Data.ConnectionState.Closed)
                    {
                        conn.Open();
                    }
                    using (var command = new OleDbCommand(sqlQuery, conn))
                    {
                        command.Parameters.Add("@strCode", System.Data.OleDb.OleDbType.VarChar).Value = strCode;
                        command.Parameters.Add("@lVersion", System.Data.OleDb.OleDbType.Integer).Value = lVersion;
                        using (OleDbDataReader reader = command.ExecuteReader())
                        {
                            // Each row read replaces item, so with TOP 1 the single row is kept;
                            // if no row is read, item stays null as the not-found result.
                            while (reader.Read())
                            {
                                item = new RecipeProxy();
                                item.strCode = reader.GetString(reader.GetOrdinal("strCode"));
                                item.lVersion = reader.GetInt32(reader.GetOrdinal("lVersion"));
                                if (!reader.IsDBNull(reader.GetOrdinal("strName")))
                                {
                                    item.strName = reader.GetString(reader.GetOrdinal("strName"));
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("strSubstateCode")))
                                {
                                    item.strSubstateCode = reader.GetString(reader.GetOrdinal("strSubstateCode"));
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("strOperator")))
                                {
                                    item.strOperator = reader.GetString(reader.GetOrdinal("strOperator"));
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("strCustomer")))
                                {
                                    item.strCustomer = reader.GetString(reader.GetOrdinal("strCustomer"));
                                }
                                item.dwSampleWt = reader.GetDouble(reader.GetOrdinal("dwSampleWt"));
                                item.dwLiquidRatio = reader.GetDouble(reader.GetOrdinal("dwLiquidRatio"));
                                item.dwTotalWt = reader.GetDouble(reader.GetOrdinal("dwTotalWt"));
                                item.dtModifyDate = reader.GetDateTime(reader.GetOrdinal("dtModifyDate"));
                                item.dwCostPerKg = (float)reader.GetDouble(reader.GetOrdinal("dwCostPerKg"));
                                if (!reader.IsDBNull(reader.GetOrdinal("strUser1")))
                                {
                                    item.strUser1 = reader.GetString(reader.GetOrdinal("strUser1"));
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("strUser2")))
                                {
                                    item.strUser2 = reader.GetString(reader.GetOrdinal("strUser2"));
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("strUser3")))
                                {
                                    item.strUser3 = reader.GetString(reader.GetOrdinal("strUser3"));
                                }
                                item.bAddWater = reader.GetBoolean(reader.GetOrdinal("bAddWater"));
                                if (!reader.IsDBNull(reader.GetOrdinal("strPotCode")))
                                {
                                    item.strPotCode = reader.GetString(reader.GetOrdinal("strPotCode"));
                                }
                                item.dwStdDispWt = reader.GetDouble(reader.GetOrdinal("dwStdDispWt"));
                                item.lDispFlag = reader.GetInt32(reader.GetOrdinal("lDispFlag"));
                                ((RecipeProxy)item).RecipeDetRepository = recipeDetRepository;
                            }
                        }
                    }
                }
                catch (OleDbException ex)
                {
                    // Same wrapping as FindByRecipeCode, but with code 10002 so that callers can
                    // tell which of the two queries failed.
                    throw new Exception("RecipeHead 10002:" + ex.Message);
                }
            }
            return item;
        }
    }
}
