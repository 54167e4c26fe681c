/*
 * Installs or uninstalls RetroUIStartBand.dll from this executable's folder, chosen by one
 * command-line argument. Install stores that folder in a machine-wide environment variable, adds
 * the DLL to the global assembly cache and registers it for COM; uninstall reverses the cache and
 * COM steps. Errors are printed, not thrown.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.EnterpriseServices;
using System.EnterpriseServices.Internal;
using System.IO;

namespace RMLauncher
{
    class Program
    {
        static void Main(string[] args)
        {
            // The argument is trimmed and lowercased, so " Install " also matches; no argument or
            // several arguments go to the invalid branch.
            if (args.Length == 1 && args[0].ToLower().Trim() == "uninstall")
            {
                try
                {
                    Publish p = new Publish();
                    p.GacRemove(AppDomain.CurrentDomain.BaseDirectory + "\\RetroUIStartBand.dll");

                    // Unregistering needs a loaded Assembly, so the DLL is loaded by path from the
                    // executable's folder.
                    Assembly assembly = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "\\RetroUIStartBand.dll");
                    RegistrationServices regasm = new RegistrationServices();
                    regasm.UnregisterAssembly(assembly);
                }
                catch (Exception er)
                {
                    // A null InnerException concatenates as an empty string.
                    Console.WriteLine("Error: " + er.InnerException + "\n" + er.Message + "\n" + er.Source);
                }
            }
            else if (args.Length == 1 && args[0].ToLower().Trim() == "install")
            {
                try
                {
                    //set the environment variable
                    string exepath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    System.Environment.SetEnvironmentVariable("RetroUIBase", exepath, EnvironmentVariableTarget.Machine);

                    //then you can do the GAC and registration
                    Publish p = new Publish();
                    p.GacInstall(AppDomain.CurrentDomain.BaseDirectory + "\\RetroUIStartBand.dll");

                    Assembly assembly = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "\\RetroUIStartBand.dll");
                    RegistrationServices regasm = new RegistrationServices();
                    // SetCodeBase records the DLL's file path in the COM registration.
                    regasm.RegisterAssembly(assembly, AssemblyRegistrationFlags.SetCodeBase);
                }
                catch (Exception er)
                {
                    Console.WriteLine("Error: " + er.InnerException + "\n" + er.Message + "\n" + er.Source);
                }
            }
            else
            {
                Console.Write("Invalid parameters specified.");
            }
        }
    }
}
