/*
 * Reads valve tolerance and accuracy rows from a per-machine Access database, either all rows or
 * one valve's. The path is fixed at construction from a User, so that User must be loaded first.
 * Both queries are iterators: nothing runs until enumeration, and each enumeration opens its own
 * connection and queries again.
 */
#region References

using System.Collections.Generic;
using System.Data.OleDb;
using DalleTor.ObjectModel;

#endregion

namespace DalleTor.DataAccess
{
    public class TolernAccurRepository : ITolernAccurRepository
    {
        /// <summary>
        /// Set once in the constructor; every query opens a new connection with it.
        /// </summary>
        private readonly string _connectionString;

        public TolernAccurRepository(User user)
        {
            // The database path is built from the user's data drive and machine number. For
            // example, drive "D" and machine 3 give D:\MelroRia\Data\M3\apprchtm.mdb.
            _connectionString = $@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={user.DataDrive}:\MelroRia\Data\M{user.MachineNo}\apprchtm.mdb;Persist Security Info=true;User ID=Admin;";
        }

        /// <summary>
        /// The column names here must match those passed to GetOrdinal below.
        /// </summary>
        private readonly string _FindByAll = @"SELECT [ValveNo], [Tolerance], [Accuracy] FROM [TolernAccur]";

        public IEnumerable<TolernAccur> GetAll()
        {
            // Because of yield return, the connection stays open from the first MoveNext until the
            // loop ends or the enumerator is disposed; leaving a foreach early disposes it.
            using (var connection = new OleDbConnection(_connectionString))
            {
                if (connection.State == System.Data.ConnectionState.Closed)
                {
                    connection.Open();
                }
                using (var command = new OleDbCommand(_FindByAll, connection))
                {
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // GetInt16 and GetFloat need ValveNo as a 16-bit integer column and
                            // the others as single-precision, or InvalidCastException is thrown;
                            // NULL ValveNo becomes -1, NULL Tolerance or Accuracy become 0.
                            yield return new TolernAccur
                            {
                                ValveNo = !reader.IsDBNull(reader.GetOrdinal("ValveNo")) ? reader.GetInt16(reader.GetOrdinal("ValveNo")) : -1,
                                Tolerance = !reader.IsDBNull(reader.GetOrdinal("Tolerance")) ? reader.GetFloat(reader.GetOrdinal("Tolerance")) : 0,
                                Accuracy = !reader.IsDBNull(reader.GetOrdinal("Accuracy")) ? reader.GetFloat(reader.GetOrdinal("Accuracy")) : 0
                            };
                        }
                    }
                }
            }
        }

        private readonly string _FindByValveNo = @"SELECT [ValveNo], [Tolerance], [Accuracy] FROM [TolernAccur] WHERE [ValveNo] = @ValveNo";

        public IEnumerable<TolernAccur> FindByValve(int valveNo)
        {
            using (var connection = new OleDbConnection(_connectionString))
            {
                if (connection.State == System.Data.ConnectionState.Closed)
                {
                    connection.Open();
                }
                using (var command = new OleDbCommand(_FindByValveNo, connection))
                {
                    // OLE DB binds parameters by position, so this one value fills the single
                    // WHERE placeholder; an unmatched valve number yields an empty sequence.
                    command.Parameters.Add("@ValveNo", OleDbType.Integer).Value = valveNo;

                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            yield return new TolernAccur
                            {
                                ValveNo = !reader.IsDBNull(reader.GetOrdinal("ValveNo")) ? reader.GetInt16(reader.GetOrdinal("ValveNo")) : -1,
                                Tolerance = !reader.IsDBNull(reader.GetOrdinal("Tolerance")) ? reader.GetFloat(reader.GetOrdinal("Tolerance")) : 0,
                                Accuracy = !reader.IsDBNull(reader.GetOrdinal("Accuracy")) ? reader.GetFloat(reader.GetOrdinal("Accuracy")) : 0
                            };
                        }
                    }
                }
            }
        }
    }
}
