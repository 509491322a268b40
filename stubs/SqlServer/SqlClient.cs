// Stand-in for SQL Server: System.Data.SqlClient with the members that the parts call, over SQLite
// (stubs/Jet/SqliteLayer.cs). "Data Source" (the server) is never reached: "Initial Catalog" names the database
// file <catalog>.mdf in the folder that the environment variable SQLSERVER_DATA_DIR gives (the current folder when
// it is unset). Parameters bind by name, as SQL Server binds them; TOP n and GETDATE() are rewritten for SQLite.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
using StandIn.Data;

namespace System.Data.SqlClient
{
    public sealed class SqlException : DbException
    {
        public SqlException(string message, Exception inner) : base(message, inner) { }
    }

    public sealed class SqlConnection : LayerConnection
    {
        public SqlConnection(string connectionString) { ConnectionString = connectionString; }

        protected override string FileOf(string connectionString)
        {
            string folder = Environment.GetEnvironmentVariable("SQLSERVER_DATA_DIR");
            return Path.Combine(string.IsNullOrEmpty(folder) ? "." : folder, Value(connectionString, "Initial Catalog") + ".mdf");
        }

        internal override Exception Fail(string message, Exception inner) { return new SqlException(message, inner); }
        protected override LayerTransaction Wrap(SqliteTransaction inner) { return new SqlTransaction(this, inner); }
        protected override DbCommand CreateDbCommand() { return new SqlCommand(null, this); }
    }

    public sealed class SqlTransaction : LayerTransaction
    {
        internal SqlTransaction(SqlConnection connection, SqliteTransaction inner) : base(connection, inner) { }
    }

    public sealed class SqlParameter : LayerParameter
    {
        public SqlDbType SqlDbType { get; set; }
    }

    public sealed class SqlParameterCollection : LayerParameterCollection
    {
        public SqlParameter Add(string parameterName, SqlDbType sqlDbType)
        {
            var parameter = new SqlParameter { ParameterName = parameterName, SqlDbType = sqlDbType };
            Add(parameter);
            return parameter;
        }
    }

    public sealed class SqlCommand : LayerCommand
    {
        private static readonly Regex GetDate = new Regex(@"\bGETDATE\s*\(\s*\)", RegexOptions.IgnoreCase);
        private readonly SqlParameterCollection parameters = new SqlParameterCollection();

        public SqlCommand(string cmdText, SqlConnection connection) { CommandText = cmdText; DbConnection = connection; }

        public new SqlParameterCollection Parameters { get { return parameters; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        protected override DbParameter CreateDbParameter() { return new SqlParameter(); }
        protected override bool Positional { get { return false; } }
        protected override string Rewrite(string sql) { return SqlText.TopToLimit(GetDate.Replace(sql, "datetime('now', 'localtime')")); }
        protected override LayerReader Wrap(SqliteDataReader reader) { return new SqlDataReader(reader); }
    }

    public sealed class SqlDataReader : LayerReader
    {
        internal SqlDataReader(SqliteDataReader inner) : base(inner) { }
    }
}
