using System.Diagnostics;

namespace Launcher
{
    class Program
    {
        /// <summary>
        /// Launches Bing Sports App
        /// </summary>
        static void Main(string[] args)
        {
            Process start = new Process();
            // Default shell execution hands this link scheme to its registered app.
            start.StartInfo.FileName = "bingsports:";
            // Main returns at once; the started app is never awaited.
            start.Start();
        }
    }
}
