// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System.Drawing;
using System.Windows.Forms;

namespace SeldaZa.Windows.Forms
{
    /// <summary>
    /// A check box drawn as an expander: an arrow pointing right when unchecked and down when
    /// checked, then the text. Clicking toggles Checked and raises CheckedChanged.
    /// </summary>
    public class ExpandButton : CheckBox
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.Clear(this.BackColor);
            int size = 8, y = (this.Height - size) / 2;
            var arrow = this.Checked
                ? new[] { new Point(2, y + 2), new Point(2 + size, y + 2), new Point(2 + size / 2, y + size - 1) }
                : new[] { new Point(4, y), new Point(4 + size / 2, y + size / 2), new Point(4, y + size) };
            using (var brush = new SolidBrush(this.Enabled ? this.ForeColor : SystemColors.GrayText))
                g.FillPolygon(brush, arrow);
            var textRect = new Rectangle(size + 6, 0, this.Width - size - 6, this.Height);
            TextRenderer.DrawText(g, this.Text, this.Font, textRect, this.Enabled ? this.ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            if (this.Focused && this.ShowFocusCues)
                ControlPaint.DrawFocusRectangle(g, textRect);
        }
    }
}
