using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
    public class ProgramTests : IDisposable
    {
        /// <summary>
        /// The parent of the test's base folder is taken as the folder holding the built .exe
        /// files, and stubs/apps is looked for beside it.
        /// </summary>
        static readonly string Output = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".."));
        readonly string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        string Cache
        {
            get { return Path.Combine(home, ".local", "share", "assembly", "RetroUIStartBand.dll"); }
        }

        // Mono keeps each registry key as a folder, its name in lower case.
        string Registration
        {
            get { return Path.Combine(home, "registry", "ClassesRoot", "clsid", "{5f0b8c3e-2a41-4d6e-9b7a-1c2d3e4f5a6b}"); }
        }

        public ProgramTests()
        {
            Directory.CreateDirectory(home);
        }

        public void Dispose()
        {
            Directory.Delete(home, true);
        }

        // Runs a program under mono as the README starts it, with its own home, registry and appdata.
        string Run(string program, string arguments)
        {
            var p = new Process();
            p.StartInfo.FileName = "mono";
            // Only the program path is quoted; arguments go through as given, so a test can pass
            // its own quotes.
            p.StartInfo.Arguments = "\"" + program + "\" " + arguments;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardOutput = true;
            var environment = p.StartInfo.EnvironmentVariables;
            // Programs in stubs/apps are found ahead of the system's ones.
            environment["PATH"] = Path.Combine(Output, "..", "stubs", "apps") + ":" + environment["PATH"];
            environment["HOME"] = home;
            // If it stayed set, LocalApplicationData would follow it out of home and Cache would
            // not match.
            environment.Remove("XDG_DATA_HOME");
            environment["MONO_REGISTRY_PATH"] = Path.Combine(home, "registry");
            // Makes Mono match paths case-insensitively and accept backslashes.
            environment["MONO_IOMAP"] = "all";
            environment["appdata"] = Path.Combine(home, "appdata");
            p.Start();
            // Output is read to the end before waiting, so a full pipe cannot stall the child
            // while WaitForExit blocks.
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }

        string CopyOutput()
        {
            // Files only are copied, not subfolders, so a test can delete or add files without
            // touching Output.
            string folder = Path.Combine(home, "app");
            Directory.CreateDirectory(folder);
            foreach (string file in Directory.GetFiles(Output))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }
            return folder;
        }

        [Theory]
        [InlineData("001_Launcher", "mailto:")]
        [InlineData("002_Launcher", "bingmaps:")]
        [InlineData("003_Launcher", "bingsports:")]
        [InlineData("004_Launcher", "bingweather:")]
        [InlineData("005_Launcher", "ms-windows-store:")]
        [InlineData("006_Launcher", "bingfinance:")]
        [InlineData("007_Launcher", "mschat:")]
        public void LauncherHandsItsUriToTheShell(string launcher, string uri)
        {
            Assert.Equal("opened " + uri + "\n", Run(Path.Combine(Output, launcher + ".exe"), ""));
        }

        [Fact]
        public void RMLauncherInstallsAndUninstallsTheBand()
        {
            string rmLauncher = Path.Combine(Output, "RMLauncher.exe");
            // An empty output counts as success; the band must then be in the cache and
            // registered.
            Assert.Equal("", Run(rmLauncher, "install"));
            Assert.True(File.Exists(Cache));
            string values = File.ReadAllText(Path.Combine(Registration, "inprocserver32", "values.xml"));
            Assert.Contains("RetroUIStartBand.StartBand", values);
            // The CodeBase value shows the band was registered with SetCodeBase from the output
            // folder.
            Assert.Contains("file://" + Output, values);

            Assert.Equal("", Run(rmLauncher, "uninstall"));
            Assert.False(File.Exists(Cache));
            // Uninstall must remove the whole CLSID key, not only InprocServer32.
            Assert.False(Directory.Exists(Registration));
        }

        [Theory]
        [InlineData("\" INSTALL \"", true)]
        [InlineData("", false)]
        [InlineData("remove", false)]
        public void RMLauncherTakesOneInstallOrUninstallWord(string arguments, bool installs)
        {
            string text = Run(Path.Combine(Output, "RMLauncher.exe"), arguments);
            // The error text is compared exactly, with no trailing newline.
            Assert.Equal(installs ? "" : "Invalid parameters specified.", text);
            Assert.Equal(installs, File.Exists(Cache));
        }

        [Fact]
        public void RMLauncherReportsAMissingBand()
        {
            // Only RMLauncher.exe is copied, so the band assembly is absent beside it.
            string folder = Path.Combine(home, "app");
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(Output, "RMLauncher.exe"), Path.Combine(folder, "RMLauncher.exe"));
            Assert.StartsWith("Error:", Run(Path.Combine(folder, "RMLauncher.exe"), "install"));
            Assert.False(Directory.Exists(Registration));
        }

        [Fact]
        public void StartLaunchInstallsEndsExplorerAndStartsTheSuite()
        {
            string folder = CopyOutput();
            string settings = Path.Combine(home, "appdata", "Garralor", "RetroUI");
            Directory.CreateDirectory(settings);
            File.WriteAllText(Path.Combine(settings, "enforce.ini"), "");
            // A copy of sleep named explorer stands for a running shell for 60 seconds; it must
            // end within 5 seconds, after StartLaunch runs.
            File.Copy("/bin/sleep", Path.Combine(home, "explorer"));
            Process explorer = Process.Start(Path.Combine(home, "explorer"), "60");

            // Splitting on newlines leaves an empty last element, so only the first line is
            // checked by position.
            string[] started = Run(Path.Combine(folder, "StartLaunch.exe"), "").Split('\n');

            Assert.True(explorer.WaitForExit(5000));
            Assert.True(File.Exists(Cache));
            Assert.True(Directory.Exists(Registration));
            // The display helper is waited for; the help tool and the start menu are not.
            Assert.Equal("started ShowRetroUI.exe", started[0]);
            Assert.Contains("started StartHelp.exe", started);
            Assert.Contains("started RetroUIStart.exe", started);
            Assert.False(File.Exists(Path.Combine(settings, "enforce.ini")));
        }

        [Fact]
        public void StartLaunchGoesOnWithoutHelpToolOrSettings()
        {
            string folder = CopyOutput();
            // No settings folder is created here either, and the two remaining programs must start
            // in this order.
            File.Delete(Path.Combine(folder, "StartHelp.exe"));
            string text = Run(Path.Combine(folder, "StartLaunch.exe"), "");
            Assert.Equal("started ShowRetroUI.exe\nstarted RetroUIStart.exe\n", text);
        }
    }
}
