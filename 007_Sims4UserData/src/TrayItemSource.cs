/*
 * Refers to a tray item either by an already loaded TrayItem or by a file name. FileName falls
 * back to the item's own file name, and TrayItem opens the named file on first access and caches
 * the result for later calls.
 */
namespace Sims4.UserData
{
    public class TrayItemSource
    {
        string filename;
        TrayItem trayItem;

        public TrayItemSource(TrayItem trayItem)
        {
            this.trayItem = trayItem;
        }

        public TrayItemSource(string filename)
        {
            this.filename = filename;
        }

        public string FileName
        {
            get
            {
                if (filename == null && trayItem != null)
                    return trayItem.FileName;
                return filename;
            }
        }

        public TrayItem TrayItem
        {
            get
            {
                if (trayItem == null && filename != null)
                    trayItem = TrayItem.Open(filename);
                return trayItem;
            }
        }
    }
}
