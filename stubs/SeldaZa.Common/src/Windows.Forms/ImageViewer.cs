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
    /// Asks for another image to show; nothing built answers it, so the viewer never raises it.
    /// </summary>
    public class ImageViewerBrowseImageEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Raised when the shown image changes.
    /// </summary>
    public class ImageViewerBrowseEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Shows an image scaled to fit on WorkspaceBackColor. The browse, rotation and info-panel
    /// settings are only kept: its one caller turns rotation and the info panel off and answers
    /// no browsing.
    /// </summary>
    public class ImageViewer : PictureViewer
    {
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
                UpdateBrowseState?.Invoke(this, new ImageViewerBrowseEventArgs());
            }
        }

        public event ImageViewerBrowseImageEventHandler BrowseImage;
        public event ImageViewerBrowseEventHandler UpdateBrowseState;
    }
}
