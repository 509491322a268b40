// Stand-in for JRO (Jet and Replication Objects): JetEngine.CompactDatabase writes a compacted copy of a database
// (a SQLite file, see ../SqliteLayer.cs) to the destination, and fails if the destination exists, as JRO does.
using System;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace JRO
{
    public interface JetEngine
    {
        void CompactDatabase(string SourceConnection, string Destconnection);
    }

    public class JetEngineClass : JetEngine
    {
        private static string FileOf(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            object value;
            return builder.TryGetValue("Data Source", out value) ? Convert.ToString(value) : connectionString;
        }

        public virtual void CompactDatabase(string SourceConnection, string Destconnection)
        {
            // Only Data Source is read, so connection-string options that JRO honours, such as a
            // database password or engine type, have no effect in this stub.
            string source = FileOf(SourceConnection), destination = FileOf(Destconnection);
            if (!File.Exists(source)) throw new IOException("Could not find file '" + source + "'.");
            if (File.Exists(destination)) throw new IOException("Database already exists: '" + destination + "'.");
            var builder = new SqliteConnectionStringBuilder { DataSource = source, FailIfMissing = true };
            using (var connection = new SqliteConnection(builder.ConnectionString))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "VACUUM INTO @destination";
                    command.Parameters.Add(new SqliteParameter("@destination", destination));
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
