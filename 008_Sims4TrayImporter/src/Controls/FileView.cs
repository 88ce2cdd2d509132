/*
 * Lists the files that belong to the selected tray item, with modified date, type description and
 * size, and previews image-type files (.hhi, .sgi, .bpi, .rmi) when a row is selected. Setting
 * SelectedItem runs LoadFiles, which rebuilds both the list rows and the cached _filenames that
 * the context menu, folder browsing and image replacement all read. The context menu enables its
 * commands from the current selection each time it opens. Images can be exported as PNG or JPG, or
 * replaced through AddImageDialog, after which the list and preview are rebuilt and the previous
 * selection is restored. UpdateLocale, run from OnLoad, swaps in the localized texts.
 */
using Sims4.GameInfos;
using Sims4.UserData;
using Sims4TrayImporter.Dialogs;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SeldaZa;
using SeldaZa.IO;
using SeldaZa.IOShell;
using SeldaZa.Windows.Forms;

namespace Sims4TrayImporter.Controls
{
    public partial class FileView : UserControl, IUpdateLocale
    {
        #region Properties

        /// <summary>
        /// Backing field for SelectedItem; FormatLink and ReplaceImages read it directly.
        /// </summary>
        TrayItem _trayitem;
        /// <summary>
        /// Keeps the property out of the property grid and out of designer-generated code, so
        /// InitializeComponent never assigns it.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TrayItem SelectedItem
        {
            get { return _trayitem; }
            set
            {
                _trayitem = value;

                // Every assignment reruns LoadFiles, even for the same item. With null, LoadFiles
                // only clears the preview and leaves the old rows and _filenames in place.
                LoadFiles();
            }
        }

        /// <summary>
        /// Stays null until LoadFiles runs with a non-null item or FileNames is read. ReloadOneFile
        /// and ReplaceImages dereference it without a null check, so LoadFiles must have run first.
        /// </summary>
        List<string> _filenames;
        /// <summary>
        /// Returns a read-only wrapper over the current list instance. LoadFiles replaces that
        /// instance, so a wrapper taken earlier keeps showing the old file set.
        /// </summary>
        public ReadOnlyCollection<string> FileNames
        {
            get
            {
                if (_filenames == null)
                    _filenames = new List<string>();
                return _filenames.AsReadOnly();
            }
        }

        #endregion

        #region Constructors

        public FileView()
        {
            InitializeComponent();

            // Both title labels share one bold variant of the designer font.
            var f = lbFileTypeTitle.Font;
            var fNew = new Font(lbFileTypeTitle.Font, f.Style | FontStyle.Bold);
            lbFileTypeTitle.Font = fNew;
            lbImageSizeTitle.Font = fNew;

            // Attached here rather than in the designer, so the menu opens only on right-clicks
            // over the file list.
            lvFileList.ContextMenu = this.contextMenu1;
        }

        #endregion

        private void miBrowseFiles_Click(object sender, EventArgs e)
        {
            BrowseFiles(true);
        }

        /// <summary>
        /// Exports only the selected rows whose extension is an image type. No match means
        /// ConvertImage returns at once, one match opens a save dialog, and several open a folder
        /// picker.
        /// </summary>
        private void miSaveImageAs_Click(object sender, EventArgs e)
        {
            List<string> imagefiles = new List<string>();

            for (int i = 0; i < lvFileList.SelectedItems.Count; i++)
            {
                if (lvFileList.SelectedItems[i].Selected)
                {
                    // The item Name holds the full file path set in LoadFiles, so the extension
                    // comes from the real file name.
                    string ext = Path.GetExtension(lvFileList.SelectedItems[i].Name).ToLower();
                    if (ext == ".hhi" || ext == ".sgi" || ext == ".bpi" || ext == ".rmi")
                        imagefiles.Add(lvFileList.SelectedItems[i].Name);
                }
            }

            this.ConvertImage(imagefiles.ToArray());
        }

