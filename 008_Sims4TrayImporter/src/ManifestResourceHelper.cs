using System.IO;
using System.Reflection;

namespace Sims4TrayImporter
{
    /// <summary>
    /// Reads resources embedded in an assembly.
    /// </summary>
    internal static class ManifestResourceHelper
    {
        public enum AssemblySource
        {
            MainAssembly
        }

        /// <summary>
        /// Opens the embedded resource "namespace.name" of the program's assembly (or of the given
        /// assembly); the namespace defaults to the assembly's name. Returns null when there is no
        /// such resource.
        /// </summary>
        public static Stream GetManifestResource(AssemblySource source, Assembly assembly, string ns, string name)
        {
            assembly = assembly ?? typeof(ManifestResourceHelper).Assembly;
            return assembly.GetManifestResourceStream((ns ?? assembly.GetName().Name) + "." + name);
        }
    }
}
