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
        /// Opens the menu at pos (in control's coordinates): to the left of it for the Left
        /// directions, to the right otherwise; the menu keeps itself on the screen.
        /// </summary>
        public void Show(Control control, Point pos, ToolStripDropDownDirection direction)
        {
            bool left = direction == ToolStripDropDownDirection.AboveLeft || direction == ToolStripDropDownDirection.BelowLeft || direction == ToolStripDropDownDirection.Left;
            this.Show(control, pos, left ? LeftRightAlignment.Left : LeftRightAlignment.Right);
        }
    }
}