        /// <summary>
        /// Recomputes every command's enabled state each time the menu opens, because the selection
        /// and file set may have changed since the last popup.
        /// </summary>
        private void contextMenu1_Popup(object sender, EventArgs e)
        {
            // With no files, every command is disabled, including the tray directory missing case
            // where LoadFiles left an empty list.
            if (_filenames == null || _filenames.Count == 0)
            {
                this.miBrowseFiles.Enabled = false;
                this.miDecodeFiles.Enabled = false;
                this.miSaveImageAs.Enabled = false;
                this.miAddImages.Enabled = false;
                this.miReplaceImage.Enabled = false;
            }
            else
            {
                this.miBrowseFiles.Enabled = true;
                // Enabled whenever files exist; its handler only shows a not-supported message.
                this.miAddImages.Enabled = true;

                int count = 0;
                bool hasImages = false;
                bool hasDecodable = false;
                // Stops at the first selected row that is either an image or a .blueprint/.room,
                // so only that row sets a flag. Example: selecting x.blueprint then y.bpi gives
                // hasDecodable true and hasImages false, so Save as stays disabled.
                for (int i = 0; i < lvFileList.SelectedItems.Count; i++)
                {
                    count++;
                    string ext = Path.GetExtension(lvFileList.SelectedItems[i].Name).ToLowerInvariant();

                    if (ext == ".bpi" || ext == ".rmi" || ext == ".hhi" || ext == ".sgi")
                    {
                        hasImages = true;
                        break;
                    }
                    else if (ext == ".blueprint" || ext == ".room")
                    {
                        hasDecodable = true;
                        break;
                    }
                }

                this.miDecodeFiles.Enabled = hasImages | hasDecodable;
                this.miSaveImageAs.Enabled = hasImages;
                // Replace needs an image hit and exactly one selected row.
                this.miReplaceImage.Enabled = hasImages && lvFileList.SelectedItems.Count == 1;
            }
        }

        private void lvFileList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A non-empty selection loads the preview of the first selected row; clearing the
            // selection hides it.
            if (this.lvFileList.SelectedIndices.Count > 0) {
                this.LoadPreview();
            } else {
                this.ResetPreview();
            }
        }

        /// <summary>
        /// Rebuilds every row from the tray item's file list. It does nothing beyond clearing the
        /// preview when SelectedItem is null.
        /// </summary>
        void LoadFiles()
        {
            // Cleared first so the previous item's image never stays on screen next to the new
            // list.
            this.ResetPreview();

            if (SelectedItem != null)
            {
                lvFileList.BeginUpdate();
                lvFileList.Items.Clear();

                // When the tray directory is absent, the list stays cleared and _filenames becomes
                // empty, which disables the context menu.
                if (Directory.Exists(GameInstallation.UserDataTrayDir))
                {
                    bool isTooBig;
                    List<int> isMissing;
                    // isMissing holds indices into allfiles; those rows are later drawn in red.
                    // isTooBig is not used here.
                    var allfiles = SelectedItem.GetFiles(out isTooBig, out isMissing);
                    _filenames = new List<string>(allfiles);

                    // The localized SizeFormats string is split on '|' into the unit formats
                    // handed to FileSizeConverter.
                    var formats = StringsLocale.SizeFormats.Split(new char[] { '|' });

                    for (int i = 0; i < allfiles.Length; i++)
                    {
                        FileInfo fi;
                        string datestr, datesize;
                        bool isZeroBytes;
                        // For a file that does not exist, reading Length throws, so the catch
                        // replaces the date that was already built with "--". The row then shows
                        // "--" for both date and size and is treated as zero bytes.
                        try
                        {
                            fi = new FileInfo(allfiles[i]);
                            datestr = fi.LastWriteTime.ToShortDateString() + " " + fi.LastWriteTime.ToShortTimeString();
                            datesize = FileSizeConverter.ToString(fi.Length, FileSizeConverter.ByteUnit.Bytes, FileSizeConverterOptions.AddSpaceBetweenNumberAndUnit, formats);
                            isZeroBytes = (fi.Length == 0);
                        }
                        catch
                        {
                            datestr = "--";
                            datesize = "--";
                            isZeroBytes = true;
                        }
                        // Image index 0 refers to filelistSizeFixer. As a 1×20 SmallImageList it
                        // makes each row 20 pixels tall.
                        var lvi = new ListViewItem(new string[] {
                            Path.GetFileNameWithoutExtension(allfiles[i]),
                            datestr,
                            Sims4.UserData.Utility.GetFileTypeDescription(Path.GetExtension(allfiles[i])),
                            datesize
                        }, 0)
                        {
                            // The full path is kept in Name because other methods read it back as
                            // a path. Turning off item style lets the three detail columns stay
                            // gray.
                            Name = allfiles[i],
                            UseItemStyleForSubItems = false
                        };
                        lvi.SubItems[1].ForeColor = SystemColors.GrayText;
                        lvi.SubItems[2].ForeColor = SystemColors.GrayText;
                        lvi.SubItems[3].ForeColor = SystemColors.GrayText;

                        // Because UseItemStyleForSubItems is false, red only colors the name
                        // column. It marks empty or unreadable files and indices GetFiles reported
                        // in isMissing.
                        if (isZeroBytes || isMissing.Contains(i))
                            lvi.ForeColor = Color.Red;

                        lvFileList.Items.Add(lvi);
                    }
                }
                else
                {
                    _filenames = new List<string>();
                }

                lvFileList.EndUpdate();
            }
        }

