// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System.Drawing;
using System.Windows.Forms;

namespace SeldaZa.Windows.Forms
{
    public static class UnsafeNativeMethods
    {
        /// <summary>Window rectangles of a control, read through Windows Forms.</summary>
        public static class FormUtility
        {
            /// <summary>The client area (without borders and scroll bars), at 0,0.</summary>
            public static Rectangle GetClientRect(Control control)
            {
                return control.ClientRectangle;
            }

            /// <summary>The whole control in screen coordinates (in its parent's while that has no window yet).</summary>
            public static Rectangle GetWindowRect(Control control)
            {
                Control parent = control.Parent;
                return new Rectangle(parent != null && parent.IsHandleCreated ? parent.PointToScreen(control.Location) : control.Location, control.Size);
            }
        }
    }
}
