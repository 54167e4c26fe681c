/*
 * Asks the operating system to open the bare "mailto:" URI, normally the default mail program,
 * without waiting.
 */
namespace Launcher
{
    class Program
    {
        static void Main(string[] args)
        {
            System.Diagnostics.Process app = new System.Diagnostics.Process();
            app.StartInfo.FileName="mailto:";
            app.Start();
        }
    }
}
