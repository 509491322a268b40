/*
 * Reads, inserts and deletes detail rows of the RecipeDet table in a per-machine Jet database,
 * keyed by recipe code and version. Reads and the code-and-version delete run at once on their own
 * connections. Add and Delete(RecipeDet) only hand the entity to the unit of work. The actual
 * INSERT or DELETE happens in PersistCreationOf or PersistDeletionOf, which run on the connection
 * of the transaction they are given, so several changes can commit together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

using DalleTor.ObjectModel;
using DalleTor.Infrastructure;


namespace DalleTor.DataAccess
{
    public class RecipeDetRepository : IRecipeDetRepository, IUnitOfWorkRepository
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly string _connectionString;
        /// <summary>
        /// Computes dwActConc as dwDispWt * dwRate / dwCalWt, with 0 when dwCalWt is 0. For
        /// example, a dispensed weight of 2, rate 50 and calibration weight 100 give 1.
        /// </summary>
        private readonly string _FindByCodeSQL = @"SELECT [strCode], [lVersion], [nSide], [lDetSeq], [bManualSel],
                                        [lBottNo], [strProdCode], [dwRate], [strUnit], [dwCalWt], 
                                        [dwStrength], [dwDispWt],
                                        IIF([dwCalWt] = 0,0,[dwDispWt]*[dwRate]/[dwCalWt]) AS [dwActConc] 
                                        FROM [RecipeDet]
                                        WHERE [strCode] = @strCode AND [lVersion] = @lVersion";
        /// <summary>
        /// Placeholders bind by position, so the twelve Parameters.Add calls in PersistCreationOf
        /// must follow this order. dwActConc is not stored; it is recomputed on every read.
        /// </summary>
        private readonly string _InsertSQL = @"INSERT INTO [RecipeDet] ([strCode], [lVersion], [nSide], [lDetSeq], [bManualSel],
                                    [lBottNo], [strProdCode], [dwRate], [strUnit], [dwCalWt], [dwStrength], [dwDispWt])                                         
                                    VALUES (@strCode, @lVersion, @nSide, @lDetSeq, @bManualSel,
                                    @lBottNo, @strProdCode, @dwRate, @strUnit, @dwCalWt, @dwStrength, @dwDispWt)";
        /// <summary>
        /// Matches on code and version only, so it removes every detail row of that recipe version.
        /// </summary>
        private readonly string _DeleteSQL = "DELETE FROM [RecipeDet] WHERE [strCode] = @strCode AND [lVersion] = @lVersion";


        /// <summary>
        /// The detail table lives in Recipe.mdb under the machine folder; the unit of work is kept
        /// for Add and Delete(RecipeDet).
        /// </summary>
        public RecipeDetRepository(User user, IUnitOfWork unitOfWork)
        {
            _connectionString = String.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}:\MelroRia\Data\M{1}\Recipe.mdb;"
                            + @"Persist Security Info=true;User ID=Admin;", user.DataDrive, user.MachineNo);
            _unitOfWork = unitOfWork;    
        }

        /// <summary>
        /// An iterator, so the query runs on enumeration and again on each new one; RecipeProxy
        /// caches this sequence rather than its rows. Returns an empty sequence when no row
        /// matches.
        /// </summary>
        public IEnumerable<RecipeDet> FindByPrimaryKey(string code, int version)
        {
            using (var connection = new OleDbConnection(_connectionString))
            {
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                using (var command = new OleDbCommand(_FindByCodeSQL, connection))
                {
                    // Code then version, matching the placeholder order in the WHERE clause.
                    command.Parameters.Add("@strCode", OleDbType.VarChar).Value = code;
                    command.Parameters.Add("@lVersion", OleDbType.Integer).Value = version;

                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // nSide must read as a 16-bit integer; NULL columns map to 0, an empty
                            // string or false.
                            yield return new RecipeDet()
                            {
                                Code = reader.IsDBNull(reader.GetOrdinal("strCode")) ? "" : reader.GetString(reader.GetOrdinal("strCode")),
                                Version = reader.IsDBNull(reader.GetOrdinal("lVersion")) ? 0 : reader.GetInt32(reader.GetOrdinal("lVersion")),
                                Side = reader.IsDBNull(reader.GetOrdinal("nSide")) ? 0 : reader.GetInt16(reader.GetOrdinal("nSide")),
                                Seq = reader.IsDBNull(reader.GetOrdinal("lDetSeq")) ? 0 : reader.GetInt32(reader.GetOrdinal("lDetSeq")),
                                ManualSel = reader.IsDBNull(reader.GetOrdinal("bManualSel")) ? false : reader.GetBoolean(reader.GetOrdinal("bManualSel")),
                                BottNo = reader.IsDBNull(reader.GetOrdinal("lBottNo")) ? 0 : reader.GetInt32(reader.GetOrdinal("lBottNo")),
                                ProdCode = reader.IsDBNull(reader.GetOrdinal("strProdCode")) ? "" : reader.GetString(reader.GetOrdinal("strProdCode")),
                                Rate = reader.IsDBNull(reader.GetOrdinal("dwRate")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwRate")),
                                Unit = reader.IsDBNull(reader.GetOrdinal("strUnit")) ? "" : reader.GetString(reader.GetOrdinal("strUnit")),
                                CalWt = reader.IsDBNull(reader.GetOrdinal("dwCalWt")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwCalWt")),
                                Strength = reader.IsDBNull(reader.GetOrdinal("dwStrength")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwStrength")),
                                DispWt = reader.IsDBNull(reader.GetOrdinal("dwDispWt")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwDispWt")),
                                ActConc = reader.IsDBNull(reader.GetOrdinal("dwActConc")) ? 0 : reader.GetDouble(reader.GetOrdinal("dwActConc")),
                            };
                        }
                    }
                }
            }
        }

        /// <summary>
        /// No database work here: the entity is handed to the unit of work together with this
        /// repository, whose PersistCreationOf performs the insert.
        /// </summary>
        public void Add(RecipeDet recipeDet)
        {
            _unitOfWork.RegisterNew(recipeDet, this);
        }
  
        public void Save(RecipeDet recipeDet)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Also only registers the entity; PersistDeletionOf later removes all rows sharing its
        /// code and version, not just this one detail.
        /// </summary>
        public void Delete(RecipeDet recipeDet)
        {
            _unitOfWork.RegisterRemoved(recipeDet, this);
        }

        /// <summary>
        /// Deletes immediately on its own connection, outside the unit of work and any transaction
        /// it holds.
        /// </summary>
        public void Delete(string code, int version)
        {
            using (var connection = new OleDbConnection(_connectionString))
            {
                using (var command = new OleDbCommand(_DeleteSQL, connection))
                {
                    command.Parameters.Add("@strCode", OleDbType.VarChar).Value = code;
                    command.Parameters.Add("@lVersion", OleDbType.Integer).Value = version;
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    command.ExecuteNonQuery();
                }
            }
        }
        #region IUnitOfWorkRepository Members

        /// <summary>
        /// Runs on the transaction's own connection, so the insert commits or rolls back with the
        /// unit of work's other changes. The as cast yields null for any entity that is not a
        /// RecipeDet, and the first property read then throws NullReferenceException.
        /// </summary>
        public void PersistCreationOf(IAggregateRoot entity, OleDbTransaction transaction)
        {
            RecipeDet recipeDet = entity as RecipeDet;
            var conn = transaction.Connection;
            using (var command = new OleDbCommand(_InsertSQL, conn))
            {
                // A command on a connection with a pending local transaction must be enlisted in
                // it, or execution throws InvalidOperationException.
                command.Transaction = transaction;
                command.Parameters.Add("@strCode", OleDbType.VarChar).Value = recipeDet.Code;
                command.Parameters.Add("@lVersion", OleDbType.Integer).Value = recipeDet.Version;
                command.Parameters.Add("@nSide", OleDbType.Integer).Value = recipeDet.Side;
                command.Parameters.Add("@lDetSeq", OleDbType.Integer).Value = recipeDet.Seq;
                command.Parameters.Add("@bManualSel", OleDbType.Boolean).Value = recipeDet.ManualSel;
                command.Parameters.Add("@lBottNo", OleDbType.Integer).Value = recipeDet.BottNo;
                command.Parameters.Add("@strProdCode", OleDbType.VarChar).Value = recipeDet.ProdCode;
                command.Parameters.Add("@dwRate", OleDbType.Double).Value = recipeDet.Rate;
                command.Parameters.Add("@strUnit", OleDbType.VarChar).Value = recipeDet.Unit;
                command.Parameters.Add("@dwCalWt", OleDbType.Double).Value = recipeDet.CalWt;
                command.Parameters.Add("@dwStrength", OleDbType.Double).Value = recipeDet.Strength;
                command.Parameters.Add("@dwDispWt", OleDbType.Double).Value = recipeDet.DispWt;

                if (conn.State == ConnectionState.Closed) conn.Open();
                command.ExecuteNonQuery();
            }
        }

        public void PersistUpdateOf(IAggregateRoot entity, OleDbTransaction transaction)
        {
            throw new NotImplementedException();
        }

        public void PersistDeletionOf(IAggregateRoot entity, OleDbTransaction transaction)
        {
            // Same cast as PersistCreationOf. Only Code and Version are used, so the entity's
            // other fields do not affect which rows are removed.
            RecipeDet recipeDet = entity as RecipeDet;
            var conn = transaction.Connection;
            using (var command = new OleDbCommand(_DeleteSQL, conn))
            {
                command.Transaction = transaction;
                command.Parameters.Add("@strCode", OleDbType.VarChar).Value = recipeDet.Code;
                command.Parameters.Add("@lVersion", OleDbType.Integer).Value = recipeDet.Version;

                if (conn.State == ConnectionState.Closed) conn.Open();
                command.ExecuteNonQuery();
            }
        }

        #endregion

    }
}
