/*
 * Opens the ms-windows-store: URI by starting a process for it and ignores any command-line
 * arguments.
 */
using System.Windows;

namespace Launcher
{
    class Program
    {
        static void Main(string[] args)
        {
            //Launch Windows Store (Reference: http://msdn.microsoft.com/en-us/library/windows/apps/jj206987.aspx)
            System.Diagnostics.Process app = new System.Diagnostics.Process();
            app.StartInfo.FileName = "ms-windows-store:";
            // Main does not wait for the started process before returning.
            app.Start();
        }
    }
}
