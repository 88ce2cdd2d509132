// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System.ComponentModel;
using System.Windows.Forms;

namespace SeldaZa.Windows.Forms
{
    /// <summary>
    /// A folder picker that asks FolderOk before it accepts a folder: a handler that cancels the
    /// event keeps the picker open for another choice.
    /// </summary>
    public class SelectFolderDialog : Component
    {
        public string SelectedPath { get; set; }

        public bool ShowNewFolderButton { get; set; } = true;

        public event CancelEventHandler FolderOk;

        public DialogResult ShowDialog(IWin32Window owner)
        {
            using (var dialog = new FolderBrowserDialog { SelectedPath = SelectedPath, ShowNewFolderButton = ShowNewFolderButton })
            {
                while (dialog.ShowDialog(owner) == DialogResult.OK)
                {
                    SelectedPath = dialog.SelectedPath;
                    var e = new CancelEventArgs();
                    FolderOk?.Invoke(this, e);
                    if (!e.Cancel)
                        return DialogResult.OK;
                }
            }
            return DialogResult.Cancel;
        }
    }
}
