/*
 * Reads recipe header rows from a per-machine Access database and writes new, changed or removed
 * headers through a unit of work. Reads run at once on their own connection and hand back lazy
 * proxies that carry the detail repository. Add, Delete and Save only queue the recipe with the
 * unit of work. Later the unit of work calls back into the matching Persist method with its open
 * transaction, and that method builds and runs one parameterised command on the transaction's
 * connection. Every command binds its values by position, so the order of the parameters must
 * follow the order of the placeholders in its SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Text;
using DalleTor.Infrastructure;
using DalleTor.ObjectModel;

namespace DalleTor.DataAccess
{
    /// <summary>
    /// Implements <see cref="IRecipeRepository"/> interface
    /// </summary>
    public class RecipeRepository : IRecipeRepository, IUnitOfWorkRepository
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="RecipeRepository" /> class.
        /// </summary>
        /// <param name="user">User property.</param>
        /// <param name="recipeDetRepository">An object that allow interaction with ".../MelroRia/Data/Recipe.mdb" [RecipeDet]</param>
        /// <param name="unitOfWork">An object in order to use the persistence implementation of the repository.</param>
        public RecipeRepository(User user, IRecipeDetRepository recipeDetRepository, IUnitOfWork unitOfWork)
        {
            // The database path is built from the user's data drive letter and machine number, so
            // each machine reads and writes its own Recipe.mdb under that drive's MelroRia\Data
            // folder.
            _connectionString = string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}:\MelroRia\Data\M{1}\Recipe.mdb;Persist Security Info=true;User ID=Admin;", user.DataDrive, user.MachineNo);            
            // Given to every proxy that FindByPrimaryKey builds, so each returned recipe can reach
            // the detail repository without the caller supplying it.
            _recipeDetRepository = recipeDetRepository;
            // Add, Delete and Save pass this repository itself to the unit of work, so the unit of
            // work can call back into the Persist methods below.
            _unitOfWork = unitOfWork;
        }
        #endregion
        #region Private fields and strings

        /// <summary>
        /// Shared by reference with every recipe proxy this repository creates.
        /// </summary>
        private IRecipeDetRepository _recipeDetRepository;
        /// <summary>
        /// Holds the queued inserts, updates and deletes until the unit of work commits them.
        /// </summary>
        private readonly IUnitOfWork _unitOfWork;
        /// <summary>
        /// Only FindByPrimaryKey opens a connection from this string; the Persist methods use the
        /// connection of the transaction they are given.
        /// </summary>
        private readonly string _connectionString;

        /// The primary key of [RecipeHead] is composed of two parts: strCode and lVersion.
        private readonly string _FindByCodeSQL = @"SELECT [strCode], [lVersion], [strName], [strSubstateCode], [strOperator],
                                        [strCustomer], [dwSampleWt], [dwLiquidRatio], [dwTotalWt], [dtModifyDate], 
                                        [dwCostPerKg], [strUser1], [strUser2], [strUser3], [bAddWater], [strPotCode], 
                                        [dwStdDispWt] ,[lDispFlag] FROM [RecipeHead] 
                                        WHERE [strCode] = @strCode AND [lVersion] = @lVersion";

        /// <summary>
        /// The column list and the VALUES list are in the same order, and PersistCreationOf adds
        /// its parameters in that order too.
        /// </summary>
        private readonly string _InsertSQL = @"INSERT INTO [RecipeHead] ([strCode], [lVersion], [strName], [strSubstateCode], [strOperator],
                                    [strCustomer], [dwSampleWt], [dwLiquidRatio], [dwTotalWt], [dtModifyDate], 
                                    [dwCostPerKg], [strUser1], [strUser2], [strUser3], [bAddWater], [strPotCode],
                                    [dwStdDispWt] ,[lDispFlag]) 
                                    VALUES (@strCode, @lVersion, @strName, @strSubstateCode, @strOperator,
                                    @strCustomer, @dwSampleWt, @dwLiquidRatio, @dwTotalWt, @dtModifyDate,
                                    @dwCostPerKg, @strUser1, @strUser2, @strUser3, @bAddWater, @strPotCode,
                                    @dwStdDispWt ,@lDispFlag)";

        /// <summary>
        /// Removes only the header row in [RecipeHead] with the matching code and version.
        /// </summary>
        private readonly string _DeleteSQL = @"DELETE FROM [RecipeHead] WHERE [strCode] = @strCode AND [lVersion] = @lVersion";

        /// <summary>
        /// The parameters are added in the order of the SET list and then the key, because they
        /// bind by position.
        /// </summary>
        private readonly string _UpdateSQL = @"UPDATE [RecipeHead] SET [strName] = @strName, [strSubstateCode] = @strSubstateCode,
                                    [strOperator] = @strOperator, [strCustomer] = @strCustomer, [dwSampleWt] = @dwSampleWt,
                                    [dwLiquidRatio] = @dwLiquidRatio, [dwTotalWt] = @dwTotalWt, [dtModifyDate] = @dtModifyDate,
                                    [dwCostPerKg] = @dwCostPerKg, [strUser1] = @strUser1, [strUser2] = @strUser2, [strUser3] = @strUser3,
                                    [bAddWater] = @bAddWater, [strPotCode] = @strPotCode, [dwStdDispWt] = @dwStdDispWt,
                                    [lDispFlag] = @lDispFlag WHERE [strCode] = @strCode AND [lVersion] = @lVersion";
        #endregion
        #region Find Methods
               
        /// <summary>
        /// Finds the by primary key.
        /// </summary>
        /// <param name="code">The recipe code.</param>
        /// <param name="version">The recipe version.</param>
        /// <returns>Recipe object.</returns>
        public IEnumerable<Recipe> FindByPrimaryKey(string code, int version)
        {
            // The iterator body runs only when the caller starts to enumerate, so the database is
            // not touched until then. The connection is disposed when the enumeration ends or is
            // disposed early.
            using (OleDbConnection connection = new OleDbConnection(_connectionString))
            {
                // A connection that has just been created is always closed, so this check opens it
                // every time.
                if (connection.State == System.Data.ConnectionState.Closed)
                { connection.Open(); }

                using (OleDbCommand command = new OleDbCommand(_FindByCodeSQL, connection))
                {
                    // OleDb ignores the parameter names and binds by position, so code must come
                    // before version to match the WHERE clause.
                    command.Parameters.Add("@strCode", OleDbType.VarChar).Value = code;
                    command.Parameters.Add("@lVersion", OleDbType.Integer).Value = version;
                    // The reader stays open between yields, so the connection is held for as long
                    // as the caller keeps enumerating.
                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        // With both key parts in the WHERE clause there is at most one row, and an
                        // unknown code or version yields an empty sequence. Columns are looked up
                        // by name with GetOrdinal, so the SELECT order does not matter when
                        // reading.
                        while (reader.Read())
                        {
                            // Null columns get defaults: strings become "", numbers become 0,
                            // AddWater becomes false and ModifyDate becomes 1 January 1900. A
                            // column of another type makes the typed getter throw
                            // InvalidCastException.
                            Recipe recipe = new RecipeProxy
                            {
                                Code = reader.IsDBNull(reader.GetOrdinal("strCode")) ? "" : reader.GetString(reader.GetOrdinal("strCode")),
                                Version = reader.IsDBNull(reader.GetOrdinal("lVersion")) ? 0 : reader.GetInt32(reader.GetOrdinal("lVersion")),
                                Name = reader.IsDBNull(reader.GetOrdinal("strName")) ? "" : reader.GetString(reader.GetOrdinal("strName")),
                                SubstateCode = reader.IsDBNull(reader.GetOrdinal("strSubstateCode")) ? "" : reader.GetString(reader.GetOrdinal("strSubstateCode")),

                                Operator = reader.IsDBNull(reader.GetOrdinal("strOperator")) ? "" : reader.GetString(reader.GetOrdinal("strOperator")),
                                Customer = reader.IsDBNull(reader.GetOrdinal("strCustomer")) ? "" : reader.GetString(reader.GetOrdinal("strCustomer")),
                                SampleWt = reader.IsDBNull(reader.GetOrdinal("dwSampleWt")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwSampleWt")),
                                LiquidRatio = reader.IsDBNull(reader.GetOrdinal("dwLiquidRatio")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwLiquidRatio")),
                                TotalWt = reader.IsDBNull(reader.GetOrdinal("dwTotalWt")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwTotalWt")),
                                ModifyDate = reader.IsDBNull(reader.GetOrdinal("dtModifyDate")) ? new DateTime(1900, 1, 1) : reader.GetDateTime(reader.GetOrdinal("dtModifyDate")),
                                CostPerKg = reader.IsDBNull(reader.GetOrdinal("dwCostPerKg")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwCostPerKg")),
                                User1 = reader.IsDBNull(reader.GetOrdinal("strUser1")) ? "" : reader.GetString(reader.GetOrdinal("strUser1")),
                                User2 = reader.IsDBNull(reader.GetOrdinal("strUser2")) ? "" : reader.GetString(reader.GetOrdinal("strUser2")),
                                User3 = reader.IsDBNull(reader.GetOrdinal("strUser3")) ? "" : reader.GetString(reader.GetOrdinal("strUser3")),
                                AddWater = reader.IsDBNull(reader.GetOrdinal("bAddWater")) ? false : reader.GetBoolean(reader.GetOrdinal("bAddWater")),
                                PotCode = reader.IsDBNull(reader.GetOrdinal("strPotCode")) ? "" : reader.GetString(reader.GetOrdinal("strPotCode")),
                                StdDispWt = reader.IsDBNull(reader.GetOrdinal("dwStdDispWt")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwStdDispWt")),
                                DispFlag = reader.IsDBNull(reader.GetOrdinal("lDispFlag")) ? 0 : reader.GetInt32(reader.GetOrdinal("lDispFlag"))

                            };
                            (recipe as RecipeProxy).RecipeDetRepository = _recipeDetRepository;
                            // Each recipe is returned as soon as its row is read, before the next
                            // row is fetched.
                            yield return recipe;
                        }
                    }
                }

            }
        }

        #endregion

        #region Public Method


        /// <summary>
        /// Adds the specified recipe.
        /// </summary>
        /// <param name="recipe">The recipe.</param>
        public void Add(Recipe recipe)
        {            
            // Nothing is written here; the insert happens only when the unit of work commits and
            // calls PersistCreationOf with its transaction.
            _unitOfWork.RegisterNew(recipe, this);
        }

        /// <summary>
        /// Deletes the specified recipe.
        /// Register a recipe to the UnitOfWork with UnitOfWorkRepository class.
        /// </summary>
        /// <param name="recipe">The recipe.</param>
        public void Delete(Recipe recipe)
        {
            // The row stays in the database until the unit of work commits and calls
            // PersistDeletionOf.
            _unitOfWork.RegisterRemoved(recipe, this);
        }

        /// <summary>
        /// Saves the specified recipe.
        /// Register a recipe to the UnitOfWork with UnitOfWorkRepository class.
        /// </summary>
        /// <param name="recipe">The recipe.</param>
        public void Save(Recipe recipe)
        {
            // Only queues the recipe; the update runs later in PersistUpdateOf.
            _unitOfWork.RegisterAmended(recipe, this);
        }
        #endregion

        #region Unit of Work
        /// <summary>
        /// Called back by the unit of work to insert one recipe header inside the transaction it
        /// owns. The caller opens, commits or rolls back that transaction.
        /// </summary>
        public void PersistCreationOf(IAggregateRoot entity, System.Data.OleDb.OleDbTransaction transaction)
        {
            // step 1: transform back to the real type.
            Recipe recipe = entity as Recipe;

            // step 2: get a connection and enlist the transaction.
            OleDbConnection connection = transaction.Connection;
            // The command runs on the transaction's connection, so the insert commits or rolls
            // back together with the other queued changes.
            using (OleDbCommand command = new OleDbCommand(_InsertSQL, connection))
            {
                // OleDb refuses to run a command on a connection with a pending transaction unless
                // the command is given that transaction.
                command.Transaction = transaction;
                // The parameters are added in the same order as the INSERT column list, because
                // OleDb binds by position, not by name.
                command.Parameters.Add("@strCode", OleDbType.VarChar).Value = recipe.Code;
                command.Parameters.Add("@lVersion", OleDbType.Integer).Value = recipe.Version;
                command.Parameters.Add("@strName", OleDbType.VarChar).Value = recipe.Name;
                command.Parameters.Add("@strSubstateCode", OleDbType.VarChar).Value = recipe.SubstateCode;
                command.Parameters.Add("@strOperator", OleDbType.VarChar).Value = recipe.Operator;
                command.Parameters.Add("@strCustomer", OleDbType.VarChar).Value = recipe.Customer;
                command.Parameters.Add("@dwSampleWt", OleDbType.Double).Value = recipe.SampleWt;
                command.Parameters.Add("@dwLiquidRatio", OleDbType.Double).Value = recipe.LiquidRatio;
                command.Parameters.Add("@dwTotalWt", OleDbType.Double).Value = recipe.TotalWt;
                // The stored modify date is the time of persisting; any ModifyDate already on the
                // recipe is not written.
                command.Parameters.Add("@dtModifyDate", OleDbType.Date).Value = DateTime.Now;
                command.Parameters.Add("@dwCostPerKg", OleDbType.Double).Value = recipe.CostPerKg;
                command.Parameters.Add("@strUser1", OleDbType.VarChar).Value = recipe.User1;
                command.Parameters.Add("@strUser2", OleDbType.VarChar).Value = recipe.User2;
                command.Parameters.Add("@strUser3", OleDbType.VarChar).Value = recipe.User3;
                command.Parameters.Add("@bAddWater", OleDbType.Boolean).Value = recipe.AddWater;
                command.Parameters.Add("@strPotCode", OleDbType.VarChar).Value = recipe.PotCode;
                command.Parameters.Add("@dwStdDispWt", OleDbType.Double).Value = recipe.StdDispWt;
                command.Parameters.Add("@lDispFlag", OleDbType.Integer).Value = recipe.DispFlag;

                // The transaction's connection is normally open already; this opens it only if it
                // is closed.
                if (connection.State == System.Data.ConnectionState.Closed)
                { connection.Open(); }

                // If a row with the same code and version already exists, the database rejects the
                // insert and the OleDbException reaches the unit of work.
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Called back by the unit of work; updates the header of the same code and version on the
        /// transaction's connection.
        /// </summary>
        public void PersistUpdateOf(IAggregateRoot entity, System.Data.OleDb.OleDbTransaction transaction)
        {
            // If the entity is not a Recipe, the cast gives null and the first parameter line
            // throws NullReferenceException.
            Recipe recipe = entity as Recipe;

            // Uses the unit of work's connection, so this update is part of the same transaction
            // as the other queued changes.
            OleDbConnection connection = transaction.Connection;
            using (OleDbCommand command = new OleDbCommand(_UpdateSQL, connection))
            {
                command.Transaction = transaction;
                // From here down to lDispFlag the parameters follow the SET list exactly.
                command.Parameters.Add("@strName", OleDbType.VarChar).Value = recipe.Name;
                command.Parameters.Add("@strSubstateCode", OleDbType.VarChar).Value = recipe.SubstateCode;
                command.Parameters.Add("@strOperator", OleDbType.VarChar).Value = recipe.Operator;
                command.Parameters.Add("@strCustomer", OleDbType.VarChar).Value = recipe.Customer;
                command.Parameters.Add("@dwSampleWt", OleDbType.Double).Value = recipe.SampleWt;
                command.Parameters.Add("@dwLiquidRatio", OleDbType.Double).Value = recipe.LiquidRatio;
                command.Parameters.Add("@dwTotalWt", OleDbType.Double).Value = recipe.TotalWt;
                // The modify date is refreshed to the current time on every update, as it is on
                // insert.
                command.Parameters.Add("@dtModifyDate", OleDbType.Date).Value = DateTime.Now;
                command.Parameters.Add("@dwCostPerKg", OleDbType.Double).Value = recipe.CostPerKg;
                command.Parameters.Add("@strUser1", OleDbType.VarChar).Value = recipe.User1;
                command.Parameters.Add("@strUser2", OleDbType.VarChar).Value = recipe.User2;
                command.Parameters.Add("@strUser3", OleDbType.VarChar).Value = recipe.User3;
                command.Parameters.Add("@bAddWater", OleDbType.Boolean).Value = recipe.AddWater;
                command.Parameters.Add("@strPotCode", OleDbType.VarChar).Value = recipe.PotCode;
                command.Parameters.Add("@dwStdDispWt", OleDbType.Double).Value = recipe.StdDispWt;
                command.Parameters.Add("@lDispFlag", OleDbType.Integer).Value = recipe.DispFlag;
                // Code and version come last because the WHERE clause is at the end of the UPDATE
                // text.
                command.Parameters.Add("@strCode", OleDbType.VarChar).Value = recipe.Code;
                command.Parameters.Add("@lVersion", OleDbType.Integer).Value = recipe.Version;

                // Opens the connection only if the transaction's connection is closed.
                if (connection.State == System.Data.ConnectionState.Closed)
                { connection.Open(); }

                // If no row matches the code and version, the update changes nothing and no error
                // is raised, because the affected-row count is ignored.
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Called back by the unit of work to delete one recipe header inside its transaction.
        /// </summary>
        public void PersistDeletionOf(IAggregateRoot entity, System.Data.OleDb.OleDbTransaction transaction)
        {
            // step 1: transform back to the real type.
            Recipe recipe = entity as Recipe;

            // step 2: get a connection and enlist the transaction.
            OleDbConnection connection = transaction.Connection;
            // The command is bound to the transaction's connection, so the delete takes effect
            // only if the unit of work commits.
            using (OleDbCommand command = new OleDbCommand(_DeleteSQL, connection))
            {
                command.Transaction = transaction;
                // Code before version, matching the order of the WHERE clause in the DELETE text.
                command.Parameters.Add("@strCode", OleDbType.VarChar).Value = recipe.Code;
                command.Parameters.Add("@lVersion", OleDbType.Integer).Value = recipe.Version;

                // Opens the connection only if the transaction's connection is closed.
                if (connection.State == System.Data.ConnectionState.Closed)
                { connection.Open(); }

                // Deleting a recipe that is not in the table affects zero rows and raises no
                // error.
                command.ExecuteNonQuery();
            }
        }
        #endregion
    }
}
