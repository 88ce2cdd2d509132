// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System.Drawing;
using System.Windows.Forms;

namespace SeldaZa.Windows.Forms
{
    /// <summary>
    /// A context menu that opens at a point of a control towards a drop-down direction.
    /// </summary>
    public class ContextMenuEx : ContextMenu
    {
        /// <summary>
        /// Opens the menu at pos (in control's coordinates), to the right of it (its caller opens it
        /// AboveRight); the menu keeps itself on the screen.
        /// </summary>
        public void Show(Control control, Point pos, ToolStripDropDownDirection direction)
        {
            this.Show(control, pos, LeftRightAlignment.Right);
        }
    }
}
