// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System;
using System.Diagnostics;
using Microsoft.VisualBasic.FileIO;

namespace SeldaZa.IOShell
{
    public static class FileOperations
    {
        /// <summary>Moves the files to the recycle bin (Windows) or the desktop's trash (gio); false when one could not be moved.</summary>
        public static bool MoveToRecycleBin(string[] filenames)
        {
            try
            {
                foreach (var filename in filenames)
                {
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    {
                        FileSystem.DeleteFile(filename, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                        continue;
                    }
                    using (var gio = Process.Start(new ProcessStartInfo("gio", "trash \"" + filename + "\"") { UseShellExecute = false }))
                    {
                        gio.WaitForExit();
                        if (gio.ExitCode != 0)
                            return false;
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
