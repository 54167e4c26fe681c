/*
 * Launches the bingweather: protocol target, then exits.
 */
using System.Diagnostics;

namespace Launcher
{
    class Program
    {
        static void Main(string[] args)
        {
            Process app = new Process();
            app.StartInfo.FileName = "bingweather:";//开启微软天气，可以加参数
            // Main does not wait, so it ends right after launching.
            app.Start();
        }
    }
}
