/*
 * Makes a panel behave like a popup menu. Once registered as an application message filter, it
 * inspects every mouse message. Messages aimed at the panel or its descendants pass through, and
 * the rest are swallowed. A button release or double-click outside the panel but on the panel's
 * form also hides the panel. The control found for each window handle, and whether each control is
 * a descendant, are cached in two dictionaries that last as long as the filter.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Sims4TrayImporter.Dialogs
{
    internal class MenuMessageFilter : IMessageFilter
    {
        private Dictionary<IntPtr, Control> cachedHandles = new Dictionary<IntPtr, Control>();
        private Dictionary<Control, bool> cachedChildOf = new Dictionary<Control, bool>();

        /// <summary>
        /// The panel's form is captured once, here, so the panel should already be on its form when
        /// the filter is created.
        /// </summary>
        public MenuMessageFilter(Panel menu)
        {
            Menu = menu;
            MenuParent = menu.FindForm();
        }

        protected Form MenuParent { get; }
        public Panel Menu { get; }

        public bool PreFilterMessage(ref Message m)
        {
            // This range covers the client-area mouse messages, from mouse move through horizontal
            // wheel.
            if (m.Msg >= 0x0200 // WM_MOUSEFIRST == 0x0200
             && m.Msg <= 0x020E // WM_MOUSEWHEEL == 0x020A, WM_MOUSEHWHEEL == 0x020E
               )
            {
                Control srcControl;
                if (!cachedHandles.TryGetValue(m.HWnd, out srcControl))
                {
                    // The lookup result is cached even when it is null. A handle without its own
                    // control is therefore resolved through its parent window on every message.
                    cachedHandles[m.HWnd] = srcControl = Control.FromHandle(m.HWnd);
                }

                if (srcControl == null)
                {
                    // Windows without a control of their own: use the parent window
                    srcControl = Control.FromHandle(NativeMethods.GetAncestor(m.HWnd, NativeMethods.GetAncestorFlags.Parent));
                }

                // Messages with no resolvable control, or addressed to the panel itself, fall
                // through to normal processing.
                if (srcControl != null && srcControl != Menu)
                {
                    bool isChild;
                    if (!cachedChildOf.TryGetValue(srcControl, out isChild))
                    {
                        cachedChildOf[srcControl] = isChild = IsChildOfMenu(srcControl);
                    }

                    if (!isChild)
                    {
                        if (m.Msg == 0x0202 // WM_LBUTTONUP == 0x0202
                         || m.Msg == 0x0203 // WM_LBUTTONDBLCLK == 0x0203
                         || m.Msg == 0x0205 // WM_RBUTTONUP == 0x0205
                         || m.Msg == 0x0206 // WM_RBUTTONDBLCLK == 0x0206
                         || m.Msg == 0x0208 // WM_MBUTTONUP == 0x0208
                         || m.Msg == 0x0209 // WM_MBUTTONDBLCLK == 0x0209
                           )
                        {
                            if (MenuParent == srcControl.FindForm())
                            {
                                Menu.Visible = false;
                            }
                        }
                        // Returning true swallows the message, so mouse input outside the panel
                        // never reaches its target. A message on another form is swallowed too,
                        // but does not hide the panel.
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Walks only the parent chain and never tests the control itself. That is why the panel is
        /// excluded separately in PreFilterMessage.
        /// </summary>
        private bool IsChildOfMenu(Control control)
        {
            if (control != null)
            {
                for(Control c = control.Parent; c!=null; c=c.Parent)
                {
                    if(c ==Menu)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private List<IntPtr> GetHandles(Control root)
        {
            var handles = new List<IntPtr>();
            foreach (Control ctrl in root.Controls)
            {
                handles.Add(ctrl.Handle);

                if (ctrl is ScrollableControl)
                {
                    handles.AddRange(GetHandles(ctrl));
                }
            }
            return handles;
        }

        private static class NativeMethods
        {
            [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
            public static extern IntPtr GetAncestor(IntPtr hwnd, GetAncestorFlags gaFlags);
            public enum GetAncestorFlags
            {
                Parent = 1,
                Root = 2,
                RootOwner = 3
            }
        }
    }
}
