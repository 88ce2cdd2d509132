using System.Windows.Forms;

namespace Sims4TrayImporter.Dialogs {

    partial class AboutBox {
        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel layoutRoot;
        private PictureBox logoPictureBox;
        private Button okButton;
        private LinkLabelv3 linkAppUrl;
        private TableLayoutPanel layoutLinks;
        private Label labelUrl;
        private LinkLabelv3 linkSupportUrl;
        private Button btnCredits;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Label labelAuthorName;
        private Label labelProductName;
        private Label labelVersion;
        private Label label1;
        private Label labelCopyright;
        private Label labelCompanyName;
        private TextBox textBoxDescription;
        private Label labelNote;
        private Label labelSpecialThanks;
        private LinkLabelv3 labelSpecialThanks2;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.layoutRoot = new TableLayoutPanel();
            this.logoPictureBox = new PictureBox();
            this.okButton = new Button();
            this.btnCredits = new Button();
            this.panel1 = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.labelNote = new Label();
            this.textBoxDescription = new TextBox();
            this.labelCompanyName = new Label();
            this.labelCopyright = new Label();
            this.label1 = new Label();
            this.labelVersion = new Label();
            this.labelProductName = new Label();
            this.layoutLinks = new TableLayoutPanel();
            this.labelAuthorName = new Label();
            this.linkSupportUrl = new LinkLabelv3();
            this.labelUrl = new Label();
            this.linkAppUrl = new LinkLabelv3();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.labelSpecialThanks = new Label();
            this.labelSpecialThanks2 = new LinkLabelv3();
            this.layoutRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.layoutLinks.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutRoot
            // 
            this.layoutRoot.ColumnCount = 3;
            this.layoutRoot.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.layoutRoot.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.layoutRoot.ColumnStyles.Add(new ColumnStyle());
            this.layoutRoot.Controls.Add(this.logoPictureBox, 0, 0);
            this.layoutRoot.Controls.Add(this.okButton, 2, 1);
            this.layoutRoot.Controls.Add(this.btnCredits, 1, 1);
            this.layoutRoot.Controls.Add(this.panel1, 1, 0);
            this.layoutRoot.Dock = DockStyle.Fill;
            this.layoutRoot.Location = new System.Drawing.Point(9, 9);
            this.layoutRoot.Name = "layoutRoot";
            this.layoutRoot.RowCount = 2;
            this.layoutRoot.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.layoutRoot.RowStyles.Add(new RowStyle());
            this.layoutRoot.Size = new System.Drawing.Size(546, 343);
            this.layoutRoot.TabIndex = 0;
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.logoPictureBox.Image = Sims4TrayImporter.Properties.Resources.S4TI_Icon;
            this.logoPictureBox.ImeMode = ImeMode.NoControl;
            this.logoPictureBox.Location = new System.Drawing.Point(3, 3);
            this.logoPictureBox.Name = "logoPictureBox";
            this.layoutRoot.SetRowSpan(this.logoPictureBox, 2);
            this.logoPictureBox.Size = new System.Drawing.Size(64, 64);
            this.logoPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.logoPictureBox.TabIndex = 12;
            this.logoPictureBox.TabStop = false;
            // 
            // okButton
            // 
            this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okButton.DialogResult = DialogResult.Cancel;
            this.okButton.ImeMode = ImeMode.NoControl;
            this.okButton.Location = new System.Drawing.Point(468, 317);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "&OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // btnCredits
            // 
            this.btnCredits.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnCredits.AutoSize = true;
            this.btnCredits.Location = new System.Drawing.Point(73, 317);
            this.btnCredits.MinimumSize = new System.Drawing.Size(75, 0);
            this.btnCredits.Name = "btnCredits";
            this.btnCredits.Padding = new Padding(8, 0, 8, 0);
            this.btnCredits.Size = new System.Drawing.Size(75, 23);
            this.btnCredits.TabIndex = 14;
            this.btnCredits.Text = "Thanks";
            this.btnCredits.UseVisualStyleBackColor = true;
            this.btnCredits.Click += new System.EventHandler(this.btnCredits_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.layoutRoot.SetColumnSpan(this.panel1, 2);
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Controls.Add(this.tableLayoutPanel2);
            this.panel1.Location = new System.Drawing.Point(73, 6);
            this.panel1.Margin = new Padding(3, 6, 3, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(470, 302);
            this.panel1.TabIndex = 15;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelNote, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDescription, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelCompanyName, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelCopyright, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelVersion, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelProductName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.layoutLinks, 0, 8);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(470, 299);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelNote
            // 
            this.labelNote.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.labelNote, 2);
            this.labelNote.ImeMode = ImeMode.NoControl;
            this.labelNote.Location = new System.Drawing.Point(3, 212);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new System.Drawing.Size(254, 13);
            this.labelNote.TabIndex = 9;
            this.labelNote.Text = "Note: Trademarks belong to their respective owners.";
            this.labelNote.UseMnemonic = false;
            // 
            // textBoxDescription
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxDescription, 2);
            this.textBoxDescription.Dock = DockStyle.Fill;
            this.textBoxDescription.Location = new System.Drawing.Point(6, 87);
            this.textBoxDescription.Margin = new Padding(6, 3, 3, 3);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ReadOnly = true;
            this.textBoxDescription.ScrollBars = ScrollBars.Both;
            this.textBoxDescription.Size = new System.Drawing.Size(461, 122);
            this.textBoxDescription.TabIndex = 8;
            this.textBoxDescription.TabStop = false;
            this.textBoxDescription.Text = "Description";
            // 
            // labelCompanyName
            // 
            this.labelCompanyName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelCompanyName.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.labelCompanyName, 2);
            this.labelCompanyName.ImeMode = ImeMode.NoControl;
            this.labelCompanyName.Location = new System.Drawing.Point(3, 48);
            this.labelCompanyName.Margin = new Padding(3, 0, 3, 3);
            this.labelCompanyName.Name = "labelCompanyName";
            this.labelCompanyName.Size = new System.Drawing.Size(464, 13);
            this.labelCompanyName.TabIndex = 7;
            this.labelCompanyName.Text = "Nom de la société";
            this.labelCompanyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCompanyName.UseMnemonic = false;
            this.labelCompanyName.Visible = false;
            // 
            // labelCopyright
            // 
            this.labelCopyright.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelCopyright.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.labelCopyright, 2);
            this.labelCopyright.ImeMode = ImeMode.NoControl;
            this.labelCopyright.Location = new System.Drawing.Point(3, 32);
            this.labelCopyright.Margin = new Padding(3, 0, 3, 3);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new System.Drawing.Size(464, 13);
            this.labelCopyright.TabIndex = 6;
            this.labelCopyright.Text = "Copyright";
            this.labelCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCopyright.UseMnemonic = false;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label1.Location = new System.Drawing.Point(467, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1, 13);
            this.label1.TabIndex = 5;
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label1.UseMnemonic = false;
            // 
            // labelVersion
            // 
            this.labelVersion.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelVersion.AutoSize = true;
            this.labelVersion.ImeMode = ImeMode.NoControl;
            this.labelVersion.Location = new System.Drawing.Point(3, 16);
            this.labelVersion.Margin = new Padding(3, 0, 3, 3);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(458, 13);
            this.labelVersion.TabIndex = 4;
            this.labelVersion.Text = "Version";
            this.labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelVersion.UseMnemonic = false;
            this.labelVersion.Click += new System.EventHandler(this.labelVersion_Click);
            // 
            // labelProductName
            // 
            this.labelProductName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelProductName.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.labelProductName, 2);
            this.labelProductName.ImeMode = ImeMode.NoControl;
            this.labelProductName.Location = new System.Drawing.Point(3, 0);
            this.labelProductName.Margin = new Padding(3, 0, 3, 3);
            this.labelProductName.Name = "labelProductName";
            this.labelProductName.Size = new System.Drawing.Size(464, 13);
            this.labelProductName.TabIndex = 2;
            this.labelProductName.Text = "Nom du produit";
            this.labelProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelProductName.UseMnemonic = false;
            // 
            // layoutLinks
            // 
            this.layoutLinks.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.layoutLinks.AutoSize = true;
            this.layoutLinks.ColumnCount = 2;
            this.tableLayoutPanel1.SetColumnSpan(this.layoutLinks, 2);
            this.layoutLinks.ColumnStyles.Add(new ColumnStyle());
            this.layoutLinks.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.layoutLinks.Controls.Add(this.labelAuthorName, 0, 0);
            this.layoutLinks.Controls.Add(this.linkSupportUrl, 1, 2);
            this.layoutLinks.Controls.Add(this.labelUrl, 0, 1);
            this.layoutLinks.Controls.Add(this.linkAppUrl, 1, 1);
            this.layoutLinks.Location = new System.Drawing.Point(0, 241);
            this.layoutLinks.Margin = new Padding(0, 6, 0, 6);
            this.layoutLinks.Name = "layoutLinks";
            this.layoutLinks.RowCount = 3;
            this.layoutLinks.RowStyles.Add(new RowStyle());
            this.layoutLinks.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.layoutLinks.RowStyles.Add(new RowStyle());
            this.layoutLinks.Size = new System.Drawing.Size(470, 52);
            this.layoutLinks.TabIndex = 8;
            // 
            // labelAuthorName
            // 
            this.labelAuthorName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labelAuthorName.AutoSize = true;
            this.layoutLinks.SetColumnSpan(this.labelAuthorName, 2);
            this.labelAuthorName.ImeMode = ImeMode.NoControl;
            this.labelAuthorName.Location = new System.Drawing.Point(3, 0);
            this.labelAuthorName.Margin = new Padding(3, 0, 3, 3);
            this.labelAuthorName.Name = "labelAuthorName";
            this.labelAuthorName.Size = new System.Drawing.Size(464, 13);
            this.labelAuthorName.TabIndex = 10;
            this.labelAuthorName.Text = "Créé par";
            this.labelAuthorName.UseMnemonic = false;
            // 
            // linkSupportUrl
            // 
            this.linkSupportUrl.AutoSize = true;
            this.linkSupportUrl.ImeMode = ImeMode.NoControl;
            this.linkSupportUrl.LinkBehavior = LinkBehavior.NeverUnderline;
            this.linkSupportUrl.Location = new System.Drawing.Point(32, 39);
            this.linkSupportUrl.Margin = new Padding(3, 3, 3, 0);
            this.linkSupportUrl.Name = "linkSupportUrl";
            this.linkSupportUrl.Size = new System.Drawing.Size(44, 13);
            this.linkSupportUrl.TabIndex = 2;
            this.linkSupportUrl.TabStop = true;
            this.linkSupportUrl.Text = "Support";
            this.linkSupportUrl.UseMnemonic = false;
            this.linkSupportUrl.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkSupportUrl_LinkClicked);
            // 
            // labelUrl
            // 
            this.labelUrl.Anchor = AnchorStyles.Right;
            this.labelUrl.AutoSize = true;
            this.labelUrl.ImeMode = ImeMode.NoControl;
            this.labelUrl.Location = new System.Drawing.Point(3, 19);
            this.labelUrl.Name = "labelUrl";
            this.labelUrl.Size = new System.Drawing.Size(23, 13);
            this.labelUrl.TabIndex = 0;
            this.labelUrl.Text = "Url:";
            this.labelUrl.UseMnemonic = false;
            // 
            // linkAppUrl
            // 
            this.linkAppUrl.Anchor = AnchorStyles.Left;
            this.linkAppUrl.AutoSize = true;
            this.linkAppUrl.ImeMode = ImeMode.NoControl;
            this.linkAppUrl.LinkBehavior = LinkBehavior.NeverUnderline;
            this.linkAppUrl.Location = new System.Drawing.Point(32, 19);
            this.linkAppUrl.Name = "linkAppUrl";
            this.linkAppUrl.Size = new System.Drawing.Size(81, 13);
            this.linkAppUrl.TabIndex = 1;
            this.linkAppUrl.TabStop = true;
            this.linkAppUrl.Text = "community.example";
            this.linkAppUrl.UseMnemonic = false;
            this.linkAppUrl.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkAppUrl_LinkClicked);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.labelSpecialThanks, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelSpecialThanks2, 0, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(470, 299);
            this.tableLayoutPanel2.TabIndex = 1;
            this.tableLayoutPanel2.Visible = false;
            // 
            // labelSpecialThanks
            // 
            this.labelSpecialThanks.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelSpecialThanks.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.labelSpecialThanks, 2);
            this.labelSpecialThanks.ForeColor = System.Drawing.Color.DimGray;
            this.labelSpecialThanks.Location = new System.Drawing.Point(3, 0);
            this.labelSpecialThanks.Name = "labelSpecialThanks";
            this.labelSpecialThanks.Size = new System.Drawing.Size(464, 13);
            this.labelSpecialThanks.TabIndex = 14;
            this.labelSpecialThanks.Visible = false;
            // 
            // labelSpecialThanks2
            // 
            this.labelSpecialThanks2.AutoSize = true;
            this.labelSpecialThanks2.Links.Add(new LinkLabel.Link(9, 0));
            this.labelSpecialThanks2.Location = new System.Drawing.Point(3, 13);
            this.labelSpecialThanks2.Name = "labelSpecialThanks2";
            this.labelSpecialThanks2.Size = new System.Drawing.Size(51, 17);
            this.labelSpecialThanks2.TabIndex = 15;
            this.labelSpecialThanks2.Text = "Thanks:\r\n";
            this.labelSpecialThanks2.UseCompatibleTextRendering = true;
            this.labelSpecialThanks2.UseMnemonic = false;
            this.labelSpecialThanks2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.labelSpecialThanks2_LinkClicked);
            // 
            // AboutBox
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(564, 361);
            this.Controls.Add(this.layoutRoot);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.Padding = new Padding(9);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
            this.layoutRoot.ResumeLayout(false);
            this.layoutRoot.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.layoutLinks.ResumeLayout(false);
            this.layoutLinks.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
