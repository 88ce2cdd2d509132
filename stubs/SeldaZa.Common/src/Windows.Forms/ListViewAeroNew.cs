// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace SeldaZa.Windows.Forms
{
    public enum ListViewAeroOwnerDrawMode
    {
        None,
        All
    }

    /// <summary>
    /// A list view that the owner draws (OwnerDrawMode.All) and whose check boxes, with AutoCheck,
    /// show whether a row is selected. HideHorizontalScrollBar is kept but does nothing here:
    /// Windows Forms has no managed way to hide only that scroll bar.
    /// </summary>
    public class ListViewAeroNew : ListView
    {
        private ListViewAeroOwnerDrawMode ownerDrawMode;

        public bool AutoCheck { get; set; }

        public bool HideHorizontalScrollBar { get; set; }

        public ListViewAeroOwnerDrawMode OwnerDrawMode
        {
            get { return ownerDrawMode; }
            set
            {
                ownerDrawMode = value;
                OwnerDraw = value != ListViewAeroOwnerDrawMode.None;
            }
        }

        /// <summary>The first selected index, or -1.</summary>
        public int SelectedIndex => SelectedIndices.Count > 0 ? SelectedIndices[0] : -1;

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            if (CheckBoxes && AutoCheck)
            {
                var state = e.Item.Selected ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal;
                Size glyph = CheckBoxRenderer.GetGlyphSize(e.Graphics, state);
                CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(e.Bounds.X + 4, e.Bounds.Y + (e.Bounds.Height - glyph.Height) / 2), state);
            }
            base.OnDrawItem(e);
        }
    }
}
