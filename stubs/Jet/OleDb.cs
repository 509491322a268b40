// Stand-in for the Jet 4.0 OleDb provider: System.Data.OleDb with the members that the parts call, over SQLite
// (SqliteLayer.cs). "Data Source" is the .mdb file exactly as given, found without regard to case; placeholders
// (? and @name) are bound by position, as Jet binds them; TOP n and #m/d/yyyy# are rewritten for SQLite.
using System;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;
using StandIn.Data;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Boolean = 11,
        Char = 129,
        Date = 7,
        Double = 5,
        Integer = 3,
        VarChar = 200,
    }

    public sealed class OleDbException : DbException
    {
        public OleDbException(string message, Exception inner) : base(message, inner) { }
    }

    public sealed class OleDbConnection : LayerConnection
    {
        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        protected override string FileOf(string connectionString) { return Value(connectionString, "Data Source"); }
        internal override Exception Fail(string message, Exception inner) { return new OleDbException(message, inner); }
        protected override LayerTransaction Wrap(SqliteTransaction inner) { return new OleDbTransaction(this, inner); }
        protected override DbCommand CreateDbCommand() { return new OleDbCommand(null, this); }
        public new OleDbTransaction BeginTransaction() { return (OleDbTransaction)base.BeginTransaction(); }
    }

    public sealed class OleDbTransaction : LayerTransaction
    {
        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner) : base(connection, inner) { }
        public new OleDbConnection Connection { get { return (OleDbConnection)base.Connection; } }
    }

    public sealed class OleDbParameter : LayerParameter
    {
        public OleDbParameter() { }
        public OleDbParameter(string name, object value) { ParameterName = name; Value = value; }
        /// <summary>
        /// OleDbType is only stored here: binding never reads it and it is not tied to DbType,
        /// unlike OleDbParameter, where setting one sets the other and the type governs how the
        /// value is converted.
        /// </summary>
        public OleDbType OleDbType { get; set; }
    }

    public sealed class OleDbParameterCollection : LayerParameterCollection
    {
        public OleDbParameter Add(string name, OleDbType type)
        {
            var parameter = new OleDbParameter { ParameterName = name, OleDbType = type };
            Add(parameter);
            return parameter;
        }
        public OleDbParameter AddWithValue(string name, object value)
        {
            var parameter = new OleDbParameter(name, value);
            Add(parameter);
            return parameter;
        }
    }

    public sealed class OleDbCommand : LayerCommand
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand(string commandText, OleDbConnection connection) { CommandText = commandText; DbConnection = connection; }

        public new OleDbParameterCollection Parameters { get { return parameters; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        protected override DbParameter CreateDbParameter() { return new OleDbParameter(); }
        protected override bool Positional { get { return true; } }
        protected override string Rewrite(string sql) { return SqlText.TopToLimit(SqlText.JetDates(sql)); }
        protected override LayerReader Wrap(SqliteDataReader reader) { return new OleDbDataReader(reader); }
        public new OleDbDataReader ExecuteReader() { return (OleDbDataReader)base.ExecuteReader(); }
    }

    public sealed class OleDbDataReader : LayerReader
    {
        internal OleDbDataReader(SqliteDataReader inner) : base(inner) { }
    }

    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection) : this(new OleDbCommand(selectCommandText, selectConnection)) { }
    }
}
