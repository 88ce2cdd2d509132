/*
 * An Eto drawable that paints one image centred in its client area, scaled according to a stretch
 * mode. Setting Image or StretchMode raises the matching change event and, once the control is
 * loaded, requests a repaint. OnPaint asks the static GetScaledSize for the drawn size, then
 * offsets the image by half the leftover space on each axis. GetScaledSize is a pure calculation
 * that callers can also use on its own.
 */
using System;
using System.ComponentModel;

namespace Sims4TrayImporter
{
    public class PictureBox : Eto.Forms.Drawable
    {
        private Eto.Drawing.Image _image;
        /// <summary>
        /// Uniform is the starting mode, which matches the DefaultValue attribute on StretchMode.
        /// </summary>
        private PictureBoxStretchMode _stretchMode = PictureBoxStretchMode.Uniform;

        public PictureBox()
            : base()
        {
        }
        public PictureBox(bool largeCanvas)
            : base(largeCanvas)
        {
        }
        protected PictureBox(IHandler handler)
            : base(handler)
        {
        }

        [DefaultValue(null)]
        public Eto.Drawing.Image Image
        {
            get { return _image; }
            set
            {
                // A repaint is requested only after loading, and only when both the old and new
                // images are non-null (even if they are the same object) or when the two differ.
                // Setting null over null therefore does not repaint.
                var changed = base.Loaded && ((_image != null && value != null) || _image != value);
                _image = value;
                // ImageChanged is raised on every assignment, including when the same image is
                // assigned again.
                this.OnImageChanged(EventArgs.Empty);
                if (changed)
                {
                    Invalidate();
                }
            }
        }

        [DefaultValue(PictureBoxStretchMode.Uniform)]
        public PictureBoxStretchMode StretchMode
        {
            get { return _stretchMode; }
            set
            {
                // Assigning the current mode again does nothing: no event is raised and no repaint
                // happens.
                if (value != _stretchMode)
                {
                    _stretchMode = value;
                    this.OnStretchModeChanged(EventArgs.Empty);
                    // Without an image there is nothing on screen that depends on the mode, so no
                    // repaint is requested.
                    if (base.Loaded && _image != null)
                    {
                        this.Invalidate();
                    }
                }
            }
        }




        protected override void OnPaint(Eto.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);

            if (this.Image != null && Width > 0 && Height > 0)
            {
                var size = GetScaledSize(_image.Size, base.ClientSize.Width, base.ClientSize.Height, _stretchMode);
                // Shifting right by one halves the spare width and height to centre the image. For
                // a 200x100 client and a 400x400 image in Uniform mode, the size is 100x100 and
                // the position is (50,0). In UniformToFill mode the size is 200x200 and the
                // position is (0,-50), so the top and bottom are cut off.
                var pos = new Eto.Drawing.Point((base.ClientSize.Width - size.Width) >> 1, (base.ClientSize.Height - size.Height) >> 1);
                e.Graphics.DrawImage(this.Image, pos.X, pos.Y, size.Width, size.Height);
            }
        }



        public event EventHandler ImageChanged;
        public event EventHandler StretchModeChanged;

        private void OnImageChanged(EventArgs e)
        {
            if (ImageChanged != null)
                ImageChanged(this, e);
        }


        private void OnStretchModeChanged(EventArgs e)
        {
            if (StretchModeChanged != null)
                StretchModeChanged(this, e);
        }



        public static Eto.Drawing.Size GetScaledSize(Eto.Drawing.Size originalSize, int maxWidth, int maxHeight, PictureBoxStretchMode stretchMode = PictureBoxStretchMode.None)
        {
            // An image with a zero dimension cannot be scaled by ratio, so it is returned
            // unchanged.
            if (originalSize.Width == 0 || originalSize.Height == 0)
                return originalSize;
            if (originalSize.Width == maxWidth && originalSize.Height == maxHeight)
                return originalSize;
            switch (stretchMode)
            {
                // Fill stretches to the exact bounds and ignores the aspect ratio.
                case PictureBoxStretchMode.Fill:
                    return new Eto.Drawing.Size(maxWidth, maxHeight);
                case PictureBoxStretchMode.Uniform:
                    {
                        if (maxWidth == 0 && maxHeight == 0)
                        {
                            return originalSize;
                        }
                        var percentWidth = (float)maxWidth / (float)originalSize.Width;
                        var percentHeight = (float)maxHeight / (float)originalSize.Height;
                        // Uniform takes the smaller of the two ratios so that the whole image
                        // fits. For example, 400x200 into 100x100 gives ratios 0.25 and 0.5, so
                        // the result is 100x50.
                        if (percentWidth != 0 && percentWidth <= percentHeight)
                        {
                            return new Eto.Drawing.Size(maxWidth, (int)(originalSize.Height * percentWidth));
                        }
                        else if (percentHeight != 0)
                        {
                            return new Eto.Drawing.Size((int)(originalSize.Width * percentHeight), maxHeight);
                        }
                        else
                        {
                            return Eto.Drawing.Size.Empty;
                        }
                    }
                case PictureBoxStretchMode.UniformToFill:
                    {
                        if (maxWidth == 0 && maxHeight == 0)
                        {
                            return originalSize;
                        }
                        var percentWidth = (float)maxWidth / (float)originalSize.Width;
                        var percentHeight = (float)maxHeight / (float)originalSize.Height;
                        // UniformToFill takes the larger ratio so that the image covers both
                        // bounds. For example, 400x200 into 100x100 gives 200x100, and the
                        // overflow is cropped when centred in OnPaint.
                        if (percentWidth != 0 && percentWidth >= percentHeight)
                        {
                            return new Eto.Drawing.Size(maxWidth, (int)(originalSize.Height * percentWidth));
                        }
                        else if (percentHeight != 0)
                        {
                            return new Eto.Drawing.Size((int)(originalSize.Width * percentHeight), maxHeight);
                        }
                        else
                        {
                            return Eto.Drawing.Size.Empty;
                        }
                    }
                // None, which is the parameter's default, and any other value keep the original
                // size.
                default:
                    return originalSize;
            }
        }

    }
}