        /// <summary>
        /// Refreshes the date and size cells of one existing row in place. index must be a valid
        /// row index.
        /// </summary>
        void ReloadOneFile(int index)
        {
            if (_filenames.Count == 0) return;

            lvFileList.BeginUpdate();
            if (Directory.Exists(GameInstallation.UserDataTrayDir))
            {
                var formats = StringsLocale.SizeFormats.Split(new char[] { '|' });
                var item = lvFileList.Items[index];

                // FileInfo is created outside the try, so an invalid path throws to the caller
                // instead of showing "--".
                var fi = new FileInfo(item.Name);
                string datestr, datesize;
                bool isZeroBytes;
                try
                {
                    datestr = fi.LastWriteTime.ToShortDateString() + " " + fi.LastWriteTime.ToShortTimeString();
                    datesize = FileSizeConverter.ToString(fi.Length, FileSizeConverter.ByteUnit.Bytes, FileSizeConverterOptions.AddSpaceBetweenNumberAndUnit, formats.ToArray());
                    isZeroBytes = fi.Length == 0;
                }
                catch
                {
                    datestr = "--";
                    datesize = "--";
                    isZeroBytes = true;
                }
                item.SubItems[1].Text = datestr;
                item.SubItems[3].Text = datesize;
                // Only turns the row red and never back, so a row stays red until LoadFiles
                // rebuilds the list.
                if (isZeroBytes)
                    item.ForeColor = Color.Red;
            }
            lvFileList.EndUpdate();
        }

        internal void BrowseFiles(bool checkExist)
        {
            bool hasfile = false;
            // If at least one listed file exists, the tray folder opens with all listed paths
            // passed for selection. Otherwise just the folder opens.
            if (_filenames != null)
            {
                foreach (var f in _filenames)
                {
                    if (!hasfile && File.Exists(f))
                    {
                        hasfile = true;
                        break;
                    }
                }
            }

            if (hasfile)
            {
                var files = _filenames.ToArray();
                Browse.OpenFolderAndSelectFiles(GameInstallation.UserDataTrayDir, files);
            }
            else
            {
                Browse.OpenFolder(GameInstallation.UserDataTrayDir);
            }
        }

