using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>Tests that change the current folder run one at a time.</summary>
    [CollectionDefinition("cwd", DisableParallelization = true)]
    public class CwdCollection { }

    /// <summary>A fresh temporary working folder, made current for the test and removed after it.</summary>
    public sealed class WorkFolder : IDisposable
    {
        private readonly string previous = Directory.GetCurrentDirectory();
        public string Path { get; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ent-" + Guid.NewGuid().ToString("N"));

        public WorkFolder()
        {
            Directory.CreateDirectory(Path);
            Directory.SetCurrentDirectory(Path);
        }

        /// <summary>Makes an empty database named <paramref name="file"/> (as the program names it) from a schema.</summary>
        public string NewMdb(string schema, string file)
        {
            Repo.Run(System.IO.Path.Combine(Repo.Root, "stubs", "Jet", "newmdb"),
                "\"" + System.IO.Path.Combine(Repo.Root, "MelroRia", "Schema", schema + ".sql") + "\" \"" + file + "\"");
            return file;
        }

        /// <summary>Runs SQL on a database file through the sqlite3 shell.</summary>
        public string Sql(string file, string sql)
        {
            return Repo.Run("sqlite3", "-bail \"" + file + "\" \"" + sql.Replace("\"", "\\\"") + "\"");
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(previous);
            try { Directory.Delete(Path, true); } catch (IOException) { }
        }
    }

    public static class Repo
    {
        public static readonly string Root = Find();

        private static string Find()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "Enterprise.sln"))) folder = Path.GetDirectoryName(folder);
            return folder;
        }

        public static string Run(string file, string arguments)
        {
            var start = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0) throw new InvalidOperationException(file + " " + arguments + ": " + error);
                return output.Trim();
            }
        }
    }
}
