/*
 * Opens a URI scheme through its registered handler, then exits without waiting.
 */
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
            Process app = new Process();
            // A scheme name rather than an executable path.
            app.StartInfo.FileName = "bingsports:";
            app.Start();
        }
    }
}
