// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System;
using System.Diagnostics;
using System.IO;

namespace SeldaZa.IOShell
{
    /// <summary>Opens folders and addresses in the system's file browser or web browser.</summary>
    public static class Browse
    {
        public static void OpenFolder(string path)
        {
            Open(path);
        }

        /// <summary>Opens the folder with the files selected where the file browser can (Windows); elsewhere the folder opens.</summary>
        public static void OpenFolderAndSelectFiles(string path, string[] files)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT && files.Length > 0)
                Process.Start("explorer.exe", "/select,\"" + Path.Combine(path, files[0]) + "\"");
            else
                Open(path);
        }

        /// <summary>What OpenUrl does when the address cannot be opened.</summary>
        public enum HandleError
        {
            ShowMessage,
        }

        public static void OpenUrl(string url, HandleError handleError)
        {
            try
            {
                Open(url);
            }
            catch (Exception e)
            {
                new Windows.Forms.CustomMessageBox { ContentMessage = e.Message }.ShowMessage(null);
            }
        }

        static void Open(string target)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                Process.Start(target);
            else
                Process.Start(new ProcessStartInfo(Directory.Exists("/System/Library") ? "open" : "xdg-open", "\"" + target + "\"") { UseShellExecute = false });
        }
    }
}
