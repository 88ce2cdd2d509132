using System;

namespace Sims4TrayImporter
{
    /// <summary>
    /// The program's version, read from the assembly, and its links.
    /// </summary>
    static class AppInfo
    {
        public static Version Version
        {
            get { return typeof(AppInfo).Assembly.GetName().Version; }
        }

        public static string FullVersion
        {
            get { return Version.ToString(); }
        }

        public const string HomeUrl = "https://trayimporter.example/";

        public const string SupportUrl = "https://trayimporter.example/support";
    }
}
