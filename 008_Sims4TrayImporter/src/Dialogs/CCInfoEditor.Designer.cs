namespace Sims4TrayImporter.Dialogs
{
    partial class CCInfoEditor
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

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.linkGooglePackage = new System.Windows.Forms.LinkLabel();
            this.textHomepages = new System.Windows.Forms.TextBox();
            this.textCreator = new System.Windows.Forms.TextBox();
            this.lbName = new System.Windows.Forms.Label();
            this.lbCreator = new System.Windows.Forms.Label();
            this.lbHomepage = new System.Windows.Forms.Label();
            this.textName = new System.Windows.Forms.TextBox();
            this.lbInstruction = new System.Windows.Forms.Label();
            this.linkGoogleName = new System.Windows.Forms.LinkLabel();
            this.linkGoogleCreator = new System.Windows.Forms.LinkLabel();
            this.lbInstanceValue = new System.Windows.Forms.Label();
            this.lbPackageValue = new System.Windows.Forms.Label();
            this.lbInstance = new System.Windows.Forms.Label();
            this.lbPackage = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.linkOpenStore = new System.Windows.Forms.LinkLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.linkGooglePackage, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.textHomepages, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.textCreator, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.lbName, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbCreator, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lbHomepage, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.textName, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbInstruction, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.linkGoogleName, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.linkGoogleCreator, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.lbInstanceValue, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbPackageValue, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbInstance, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbPackage, 0, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(442, 218);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // linkGooglePackage
            // 
            this.linkGooglePackage.ActiveLinkColor = System.Drawing.SystemColors.HotTrack;
            this.linkGooglePackage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.linkGooglePackage.AutoSize = true;
            this.linkGooglePackage.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkGooglePackage.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.linkGooglePackage.Location = new System.Drawing.Point(398, 45);
            this.linkGooglePackage.Name = "linkGooglePackage";
            this.linkGooglePackage.Size = new System.Drawing.Size(41, 13);
            this.linkGooglePackage.TabIndex = 5;
            this.linkGooglePackage.TabStop = true;
            this.linkGooglePackage.Text = "Google";
            this.linkGooglePackage.VisitedLinkColor = System.Drawing.SystemColors.HotTrack;
            this.linkGooglePackage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGooglePackage_LinkClicked_1);
            // 
            // textHomepages
            // 
            this.textHomepages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textHomepages.Location = new System.Drawing.Point(59, 126);
            this.textHomepages.Multiline = true;
            this.textHomepages.Name = "textHomepages";
            this.textHomepages.Size = new System.Drawing.Size(333, 66);
            this.textHomepages.TabIndex = 13;
            this.textHomepages.Validated += new System.EventHandler(this.textBox1_Validated);
            // 
            // textCreator
            // 
            this.textCreator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textCreator.Location = new System.Drawing.Point(59, 100);
            this.textCreator.Name = "textCreator";
            this.textCreator.Size = new System.Drawing.Size(333, 20);
            this.textCreator.TabIndex = 10;
            this.textCreator.Validated += new System.EventHandler(this.textBox1_Validated);
            // 
            // lbName
            // 
            this.lbName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(3, 77);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(35, 13);
            this.lbName.TabIndex = 6;
            this.lbName.Text = "Name";
            // 
            // lbCreator
            // 
            this.lbCreator.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbCreator.AutoSize = true;
            this.lbCreator.Location = new System.Drawing.Point(3, 103);
            this.lbCreator.Name = "lbCreator";
            this.lbCreator.Size = new System.Drawing.Size(41, 13);
            this.lbCreator.TabIndex = 9;
            this.lbCreator.Text = "Creator";
            // 
            // lbHomepage
            // 
            this.lbHomepage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbHomepage.AutoSize = true;
            this.lbHomepage.Location = new System.Drawing.Point(3, 152);
            this.lbHomepage.Name = "lbHomepage";
            this.lbHomepage.Size = new System.Drawing.Size(20, 13);
            this.lbHomepage.TabIndex = 12;
            this.lbHomepage.Text = "Url";
            // 
            // textName
            // 
            this.textName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textName.Location = new System.Drawing.Point(59, 74);
            this.textName.Name = "textName";
            this.textName.Size = new System.Drawing.Size(333, 20);
            this.textName.TabIndex = 7;
            this.textName.Validated += new System.EventHandler(this.textBox1_Validated);
            // 
            // lbInstruction
            // 
            this.lbInstruction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbInstruction.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lbInstruction, 3);
            this.lbInstruction.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbInstruction.Location = new System.Drawing.Point(3, 0);
            this.lbInstruction.Name = "lbInstruction";
            this.lbInstruction.Size = new System.Drawing.Size(436, 13);
            this.lbInstruction.TabIndex = 0;
            this.lbInstruction.Text = "Edit CC Info";
            // 
            // linkGoogleName
            // 
            this.linkGoogleName.ActiveLinkColor = System.Drawing.SystemColors.HotTrack;
            this.linkGoogleName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.linkGoogleName.AutoSize = true;
            this.linkGoogleName.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkGoogleName.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.linkGoogleName.Location = new System.Drawing.Point(398, 77);
            this.linkGoogleName.Name = "linkGoogleName";
            this.linkGoogleName.Size = new System.Drawing.Size(41, 13);
            this.linkGoogleName.TabIndex = 8;
            this.linkGoogleName.TabStop = true;
            this.linkGoogleName.Text = "Google";
            this.linkGoogleName.VisitedLinkColor = System.Drawing.SystemColors.HotTrack;
            this.linkGoogleName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGoogleName_LinkClicked);
            // 
            // linkGoogleCreator
            // 
            this.linkGoogleCreator.ActiveLinkColor = System.Drawing.SystemColors.HotTrack;
            this.linkGoogleCreator.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.linkGoogleCreator.AutoSize = true;
            this.linkGoogleCreator.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkGoogleCreator.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.linkGoogleCreator.Location = new System.Drawing.Point(398, 103);
            this.linkGoogleCreator.Name = "linkGoogleCreator";
            this.linkGoogleCreator.Size = new System.Drawing.Size(41, 13);
            this.linkGoogleCreator.TabIndex = 11;
            this.linkGoogleCreator.TabStop = true;
            this.linkGoogleCreator.Text = "Google";
            this.linkGoogleCreator.VisitedLinkColor = System.Drawing.SystemColors.HotTrack;
            this.linkGoogleCreator.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGoogleCreator_LinkClicked);
            // 
            // lbInstanceValue
            // 
            this.lbInstanceValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbInstanceValue.AutoSize = true;
            this.lbInstanceValue.ForeColor = System.Drawing.Color.Gray;
            this.lbInstanceValue.Location = new System.Drawing.Point(59, 26);
            this.lbInstanceValue.Name = "lbInstanceValue";
            this.lbInstanceValue.Size = new System.Drawing.Size(333, 13);
            this.lbInstanceValue.TabIndex = 2;
            this.lbInstanceValue.Text = "--";
            // 
            // lbPackageValue
            // 
            this.lbPackageValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPackageValue.AutoSize = true;
            this.lbPackageValue.ForeColor = System.Drawing.Color.Gray;
            this.lbPackageValue.Location = new System.Drawing.Point(59, 45);
            this.lbPackageValue.Name = "lbPackageValue";
            this.lbPackageValue.Size = new System.Drawing.Size(333, 13);
            this.lbPackageValue.TabIndex = 4;
            this.lbPackageValue.Text = "--";
            // 
            // lbInstance
            // 
            this.lbInstance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbInstance.AutoSize = true;
            this.lbInstance.Location = new System.Drawing.Point(3, 26);
            this.lbInstance.Margin = new System.Windows.Forms.Padding(3);
            this.lbInstance.Name = "lbInstance";
            this.lbInstance.Size = new System.Drawing.Size(48, 13);
            this.lbInstance.TabIndex = 1;
            this.lbInstance.Text = "Instance";
            // 
            // lbPackage
            // 
            this.lbPackage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbPackage.AutoSize = true;
            this.lbPackage.Location = new System.Drawing.Point(3, 45);
            this.lbPackage.Margin = new System.Windows.Forms.Padding(3);
            this.lbPackage.Name = "lbPackage";
            this.lbPackage.Size = new System.Drawing.Size(50, 13);
            this.lbPackage.TabIndex = 3;
            this.lbPackage.Text = "Package";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(379, 236);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(298, 236);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(12, 236);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // linkOpenStore
            // 
            this.linkOpenStore.ActiveLinkColor = System.Drawing.SystemColors.HotTrack;
            this.linkOpenStore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkOpenStore.AutoSize = true;
            this.linkOpenStore.Enabled = false;
            this.linkOpenStore.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkOpenStore.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.linkOpenStore.Location = new System.Drawing.Point(94, 241);
            this.linkOpenStore.Name = "linkOpenStore";
            this.linkOpenStore.Size = new System.Drawing.Size(61, 13);
            this.linkOpenStore.TabIndex = 3;
            this.linkOpenStore.TabStop = true;
            this.linkOpenStore.Text = "Open Store";
            this.linkOpenStore.VisitedLinkColor = System.Drawing.SystemColors.HotTrack;
            this.linkOpenStore.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkOpenStore_LinkClicked);
            // 
            // CCInfoEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(466, 271);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.linkOpenStore);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CCInfoEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit CC Info";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox textHomepages;
        private System.Windows.Forms.TextBox textCreator;
        private System.Windows.Forms.Label lbInstruction;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label lbCreator;
        private System.Windows.Forms.Label lbHomepage;
        private System.Windows.Forms.TextBox textName;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.LinkLabel linkGoogleName;
        private System.Windows.Forms.LinkLabel linkGoogleCreator;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.LinkLabel linkOpenStore;
        private System.Windows.Forms.Label lbInstanceValue;
        private System.Windows.Forms.Label lbPackageValue;
        private System.Windows.Forms.LinkLabel linkGooglePackage;
        private System.Windows.Forms.Label lbInstance;
        private System.Windows.Forms.Label lbPackage;
    }
}
