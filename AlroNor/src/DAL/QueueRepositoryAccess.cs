/*
 * Reads and writes queued recipe rows in a per-user OLE DB table named Queue. The constructor
 * fixes the connection string from a User. Each query method then opens its own connection, runs
 * one SQL statement and disposes the connection when it finishes. FetchAll and FindByKey are lazy
 * iterators that share one SELECT text and the same null-to-default mapping, so the database is
 * not touched until the caller starts enumerating. InsertQueue adds one row built only from
 * constants and SQL literals, not from arguments.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Text;
using DalleTor.ObjectModel;

namespace AlroNor.DAL
{
    public class QueueRepositoryAccess : IQueueRepository
    {
        private readonly string _connectionString;
        /// <summary>
        /// FetchAll uses this text as it is, and FindByKey appends a WHERE clause to it, so it must
        /// end at the table name with no trailing clause.
        /// </summary>
        private readonly string _FindAllQueueSQL = @"SELECT [lCode], [strRecpCode], [lVersion], [strSides], [nFinish] ,[nOver], 
                                    [fWaterSide1], [fWaterSide2], [fWaterSide3], [fWaterSide4], [AddWater],
                                    [dwSide], [iType], [cSideSpec] FROM [Queue]";

        /// <summary>
        /// Only seven values are parameters. strSides, nFinish, nOver, dwSide, iType and cSideSpec
        /// get fixed literals, and lCode is left out so the table supplies it.
        /// </summary>
        private readonly string _InsertSQL = @"INSERT INTO [Queue] ([strRecpCode], [lVersion], [strSides], [nFinish] ,[nOver], 
                                    [fWaterSide1], [fWaterSide2], [fWaterSide3], [fWaterSide4], [AddWater], 
                                    [dwSide], [iType], [cSideSpec]) VALUES (@strRecpCode, @lVersion, '1', 0, 0, 
                                    @fWaterSide1, @fWaterSide2, @fWaterSide3, @fWaterSide4, @AddWater, 1, 50, ' ')";

        /// <summary>
        /// user must not be null, and its properties are read only here. Later changes to the User
        /// object do not affect this repository. GetUserInfo in UserRepositoryAccess returns null
        /// when its table has no rows.
        /// </summary>
        public QueueRepositoryAccess(User user)
        {
            // Path is built from the user's drive, machine and workstation numbers; for example
            // drive D, machine 2, workstation 3 gives D:\MelroRia\Data\M2\Queue3.mdb.
            _connectionString = $@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={user.DataDrive}:\MelroRia\Data\M{user.MachineNo}\Queue{user.WksNo}.mdb;Persist Security Info=true;User ID=Admin;Jet OLEDB:Database Locking Mode=0";
        }

        public IEnumerable<WaitDispRecipe> FetchAll()
        {
            // Because this is an iterator, the connection opens on the first MoveNext, not when
            // FetchAll returns. It is disposed when enumeration ends or the enumerator is
            // disposed.
            using (var connection = new OleDbConnection(_connectionString))
            {
                // A freshly created connection is closed, so this check always opens it.
                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();
                using (var command = new OleDbCommand(_FindAllQueueSQL, connection))
                {
                    // While the connection has a pending local transaction, the command must have
                    // its Transaction set, otherwise ExecuteReader throws.
                    var transaction = connection.BeginTransaction();
                    command.Transaction = transaction;
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Each NULL column becomes a default: 0 for numbers, an empty string
                            // for text and false for AddWater. For example, a row with only lCode
                            // 7 set yields Code 7 with every other field empty, zero or false. The
                            // typed getters do no conversion, so nOver must be stored as a 16-bit
                            // integer and the other numeric columns in exactly the types read
                            // here.
                            yield return new WaitDispRecipe
                            {
                                Code = reader.IsDBNull(reader.GetOrdinal("lCode")) ? 0 : reader.GetInt32(reader.GetOrdinal("lCode")),
                                RecipeCode = reader.IsDBNull(reader.GetOrdinal("strRecpCode")) ? "" : reader.GetString(reader.GetOrdinal("strRecpCode")),
                                Version = reader.IsDBNull(reader.GetOrdinal("lVersion")) ? 0 : reader.GetInt32(reader.GetOrdinal("lVersion")),
                                Sides = reader.IsDBNull(reader.GetOrdinal("strSides")) ? "" : reader.GetString(reader.GetOrdinal("strSides")),
                                Finish = reader.IsDBNull(reader.GetOrdinal("nFinish")) ? 0 : reader.GetInt32(reader.GetOrdinal("nFinish")),
                                Over = reader.IsDBNull(reader.GetOrdinal("nOver")) ? 0 : reader.GetInt16(reader.GetOrdinal("nOver")),
                                WaterSide1 = reader.IsDBNull(reader.GetOrdinal("fWaterSide1")) ? 0 : reader.GetDouble(reader.GetOrdinal("fWaterSide1")),
                                WaterSide2 = reader.IsDBNull(reader.GetOrdinal("fWaterSide2")) ? 0 : reader.GetDouble(reader.GetOrdinal("fWaterSide2")),
                                WaterSide3 = reader.IsDBNull(reader.GetOrdinal("fWaterSide3")) ? 0 : reader.GetDouble(reader.GetOrdinal("fWaterSide3")),
                                WaterSide4 = reader.IsDBNull(reader.GetOrdinal("fWaterSide4")) ? 0 : reader.GetDouble(reader.GetOrdinal("fWaterSide4")),
                                AddWater = reader.IsDBNull(reader.GetOrdinal("AddWater")) ? false : reader.GetBoolean(reader.GetOrdinal("AddWater")),
                                Side = reader.IsDBNull(reader.GetOrdinal("dwSide")) ? 0 : reader.GetInt32(reader.GetOrdinal("dwSide")),
                                Type = reader.IsDBNull(reader.GetOrdinal("iType")) ? 0 : reader.GetInt32(reader.GetOrdinal("iType")),
                                SideSpec = reader.IsDBNull(reader.GetOrdinal("cSideSpec")) ? "" : reader.GetString(reader.GetOrdinal("cSideSpec")),
                            };
                        }
                    }
                    // This commit is reached only after the reader is exhausted. If the caller
                    // stops enumerating early, the connection is disposed without it.
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Returns the matching rows; nothing when no row has that queue code.
        /// </summary>
        public IEnumerable<WaitDispRecipe> FindByKey(int queueCode)
        {
            using (var connection = new OleDbConnection(_connectionString))
            {
                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();
                // Unlike FetchAll, this starts no transaction, so the command needs no
                // Transaction. FindByKey is not declared on IQueueRepository and is reachable only
                // through this class.
                using (var command = new OleDbCommand(_FindAllQueueSQL + " WHERE [lCode] = @lCode", connection))
                {
                    // OLE DB binds parameters by position, not by name; this single parameter
                    // matches the one placeholder appended above.
                    command.Parameters.Add("@lCode", OleDbType.Integer).Value = queueCode;
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Same mapping as FetchAll, so a change to any column read must be
                            // made in both places.
                            yield return new WaitDispRecipe
                            {
                                Code = reader.IsDBNull(reader.GetOrdinal("lCode")) ? 0 : reader.GetInt32(reader.GetOrdinal("lCode")),
                                RecipeCode = reader.IsDBNull(reader.GetOrdinal("strRecpCode")) ? "" : reader.GetString(reader.GetOrdinal("strRecpCode")),
                                Version = reader.IsDBNull(reader.GetOrdinal("lVersion")) ? 0 : reader.GetInt32(reader.GetOrdinal("lVersion")),
                                Sides = reader.IsDBNull(reader.GetOrdinal("strSides")) ? "" : reader.GetString(reader.GetOrdinal("strSides")),
                                Finish = reader.IsDBNull(reader.GetOrdinal("nFinish")) ? 0 : reader.GetInt32(reader.GetOrdinal("nFinish")),
                                Over = reader.IsDBNull(reader.GetOrdinal("nOver")) ? 0 : reader.GetInt16(reader.GetOrdinal("nOver")),
                                WaterSide1 = reader.IsDBNull(reader.GetOrdinal("fWaterSide1")) ? 0 : reader.GetDouble(reader.GetOrdinal("fWaterSide1")),
                                WaterSide2 = reader.IsDBNull(reader.GetOrdinal("fWaterSide2")) ? 0 : reader.GetDouble(reader.GetOrdinal("fWaterSide2")),
                                WaterSide3 = reader.IsDBNull(reader.GetOrdinal("fWaterSide3")) ? 0 : reader.GetDouble(reader.GetOrdinal("fWaterSide3")),
                                WaterSide4 = reader.IsDBNull(reader.GetOrdinal("fWaterSide4")) ? 0 : reader.GetDouble(reader.GetOrdinal("fWaterSide4")),
                                AddWater = reader.IsDBNull(reader.GetOrdinal("AddWater")) ? false : reader.GetBoolean(reader.GetOrdinal("AddWater")),
                                Side = reader.IsDBNull(reader.GetOrdinal("dwSide")) ? 0 : reader.GetInt32(reader.GetOrdinal("dwSide")),
                                Type = reader.IsDBNull(reader.GetOrdinal("iType")) ? 0 : reader.GetInt32(reader.GetOrdinal("iType")),
                                SideSpec = reader.IsDBNull(reader.GetOrdinal("cSideSpec")) ? "" : reader.GetString(reader.GetOrdinal("cSideSpec")),
                            };
                        }
                    }
                }
            }
        }

        public void InsertQueue()
        {
            using (var connection = new OleDbConnection(_connectionString))
            {
                if (connection.State == System.Data.ConnectionState.Closed)
                    connection.Open();
                using (var command = new OleDbCommand(_InsertSQL, connection))
                {
                    var transaction = connection.BeginTransaction();
                    command.Transaction = transaction;

                    // These Add calls must stay in the same order as the placeholders in
                    // _InsertSQL, because OLE DB binds by position. Every value is a constant, so
                    // each call inserts the same row apart from what the table supplies for lCode.
                    command.Parameters.Add("@strRecpCode", OleDbType.VarChar).Value = "LLLLLLLL";
                    command.Parameters.Add("@lVersion", OleDbType.Integer).Value = 0;
                    command.Parameters.Add("@fWaterSide1", OleDbType.Double).Value = 0;
                    command.Parameters.Add("@fWaterSide2", OleDbType.Double).Value = 0;
                    command.Parameters.Add("@fWaterSide3", OleDbType.Double).Value = 0;
                    command.Parameters.Add("@fWaterSide4", OleDbType.Double).Value = 0;
                    command.Parameters.Add("@AddWater", OleDbType.Boolean).Value = false;

                    // If ExecuteNonQuery throws, Commit is skipped and disposing the connection
                    // leaves the insert uncommitted.
                    command.ExecuteNonQuery();
                    transaction.Commit();
                }
            }
        }
    }
}