        /// <summary>
        /// Layout is suspended from the outer control inward and resumed from the inner list
        /// outward, so the texts changed below are laid out together.
        /// </summary>
        public void UpdateLocale()
        {
            this.SuspendLayout();
            this.tlPreviewLayout.SuspendLayout();
            this.linkHereIsFiles.SuspendLayout();
            this.lvFileList.SuspendLayout();

            // The link text is rebuilt here with the current tray name. Assigning SelectedItem
            // does not rebuild it.
            this.FormatLink();

            this.lvFileList.BeginUpdate();
            // Header texts change inside BeginUpdate/EndUpdate so the list repaints once.
            colFileName.Text = StringsLocale.Column_FileName;
            colFileDate.Text = StringsLocale.Column_Date;
            colFileType.Text = StringsLocale.Column_Type;
            colFileSize.Text = StringsLocale.Column_FileSize;
            this.lvFileList.EndUpdate();

            miBrowseFiles.Text = StringsLocale.FileView_Context1;
            miDecodeFiles.Text = StringsLocale.FileView_Context2;
            miSaveImageAs.Text = StringsLocale.FileView_Context3;
            miAddImages.Text = StringsLocale.FileView_Context4;
            miReplaceImage.Text = StringsLocale.Cmd_Replace;

            this.lbPreview.Text = StringsLocale.FileView_Preview;
            this.lbFileTypeTitle.Text = StringsLocale.FileView_FileTypeTitle;
            this.lbImageSizeTitle.Text = StringsLocale.FileView_ImageResTitle;

            this.lvFileList.ResumeLayout(true);
            this.linkHereIsFiles.ResumeLayout(true);
            this.tlPreviewLayout.ResumeLayout(true);
            this.ResumeLayout(true);
        }

        /// <summary>
        /// With no tray item, an empty name is formatted into the link message.
        /// </summary>
        private void FormatLink(bool dolayout = false)
        {
            string trayname;
            if (_trayitem != null)
                trayname = _trayitem.Metadata.Name;
            else
                trayname = string.Empty;

            Utility.FormatLink(this.linkHereIsFiles, StringsLocale.FileView_Message2, trayname, dolayout);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Until this runs, the designer's English texts are shown.
            this.UpdateLocale();
        }

        #region Preview

