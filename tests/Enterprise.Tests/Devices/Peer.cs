using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;

namespace Enterprise.Tests
{
    // Starts a peer of stubs/serial in a folder of its own and opens the port it makes there.
    sealed class Peer : IDisposable
    {
        private readonly Process process;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "peer-" + Guid.NewGuid().ToString("N"));
        public readonly SerialPort Port;

        public Peer(string script, string arguments)
        {
            Directory.CreateDirectory(folder);
            var start = new ProcessStartInfo("python3", Path.Combine(Repo.Root, "stubs", "serial", script) + " " + arguments)
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(folder, "registry");
            process = Process.Start(start);
            Port = new SerialPort(Path.Combine(folder, Log().Split(' ')[0])) { ReadTimeout = 5000 };
            Port.Open();
        }

        // The next line the peer printed: the requests it took, one a line.
        public string Log()
        {
            return process.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            Port.Close();
            process.Kill();
            process.WaitForExit();
            Directory.Delete(folder, true);
        }
    }
}
