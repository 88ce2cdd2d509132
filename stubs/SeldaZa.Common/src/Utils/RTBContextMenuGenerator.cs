// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System;
using System.Windows.Forms;

namespace SeldaZa.Utils
{
    [Flags]
    public enum RTBContextMenuCommands
    {
        Undo = 1,
        Cut = 2,
        Copy = 4,
        Paste = 8,
        Delete = 16,
        SelectAll = 32,
    }

    [Flags]
    public enum RTBContextMenuOptions
    {
        None = 0,
    }

    public static class RTBContextMenuGenerator
    {
        /// <summary>
        /// Gives the box a context menu of the chosen edit commands; labels[i] names the command of bit i
        /// of RTBContextMenuCommands.
        /// </summary>
        public static void GenerateSystem(RichTextBox box, RTBContextMenuCommands commands, RTBContextMenuOptions options, string[] labels)
        {
            Action[] actions = { box.Undo, box.Cut, box.Copy, box.Paste, () => box.SelectedText = "", box.SelectAll };
            var menu = new ContextMenu();
            for (int i = 0; i < actions.Length; i++)
            {
                if (((int)commands & (1 << i)) == 0)
                    continue;
                var action = actions[i];
                menu.MenuItems.Add(new MenuItem(labels[i], (s, e) => action()));
            }
            box.ContextMenu = menu;
        }
    }
}
