/*
 * Starts whatever handles the bingmaps: URI, then exits without waiting.
 */
using System.Diagnostics;
namespace Launcher
{
    class Program
    {
        static void Main(string[] args)
        {
            Process app = new Process();
            // A URI scheme, not an executable path.
            app.StartInfo.FileName = "bingmaps:";
            app.Start();
        }
    }
}
