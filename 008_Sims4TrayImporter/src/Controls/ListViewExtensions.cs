/*
 * Reads and changes the collapsed, hidden and collapsible state of ListView groups by sending
 * list-view group messages through user32 SendMessage. The native control identifies a group by an
 * ID that ListViewGroup keeps non-public, so GetGroupID reads it by reflection and caches the
 * property. If the property is missing, the group's index is used instead. Each public method
 * resolves that ID, fills an LVGROUP whose mask names the state bits to touch, and sends
 * LVM_SETGROUPINFO or LVM_GETGROUPSTATE to the list view's handle. SetGroupCollapsible acts only
 * on OS major version 6 and above.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Sims4TrayImporter.Controls
{
    /// <summary>
    /// Adapted from http://support.microsoft.com/default.aspx?scid=kb;%5BLN%5D;842252
    /// </summary>
    internal static class ListViewExtensions
    {
        #region LVGF Constants
        /// <summary>
        /// Holds the P/Invoke declarations, flag enums and LVGROUP layout for the native list-view
        /// group structure. The enum values are passed straight through, so they must match the
        /// native constants bit for bit.
        /// </summary>
        private static class Natives
        {
            [DllImport("user32.dll", CharSet = CharSet.Auto)]
            public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

            /// <summary>
            /// This overload marshals the LVGROUP class in and out, so the control can read its
            /// fields and write results back.
            /// </summary>
            [DllImport("user32.dll", CharSet = CharSet.Auto)]
            public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, [In, Out] LVGROUP lParam);

            [Flags]
            public enum LVGF
            {
                NONE = 0x00000000,
                HEADER = 0x00000001,
                FOOTER = 0x00000002,
                STATE = 0x00000004,
                ALIGN = 0x00000008,
                GROUPID = 0x00000010,
                SUBTITLE = 0x00000100,
                TASK = 0x00000200,
                DESCRIPTIONTOP = 0x00000400,
                DESCRIPTIONBOTTOM = 0x00000800,
                TITLEIMAGE = 0x00001000,
                EXTENDEDIMAGE = 0x00002000,
                ITEMS = 0x00004000,
                SUBSET = 0x00008000,
                SUBSETITEMS = 0x00010000
            }
            #endregion

            [Flags]
            public enum LVGS
            {
                NORMAL = 0x00000000,
                COLLAPSED = 0x00000001,
                HIDDEN = 0x00000002,
                NOHEADER = 0x00000004,
                COLLAPSIBLE = 0x00000008,
                FOCUSED = 0x00000010,
                SELECTED = 0x00000020,
                SUBSETED = 0x00000040,
                SUBSETLINKFOCUSED = 0x00000080
            }

            [Flags]
            public enum LVGA
            {
                HEADER_LEFT = 0x00000001,
                HEADER_CENTER = 0x00000002,
                HEADER_RIGHT = 0x00000004,
                FOOTER_LEFT = 0x00000008,
                FOOTER_CENTER = 0x00000010,
                FOOTER_RIGHT = 0x00000020
            }

            /// <summary>
            /// Field order and field sizes form the native layout, so reordering or adding fields
            /// changes what the control reads. cbSize tells the control how large the structure is.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            public class LVGROUP
            {
                public int cbSize;
                public LVGF mask;

                public IntPtr pszHeader;
                public int cchHeader;

                public IntPtr pszFooter = IntPtr.Zero;
                public int cchFooter;

                public int iGroupId;

                public LVGS stateMask;
                public LVGS state;
                public LVGA uAlign;

                /// <summary>
                /// On major version 6 and above, cbSize is the marshaled size of the whole class.
                /// Below that it is eight int fields plus two pointers, for example 8*4 + 2*4 = 40
                /// bytes in a 32-bit process.
                /// </summary>
                public LVGROUP()
                {
                    // Windows vista or higher
                    if (Environment.OSVersion.Version.Major >= 6)
                    {
                        cbSize = Marshal.SizeOf(typeof(LVGROUP));
                    }
                    // Windows XP of lower
                    else
                    {
                        // 8 * Int32 =  32
                        // 2 * IntPtr
                        cbSize = 8 * sizeof(int) + 2 * IntPtr.Size;
                    }
                }
            }

        #region Methods
        // declare the list view messages we need as constants
        internal const int LVM_FIRST = 0x1000;
            /// <summary>
            /// Message IDs are offsets from LVM_FIRST. For example, LVM_SETGROUPINFO = 0x1000 + 147
            /// = 0x1093.
            /// </summary>
            internal const int LVM_GETGROUPSTATE = LVM_FIRST + 92;
            internal const int LVM_GETGROUPINFO = LVM_FIRST + 149;
            internal const int LVM_SETGROUPINFO = LVM_FIRST + 147;

            /// <summary>
            /// Changes only the bits selected by dwMask, setting them to their values in dwState.
            /// The mask is STATE alone, so the header, footer and alignment fields are ignored.
            /// </summary>
            public static void ListView_SetGroupState(IntPtr hwnd, int dwGroupId, LVGS dwMask, LVGS dwState)
            {
                LVGROUP lvGroup = new LVGROUP();
                lvGroup.mask = LVGF.STATE;
                lvGroup.stateMask = dwMask;
                lvGroup.state = dwState;
                SendMessage(hwnd, LVM_SETGROUPINFO, dwGroupId, lvGroup);
            }

            /// <summary>
            /// Returns the group's state restricted to the dwMask bits. For example, asking with
            /// COLLAPSED returns either COLLAPSED or NORMAL.
            /// </summary>
            public static LVGS ListView_GetGroupState(IntPtr hwnd, int dwGroupId, LVGS dwMask)
            {
                return (LVGS)SendMessage((IntPtr)hwnd, LVM_GETGROUPSTATE, (int)dwGroupId, (int)dwMask);
            }
        }
        #endregion

        /// <summary>
        /// Every call shares this cached lookup. If the property isn't found the cache stays null,
        /// so the lookup is repeated on each call.
        /// </summary>
        private static PropertyInfo propID;

        /// <summary>
        /// return the private ID of an ListView group
        /// </summary>
        private static int GetGroupID(ListViewGroup group)
        {
            if (propID == null)
            {
                propID = typeof(ListViewGroup).GetProperty("ID", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }

            if (propID != null)
            {
                // The property value is the native group ID. A return of -1 tells callers to fall
                // back to the group's index.
                return (int)propID.GetValue(group, null);
            }
            return -1;
        }

        /// <summary>
        /// method to set a group as collapsible
        /// </summary>
        public static void ListViewGroup_SetGroupCollapsible(this ListView listView)
        {
            // Windows vista or higher
            if (Environment.OSVersion.Version.Major >= 6)
            {
                // loop through all existing groups
                for (int i = 0; i < listView.Groups.Count; i++)
                {
                    // get the private group id
                    int id = GetGroupID(listView.Groups[i]);

                    // create a new LVGROUP structure
                    Natives.LVGROUP group = new Natives.LVGROUP();
                    // Mask and state are both COLLAPSIBLE, so only the collapsible bit is set. The
                    // collapsed and hidden bits are left as they are.
                    group.stateMask = Natives.LVGS.COLLAPSIBLE;
                    group.state = Natives.LVGS.COLLAPSIBLE;
                    group.mask = Natives.LVGF.STATE;

                    try
                    {
                        // make the group collapsible
                        if (id == -1)
                        {
                            id = i;
                        }

                        group.state = Natives.LVGS.COLLAPSIBLE;
                        // Reading Handle creates the control's window if it doesn't exist yet. A
                        // failed send is written to Trace rather than thrown, so the remaining
                        // groups are still processed.
                        Natives.SendMessage(listView.Handle, Natives.LVM_SETGROUPINFO, id, group);

                    }
                    catch (Exception ex)
                    {
                        // setting the group state failed
                        Trace.WriteLine(ex.Message + Environment.NewLine + ex.StackTrace);
                    }
                }
            }           
        }

        public static ListViewGroupState ListView_GetGroupState(ListViewGroup listViewGroup, ListViewGroupState stateMask)
        {
            int Id = GetGroupID(listViewGroup);
            if (Id == -1)
            {
                Id = listViewGroup.ListView.Groups.IndexOf(listViewGroup);
            }
            // The public state values map numerically onto LVGS: Normal 0, Collapsed 1 =
            // COLLAPSED, Hidden 2 = HIDDEN. The group must belong to a ListView, because its
            // ListView and Handle are dereferenced.
            return (ListViewGroupState)Natives.ListView_GetGroupState(listViewGroup.ListView.Handle, Id, (Natives.LVGS)stateMask);
        }

        public static void ListView_SetGroupState(ListViewGroup listViewGroup, ListViewGroupState state)
        {
            int Id = GetGroupID(listViewGroup);
            if (Id == -1)
            {
                Id = listViewGroup.ListView.Groups.IndexOf(listViewGroup);
            }
            // The state also serves as the mask, so only bits set in it change. Collapsed sets the
            // collapsed bit, but Normal gives a zero mask and changes nothing. To expand a group,
            // use the overload with stateMask Collapsed and state Normal.
            Natives.ListView_SetGroupState(listViewGroup.ListView.Handle, Id, (Natives.LVGS)state, (Natives.LVGS)state);
        }

        public static void ListView_SetGroupState(ListViewGroup listViewGroup, ListViewGroupState state, ListViewGroupState stateMask)
        {
            int Id = GetGroupID(listViewGroup);
            if (Id == -1)
            {
                Id = listViewGroup.ListView.Groups.IndexOf(listViewGroup);
            }
            // Here stateMask picks the bits and state gives their values. For example, state
            // Normal with mask Collapsed clears the collapsed bit.
            Natives.ListView_SetGroupState(listViewGroup.ListView.Handle, Id, (Natives.LVGS)stateMask, (Natives.LVGS)state);
        }

        /// <summary>
        /// These values equal the native LVGS bits, so the casts above pass them through unchanged.
        /// </summary>
        public enum ListViewGroupState
        {
            Normal = 0,
            Collapsed = 1,
            Hidden = 2
        }
    }
}
