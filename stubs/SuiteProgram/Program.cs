// Stands in for the suite's programs that StartLaunch starts and that are not in this repository
// (ShowRetroUI.exe, StartHelp.exe, RetroUIStart.exe): prints which of them was started.
using System;
using System.IO;
using System.Reflection;

namespace SuiteProgram
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("started " + Path.GetFileName(Assembly.GetEntryAssembly().Location));
        }
    }
}