        private void linkHereIsFiles_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.BrowseFiles(true);
        }

        /// <summary>
        /// Only the first selected row is previewed. Rows that are not images clear the preview.
        /// </summary>
        private void LoadPreview()
        {
            if (this.lvFileList.SelectedItems.Count == 0)
                return;

            var item = this.lvFileList.SelectedItems[0];

            // The null-coalesce keeps GetExtension from receiving null for a row without a Name.
            string ext = Path.GetExtension(item.Name ?? "").ToLower();
            if (ext == ".hhi" || ext == ".sgi" || ext == ".bpi" || ext == ".rmi")
            {
                try
                {
                    // A file that fails to decode clears the preview instead of raising an error
                    // out of the selection event.
                    var bmp = Sims4.UserData.Utility.LoadImageWithAlpha(item.Name);
                    this.pictureBoxHQ1.Image = bmp;
                    this.pictureBoxHQ1.Visible = true;
                }
                catch
                {
                    this.ResetPreview();
                }
            }
            else
            {
                this.ResetPreview();
            }
        }

        /// <summary>
        /// The picture box is hidden before its image is removed.
        /// </summary>
        private void ResetPreview()
        {
            this.pictureBoxHQ1.Visible = false;
            this.pictureBoxHQ1.Image = null;
        }

        #endregion

        private void miAddImages_Click(object sender, EventArgs e)
        {
            var result = MessageBox.Show(this, StringsLocale.NotSupported);
        }

        private void miReplaceImage_Click(object sender, EventArgs e)
        {
            // A SelectedIndex of -1 means no row is selected. Otherwise the first selected path is
            // passed so the dialog can preselect it.
            if (lvFileList.SelectedIndex != -1)
                this.ReplaceImages(lvFileList.SelectedItems[0].Name);
            else
                this.ReplaceImages(null);
        }

        /// <summary>
        /// Each file becomes a PNG or a JPG. Files other than .bpi always become PNG, and .bpi
        /// becomes PNG only when its mask has transparent pixels.
        /// </summary>
        internal void ConvertImage(params string[] imagefiles)
        {
            // A null or empty set is a no-op, so callers may pass an unfiltered selection.
            if (imagefiles == null || imagefiles.Length == 0)
                return;

            // Batch output goes to <name>.png or <name>.jpg in the chosen folder. Sources with the
            // same base name, such as a.hhi and a.sgi, both write a.png, and the later file
            // overwrites the earlier one.
            if (imagefiles.Length > 1)
            {
                var result = selectFolderDialog1.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    foreach (var f in imagefiles)
                    {
                        bool canUsePNG;
                        if (Path.GetExtension(f).ToLower() != ".bpi")
                            canUsePNG = true;
                        else
                            canUsePNG = ImageHasTransparentPixels(f);
                        if (canUsePNG)
                        {
                            string outpath = Path.Combine(selectFolderDialog1.SelectedPath, Path.GetFileNameWithoutExtension(f) + ".png");
                            Sims4.UserData.Utility.LoadImageWithAlpha(f).Save(outpath, System.Drawing.Imaging.ImageFormat.Png);
                        }
                        else
                        {
                            string outpath = Path.Combine(selectFolderDialog1.SelectedPath, Path.GetFileNameWithoutExtension(f) + ".jpg");
                            // The JPG branch lets DecodeFile write the decoded file straight to
                            // the output path, without loading an image with alpha.
                            Sims4.UserData.Utility.DecodeFile(f, outpath);
                        }
                    }
                }
            }
            else
            {
                bool canUsePNG;
                if (Path.GetExtension(imagefiles[0]).ToLower() != ".bpi")
                    canUsePNG = true;
                else
                    canUsePNG = ImageHasTransparentPixels(imagefiles[0]);

                if (canUsePNG)
                {
                    // The designer's PNG filter is replaced each time with the localized PNG or
                    // JPG filter. The suggested name is changed to match.
                    saveFileDialog1.DefaultExt = "png";
                    saveFileDialog1.Filter = StringsLocale.ImgPNGFilter;
                    saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(imagefiles[0]) + ".png";
                }
                else
                {
                    saveFileDialog1.DefaultExt = "jpg";
                    saveFileDialog1.Filter = StringsLocale.ImgJPGFilter;
                    saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(imagefiles[0]) + ".jpg";
                }

                var result = saveFileDialog1.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    if(canUsePNG)
                        Sims4.UserData.Utility.LoadImageWithAlpha(imagefiles[0]).Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Png);
                    else
                        Sims4.UserData.Utility.DecodeFile(imagefiles[0], saveFileDialog1.FileName);
                }
            }
        }

        /// <summary>
        /// The file is decoded into memory, its mask bytes are read and loaded as a bitmap, and the
        /// mask is scanned for a zero at byte offset 0 of any pixel. Any failure, whether decoding,
        /// a missing mask or a bad bitmap, returns false, so a .bpi is exported as JPG.
        /// </summary>
        unsafe bool ImageHasTransparentPixels(string filename)
        {
            bool result = false;
            try
            {
                using (var fs = File.OpenRead(filename))
                using (var ms = new MemoryStream())
                {
                    bool decoded = Sims4.UserData.Utility.DecodeStream(fs, ms);
                    if (decoded)
                    {
                        ms.Position = 0;
                        byte[] mask;
                        bool success = Sims4.UserData.Utility.ReadImageMask(ms, out mask);
                        if(success)
                        {
                            using (var bitmap = new Bitmap(new MemoryStream(mask)))
                            {
                                var rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                                // Locking as Format32bppArgb gives 4 bytes per pixel whatever the
                                // mask's own format. In memory, offset 0 of each pixel is the blue
                                // byte.
                                var bmpData = bitmap.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

                                for (int y = 0; y < rect.Height; y++)
                                {
                                    // Each row starts at Scan0 plus y times Stride, not width
                                    // times 4, because rows can be padded.
                                    byte* row = (byte*)(void*)bmpData.Scan0 + (y * bmpData.Stride);
                                    for (int x = 0; x < (rect.Width); x++)
                                    {
                                        int col = x * 4;

                                        if (row[col + 0] == 0)
                                        {
                                            result = true;
                                            break;
                                        }
                                    }

                                    // The scan stops at the first zero byte found, so a large mask
                                    // is not read further than needed.
                                    if (result)
                                        break;
                                }

                                bitmap.UnlockBits(bmpData);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Opens the replace dialog for the current tray item's images, then reloads the list to
        /// show any changed files.
        /// </summary>
        internal void ReplaceImages(string selectedImageName = null)
        {
            if(this._trayitem == null)
            {
                MessageBox.Show(this, StringsLocale.NotSupported);
                return;
            }

            // The dialog is filled before it is shown, with the named image preselected when it is
            // found.
            AddImageDialog dlg = new AddImageDialog();
            AddImages(dlg, _trayitem.Metadata.Id, _filenames, selectedImageName);

            // The selection is saved before the modal dialog because LoadFiles clears all rows and
            // with them the selection.
            int col_selindex = this.lvFileList.SelectedIndex;
            dlg.ShowDialog(this);

            this.LoadFiles();
            // Right after LoadFiles nothing is selected, so LoadPreview returns at once. Re-adding
            // the saved index below raises SelectedIndexChanged, which loads the preview.
            this.LoadPreview();
            if (col_selindex != -1 && this.lvFileList.SelectedIndex == -1)
                this.lvFileList.SelectedIndices.Add(col_selindex);
        }

        /// <summary>
        /// Groups the item's .hhi/.sgi/.bpi/.rmi files into the dialog's image collections, one per
        /// image index, and preselects the one named selectedImageName. MainForm shares it.
        /// </summary>
        internal static void AddImages(AddImageDialog dlg, ulong id, IEnumerable<string> filenames, string selectedImageName = null)
        {
            // Extensions are matched without regard to case, so files like A.BPI are included.
            var images = filenames.Where(k => Path.GetExtension(k).Equals(".bpi", StringComparison.OrdinalIgnoreCase) || Path.GetExtension(k).Equals(".rmi", StringComparison.OrdinalIgnoreCase) || Path.GetExtension(k).Equals(".hhi", StringComparison.OrdinalIgnoreCase) || Path.GetExtension(k).Equals(".sgi", StringComparison.OrdinalIgnoreCase));
            if (images != null)
            {
                var groups = new List<TrayImageCollection>();
                var ts = new List<TrayImage>();
                foreach (var image in images)
                {
                    // .hhi and .sgi become Household, .bpi becomes Lot, and .rmi becomes Room.
                    TrayImageCollectionType ctype = TrayImageCollectionType.Room;
                    switch (Path.GetExtension(image).ToLower())
                    {
                        case ".hhi":
                        case ".sgi":
                            ctype = TrayImageCollectionType.Household;
                            break;
                        case ".bpi":
                            ctype = TrayImageCollectionType.Lot;
                            break;
                        case ".rmi":
                            ctype = TrayImageCollectionType.Room;
                            break;
                        default:
                            continue;
                    }

                    ts.Add(new TrayImage(ctype, image));
                }

                TrayImageCollection select_col = null;
                TrayImage select_image = null;
                foreach (var image in ts)
                {
                    // Collections are keyed by Index alone. Images sharing an Index join one
                    // collection whose type comes from the first image in it.
                    var col = groups.FirstOrDefault(k => k.Index == image.Index);
                    if (col == null)
                    {
                        col = new TrayImageCollection(image.CollectionType, id, image.Index);
                        groups.Add(col);
                    }
                    image.Collection = col;
                    col.Images.Add(image);
                    // The first image whose path equals selectedImageName, compared
                    // case-sensitively, is preselected. A null name never matches.
                    if (select_col == null && image.Filename.Equals(selectedImageName))
                    {
                        select_col = col;
                        select_image = image;
                    }
                }
                // Collections are added sorted by Index, so the selected index is looked up with
                // IndexOf after sorting rather than from discovery order.
                dlg.Images.AddRange(groups.OrderBy(k => k.Index));

                if (select_col != null)
                {
                    dlg.SelectedIndex = dlg.Images.IndexOf(select_col);
                    // The dialog also receives the preselected image's size.
                    dlg.SelectedSize = select_image.Size;
                }
            }
        }
    }
}
