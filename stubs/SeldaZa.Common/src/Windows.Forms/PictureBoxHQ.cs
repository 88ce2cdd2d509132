// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SeldaZa.Windows.Forms
{
    /// <summary>A PictureBox that draws its image with high-quality bicubic scaling.</summary>
    public class PictureBoxHQ : PictureBox
    {
        protected override void OnPaint(PaintEventArgs pe)
        {
            pe.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            base.OnPaint(pe);
        }
    }
}
