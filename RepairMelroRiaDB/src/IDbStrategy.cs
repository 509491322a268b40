using System.Collections.Generic;

namespace RepairMelroRiaDB
{
    /// <summary>
    /// Interface for the table structure strategy
    /// </summary>
    interface IDbStrategy
    {
        /// <summary>
        /// The table names each strategy expects in its database.
        /// </summary>
        List<string> GetAllTableName();

        List<string> GetAllFieldName(string tableName);

        List<string> GetTableIndex(string tableName);

        List<string> GetOtherSQL();

        /// <summary>
        /// This may be null when a database has no legacy layout.
        /// </summary>
        List<string> GetAllOldFieldName(string tableName);
    }
}
