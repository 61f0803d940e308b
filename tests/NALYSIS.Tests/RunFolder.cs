using System;
using System.Diagnostics;
using System.IO;

namespace NALYSIS.Tests
{
    /// <summary>
    /// A fresh working folder for one test, as the start command makes it: the program's C:\NAlysisV2\... paths are file
    /// names in it under Mono, and the database is created from the shipped schema.
    /// </summary>
    public sealed class RunFolder : IDisposable
    {
        public static readonly string Root = FindRoot();
        public readonly string Path;
        public const string Database = "C:\\NAlysisV2\\NAlysis.db";
        private readonly string m_sOldDirectory = Environment.CurrentDirectory;
        private Process m_device;

        public RunFolder()
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "nalysis-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
            Environment.CurrentDirectory = Path;
            Sql(File.ReadAllText(System.IO.Path.Combine(Root, "src/NALYSIS/Database/NAlysis.sql")));
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(System.IO.Path.Combine(dir, "NALYSIS.csproj")))
                dir = System.IO.Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        /// <summary>Runs SQL on the run folder's database with the sqlite3 shell, as a user would put rows in by hand.</summary>
        public void Sql(string sql)
        {
            Process p = Start("sqlite3", "\"" + Database + "\"", sql);
            p.WaitForExit();
            Assert(p.ExitCode == 0, "sqlite3: " + p.StandardError.ReadToEnd());
        }

        /// <summary>Starts the device stand-in on ./COM1 and waits for its pty link.</summary>
        public void StartDevice(params string[] args)
        {
            m_device = Start("python3", System.IO.Path.Combine(Root, "stubs/Device/device.py") + " ./COM1 " + string.Join(" ", args), null);
            for (int i = 0; i < 100 && !File.Exists("COM1"); i++)
                System.Threading.Thread.Sleep(100);
            Assert(File.Exists("COM1"), "the device stand-in did not link ./COM1");
        }

        private Process Start(string file, string args, string stdin)
        {
            ProcessStartInfo psi = new ProcessStartInfo(file, args)
            {
                UseShellExecute = false, RedirectStandardInput = stdin != null, RedirectStandardError = true,
                RedirectStandardOutput = stdin == null, WorkingDirectory = Path
            };
            Process p = Process.Start(psi);
            if (stdin != null)
            {
                p.StandardInput.Write(stdin);
                p.StandardInput.Close();
            }
            return p;
        }

        private static void Assert(bool b, string message)
        {
            if (!b)
                throw new InvalidOperationException(message);
        }

        public void Dispose()
        {
            if (m_device != null && !m_device.HasExited)
            {
                Process.Start("kill", "-TERM " + m_device.Id).WaitForExit();
                m_device.WaitForExit(5000);
            }
            Environment.CurrentDirectory = m_sOldDirectory;
            try { Directory.Delete(Path, true); } catch (IOException) { }
        }
    }
}
