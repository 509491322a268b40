/*
 * Reads the detail lines of one recipe version from the per-machine Recipe.mdb. Both queries
 * select the same columns filtered by code and version, sort them by lDetSeq and compute an actual
 * concentration in SQL. Each row becomes a RecipeDetProxy that holds a ProductRepository built
 * from the same DBParameter. GetTopTenRecord differs from FindByRecipeCode only in its TOP 10
 * limit and its error code. Each call opens and disposes its own connection, and any
 * OleDbException is rethrown as a plain Exception whose message starts with the table name and a
 * code.
 */
#pragma warning disable IDE1006 // 命名樣式
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace CydeRen
{
    public class RecipeDetRepository : IRecipeDetRepository
    {
        /// <summary>
        /// Built once in the constructor and reused by every query. Each query opens a new
        /// connection with it, so no connection stays open between calls.
        /// </summary>
        private readonly string _connectionString;
        private readonly DBParameter _parameter;


        /// <summary>
        /// 建構子
        /// </summary>
        /// <param name="parameter"></param>
        public RecipeDetRepository(DBParameter parameter)
        {
            _parameter = parameter;
            // Recipe.mdb is per machine, in folder M{MachineNo} under the DataDriver drive, like
            // CPTSDUTL.mdb.
            _connectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}:\\MelroRia\\Data\\M{1}\\Recipe.mdb;Persist Security Info=true;User ID=Admin;", _parameter.DataDriver, _parameter.MachineNo);
        }


        #region Query

        /// <summary>
        /// Returns every line for the code and version, sorted by lDetSeq. If nothing matches, the
        /// result is an empty list, not null. The list is filled completely before it is returned,
        /// so the connection is already closed when callers enumerate it.
        /// </summary>
        public IEnumerable<RecipeDet> FindByRecipeCode(string recipeCode, int version)
        {
            List<RecipeDet> recipeDets = new List<RecipeDet>();
            // One repository is shared by every line returned. Each line still runs its own query
            // the first time its product name or type is read.
            IProductRepository productRepository = new ProductRepository(_parameter);
            string sqlCommand = string.Empty;

            // dwActConc is dwDispWt*dwRate/dwCalWt, and IIF returns 0 when dwCalWt is 0 so there
            // is no division by zero. For example, dwDispWt 2, dwRate 5 and dwCalWt 4 give 2*5/4 =
            // 2.5, while dwCalWt 0 gives 0.
            sqlCommand = "SELECT [strCode], [lVersion], [nSide], [lDetSeq], [bManualSel], [lBottNo]," +
                " [strProdCode], [dwRate], [strUnit], [dwCalWt], [dwStrength], [dwDispWt], IIF([dwCalWt] = 0,0,[dwDispWt]*[dwRate]/[dwCalWt]) AS [dwActConc]" +
                " FROM [RecipeDet]" +
                " WHERE  [strCode] = @strCode AND [lVersion] = @lVersion" +
                " ORDER BY [lDetSeq]";

            using (OleDbConnection conn = new OleDbConnection(_connectionString))
            {
                try
                {
                    // A newly created connection is always Closed, so Open always runs here.
                    if (conn.State == ConnectionState.Closed)
                    {
                        conn.Open();
                    }
                    using (OleDbCommand comm = new OleDbCommand(sqlCommand, conn))
                    {
                        // Added in placeholder order, because OLE DB matches parameters by
                        // position.
                        comm.Parameters.Add("@strCode", OleDbType.VarChar).Value = recipeCode;
                        comm.Parameters.Add("@lVersion", OleDbType.Integer).Value = version;

                        using (OleDbDataReader dr = comm.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                // The object is created as a RecipeDetProxy but held as the base
                                // RecipeDet. The cast that sets ProductRepository after the column
                                // reads depends on this concrete type, so it must not be replaced
                                // by a plain RecipeDet.
                                RecipeDet recipeDet = new RecipeDetProxy();
                                // None of these columns is checked for NULL, so a NULL in any of
                                // them makes its Get call throw.
                                recipeDet.strCode = dr.GetString(dr.GetOrdinal("strCode"));
                                recipeDet.lVersion = dr.GetInt32(dr.GetOrdinal("lVersion"));
                                // nSide is read with GetInt16 and lBottNo with GetInt32. Each must
                                // match its column type.
                                recipeDet.nSide = dr.GetInt16(dr.GetOrdinal("nSide"));
                                recipeDet.lDetSeq = dr.GetInt32(dr.GetOrdinal("lDetSeq"));
                                recipeDet.bManualSel = dr.GetBoolean(dr.GetOrdinal("bManualSel"));
                                recipeDet.lBottNo = dr.GetInt32(dr.GetOrdinal("lBottNo"));
                                recipeDet.strProdCode = dr.GetString(dr.GetOrdinal("strProdCode"));
                                recipeDet.dwRate = dr.GetDouble(dr.GetOrdinal("dwRate"));
                                recipeDet.strUnit = dr.GetString(dr.GetOrdinal("strUnit"));
                                recipeDet.dwCalWt = dr.GetDouble(dr.GetOrdinal("dwCalWt"));
                                recipeDet.dwStrength = dr.GetDouble(dr.GetOrdinal("dwStrength"));
                                recipeDet.dwDispWt = dr.GetDouble(dr.GetOrdinal("dwDispWt"));
                                recipeDet.dwActConc = dr.GetDouble(dr.GetOrdinal("dwActConc"));

                                ((RecipeDetProxy)recipeDet).ProductRepository = productRepository;
                                recipeDets.Add(recipeDet);

                            }
                        }
                    }
                    // The return is inside the using block, so the reader, command and connection
                    // are disposed as the method returns.
                    return recipeDets;

                }
                catch (OleDbException ex)
                {
                    // Only the message text of the OleDbException goes into the new exception,
                    // after the table name and code 10001. Other exception types pass through
                    // unchanged.
                    throw new Exception("RecipeDet 10001:" + ex.Message);

                }
            }

        }
        /// <summary>
        /// Reads at most ten lines of the recipe version, taken in lDetSeq order. Jet's TOP also
        /// keeps rows that tie on the ORDER BY column, so duplicate lDetSeq values at the tenth
        /// place can return more than ten lines.
        /// </summary>
        public IEnumerable<RecipeDet> GetTopTenRecord(string recipeCode, int version)
        {
            List<RecipeDet> recipeDets = new List<RecipeDet>();
            // This repository is separate from the one FindByRecipeCode creates, so proxies from
            // the two methods do not share it.
            IProductRepository productRepository = new ProductRepository(_parameter);
            string sqlCommand = string.Empty;

            // Ordered like FindByRecipeCode, so these are the first 10 lines by sequence.
            sqlCommand = "SELECT TOP 10 [strCode], [lVersion], [nSide], [lDetSeq], [bManualSel], [lBottNo]," +
                " [strProdCode], [dwRate], [strUnit], [dwCalWt], [dwStrength], [dwDispWt], IIF([dwCalWt] = 0,0,[dwDispWt]*[dwRate]/[dwCalWt]) AS [dwActConc]" +
                " FROM [RecipeDet]" +
                " WHERE  [strCode] = @strCode AND [lVersion] = @lVersion" +
                " ORDER BY [lDetSeq]";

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
                        comm.Parameters.Add("@strCode", OleDbType.VarChar).Value = recipeCode;
                        comm.Parameters.Add("@lVersion", OleDbType.Integer).Value = version;

                        using (OleDbDataReader dr = comm.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                // The column mapping repeats the one in FindByRecipeCode line for
                                // line. A change to the column list or types in one method must be
                                // made in the other as well, or the two methods will return
                                // different objects for the same rows.
                                RecipeDet recipeDet = new RecipeDetProxy();
                                recipeDet.strCode = dr.GetString(dr.GetOrdinal("strCode"));
                                recipeDet.lVersion = dr.GetInt32(dr.GetOrdinal("lVersion"));
                                recipeDet.nSide = dr.GetInt16(dr.GetOrdinal("nSide"));
                                recipeDet.lDetSeq = dr.GetInt32(dr.GetOrdinal("lDetSeq"));
                                recipeDet.bManualSel = dr.GetBoolean(dr.GetOrdinal("bManualSel"));
                                recipeDet.lBottNo = dr.GetInt32(dr.GetOrdinal("lBottNo"));
                                recipeDet.strProdCode = dr.GetString(dr.GetOrdinal("strProdCode"));
                                recipeDet.dwRate = dr.GetDouble(dr.GetOrdinal("dwRate"));
                                recipeDet.strUnit = dr.GetString(dr.GetOrdinal("strUnit"));
                                recipeDet.dwCalWt = dr.GetDouble(dr.GetOrdinal("dwCalWt"));
                                recipeDet.dwStrength = dr.GetDouble(dr.GetOrdinal("dwStrength"));
                                recipeDet.dwDispWt = dr.GetDouble(dr.GetOrdinal("dwDispWt"));
                                recipeDet.dwActConc = dr.GetDouble(dr.GetOrdinal("dwActConc"));

                                ((RecipeDetProxy)recipeDet).ProductRepository = productRepository;
                                recipeDets.Add(recipeDet);

                            }
                        }
                    }
                    // When no rows match, an empty list is returned, the same as in
                    // FindByRecipeCode.
                    return recipeDets;

                }
                catch (OleDbException ex)
                {
                    // Code 10002 marks a failure in the top-ten query, apart from 10001 in
                    // FindByRecipeCode.
                    throw new Exception("RecipeDet 10002:" + ex.Message);

                }
            }

        }
        #endregion


    }
#pragma warning restore IDE1006 // 命名樣式
}
