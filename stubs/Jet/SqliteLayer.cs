// Stand-in: the SQLite machinery shared by the Jet (System.Data.OleDb) and SQL Server (System.Data.SqlClient)
// stand-ins. A database file is a SQLite file; commands, parameters, readers and transactions hand on to
// Mono.Data.Sqlite, and the given SQL's own dialect is rewritten here, never in the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace StandIn.Data
{
    public abstract class LayerConnection : DbConnection
    {
        internal SqliteConnection Inner;
        private string path;

        public override string ConnectionString { get; set; }
        public override string Database { get { return Path.GetFileNameWithoutExtension(path ?? ""); } }
        public override string DataSource { get { return path; } }
        /// <summary>
        /// Reports the SQLite library's version, not the server version that OleDbConnection and
        /// SqlConnection give.
        /// </summary>
        public override string ServerVersion { get { return "SQLite " + SqliteConnection.SQLiteVersion; } }
        public override ConnectionState State { get { return Inner == null ? ConnectionState.Closed : Inner.State; } }

        /// <summary>The database file that the connection string names.</summary>
        protected abstract string FileOf(string connectionString);
        internal abstract Exception Fail(string message, Exception inner);

        internal static string Value(string connectionString, string key)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            object value;
            return builder.TryGetValue(key, out value) ? Convert.ToString(value) : null;
        }

        /// <summary>The file as given, else the one in its folder whose name differs only in case, as Windows finds it.</summary>
        internal static string Find(string file)
        {
            if (File.Exists(file)) return file;
            string folder = Path.GetDirectoryName(file);
            folder = string.IsNullOrEmpty(folder) ? "." : folder;
            if (!Directory.Exists(folder)) return null;
            foreach (string candidate in Directory.GetFiles(folder))
                if (string.Equals(Path.GetFileName(candidate), Path.GetFileName(file), StringComparison.OrdinalIgnoreCase))
                    return candidate;
            return null;
        }

        public override void Open()
        {
            if (Inner != null) throw new InvalidOperationException("The connection is already open.");
            string file = FileOf(ConnectionString);
            path = Find(file);
            if (path == null) throw Fail("Could not find file '" + file + "'.", null);
            var builder = new SqliteConnectionStringBuilder { DataSource = path, FailIfMissing = true };
            Inner = new SqliteConnection(builder.ConnectionString);
            try { Inner.Open(); }
            catch (Exception e) { Inner = null; throw Fail(e.Message, e); }
        }

        public override void Close()
        {
            if (Inner != null) Inner.Dispose();
            Inner = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

        internal SqliteConnection Live()
        {
            if (Inner == null) throw new InvalidOperationException("The connection is not open.");
            return Inner;
        }

        protected abstract LayerTransaction Wrap(SqliteTransaction inner);

        /// <summary>
        /// The isolationLevel argument is ignored and every transaction gets SQLite's default,
        /// unlike OleDbConnection and SqlConnection, which pass the requested level on to the data
        /// source.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return Wrap(Live().BeginTransaction());
        }
    }

    public abstract class LayerTransaction : DbTransaction
    {
        internal readonly SqliteTransaction Inner;
        private readonly LayerConnection connection;

        protected LayerTransaction(LayerConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        protected override DbConnection DbConnection { get { return connection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }

        /// <summary>A transaction disposed without Commit is rolled back.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public abstract class LayerParameter : DbParameter
    {
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }
        public override void ResetDbType() { DbType = DbType.Object; }
    }

    public abstract class LayerParameterCollection : DbParameterCollection
    {
        private readonly List<DbParameter> items = new List<DbParameter>();

        public override int Count { get { return items.Count; } }
        public override object SyncRoot { get { return items; } }
        /// <summary>
        /// A null value is added as it is, where OleDbParameterCollection and
        /// SqlParameterCollection throw ArgumentNullException.
        /// </summary>
        public override int Add(object value) { items.Add((DbParameter)value); return items.Count - 1; }
        public override void AddRange(Array values) { foreach (object value in values) Add(value); }
        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains((DbParameter)value); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public override int IndexOf(object value) { return items.IndexOf((DbParameter)value); }
        public override int IndexOf(string parameterName) { return items.FindIndex(p => p.ParameterName == parameterName); }
        public override void Insert(int index, object value) { items.Insert(index, (DbParameter)value); }
        public override void Remove(object value) { items.Remove((DbParameter)value); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return items[index]; }
        /// <summary>
        /// A name that is not in the collection makes IndexOf return -1 and the list throw
        /// ArgumentOutOfRangeException, where the OleDb and SqlClient collections throw
        /// IndexOutOfRangeException.
        /// </summary>
        protected override DbParameter GetParameter(string parameterName) { return items[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { items[index] = value; }
        protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = value; }
    }

    public abstract class LayerCommand : DbCommand
    {
        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbTransaction DbTransaction { get; set; }
        /// <summary>
        /// Cancel and Prepare do nothing in this stub; OleDbCommand and SqlCommand try to cancel a
        /// running command and, on Prepare, throw InvalidOperationException when the connection is
        /// not open.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }

        /// <summary>Jet binds placeholders by position, SQL Server by name.</summary>
        protected abstract bool Positional { get; }
        /// <summary>The given SQL in SQLite's words.</summary>
        protected abstract string Rewrite(string sql);
        protected abstract LayerReader Wrap(SqliteDataReader reader);

        private LayerConnection Owner
        {
            get
            {
                var owner = DbConnection as LayerConnection;
                if (owner == null) throw new InvalidOperationException("The command has no connection.");
                return owner;
            }
        }

        private SqliteCommand Build()
        {
            SqliteCommand inner = Owner.Live().CreateCommand();
            var transaction = DbTransaction as LayerTransaction;
            if (transaction != null) inner.Transaction = transaction.Inner;
            string sql = Rewrite(CommandText ?? "");
            if (Positional)
            {
                var names = new List<string>();
                sql = SqlText.Placeholders(sql, names);
                for (int i = 0; i < names.Count; i++)
                {
                    object value = i < Parameters.Count ? Parameters[i].Value : null;
                    inner.Parameters.Add(new SqliteParameter("@p" + i, SqlText.Bindable(value)));
                }
            }
            else
            {
                foreach (DbParameter parameter in Parameters)
                {
                    string name = parameter.ParameterName.StartsWith("@") ? parameter.ParameterName : "@" + parameter.ParameterName;
                    inner.Parameters.Add(new SqliteParameter(name, SqlText.Bindable(parameter.Value)));
                }
            }
            inner.CommandText = sql;
            return inner;
        }

        private T Run<T>(Func<SqliteCommand, T> action, bool keep = false)
        {
            SqliteCommand inner = null;
            try
            {
                inner = Build();
                return action(inner);
            }
            catch (SqliteException e) { throw Owner.Fail(e.Message, e); }
            finally { if (!keep && inner != null) inner.Dispose(); }
        }

        public override int ExecuteNonQuery() { return Run(c => c.ExecuteNonQuery()); }
        public override object ExecuteScalar() { return Run(c => c.ExecuteScalar()); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Run(c => Wrap(c.ExecuteReader(behavior)), true);
        }
    }

    /// <summary>Hands every read on to SQLite's reader, whose field types follow the declared column types.</summary>
    public abstract class LayerReader : DbDataReader
    {
        private readonly SqliteDataReader inner;
        protected LayerReader(SqliteDataReader inner) { this.inner = inner; }

        public override object this[int ordinal] { get { return inner[ordinal]; } }
        public override object this[string name] { get { return inner[name]; } }
        public override int Depth { get { return inner.Depth; } }
        public override int FieldCount { get { return inner.FieldCount; } }
        public override bool HasRows { get { return inner.HasRows; } }
        public override bool IsClosed { get { return inner.IsClosed; } }
        public override int RecordsAffected { get { return inner.RecordsAffected; } }
        public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(inner.GetValue(ordinal)); }
        public override byte GetByte(int ordinal) { return Convert.ToByte(inner.GetValue(ordinal)); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return inner.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return inner.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(inner.GetValue(ordinal)); }
        public override double GetDouble(int ordinal) { return inner.GetDouble(ordinal); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this, true); }
        public override Type GetFieldType(int ordinal) { return inner.GetFieldType(ordinal); }
        public override float GetFloat(int ordinal) { return inner.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return inner.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return inner.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return inner.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return inner.GetInt64(ordinal); }
        public override string GetName(int ordinal) { return inner.GetName(ordinal); }
        public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
        public override DataTable GetSchemaTable() { return inner.GetSchemaTable(); }
        public override string GetString(int ordinal) { return inner.GetString(ordinal); }
        public override object GetValue(int ordinal) { return inner.GetValue(ordinal); }
        public override int GetValues(object[] values) { return inner.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }
        public override bool NextResult() { return inner.NextResult(); }
        public override bool Read() { return inner.Read(); }
        public override void Close() { inner.Close(); }
    }

    /// <summary>Rewrites of the given SQL.</summary>
    public static class SqlText
    {
        private static readonly Regex Top = new Regex(@"^(\s*SELECT\s+)TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
        private static readonly Regex JetDate = new Regex(@"#(\d{1,2})/(\d{1,2})/(\d{4})#");

        /// <summary>SELECT TOP n ... becomes SELECT ... LIMIT n.</summary>
        public static string TopToLimit(string sql)
        {
            Match match = Top.Match(sql);
            if (!match.Success) return sql;
            string rest = sql.Substring(match.Length).TrimEnd().TrimEnd(';');
            return match.Groups[1].Value + rest + " LIMIT " + match.Groups[2].Value;
        }

        /// <summary>Access's #m/d/yyyy# literals become the text form in which dates are stored.</summary>
        public static string JetDates(string sql)
        {
            // Only the date-only m/d/yyyy form is rewritten; a literal with a time part after the
            // year is left untouched and reaches SQLite as it is, though Jet accepts it.
            return JetDate.Replace(sql, m => "'" + new DateTime(int.Parse(m.Groups[3].Value), int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value))
                .ToString("yyyy-MM-dd HH:mm:ss") + "'");
        }

        /// <summary>
        /// Numbers the placeholders outside quotes: each ? is the next parameter, an @name the next one at its first use.
        /// </summary>
        public static string Placeholders(string sql, List<string> names)
        {
            var text = new StringBuilder();
            char quote = '\0';
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (quote != '\0')
                {
                    if (c == quote) quote = '\0';
                    text.Append(c);
                }
                else if (c == '\'' || c == '"' || c == '[')
                {
                    quote = c == '[' ? ']' : c;
                    text.Append(c);
                }
                else if (c == '?')
                {
                    names.Add("?");
                    text.Append("@p").Append(names.Count - 1);
                }
                else if (c == '@' && i + 1 < sql.Length && (char.IsLetterOrDigit(sql[i + 1]) || sql[i + 1] == '_'))
                {
                    int end = i + 1;
                    while (end < sql.Length && (char.IsLetterOrDigit(sql[end]) || sql[end] == '_')) end++;
                    string name = sql.Substring(i, end - i);
                    int index = names.IndexOf(name);
                    if (index < 0) { names.Add(name); index = names.Count - 1; }
                    text.Append("@p").Append(index);
                    i = end - 1;
                }
                else text.Append(c);
            }
            return text.ToString();
        }

        /// <summary>A parameter whose Value is null is not supplied, for Jet and SQL Server alike; DBNull.Value is NULL.</summary>
        public static object Bindable(object value)
        {
            if (value == null) throw new SqliteException("No value given for one or more required parameters.");
            return value;
        }
    }
}
