using Eto;
using Eto.Drawing;
using Eto.Forms;
using Sims4TrayImporter.Labs;
using System;
using System.ComponentModel;
using System.Linq;

namespace Sims4TrayImporter
{
    /// <summary>
    /// Specifies how the image of a <see cref="PictureBox"/> is displayed.
    /// </summary>
    public enum PictureBoxStretchMode
    {
        /// <summary>
        /// The image is displayed in its original size.
        /// </summary>
        None,
        /// <summary>
        /// The image is stretched or shrunk to fit the size of the <see cref="PictureBox"/>, and its original aspect ratio is preserved.
        /// If the image is smaller than the control, it will be centered.
        /// </summary>
        Uniform,
        /// <summary>
        /// The image is uniformly stretched or shrunk so that it entirely fills the <see cref="PictureBox"/> and its original aspect ratio is preserved.
        /// If the image does not match the aspect ratio of the <see cref="PictureBox"/>, some parts of the image will be cropped.
        /// </summary>
        UniformToFill,
        /// <summary>
        /// The image is stretched or shrunk to fit the size of the <see cref="PictureBox"/>, and its original aspect ratio is not preserved.
        /// </summary>
        Fill
    }

    /// <summary>
    /// A control that draws an image, centered and scaled, over a 20px checkerboard that shows
    /// through transparent pixels.
    /// </summary>
    public class PictureViewer : Drawable
    {
        public PictureViewer() : base()
        {
        }
        public PictureViewer(bool largeCanvas) : base(largeCanvas)
        {
        }
        protected PictureViewer(IHandler handler) : base(handler)
        {
        }

        Eto.Drawing.Image _image;
        [DefaultValue(null)]
        public Eto.Drawing.Image Image
        {
            get { return _image; }
            set
            {
                // Repaints whenever both the old and new images are non-null, even if they are the
                // same object, because the image may have changed in place. Nothing is drawn
                // before the control is loaded.
                bool repaint = Loaded && ((_image != null && value != null) || _image != value);
                _image = value;
                OnImageChanged(EventArgs.Empty);

                if (repaint)
                    Invalidate();
            }
        }

        public static Color DefaultBoardColor { get { return Colors.White; } }
        public static Color DefaultCheckerColor { get { return Colors.LightGrey; } }

        Color _boardColor;
        [Category("Appearance")]
        public Color BoardColor
        {
            // Transparent is used as the "unset" marker, so a transparent colour cannot be chosen;
            // it reads back as the default.
            get { return _boardColor == Colors.Transparent ? DefaultBoardColor : _boardColor; }
            set
            {
                if (_boardColor != value)
                {
                    _boardColor = value;
                    // The cached brush has the old colours baked in, so it is dropped and rebuilt
                    // on the next paint.
                    if (_checkerBoardBrush != null)
                    {
                        _checkerBoardBrush.Dispose();
                        _checkerBoardBrush = null;
                    }
                    Invalidate();
                }
            }
        }

        Color _checkerColor;
        [Category("Appearance")]
        public Color CheckerColor
        {
            get { return _checkerColor == Colors.Transparent ? DefaultCheckerColor : _checkerColor; }
            set
            {
                if (_checkerColor != value)
                {
                    _checkerColor = value;
                    if (_checkerBoardBrush != null)
                    {
                        _checkerBoardBrush.Dispose();
                        _checkerBoardBrush = null;
                    }
                    Invalidate();
                }
            }
        }

        private Eto.Drawing.Image CheckerBoardImage
        {
            get
            {
                // Builds a new bitmap on every read; callers cache the result in
                // _checkerBoardBrush.
                Bitmap image = new Bitmap(20, 20, PixelFormat.Format32bppRgba);
                using (Eto.Drawing.Graphics graphics = new Eto.Drawing.Graphics(image))
                {
                    graphics.Clear(BoardColor);
                    using (Brush checker = new SolidBrush(CheckerColor))
                    {
                        graphics.FillRectangle(checker, 0, 0, 10, 10);
                        graphics.FillRectangle(checker, 10, 10, 10, 10);
                    }
                }

                return image;
            }
        }

        Eto.Drawing.TextureBrush _checkerBoardBrush;

        PictureBoxStretchMode _stretchMode = PictureBoxStretchMode.Uniform;

        protected override void OnPaint(Eto.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);

