namespace Sims4TrayImporter.Controls
{
    partial class FileView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lvFileList = new SeldaZa.Windows.Forms.ListViewAeroNew();
            this.colFileName = new System.Windows.Forms.ColumnHeader();
            this.colFileDate = new System.Windows.Forms.ColumnHeader();
            this.colFileType = new System.Windows.Forms.ColumnHeader();
            this.colFileSize = new System.Windows.Forms.ColumnHeader();
            this.filelistSizeFixer = new System.Windows.Forms.ImageList(this.components);
            this.linkHereIsFiles = new System.Windows.Forms.LinkLabelv3();
            this.tlPreviewLayout = new System.Windows.Forms.TableLayoutPanel();
            this.lbPreview = new System.Windows.Forms.Label();
            this.lbFileTypeTitle = new System.Windows.Forms.Label();
            this.lbFileType = new System.Windows.Forms.Label();
            this.lbImageSizeTitle = new System.Windows.Forms.Label();
            this.lbImageSize = new System.Windows.Forms.Label();
            this.pictureBoxHQ1 = new SeldaZa.Windows.Forms.PictureBoxHQ();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.miBrowseFiles = new System.Windows.Forms.MenuItem();
            this.miDecodeFilesSep = new System.Windows.Forms.MenuItem();
            this.miDecodeFiles = new System.Windows.Forms.MenuItem();
            this.miSaveImageAs = new System.Windows.Forms.MenuItem();
            this.miImageSep = new System.Windows.Forms.MenuItem();
            this.miAddImages = new System.Windows.Forms.MenuItem();
            this.miReplaceImage = new System.Windows.Forms.MenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.selectFolderDialog1 = new SeldaZa.Windows.Forms.SelectFolderDialog();
            this.tlPreviewLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHQ1)).BeginInit();
            this.SuspendLayout();
            // 
            // lvFileList
            // 
            this.lvFileList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lvFileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFileName,
            this.colFileDate,
            this.colFileType,
            this.colFileSize});
            this.tlPreviewLayout.SetColumnSpan(this.lvFileList, 2);
            this.lvFileList.Location = new System.Drawing.Point(0, 23);
            this.lvFileList.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lvFileList.Name = "lvFileList";
            this.lvFileList.Size = new System.Drawing.Size(451, 235);
            this.lvFileList.SmallImageList = this.filelistSizeFixer;
            this.lvFileList.TabIndex = 1;
            this.lvFileList.View = System.Windows.Forms.View.Details;
            this.lvFileList.SelectedIndexChanged += new System.EventHandler(this.lvFileList_SelectedIndexChanged);
            // 
            // colFileName
            // 
            this.colFileName.Text = "Name";
            this.colFileName.Width = 187;
            // 
            // colFileDate
            // 
            this.colFileDate.Text = "Modified";
            this.colFileDate.Width = 100;
            // 
            // colFileType
            // 
            this.colFileType.Text = "Type";
            this.colFileType.Width = 118;
            // 
            // colFileSize
            // 
            this.colFileSize.Text = "Size";
            this.colFileSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colFileSize.Width = 63;
            // 
            // filelistSizeFixer
            // 
            this.filelistSizeFixer.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.filelistSizeFixer.ImageSize = new System.Drawing.Size(1, 20);
            this.filelistSizeFixer.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // linkHereIsFiles
            // 
            this.linkHereIsFiles.ActiveLinkColor = System.Drawing.SystemColors.HotTrack;
            this.linkHereIsFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.linkHereIsFiles.AutoSize = true;
            this.tlPreviewLayout.SetColumnSpan(this.linkHereIsFiles, 2);
            this.linkHereIsFiles.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.linkHereIsFiles.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkHereIsFiles.Links.Add(new System.Windows.Forms.LinkLabel.Link(41, 11));
            this.linkHereIsFiles.Location = new System.Drawing.Point(0, 3);
            this.linkHereIsFiles.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.linkHereIsFiles.Name = "linkHereIsFiles";
            this.linkHereIsFiles.Size = new System.Drawing.Size(448, 17);
            this.linkHereIsFiles.TabIndex = 0;
            this.linkHereIsFiles.TabStop = true;
            this.linkHereIsFiles.Text = "List of files required by this creation. Open folder";
            this.linkHereIsFiles.UseCompatibleTextRendering = true;
            this.linkHereIsFiles.UseMnemonic = false;
            this.linkHereIsFiles.VisitedLinkColor = System.Drawing.SystemColors.HotTrack;
            this.linkHereIsFiles.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHereIsFiles_LinkClicked);
            // 
            // tlPreviewLayout
            // 
            this.tlPreviewLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tlPreviewLayout.ColumnCount = 2;
            this.tlPreviewLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlPreviewLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlPreviewLayout.Controls.Add(this.lbPreview, 0, 3);
            this.tlPreviewLayout.Controls.Add(this.linkHereIsFiles, 0, 0);
            this.tlPreviewLayout.Controls.Add(this.lvFileList, 0, 1);
            this.tlPreviewLayout.Controls.Add(this.lbFileTypeTitle, 0, 4);
            this.tlPreviewLayout.Controls.Add(this.lbFileType, 0, 5);
            this.tlPreviewLayout.Controls.Add(this.lbImageSizeTitle, 0, 6);
            this.tlPreviewLayout.Controls.Add(this.lbImageSize, 0, 7);
            this.tlPreviewLayout.Controls.Add(this.pictureBoxHQ1, 1, 4);
            this.tlPreviewLayout.Location = new System.Drawing.Point(0, 0);
            this.tlPreviewLayout.Name = "tlPreviewLayout";
            this.tlPreviewLayout.RowCount = 9;
            this.tlPreviewLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlPreviewLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlPreviewLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tlPreviewLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlPreviewLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlPreviewLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlPreviewLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlPreviewLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlPreviewLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlPreviewLayout.Size = new System.Drawing.Size(451, 391);
            this.tlPreviewLayout.TabIndex = 2;
            // 
            // lbPreview
            // 
            this.lbPreview.AutoSize = true;
            this.lbPreview.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lbPreview.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbPreview.Location = new System.Drawing.Point(0, 267);
            this.lbPreview.Margin = new System.Windows.Forms.Padding(0, 0, 3, 8);
            this.lbPreview.Name = "lbPreview";
            this.lbPreview.Size = new System.Drawing.Size(45, 13);
            this.lbPreview.TabIndex = 0;
            this.lbPreview.Text = "Preview";
            // 
            // lbFileTypeTitle
            // 
            this.lbFileTypeTitle.AutoSize = true;
            this.lbFileTypeTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbFileTypeTitle.Location = new System.Drawing.Point(0, 291);
            this.lbFileTypeTitle.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.lbFileTypeTitle.Name = "lbFileTypeTitle";
            this.lbFileTypeTitle.Size = new System.Drawing.Size(34, 13);
            this.lbFileTypeTitle.TabIndex = 1;
            this.lbFileTypeTitle.Text = "Type:";
            this.lbFileTypeTitle.Visible = false;
            // 
            // lbFileType
            // 
            this.lbFileType.AutoSize = true;
            this.lbFileType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbFileType.Location = new System.Drawing.Point(0, 310);
            this.lbFileType.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.lbFileType.Name = "lbFileType";
            this.lbFileType.Size = new System.Drawing.Size(13, 13);
            this.lbFileType.TabIndex = 2;
            this.lbFileType.Text = "--";
            this.lbFileType.UseMnemonic = false;
            this.lbFileType.Visible = false;
            // 
            // lbImageSizeTitle
            // 
            this.lbImageSizeTitle.AutoSize = true;
            this.lbImageSizeTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbImageSizeTitle.Location = new System.Drawing.Point(0, 329);
            this.lbImageSizeTitle.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.lbImageSizeTitle.Name = "lbImageSizeTitle";
            this.lbImageSizeTitle.Size = new System.Drawing.Size(59, 13);
            this.lbImageSizeTitle.TabIndex = 3;
            this.lbImageSizeTitle.Text = "Dimension:";
            this.lbImageSizeTitle.Visible = false;
            // 
            // lbImageSize
            // 
            this.lbImageSize.AutoSize = true;
            this.lbImageSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbImageSize.Location = new System.Drawing.Point(0, 348);
            this.lbImageSize.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.lbImageSize.Name = "lbImageSize";
            this.lbImageSize.Size = new System.Drawing.Size(13, 13);
            this.lbImageSize.TabIndex = 4;
            this.lbImageSize.Text = "--";
            this.lbImageSize.UseMnemonic = false;
            this.lbImageSize.Visible = false;
            // 
            // pictureBoxHQ1
            // 
            this.pictureBoxHQ1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxHQ1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxHQ1.Location = new System.Drawing.Point(100, 288);
            this.pictureBoxHQ1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxHQ1.Name = "pictureBoxHQ1";
            this.tlPreviewLayout.SetRowSpan(this.pictureBoxHQ1, 5);
            this.pictureBoxHQ1.Size = new System.Drawing.Size(351, 103);
            this.pictureBoxHQ1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxHQ1.TabIndex = 5;
            this.pictureBoxHQ1.TabStop = false;
            this.pictureBoxHQ1.Visible = false;
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miBrowseFiles,
            this.miDecodeFilesSep,
            this.miDecodeFiles,
            this.miSaveImageAs,
            this.miImageSep,
            this.miAddImages,
            this.miReplaceImage});
            this.contextMenu1.Popup += new System.EventHandler(this.contextMenu1_Popup);
            // 
            // miBrowseFiles
            // 
            this.miBrowseFiles.Index = 0;
            this.miBrowseFiles.Text = "Show containing folder ...";
            this.miBrowseFiles.Click += new System.EventHandler(this.miBrowseFiles_Click);
            // 
            // miDecodeFilesSep
            // 
            this.miDecodeFilesSep.Index = 1;
            this.miDecodeFilesSep.Text = "-";
            // 
            // miDecodeFiles
            // 
            this.miDecodeFiles.Index = 2;
            this.miDecodeFiles.Text = "Decode";
            this.miDecodeFiles.Visible = false;
            // 
            // miSaveImageAs
            // 
            this.miSaveImageAs.Enabled = false;
            this.miSaveImageAs.Index = 3;
            this.miSaveImageAs.Text = "Save as ...";
            this.miSaveImageAs.Click += new System.EventHandler(this.miSaveImageAs_Click);
            // 
            // miImageSep
            // 
            this.miImageSep.Index = 4;
            this.miImageSep.Text = "-";
            // 
            // miAddImages
            // 
            this.miAddImages.Enabled = false;
            this.miAddImages.Index = 5;
            this.miAddImages.Text = "Add custom images";
            this.miAddImages.Visible = false;
            this.miAddImages.Click += new System.EventHandler(this.miAddImages_Click);
            // 
            // miReplaceImage
            // 
            this.miReplaceImage.Enabled = false;
            this.miReplaceImage.Index = 6;
            this.miReplaceImage.Text = "Replace";
            this.miReplaceImage.Click += new System.EventHandler(this.miReplaceImage_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "png";
            this.saveFileDialog1.Filter = "PNG Image|*.png";
            // 
            // FileView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlPreviewLayout);
            this.Name = "FileView";
            this.Size = new System.Drawing.Size(451, 391);
            this.tlPreviewLayout.ResumeLayout(false);
            this.tlPreviewLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHQ1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private SeldaZa.Windows.Forms.ListViewAeroNew lvFileList;
        private System.Windows.Forms.ColumnHeader colFileName;
        private System.Windows.Forms.ColumnHeader colFileDate;
        private System.Windows.Forms.ColumnHeader colFileType;
        private System.Windows.Forms.ColumnHeader colFileSize;
        private System.Windows.Forms.LinkLabelv3 linkHereIsFiles;
        private System.Windows.Forms.TableLayoutPanel tlPreviewLayout;
        private System.Windows.Forms.Label lbPreview;
        private System.Windows.Forms.Label lbFileTypeTitle;
        private System.Windows.Forms.Label lbFileType;
        private System.Windows.Forms.Label lbImageSizeTitle;
        private System.Windows.Forms.Label lbImageSize;
        private SeldaZa.Windows.Forms.PictureBoxHQ pictureBoxHQ1;
        private System.Windows.Forms.ImageList filelistSizeFixer;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem miBrowseFiles;
        private System.Windows.Forms.MenuItem miDecodeFilesSep;
        private System.Windows.Forms.MenuItem miDecodeFiles;
        private System.Windows.Forms.MenuItem miSaveImageAs;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private SeldaZa.Windows.Forms.SelectFolderDialog selectFolderDialog1;
        private System.Windows.Forms.MenuItem miImageSep;
        private System.Windows.Forms.MenuItem miAddImages;
        private System.Windows.Forms.MenuItem miReplaceImage;
    }
}
