/*
 * Runs helper executables from the program's own directory in order: an install step it waits for,
 * then it kills the first explorer process, then a windowless step it waits for, then two optional
 * programs started only if their files exist. Before the last one it deletes a settings file under
 * roaming app data.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace StartLaunch
{
    class Program
    {
        static void Main(string[] args)
        {
            var p = new Process();
            p.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "\\RMLauncher.exe";
            p.StartInfo.Arguments=" install";
            p.Start();
            // Polls once a second so the install step ends before explorer is killed.
            while (!p.HasExited)
            {
                Thread.Sleep(1000);
            }

            var explorers = Process.GetProcessesByName("explorer");
            if (explorers.Length > 0)
            {
                // Only the first explorer process found is killed; if none is running, this block
                // is skipped.
                explorers[0].Kill();
                while (!explorers[0].HasExited)
                {
                    Thread.Sleep(1000);
                }
            }
            // Fixed five-second pause before the windowless step.
            Thread.Sleep(5000);
            var p2 = new Process();
            p2.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "\\ShowRetroUI.exe";
            p2.StartInfo.Arguments="";
            p2.StartInfo.CreateNoWindow = true;
            p2.StartInfo.UseShellExecute = false;
            p2.Start();
            p2.WaitForExit();

            var st = AppDomain.CurrentDomain.BaseDirectory + "\\StartHelp.exe";
            if (File.Exists(st))
            {
                var ps = new Process();
                ps.StartInfo.FileName = st;
                ps.Start();
            }
            
            if
                (File.Exists(Environment.ExpandEnvironmentVariables("%appdata%") +
                             "\\Garralor\\RetroUI\\enforce.ini"))
            {
                // Deletion errors are swallowed so the final launch still runs.
                try
                {
                    File.Delete(Environment.ExpandEnvironmentVariables("%appdata%") +
                                "\\Garralor\\RetroUI\\enforce.ini");
                }
                catch (Exception)
                {
                }
            }
            var ru = AppDomain.CurrentDomain.BaseDirectory + "\\RetroUIStart.exe";
            if (File.Exists(ru))
            {
                var pr = new Process();
                pr.StartInfo.FileName = ru;
                pr.Start();
            }

            
        }
    }
}
