// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System;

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

            public string GetOSName()
            {
                return Environment.OSVersion.VersionString;
            }
        }
    }
}
