// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System.Drawing;
using System.Windows.Forms;

namespace SeldaZa.Windows.Forms
{
    public static class ControlExtensions
    {
        /// <summary>
        /// The control's bounds as the window system has them now. Windows Forms on Mono keeps no
        /// bounds apart from its windows', so these are the control's Bounds.
        /// </summary>
        public static Rectangle GetNonCachedBounds(Control control)
        {
            return control.Bounds;
        }
    }
}
