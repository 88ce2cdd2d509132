// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System;
using System.Linq;
using System.Windows.Forms;

namespace SeldaZa.Windows.Forms
{
    /// <summary>
    /// Lets files be dropped on a control: files with one of the given extensions are accepted and
    /// handed on by the Drop event; a drop with none of them is refused.
    /// </summary>
    public class DragFileHelper
    {
        private readonly string[] extensions;

        public event EventHandler<DragFileHelperDropEventArgs> Drop;

        public DragFileHelper(Control control, params string[] extensions)
        {
            this.extensions = extensions;
            control.AllowDrop = true;
            control.DragEnter += (s, e) => e.Effect = GetFiles(e.Data).Length > 0 ? DragDropEffects.Copy : DragDropEffects.None;
            control.DragDrop += (s, e) =>
            {
                string[] files = GetFiles(e.Data);
                if (files.Length > 0)
                    Drop?.Invoke(control, new DragFileHelperDropEventArgs(files));
            };
        }

        private string[] GetFiles(IDataObject data)
        {
            var files = data.GetData(DataFormats.FileDrop) as string[] ?? new string[0];
            return files.Where(f => extensions.Any(x => f.EndsWith(x, StringComparison.OrdinalIgnoreCase))).ToArray();
        }
    }

    public class DragFileHelperDropEventArgs : EventArgs
    {
        public DragFileHelperDropEventArgs(string[] files)
        {
            Files = files;
        }

        public string[] Files { get; }
    }
}
