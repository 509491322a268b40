/*
 * Reads recipe header fields from a per-machine Access database through OLE DB. The constructor
 * fixes the database path from the user's data drive and machine number. GetRecipeName and
 * GetPotSizeAndTransportFlag each open their own connection, run a parameterized query on
 * RecipeHead keyed by code and version, and dispose everything before returning. GetTransportFlag
 * and GetPotSize return fixed values without touching the database.
 */
using System.Data;
using System.Data.OleDb;
using System.Text;
using DalleTor.ObjectModel;

namespace AlroNor.DAL
{
    /// <summary>
    /// Looks up recipe header data in the machine's Recipe.mdb.
    /// </summary>
    public class RecipeRepository
    {
        private readonly string _connectionString;

        User user;

        public RecipeRepository(User user)
        {
            this.user = user;
            // The path is built once, so later changes to the user's drive or machine number do
            // not move it; for example DataDrive "D" and MachineNo 3 give
            // D:\MelroRia\Data\M3\Recipe.mdb.
            _connectionString = $@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={user.DataDrive}:\MelroRia\Data\M{user.MachineNo}\Recipe.mdb;Persist Security Info=true;User ID=Admin;Jet OLEDB:Database Locking Mode=0";
        }

        public bool GetTransportFlag(string code, int version)
        {
            return true;
        }

        public string GetRecipeName(string code, int version)
        {
            // Starting from the code means an unmatched recipe returns its code as the name, while
            // a matched row with a NULL strName returns an empty string.
            string name = code;

            string queryString = $@"SELECT strName FROM RecipeHead WHERE strCode = @strCode AND lVersion = @lVersion";

            using (var connection = new OleDbConnection(_connectionString))
            {
                connection.Open();
                using (var command = new OleDbCommand(queryString, connection))
                {
                    // OLE DB binds parameters by position, not by name, so these Add calls must
                    // stay in the same order as the placeholders in the query.
                    command.Parameters.Add("@strCode", OleDbType.VarChar).Value = code;
                    command.Parameters.Add("@lVersion", OleDbType.Integer).Value = version;
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // If several rows match, the last one read wins.
                            name = reader.IsDBNull(0) ? "" : reader.GetString(0);
                        }
                    }
                }
            }
            return name;
        }

        /// <summary>
        /// Returns "L" for every recipe without reading the database.
        /// </summary>
        public string GetPotSize(string code, int version)
        {
            return "L";
        }

        /// <summary>
        /// The pot size is read from the strOperator column; strName and strUser3 are selected but
        /// not read.
        /// </summary>
        public string GetPotSizeAndTransportFlag(string code, int version)
        {
            string size = string.Empty;

            string queryString = $@"SELECT strName, strOperator,strUser3 FROM RecipeHead WHERE strCode = @strCode AND lVersion = @lVersion";

            using (var connection = new OleDbConnection(_connectionString))
            {
                // A connection created on the line above is always Closed here, so this branch
                // always opens it.
                if (connection.State == ConnectionState.Closed)
                    connection.Open();
                using (var command = new OleDbCommand(queryString, connection))
                {
                    command.Parameters.Add("@strCode", OleDbType.VarChar).Value = code;
                    command.Parameters.Add("@lVersion", OleDbType.Integer).Value = version;
                    using (var reader = command.ExecuteReader())
                    {
                        // If more than one row matches, the last row wins; if none match, an empty
                        // string is returned.
                        while (reader.Read())
                        {
                            // Looking the column up by name keeps this read correct even if the
                            // SELECT list is reordered.
                            size = reader.IsDBNull(reader.GetOrdinal("strOperator")) ? "" : reader.GetString(reader.GetOrdinal("strOperator"));
                        }

                    }
                }
            }
            return size;
        }
    }
}
