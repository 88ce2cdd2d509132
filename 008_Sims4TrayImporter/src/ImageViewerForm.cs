/*
 * Hosts one image viewer control that fills the window, passes the Image property straight through
 * to it, and re-raises the control's BrowseImage and UpdateBrowseState events as the form's own,
 * with the form as sender, so callers subscribe to the form rather than to the inner control.
 */
using System.Drawing;
using System.Windows.Forms;
using SeldaZa.Windows.Forms;

namespace Sims4TrayImporter {
    /// <summary>
    /// Fenetre ayant pour but d'afficher une image
    /// </summary>
    public partial class ImageViewerForm : Form {

        public ImageViewerForm() {
            InitializeComponent();

            imageViewer1.BrowseImage += imageViewer1_BrowseImage;
            imageViewer1.UpdateBrowseState += imageViewer1_UpdateBrowseState;

            // Culture
            Text = StringsLocale.ImageViewer;
            imageViewer1.LocalizationStrings = StringsLocale.ImageViewer_Strings;
        }

        void imageViewer1_BrowseImage(object sender, ImageViewerBrowseImageEventArgs e) {
            OnBrowseImage(e);
        }

        void imageViewer1_UpdateBrowseState(object sender, ImageViewerBrowseEventArgs e) {
            OnUpdateBrowseState(e);
        }

        [System.ComponentModel.DefaultValue(null)]
        public Image Image {
            get { return imageViewer1.Image; }
            set { imageViewer1.Image = value; }
        }

        public event ImageViewerBrowseImageEventHandler BrowseImage;
        public event ImageViewerBrowseEventHandler UpdateBrowseState;

        /// <summary>
        /// With no handler attached, raising does nothing, so the control's browse requests are
        /// dropped.
        /// </summary>
        void OnBrowseImage(ImageViewerBrowseImageEventArgs e) {
            if (BrowseImage != null) {
                BrowseImage(this, e);
            }
        }

        void OnUpdateBrowseState(ImageViewerBrowseEventArgs e) {
            if (UpdateBrowseState != null) {
                UpdateBrowseState(this, e);
            }
        }
    }
}
