/*
 * Declares what a library list view exposes to the rest of the program: view mode, shared cache,
 * owner form, selection, focus, scrolling, virtual size and refresh operations. Runtime-only
 * properties are hidden from the designer's property grid, and most of them are also kept out of
 * designer-generated code.
 */
using Sims4TrayImporter.Resources.Enums;
using System.ComponentModel;

namespace Sims4TrayImporter.Controls
{
    internal interface ILibraryUI
    {
        [Browsable(false)]
        ContentListViewMode ViewMode { get; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        ContentListCommonCache CommonCache { get; set; }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        MainForm MainForm { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        int SelectedIndex { get; set; }

        /// <summary>
        /// Selection can be set by index or by item, and focus likewise through the two
        /// SetFocusedItem overloads.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        Sims4.UserData.TrayItem SelectedItem { get; set; }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        bool Scrollable { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        int VirtualListSize { get; set; }

        bool Enabled { get; set; }
        bool Visible { get; set; }

        void BringToFront();
        void BeginUpdate();
        void EndUpdate();
        void EnsureItemVisible(int itemIndex);
        void RefreshItems();
        void ResetContentCache();
        void RestoreSelection();
        void SetFocusedItem(int index);
        void SetFocusedItem(Sims4.UserData.TrayItem item);
        /// <summary>
        /// ensureVisible and focused both default to true when omitted.
        /// </summary>
        void SelectItem(int index, bool ensureVisible = true, bool focused = true);

        ContentListFocusedPart GetFocusedPart();

        void SetFocusedPart(ContentListFocusedPart part);

        /// <summary>
        /// allowEvents defaults to false when omitted.
        /// </summary>
        void ReloadFilterOptions(bool allowEvents = false);
    }
}
