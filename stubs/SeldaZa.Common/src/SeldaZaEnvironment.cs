// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System;

namespace SeldaZa
{
    public static class SeldaZaEnvironment
    {
        public static OSVersionInfo OSVersion { get; } = new OSVersionInfo();
    }

    public class OSVersionInfo
    {
        /// <summary>True on Windows Vista (NT 6.0) and later, whose UI font is Segoe UI.</summary>
        public bool IsModernOS
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6; }
        }
    }
}
