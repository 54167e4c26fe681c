using System.Diagnostics;
namespace Launcher
{
    class Program
    {
        static void Main(string[] args)
        {
            Process Application = new Process();
            // A URI scheme, not a file; Windows hands it to its registered protocol handler.
            Application.StartInfo.FileName = "bingmaps:";
            Application.Start();
        }
    }
}
