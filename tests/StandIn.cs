using System;
using System.Diagnostics;
using System.IO;

namespace Tests
{
    /// <summary>
    /// Runs the device stand-in (stubs/ZnifferStandIn) on a free loopback port for one test.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        readonly Process process;

        public string Address { get; private set; }

        public static string RepositoryFile(string path)
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, path)))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, path);
        }

        public StandIn(string framesFile = null)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono",
                "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZnifferStandIn.exe") + "\" 0 \""
                + (framesFile ?? RepositoryFile("stubs/ZnifferStandIn/frames.txt")) + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            process = Process.Start(start);
            Address = "socket:///" + process.StandardOutput.ReadLine().Replace("Listening on ", "");
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }
}
