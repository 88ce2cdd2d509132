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
    /// A list view drawn by its owner (OwnerDrawMode.All, the default; None draws it plainly) and
    /// whose check boxes, with AutoCheck, show whether a row is selected. Rows that no DrawItem
    /// handler draws, their cells and the column headers are drawn the default way.
    /// HideHorizontalScrollBar is kept but does nothing here: Windows Forms has no managed way to
    /// hide only that scroll bar.
    /// </summary>
    public class ListViewAeroNew : ListView
    {
        private ListViewAeroOwnerDrawMode ownerDrawMode = ListViewAeroOwnerDrawMode.All;
        private DrawListViewItemEventHandler drawItem;

        public ListViewAeroNew()
        {
            OwnerDraw = true;
        }

        public new event DrawListViewItemEventHandler DrawItem
        {
            add { drawItem += value; }
            remove { drawItem -= value; }
        }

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
            if (drawItem == null)
                e.DrawDefault = true;
            else
                drawItem(this, e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = drawItem == null;
            base.OnDrawSubItem(e);
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }
    }
}
