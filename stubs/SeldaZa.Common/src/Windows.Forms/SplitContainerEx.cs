// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System.Drawing;
using System.Windows.Forms;

namespace SeldaZa.Windows.Forms
{
    /// <summary>
    /// A SplitContainer whose splitter bar is painted in SplitterColor.
    /// </summary>
    public class SplitContainerEx : SplitContainer
    {
        private Color _splitterColor = SystemColors.Control;

        public Color SplitterColor
        {
            get { return _splitterColor; }
            set { _splitterColor = value; this.Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var brush = new SolidBrush(_splitterColor))
                e.Graphics.FillRectangle(brush, this.SplitterRectangle);
        }
    }
}
