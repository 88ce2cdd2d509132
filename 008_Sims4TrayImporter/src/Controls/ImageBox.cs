/*
 * A Windows Forms control that paints one image scaled into its client area through
 * ImageStretcher. Setting Image, Stretch or StretchDirection invalidates the control, so the next
 * paint uses the new value. The four quality properties are only copied onto the Graphics at paint
 * time, so changing one of them alone does not repaint the control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Sims4TrayImporter.Drawing;

namespace Sims4TrayImporter.Controls
{
    /// <summary>
    /// Draws its Image sized by Stretch and StretchDirection, centred, with the given drawing qualities.
    /// </summary>
    internal class ImageBox : Control, ISupportInitialize
    {
        private Image _image;
        private ImageBoxStretchMode _stretch = ImageBoxStretchMode.Uniform;
        private ImageBoxStretchDirection _stretchDirection = ImageBoxStretchDirection.Both;

        public ImageBox()
        {
            // Double buffering, with all painting done in WM_PAINT, avoids flicker. ResizeRedraw
            // repaints the whole control on resize so the centred image is placed again, and
            // UserPaint hands the drawing to OnPaint.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        public Image Image
        {
            get { return _image; }
            set { _image = value; this.Invalidate(); }
        }

        public ImageBoxStretchMode Stretch
        {
            get { return _stretch; }
            set { _stretch = value; this.Invalidate(); }
        }

        public ImageBoxStretchDirection StretchDirection
        {
            get { return _stretchDirection; }
            set { _stretchDirection = value; this.Invalidate(); }
        }

        public CompositingQuality CompositingQuality { get; set; } = CompositingQuality.Default;

        public InterpolationMode InterpolationMode { get; set; } = InterpolationMode.Default;

        public PixelOffsetMode PixelOffsetMode { get; set; } = PixelOffsetMode.Default;

        public SmoothingMode SmoothingMode { get; set; } = SmoothingMode.Default;

        // Designer code brackets the setup with these; nothing here waits for it.
        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Paint handlers still run through base.OnPaint first, but nothing is drawn when there
            // is no image or the client area is empty.
            if (_image == null || this.ClientSize.Width <= 0 || this.ClientSize.Height <= 0)
                return;
            var g = e.Graphics;
            g.CompositingQuality = this.CompositingQuality;
            g.InterpolationMode = this.InterpolationMode;
            g.PixelOffsetMode = this.PixelOffsetMode;
            g.SmoothingMode = this.SmoothingMode;
            // The ImageBox enums are cast to ImageStretcher's enums by value, so both enums must
            // keep the same member numbers.
            ImageStretcher.DrawImageStretched(g, _image, this.ClientRectangle, (ImageStretchMode)_stretch, (ImageStretchDirection)_stretchDirection);
        }
    }
}
