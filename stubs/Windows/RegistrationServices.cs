// Stands in for COM registration on Windows, which Mono does not implement: each COM-visible class
// of the assembly is entered under HKEY_CLASSES_ROOT\CLSID in Mono's own registry.
using System.Reflection;
using Microsoft.Win32;

namespace System.Runtime.InteropServices
{
    /// <summary>
    /// Unlike the .NET class, only public classes are filtered here, with no check for abstract
    /// types or a public parameterless constructor, and just Class, Assembly and CodeBase are
    /// written, without the mscoree.dll default value or ThreadingModel.
    /// </summary>
    public class RegistrationServices
    {
        static bool IsComVisible(Type type)
        {
            var attribute = (ComVisibleAttribute)Attribute.GetCustomAttribute(type, typeof(ComVisibleAttribute))
                ?? (ComVisibleAttribute)Attribute.GetCustomAttribute(type.Assembly, typeof(ComVisibleAttribute));
            return type.IsClass && type.IsPublic && (attribute == null || attribute.Value);
        }

        public bool RegisterAssembly(Assembly assembly, AssemblyRegistrationFlags flags)
        {
            bool registered = false;
            foreach (Type type in assembly.GetTypes())
            {
                if (!IsComVisible(type))
                {
                    continue;
                }
                using (RegistryKey key = Registry.ClassesRoot.CreateSubKey("CLSID\\{" + type.GUID + "}\\InprocServer32"))
                {
                    key.SetValue("Class", type.FullName);
                    key.SetValue("Assembly", assembly.FullName);
                    if ((flags & AssemblyRegistrationFlags.SetCodeBase) != 0)
                    {
                        key.SetValue("CodeBase", assembly.CodeBase);
                    }
                }
                registered = true;
            }
            return registered;
        }

        public bool UnregisterAssembly(Assembly assembly)
        {
            bool unregistered = false;
            foreach (Type type in assembly.GetTypes())
            {
                if (IsComVisible(type))
                {
                    Registry.ClassesRoot.DeleteSubKeyTree("CLSID\\{" + type.GUID + "}", false);
                    unregistered = true;
                }
            }
            return unregistered;
        }
    }
}