            if (_image != null)
            {
                var clientSize = ClientSize;
                if (clientSize.Width > 0 && clientSize.Height > 0)
                {
                    var originalSize = _image.Size;
                    // The maximum size is capped at the image's own size, so Uniform scaling only
                    // shrinks and never enlarges beyond the original pixels.
                    var scaledSize = GetScaledSize(_image.Size, Math.Min(originalSize.Width, clientSize.Width), Math.Min(originalSize.Height, clientSize.Height), _stretchMode);
                    // Halving with a shift centers the image. When the scaled size exceeds the
                    // client area, for example with UniformToFill, the offset goes negative and
                    // the image is cropped equally on both sides.
                    var offset = new Point((clientSize.Width - scaledSize.Width) >> 1, (clientSize.Height - scaledSize.Height) >> 1);
                    if (_checkerBoardBrush == null)
                        _checkerBoardBrush = new TextureBrush(CheckerBoardImage);
                    // The checkerboard covers only the image rectangle, not the whole control.
                    e.Graphics.FillRectangle(_checkerBoardBrush, offset.X, offset.Y, scaledSize.Width, scaledSize.Height);
                    e.Graphics.DrawImage(Image, offset.X, offset.Y, scaledSize.Width, scaledSize.Height);
                }
            }
        }

        public event EventHandler ImageChanged;
        void OnImageChanged(EventArgs e)
        {
            if (ImageChanged != null)
                ImageChanged(this, e);
        }

        /// <summary>
        /// Gets the scaled size, maintaining the aspect ratio of the original size.
        /// </summary>
        /// <returns>A size with the maximum width/height that maintains the aspect ratio frmo the original size.</returns>
        /// <param name="originalSize">Original size of the control or image.</param>
        /// <param name="maxWidth">Maximum width the image should be scaled to.</param>
        /// <param name="maxHeight">Maximum height the image should be scaled to.</param>
        /// <param name="stretchMode">Indicates how the image should stretch to fit the given size.</param>
        public static Size GetScaledSize(Size originalSize, int maxWidth, int maxHeight, PictureBoxStretchMode stretchMode = PictureBoxStretchMode.None)
        {
            // A zero dimension would divide by zero below, so the size is returned unchanged.
            if (originalSize.Width == 0 || originalSize.Height == 0) return originalSize;
            if (originalSize.Width == maxWidth && originalSize.Height == maxHeight) return originalSize;
            var Width = originalSize.Width;
            var Height = originalSize.Height;

            switch (stretchMode)
            {
                case PictureBoxStretchMode.Fill:
                    //Stretch the image to fill
                    Width = maxWidth;
                    Height = maxHeight;
                    break;
                case PictureBoxStretchMode.Uniform:
                    //Do not distort the image and fit
                    if (maxWidth == 0 && maxHeight == 0) return originalSize;
                    var newSizePercentW = (float)maxWidth / (float)originalSize.Width;
                    var newSizePercentH = (float)maxHeight / (float)originalSize.Height;
                    // Uniform picks the smaller ratio so that both sides fit. For example, 200x100
                    // into 100x100 gives ratios 0.5 and 1, so the result is 100x50.
                    if (newSizePercentW != 0 && newSizePercentW <= newSizePercentH)
                    {
                        Width = maxWidth;
                        Height = (int)(originalSize.Height * newSizePercentW);
                    }
                    else if (newSizePercentH != 0)
                    {
                        Width = (int)(originalSize.Width * newSizePercentH);
                        Height = maxHeight;
                    }
                    //else both percent sizes = 0;
                    else
                        return Size.Empty;
                    break;
                case PictureBoxStretchMode.UniformToFill:
                    //Calculate the new height or width and still fit
                    if (maxWidth == 0 && maxHeight == 0) return originalSize;
                    var newSizePercentWToFill = (float)maxWidth / (float)originalSize.Width;
                    var newSizePercentHToFill = (float)maxHeight / (float)originalSize.Height;
                    // UniformToFill picks the larger ratio so that both sides cover the area. For
                    // example, 200x100 into 100x100 gives 200x100, and the overflow is cropped.
                    if (newSizePercentWToFill != 0 && newSizePercentWToFill >= newSizePercentHToFill)
                    {
                        Width = maxWidth;
                        Height = (int)(originalSize.Height * newSizePercentWToFill);
                    }
                    else if (newSizePercentHToFill != 0)
                    {
                        Width = (int)(originalSize.Width * newSizePercentHToFill);
                        Height = maxHeight;
                    }
                    //else both percent sizes = 0;
                    else return Size.Empty;
                    break;
            }

            return new Size(Width, Height);
        }
    }
}
