/*
 * Launches a fixed protocol-style target as a new process, then returns without waiting for it.
 */
using System.Diagnostics;

namespace Launcher
{
    class Program
    {
        static void Main(string[] args)
        {
            Process runner = new Process();
            runner.StartInfo.FileName = "bingfinance:";
            runner.Start();
        }
    }
}
