// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SeldaZa.Windows.Forms
{
    public delegate void ImageViewerBrowseImageEventHandler(object sender, ImageViewerBrowseImageEventArgs e);

    public delegate void ImageViewerBrowseEventHandler(object sender, ImageViewerBrowseEventArgs e);

    /// <summary>
    /// Asks for the image Step places away from the shown one (-1 previous, 1 next); the handler
    /// sets Image (and FileName).
    /// </summary>
    public class ImageViewerBrowseImageEventArgs : EventArgs
    {
        public ImageViewerBrowseImageEventArgs(int step) { Step = step; }

        public int Step { get; }
        public Image Image { get; set; }
        public string FileName { get; set; }
    }

    /// <summary>
    /// Asks whether there is an image before and after the shown one.
    /// </summary>
    public class ImageViewerBrowseEventArgs : EventArgs
    {
        public bool CanBrowsePrevious { get; set; }
        public bool CanBrowseNext { get; set; }
    }

    /// <summary>
    /// Shows an image scaled to fit on WorkspaceBackColor. With AllowBrowse a left click on the
    /// left or right half shows the previous or next image (asked for through BrowseImage, where
    /// UpdateBrowseState said there is one); with AllowRotation a right click turns the image a
    /// quarter clockwise; with AllowInfoPanel and ShowInfoPanel the file name and size are
    /// written along the bottom.
    /// </summary>
    public class ImageViewer : PictureViewer
    {
        private ImageViewerBrowseEventArgs _browseState = new ImageViewerBrowseEventArgs();

        public bool AllowBrowse { get; set; }
        public bool AllowInfoPanel { get; set; }
        public bool AllowRotation { get; set; }
        public bool ShowInfoPanel { get; set; }
        public string FileName { get; set; }
        public string LocalizationStrings { get; set; }

        public Color WorkspaceBackColor
        {
            get { return this.BackColor; }
            set { this.BackColor = value; }
        }

        public new Image Image
        {
            get { return base.Image; }
            set
            {
                base.Image = value;
                _browseState = new ImageViewerBrowseEventArgs();
                UpdateBrowseState?.Invoke(this, _browseState);
            }
        }

        public event ImageViewerBrowseImageEventHandler BrowseImage;
        public event ImageViewerBrowseEventHandler UpdateBrowseState;

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left && this.AllowBrowse)
            {
                int step = e.X < this.Width / 2 ? -1 : 1;
                if (step < 0 ? !_browseState.CanBrowsePrevious : !_browseState.CanBrowseNext)
                    return;
                var args = new ImageViewerBrowseImageEventArgs(step);
                BrowseImage?.Invoke(this, args);
                if (args.Image != null)
                {
                    this.FileName = args.FileName ?? this.FileName;
                    this.Image = args.Image;
                }
            }
            else if (e.Button == MouseButtons.Right && this.AllowRotation && base.Image != null)
            {
                base.Image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (this.AllowInfoPanel && this.ShowInfoPanel && base.Image != null)
            {
                var text = this.FileName + "  " + base.Image.Width + " x " + base.Image.Height;
                var rect = new Rectangle(0, this.ClientSize.Height - this.Font.Height - 6, this.ClientSize.Width, this.Font.Height + 6);
                using (var brush = new SolidBrush(Color.FromArgb(160, Color.Black)))
                    pe.Graphics.FillRectangle(brush, rect);
                TextRenderer.DrawText(pe.Graphics, text, this.Font, rect, Color.White, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
        }
    }
}
