using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Sims4TrayImporter.Standard
{
    /// <summary>
    /// How a window is shown.
    /// </summary>
    public enum SW
    {
        SHOWNORMAL = 1,
        SHOWMINIMIZED = 2,
        SHOWMAXIMIZED = 3
    }

    /// <summary>
    /// The scroll bar asked for.
    /// </summary>
    public enum SB
    {
        HORZ = 0,
        VERT = 1
    }

    [StructLayout(LayoutKind.Sequential)]
    public class SCROLLINFO
    {
        public int cbSize = Marshal.SizeOf(typeof(SCROLLINFO));
        public SIF fMask;
        public int nMin;
        public int nMax;
        public int nPage;
        public int nPos;
        public int nTrackPos;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public RECT(Rectangle rect)
        {
            Left = rect.Left;
            Top = rect.Top;
            Right = rect.Right;
            Bottom = rect.Bottom;
        }

        public Rectangle ToRectangle()
        {
            return Rectangle.FromLTRB(Left, Top, Right, Bottom);
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public class WINDOWPLACEMENT
    {
        public int length = Marshal.SizeOf(typeof(WINDOWPLACEMENT));
        public WPF flags;
        public SW showCmd;
        public Point ptMinPosition;
        public Point ptMaxPosition;
        public RECT rcNormalPosition;
    }
}

namespace Sims4TrayImporter.Standard.NativeMethods
{
    /// <summary>
    /// The window functions the program calls, answered from the Windows Forms controls of this
    /// process (the program runs on Mono, which has no user32): a handle that is no control here
    /// counts as no window.
    /// </summary>
    public static class User32
    {
        private const int LVM_SCROLL = 0x1000 + 20;

        public static bool IsWindowVisible(HandleRef hWnd)
        {
            var control = Control.FromHandle(hWnd.Handle);
            return control != null && control.Visible;
        }

        public static bool GetWindowRect(HandleRef hWnd, out Rectangle rect)
        {
            var control = Control.FromHandle(hWnd.Handle);
            rect = control == null ? Rectangle.Empty : control.Parent == null ? control.Bounds : control.Parent.RectangleToScreen(control.Bounds);
            return control != null;
        }

        /// <summary>
        /// The window's state and its bounds when restored.
        /// </summary>
        public static WINDOWPLACEMENT GetWindowPlacement(IntPtr hWnd)
        {
            var form = Control.FromHandle(hWnd) as Form;
            if (form == null)
                throw new ArgumentException("No form of this process has the handle.", nameof(hWnd));
            return new WINDOWPLACEMENT
            {
                showCmd = form.WindowState == FormWindowState.Maximized ? SW.SHOWMAXIMIZED : form.WindowState == FormWindowState.Minimized ? SW.SHOWMINIMIZED : SW.SHOWNORMAL,
                rcNormalPosition = new RECT(form.WindowState == FormWindowState.Normal ? form.DesktopBounds : form.RestoreBounds)
            };
        }

        /// <summary>
        /// A list view's vertical bar counts rows (its position is the top row); a scrollable
        /// control's bars are its VerticalScroll and HorizontalScroll.
        /// </summary>
        public static bool GetScrollInfo(HandleRef hWnd, SB fnBar, SCROLLINFO lpsi)
        {
            var control = Control.FromHandle(hWnd.Handle);
            var listView = control as ListView;
            var scrollable = control as ScrollableControl;
            if (listView != null && fnBar == SB.VERT)
            {
                int rowHeight = listView.Items.Count > 0 ? Math.Max(1, listView.Items[0].Bounds.Height) : 1;
                lpsi.nMin = 0;
                lpsi.nMax = Math.Max(0, listView.Items.Count - 1);
                lpsi.nPage = listView.ClientSize.Height / rowHeight;
                lpsi.nPos = lpsi.nTrackPos = listView.TopItem == null ? 0 : listView.TopItem.Index;
                return true;
            }
            if (scrollable != null)
            {
                var bar = fnBar == SB.VERT ? (ScrollProperties)scrollable.VerticalScroll : scrollable.HorizontalScroll;
                lpsi.nMin = bar.Minimum;
                lpsi.nMax = bar.Maximum;
                lpsi.nPage = bar.LargeChange;
                lpsi.nPos = lpsi.nTrackPos = bar.Value;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Handles the message the program sends: LVM_SCROLL scrolls a list view by lParam pixels
        /// vertically, in whole rows.
        /// </summary>
        public static IntPtr SendMessage(HandleRef hWnd, int msg, int wParam, int lParam)
        {
            var listView = Control.FromHandle(hWnd.Handle) as ListView;
            if (msg != LVM_SCROLL || listView == null)
                throw new NotSupportedException("Message 0x" + msg.ToString("x") + " is not handled.");
            if (listView.Items.Count == 0)
                return IntPtr.Zero;
            int rowHeight = Math.Max(1, listView.Items[0].Bounds.Height);
            int top = listView.TopItem == null ? 0 : listView.TopItem.Index;
            int row = Math.Max(0, Math.Min(listView.Items.Count - 1, top + (int)Math.Round((double)lParam / rowHeight)));
            listView.TopItem = listView.Items[row];
            return (IntPtr)1;
        }

        /// <summary>
        /// Windows Forms on Mono has no lock on a window's painting; the lock only spared
        /// flicker, so nothing is locked and the call succeeds.
        /// </summary>
        public static bool LockWindowUpdate(Control control)
        {
            return true;
        }

        public static bool LockWindowUpdate(IntPtr hWnd)
        {
            return true;
        }
    }

    /// <summary>
    /// The desktop compositor: Mono draws without one, so windows have no extended frame.
    /// </summary>
    public static class Dwm
    {
        public static bool DwmIsCompositionEnabled()
        {
            return false;
        }

        public static void DwmGetWindowRect(Control control, out Rectangle rect)
        {
            rect = control.Bounds;
        }
    }
}
