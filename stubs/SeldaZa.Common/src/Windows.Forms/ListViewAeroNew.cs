// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System.Windows.Forms;

namespace SeldaZa.Windows.Forms
{
    /// <summary>
    /// A ListView with the index of its first selected item.
    /// </summary>
    public class ListViewAeroNew : ListView
    {
        /// <summary>
        /// The first selected index, or -1 when nothing is selected.
        /// </summary>
        public int SelectedIndex
        {
            get { return this.SelectedIndices.Count > 0 ? this.SelectedIndices[0] : -1; }
        }
    }
}
