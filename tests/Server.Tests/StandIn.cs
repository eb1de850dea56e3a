/*
 * Starts the robot script under python3, unbuffered by -u, and blocks until the COM8 link file
 * appears. Before starting, it deletes any COM7, COM101 or COM8 files an earlier run left in the
 * working folder. Printed lines are collected under a lock from the OutputDataReceived event, and
 * Lines returns a copy taken under the same lock. Wait_for is the polling helper the other test
 * classes also use.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace Server.Tests
{
    // Runs stubs/robot/robot_standin.py in the test's working folder, where the library opens
    // COM7, COM101 and COM8, and keeps what it prints.
    public sealed class StandIn : IDisposable
    {
        private readonly Process process;
        private readonly List<string> lines = new List<string>();

        public StandIn(string arguments = "")
        {
            string script = Path.Combine(Repository_root(), "stubs", "robot", "robot_standin.py");
            foreach (string link in new[] { "COM7", "COM101", "COM8" })
            {
                // Deleting first means the wait below only succeeds on a link created by this run;
                // File.Delete does nothing when the file is absent.
                File.Delete(link);
            }
            process = Process.Start(new ProcessStartInfo("python3", "-u \"" + script + "\" " + arguments)
            {
                WorkingDirectory = Directory.GetCurrentDirectory(),
                RedirectStandardOutput = true,
            });
            process.OutputDataReceived += (sender, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            process.BeginOutputReadLine();
            // Uses Wait_for's default 5000 ms timeout.
            Wait_for(() => File.Exists("COM8"), "the stand-in's links");
        }

        public List<string> Lines
        {
            // Returns a copy, so callers can enumerate it while new lines arrive.
            get { lock (lines) return lines.ToList(); }
        }

        public static void Wait_for(Func<bool> condition, string what, int timeout_ms = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                // The condition is checked before the timeout, so a condition that is already true
                // returns at once; otherwise it is checked every 20 ms.
                if (watch.ElapsedMilliseconds > timeout_ms) throw new TimeoutException("Waited for " + what);
                Thread.Sleep(20);
            }
        }

        private static string Repository_root()
        {
            DirectoryInfo folder = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(folder.FullName, "Server.slnx"))) folder = folder.Parent;
            return folder.FullName;
        }

        public void Dispose()
        {
            // Kills the process only if it is still running, then waits until it has exited.
            if (!process.HasExited) process.Kill();
            process.WaitForExit();
        }
    }
}
