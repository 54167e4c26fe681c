/*
 * Starts a process whose file name is the mschat: URI, then returns.
 */
using System.Diagnostics;

namespace Launcher
{
    class Program
    {
        static void Main(string[] args)
        {
            Process app = new Process();
            app.StartInfo.FileName = "mschat:";
            app.Start();
        }
    }
}
