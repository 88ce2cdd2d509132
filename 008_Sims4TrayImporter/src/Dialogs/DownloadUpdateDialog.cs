using System;

namespace Sims4TrayImporter.Dialogs
{
    /// <summary>
    /// Plain property bag for a download's source, destination, error and cancelled flag.
    /// </summary>
    class DownloadUpdateDialog
    {
        public string Source { get; set; }
        public string Destination { get; set; }
        public Object Error { get; set; }
        public bool Cancelled { get; set; }
    }
}
