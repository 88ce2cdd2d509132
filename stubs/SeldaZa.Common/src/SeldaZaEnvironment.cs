// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System;
using System.IO;
using System.Linq;

namespace SeldaZa
{
    public static class SeldaZaEnvironment
    {
        public static OSVersionInfo OSVersion { get; } = new OSVersionInfo();

        /// <summary>
        /// The running system, from Environment.OSVersion.
        /// </summary>
        public class OSVersionInfo
        {
            /// <summary>
            /// Windows Vista (NT 6) or later.
            /// </summary>
            public bool IsModernOS
            {
                get { return Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6; }
            }

            /// <summary>The system's name: PRETTY_NAME of /etc/os-release where there is one, else the runtime's OS string.</summary>
            public string GetOSName()
            {
                const string key = "PRETTY_NAME=";
                string line = File.Exists("/etc/os-release") ? File.ReadLines("/etc/os-release").FirstOrDefault(l => l.StartsWith(key)) : null;
                return line != null ? line.Substring(key.Length).Trim('"') : Environment.OSVersion.VersionString;
            }
        }
    }
}
