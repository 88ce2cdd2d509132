// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System.Drawing;
using System.Windows.Forms;

namespace SeldaZa.Windows.Forms
{
    /// <summary>
    /// Shows its image scaled to fit, centred. Without an image it draws the outline of an empty
    /// frame of NoImageSize (scaled down to fit). Mouse-wheel events are raised only when
    /// AllowMouseWheel is set.
    /// </summary>
    public class PictureViewer : PictureBox
    {
        public PictureViewer()
        {
            this.SizeMode = PictureBoxSizeMode.Zoom;
        }

        public bool AllowMouseWheel { get; set; } = true;

        public Size NoImageSize { get; set; }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (this.AllowMouseWheel)
                base.OnMouseWheel(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (this.Image == null && this.NoImageSize.Width > 0 && this.NoImageSize.Height > 0)
            {
                var client = this.ClientSize;
                float scale = System.Math.Min(1f, System.Math.Min((float)(client.Width - 1) / NoImageSize.Width, (float)(client.Height - 1) / NoImageSize.Height));
                var size = new Size((int)(NoImageSize.Width * scale), (int)(NoImageSize.Height * scale));
                pe.Graphics.DrawRectangle(Pens.Silver, (client.Width - size.Width) / 2, (client.Height - size.Height) / 2, size.Width, size.Height);
            }
        }
    }
}
