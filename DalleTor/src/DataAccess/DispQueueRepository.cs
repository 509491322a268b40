/*
 * Reads and writes rows of the Queue table in a per-workstation Jet database through OLE DB. Every
 * method opens its own connection from the string built in the constructor and disposes it before
 * returning, so no connection or transaction is shared between calls. Inserts take only the recipe
 * code, version, four water values and the water flag from the object. The remaining columns get
 * fixed literals, and the new row's lCode is read back into the object. FindQueueFlag then matches
 * on that code, recipe code and version to refresh Finish, and DeleteAllQueue empties the table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.ComponentModel;
using DalleTor.ObjectModel;


namespace DalleTor.DataAccess
{
    /// <summary>
    /// One instance targets one database file, fixed at construction from the user's drive, machine
    /// and workstation numbers.
    /// </summary>
    public class DispQueueRepository: IDispQueueRepository
    {
        private readonly string _connectionString;
        /// <summary>
        /// Both readers look columns up by name, so the order here does not matter, but every name
        /// must exist or GetOrdinal throws IndexOutOfRangeException.
        /// </summary>
        private readonly string _FindAllQueueSQL = @"SELECT [lCode], [strRecpCode], [lVersion], [strSides], [nFinish] ,[nOver], 
                                    [fWaterSide1], [fWaterSide2], [fWaterSide3], [fWaterSide4], [AddWater],
                                    [dwSide], [iType], [cSideSpec] FROM [Queue]";
        /// <summary>
        /// OLE DB ignores parameter names and binds the @ placeholders by position, so the
        /// Parameters.Add calls in both InsertQueue overloads must follow this order: recipe code,
        /// version, the four water sides, then AddWater. strSides, nFinish, nOver, dwSide, iType
        /// and cSideSpec are literals, so whatever those properties hold on the object is not
        /// stored.
        /// </summary>
        private readonly string _InsertSQL = @"INSERT INTO [Queue] ([strRecpCode], [lVersion], [strSides], [nFinish] ,[nOver], 
                                    [fWaterSide1], [fWaterSide2], [fWaterSide3], [fWaterSide4], [AddWater], 
                                    [dwSide], [iType], [cSideSpec]) VALUES (@strRecpCode, @lVersion, '1', 0, 0, 
                                    @fWaterSide1, @fWaterSide2, @fWaterSide3, @fWaterSide4, @AddWater, 1, 50, ' ')";
        /// <summary>
        /// Placeholders bind by position: lCode, then recipe code, then version, matching the Add
        /// order in FindQueueFlag.
        /// </summary>
        private readonly string _FindQueueFlagSQL = @"SELECT [lCode], [strRecpCode], [lVersion], [strSides], [nFinish] ,[nOver], 
                                            [fWaterSide1], [fWaterSide2], [fWaterSide3], [fWaterSide4], [AddWater],
                                            [dwSide], [iType], [cSideSpec] FROM [Queue]
                                            WHERE [lCode] = @lCode AND [strRecpCode] = @strRecpCode AND [lVersion] = @lVersion";
        /// <summary>
        /// Has no WHERE clause, so it removes every row in the Queue table.
        /// </summary>
        private readonly string _DeleteSQL = "DELETE FROM [Queue]";
        

        public DispQueueRepository(User user)
        {
            // Builds a path such as D:\MelroRia\Data\M3\Queue2.mdb from drive D, machine 3 and
            // workstation 2.
            _connectionString = String.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}:\MelroRia\Data\M{1}\Queue{2}.mdb;"
                + @"Persist Security Info=true;User ID=Admin;", user.DataDrive, user.MachineNo, user.WksNo);
        }

        /// <summary>
        /// An iterator: nothing touches the database until the caller starts enumerating, and the
        /// connection stays open while the caller walks the rows. Each fresh enumeration runs the
        /// query again. Stopping early closes the reader and connection through the using blocks
        /// once the enumerator is disposed.
        /// </summary>
        public IEnumerable<DispQueue> FindAllQueue()
        {
            using (var connection = new OleDbConnection(_connectionString))
            {

                using (var command = new OleDbCommand(_FindAllQueueSQL, connection))
                {
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }

                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // NULL columns become 0, an empty string or false instead of throwing.
                            // The typed getters do no conversion, so nOver must come back as a
                            // 16-bit integer and the other numeric columns as the types read here,
                            // or the read throws InvalidCastException.
                            yield return new DispQueue()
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

        /// <summary>
        /// Updates only the Finish property of the object passed in; every other column of the
        /// matching row is read but dropped. If no row matches, Finish keeps its old value; if
        /// several match, the last row read wins. Code must already hold the row's lCode, as
        /// written back by the insert methods.
        /// </summary>
        public void FindQueueFlag(DispQueue queue)
        {
            using (var connection = new OleDbConnection(_connectionString))
            {
                using (var command = new OleDbCommand(_FindQueueFlagSQL, connection))
                {
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }

                    // The command is newly created, so Clear has nothing to remove here.
                    command.Parameters.Clear();
                    command.Parameters.Add("@lCode", OleDbType.Integer).Value = queue.Code;
                    command.Parameters.Add("@strRecpCode", OleDbType.VarChar).Value = queue.RecipeCode;
                    command.Parameters.Add("@lVersion", OleDbType.Integer).Value = queue.Version;

                    using (OleDbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var dispQueue= new DispQueue()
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
                            queue.Finish = dispQueue.Finish;
                        }
                    }
                }
            }
        }

        // Insert Queue (single)
        public void InsertQueue(DispQueue dispQueue)
        {
            // Inserts one row on its own connection with no explicit transaction, so the row is
            // written as soon as ExecuteNonQuery returns.
            using (var connection = new OleDbConnection(_connectionString))
            {
                using (var command = new OleDbCommand(_InsertSQL, connection))
                {
                    command.Parameters.Add("@strRecpCode", OleDbType.VarChar).Value = dispQueue.RecipeCode;
                    command.Parameters.Add("@lVersion", OleDbType.Integer).Value = dispQueue.Version;
                    command.Parameters.Add("@fWaterSide1", OleDbType.Double).Value = dispQueue.WaterSide1;
                    command.Parameters.Add("@fWaterSide2", OleDbType.Double).Value = dispQueue.WaterSide2;
                    command.Parameters.Add("@fWaterSide3", OleDbType.Double).Value = dispQueue.WaterSide3;
                    command.Parameters.Add("@fWaterSide4", OleDbType.Double).Value = dispQueue.WaterSide4;
                    command.Parameters.Add("@AddWater", OleDbType.Boolean).Value = dispQueue.AddWater;
                    if (connection.State == ConnectionState.Closed)
                    {
                        connection.Open();
                    }
                    command.ExecuteNonQuery();

                    // Writes the generated code back, as the list overload does, so that
                    // FindQueueFlag can match the row.
                    command.CommandText = @"SELECT MAX([lCode]) FROM [QUEUE]";
                    // Runs on the same command and connection right after the insert and takes the
                    // largest lCode in the table as this row's code.
                    dispQueue.Code = Convert.ToInt32(command.ExecuteScalar());
                }
            }
        }

        // Insert Queue (multiple)
        public void InsertQueue(BindingList<DispQueue> dispQueueList)
        {
            // Opens one connection and one transaction for the whole list. Each item is inserted
            // and its code read back before the next one, so every object in the list gets its own
            // lCode. Commit runs only after the last item; if any insert throws, Commit is never
            // reached and disposing the connection leaves none of the rows committed. An empty
            // list commits an empty transaction.
            using (var connection = new OleDbConnection(_connectionString))
            {
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                OleDbTransaction tran = connection.BeginTransaction();
                foreach (var dispQueue in dispQueueList)
                {
                    // A new command per item, because CommandText is switched to the MAX query
                    // after each insert and would otherwise need resetting.
                    using (var command = new OleDbCommand(_InsertSQL, connection))
                    {
                        // A command on a connection with a pending local transaction must be
                        // enlisted in it, or executing it throws InvalidOperationException.
                        command.Transaction = tran;
                        command.Parameters.Clear();
                        command.Parameters.Add("@strRecpCode", OleDbType.VarChar).Value = dispQueue.RecipeCode;
                        command.Parameters.Add("@lVersion", OleDbType.Integer).Value = dispQueue.Version;
                        command.Parameters.Add("@fWaterSide1", OleDbType.Double).Value = dispQueue.WaterSide1;
                        command.Parameters.Add("@fWaterSide2", OleDbType.Double).Value = dispQueue.WaterSide2;
                        command.Parameters.Add("@fWaterSide3", OleDbType.Double).Value = dispQueue.WaterSide3;
                        command.Parameters.Add("@fWaterSide4", OleDbType.Double).Value = dispQueue.WaterSide4;
                        command.Parameters.Add("@AddWater", OleDbType.Boolean).Value = dispQueue.AddWater;
                        command.ExecuteNonQuery();

                        command.CommandText = @"SELECT MAX([lCode]) FROM [QUEUE]";
                        // The MAX query runs inside the same transaction, so it sees the
                        // uncommitted rows this loop has already added.
                        dispQueue.Code = Convert.ToInt32(command.ExecuteScalar());
                    }
                }
                tran.Commit();
            }
        }

        /// <summary>
        /// Empties the Queue table immediately, outside any transaction.
        /// </summary>
        public void DeleteAllQueue()
        {
            using (var connection = new OleDbConnection(_connectionString))
            {
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                using (var command = new OleDbCommand(_DeleteSQL, connection))
                {
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
