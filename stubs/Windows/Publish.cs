// Stands in for the global assembly cache of Windows (System.EnterpriseServices' Publish), which Mono
// does not implement: the cache is the folder "assembly" under the local application data folder.
using System.IO;
using System.Reflection;

namespace System.EnterpriseServices.Internal
{
    public class Publish
    {
        static string CachePath(string assemblyPath)
        {
            string cache = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "assembly");
            return Path.Combine(cache, AssemblyName.GetAssemblyName(assemblyPath).Name + ".dll");
        }

        public void GacInstall(string assemblyPath)
        {
            string target = CachePath(assemblyPath);
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(assemblyPath, target, true);
        }

        public void GacRemove(string assemblyPath)
        {
            File.Delete(CachePath(assemblyPath));
        }
    }
}
