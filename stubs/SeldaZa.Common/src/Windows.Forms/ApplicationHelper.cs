// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System;
using System.IO;
using System.Reflection;

namespace SeldaZa.Windows.Forms
{
    public static class ApplicationHelper
    {
        /// <summary>
        /// The program's data folder: a folder named after the program (the entry assembly) in the
        /// user's application data folder; it is made when missing.
        /// </summary>
        public static string CommonAppDataPath
        {
            get
            {
                string name = Assembly.GetEntryAssembly()?.GetName().Name ?? AppDomain.CurrentDomain.FriendlyName;
                string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), name);
                Directory.CreateDirectory(path);
                return path;
            }
        }
    }
}
