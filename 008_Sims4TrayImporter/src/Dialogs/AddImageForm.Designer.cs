namespace Sims4TrayImporter.Dialogs
{
	partial class AddImageForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.footerLayout = new System.Windows.Forms.TableLayoutPanel();
			this.btnAddImages = new System.Windows.Forms.Button();
			this.checkCreateBackups = new System.Windows.Forms.CheckBox();
			this.btnExtractImage = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.splitContainerEx1 = new SeldaZa.Windows.Forms.SplitContainerEx();
			this.listThumbs = new SeldaZa.Windows.Forms.ListViewAeroNew();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.pictureViewer1 = new SeldaZa.Windows.Forms.PictureViewer();
			this.optionsLayout = new System.Windows.Forms.TableLayoutPanel();
			this.btnReplaceImage = new System.Windows.Forms.Button();
			this.verticalValue = new System.Windows.Forms.NumericUpDown();
			this.verticalLabel = new System.Windows.Forms.Label();
			this.horizontalValue = new System.Windows.Forms.NumericUpDown();
			this.horizontalLabel = new System.Windows.Forms.Label();
			this.qualityResetBtn = new System.Windows.Forms.Button();
			this.qualityValue = new System.Windows.Forms.NumericUpDown();
			this.qualityLabel = new System.Windows.Forms.Label();
			this.replaceLayout = new System.Windows.Forms.TableLayoutPanel();
			this.preserveCheck = new System.Windows.Forms.CheckBox();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.btnApplyToAllSizes = new System.Windows.Forms.Button();
			this.autoApplyToAllSizes = new System.Windows.Forms.CheckBox();
			this.headerLayout = new System.Windows.Forms.TableLayoutPanel();
			this.imageSizeLayout1 = new System.Windows.Forms.FlowLayoutPanel();
			this.rbSize5 = new System.Windows.Forms.RadioButton();
			this.rbSize4 = new System.Windows.Forms.RadioButton();
			this.rbSize3 = new System.Windows.Forms.RadioButton();
			this.rbSize2 = new System.Windows.Forms.RadioButton();
			this.rbSize1 = new System.Windows.Forms.RadioButton();
			this.imageSizeLayout2 = new System.Windows.Forms.FlowLayoutPanel();
			this.rbSize14 = new System.Windows.Forms.RadioButton();
			this.rbSize13 = new System.Windows.Forms.RadioButton();
			this.button1 = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.footerLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerEx1)).BeginInit();
			this.splitContainerEx1.Panel1.SuspendLayout();
			this.splitContainerEx1.Panel2.SuspendLayout();
			this.splitContainerEx1.SuspendLayout();
			this.optionsLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.verticalValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.horizontalValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.qualityValue)).BeginInit();
			this.replaceLayout.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			this.headerLayout.SuspendLayout();
			this.imageSizeLayout1.SuspendLayout();
			this.imageSizeLayout2.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(1, 90);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnApply
			// 
			this.btnApply.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnApply.Enabled = false;
			this.btnApply.Location = new System.Drawing.Point(504, 8);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(75, 23);
			this.btnApply.TabIndex = 2;
			this.btnApply.Text = "Apply";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(585, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// footerLayout
			// 
			this.footerLayout.ColumnCount = 7;
			this.footerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 158F));
			this.footerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.footerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.footerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.footerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.footerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.footerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.footerLayout.Controls.Add(this.btnAddImages, 0, 0);
			this.footerLayout.Controls.Add(this.btnApply, 5, 0);
			this.footerLayout.Controls.Add(this.btnCancel, 6, 0);
			this.footerLayout.Controls.Add(this.checkCreateBackups, 2, 0);
			this.footerLayout.Controls.Add(this.btnExtractImage, 1, 0);
			this.footerLayout.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.footerLayout.Location = new System.Drawing.Point(0, 511);
			this.footerLayout.Name = "footerLayout";
			this.footerLayout.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.footerLayout.RowCount = 1;
			this.footerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.footerLayout.Size = new System.Drawing.Size(669, 40);
			this.footerLayout.TabIndex = 0;
			// 
			// btnAddImages
			// 
			this.btnAddImages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAddImages.Enabled = false;
			this.btnAddImages.Location = new System.Drawing.Point(9, 8);
			this.btnAddImages.Name = "btnAddImages";
			this.btnAddImages.Size = new System.Drawing.Size(152, 23);
			this.btnAddImages.TabIndex = 3;
			this.btnAddImages.Text = "Add Custom Images";
			this.btnAddImages.UseVisualStyleBackColor = true;
			this.btnAddImages.Visible = false;
			// 
			// checkCreateBackups
			// 
			this.checkCreateBackups.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.checkCreateBackups.AutoSize = true;
			this.checkCreateBackups.Checked = true;
			this.checkCreateBackups.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkCreateBackups.Enabled = false;
			this.checkCreateBackups.Location = new System.Drawing.Point(266, 11);
			this.checkCreateBackups.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
			this.checkCreateBackups.Name = "checkCreateBackups";
			this.checkCreateBackups.Size = new System.Drawing.Size(102, 17);
			this.checkCreateBackups.TabIndex = 4;
			this.checkCreateBackups.Text = "Create Backups";
			this.checkCreateBackups.UseVisualStyleBackColor = true;
			// 
			// btnExtractImage
			// 
			this.btnExtractImage.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnExtractImage.AutoSize = true;
			this.btnExtractImage.Location = new System.Drawing.Point(167, 8);
			this.btnExtractImage.Name = "btnExtractImage";
			this.btnExtractImage.Size = new System.Drawing.Size(87, 23);
			this.btnExtractImage.TabIndex = 5;
			this.btnExtractImage.Text = "Extract Image";
			this.btnExtractImage.UseVisualStyleBackColor = true;
			this.btnExtractImage.Click += new System.EventHandler(this.btnExtractImage_Click);
			// 
			// splitContainerEx1
			// 
			this.splitContainerEx1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerEx1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainerEx1.Location = new System.Drawing.Point(0, 0);
			this.splitContainerEx1.Name = "splitContainerEx1";
			// 
			// splitContainerEx1.Panel1
			// 
			this.splitContainerEx1.Panel1.Controls.Add(this.listThumbs);
			this.splitContainerEx1.Panel1.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
			// 
			// splitContainerEx1.Panel2
			// 
			this.splitContainerEx1.Panel2.Controls.Add(this.pictureViewer1);
			this.splitContainerEx1.Panel2.Controls.Add(this.optionsLayout);
			this.splitContainerEx1.Panel2.Controls.Add(this.replaceLayout);
			this.splitContainerEx1.Panel2.Controls.Add(this.headerLayout);
			this.splitContainerEx1.Size = new System.Drawing.Size(669, 511);
			this.splitContainerEx1.SplitterColor = System.Drawing.Color.White;
			this.splitContainerEx1.SplitterDistance = 160;
			this.splitContainerEx1.TabIndex = 1;
			// 
			// listThumbs
			// 
			this.listThumbs.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listThumbs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
			this.listThumbs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listThumbs.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listThumbs.HideSelection = true;
			this.listThumbs.LabelWrap = false;
			this.listThumbs.Location = new System.Drawing.Point(8, 0);
			this.listThumbs.MultiSelect = false;
			this.listThumbs.Name = "listThumbs";
			this.listThumbs.Size = new System.Drawing.Size(152, 511);
			this.listThumbs.SmallImageList = this.imageList1;
			this.listThumbs.TabIndex = 0;
			this.listThumbs.View = System.Windows.Forms.View.Details;
			this.listThumbs.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listThumbs_DrawItem);
			this.listThumbs.SelectedIndexChanged += new System.EventHandler(this.listThumbs_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Width = 132;
			// 
			// pictureViewer1
			// 
			this.pictureViewer1.AllowMouseWheel = false;
			this.pictureViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureViewer1.Location = new System.Drawing.Point(0, 130);
			this.pictureViewer1.Name = "pictureViewer1";
			this.pictureViewer1.NoImageSize = new System.Drawing.Size(300, 200);
			this.pictureViewer1.Size = new System.Drawing.Size(505, 352);
			// 
			// optionsLayout
			// 
			this.optionsLayout.ColumnCount = 11;
			this.optionsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.optionsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.optionsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.optionsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.optionsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.optionsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.optionsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.optionsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.optionsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.optionsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.optionsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.optionsLayout.Controls.Add(this.btnReplaceImage, 0, 0);
			this.optionsLayout.Controls.Add(this.verticalValue, 8, 0);
			this.optionsLayout.Controls.Add(this.verticalLabel, 7, 0);
			this.optionsLayout.Controls.Add(this.horizontalValue, 6, 0);
			this.optionsLayout.Controls.Add(this.horizontalLabel, 5, 0);
			this.optionsLayout.Controls.Add(this.qualityResetBtn, 3, 0);
			this.optionsLayout.Controls.Add(this.qualityValue, 2, 0);
			this.optionsLayout.Controls.Add(this.qualityLabel, 1, 0);
			this.optionsLayout.Dock = System.Windows.Forms.DockStyle.Top;
			this.optionsLayout.Location = new System.Drawing.Point(0, 102);
			this.optionsLayout.Name = "optionsLayout";
			this.optionsLayout.RowCount = 1;
			this.optionsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.optionsLayout.Size = new System.Drawing.Size(505, 28);
			this.optionsLayout.TabIndex = 2;
			// 
			// btnReplaceImage
			// 
			this.btnReplaceImage.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnReplaceImage.Location = new System.Drawing.Point(3, 3);
			this.btnReplaceImage.Name = "btnReplaceImage";
			this.btnReplaceImage.Size = new System.Drawing.Size(75, 22);
			this.btnReplaceImage.TabIndex = 4;
			this.btnReplaceImage.Text = "Replace";
			this.btnReplaceImage.UseVisualStyleBackColor = true;
			this.btnReplaceImage.Click += new System.EventHandler(this.btnReplaceImage_Click);
			// 
			// verticalValue
			// 
			this.verticalValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.verticalValue.Enabled = false;
			this.verticalValue.Location = new System.Drawing.Point(371, 4);
			this.verticalValue.Name = "verticalValue";
			this.verticalValue.Size = new System.Drawing.Size(60, 20);
			this.verticalValue.TabIndex = 6;
			// 
			// verticalLabel
			// 
			this.verticalLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.verticalLabel.AutoSize = true;
			this.verticalLabel.Enabled = false;
			this.verticalLabel.Location = new System.Drawing.Point(353, 7);
			this.verticalLabel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.verticalLabel.Name = "verticalLabel";
			this.verticalLabel.Size = new System.Drawing.Size(15, 13);
			this.verticalLabel.TabIndex = 5;
			this.verticalLabel.Text = "y:";
			// 
			// horizontalValue
			// 
			this.horizontalValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.horizontalValue.Enabled = false;
			this.horizontalValue.Location = new System.Drawing.Point(287, 4);
			this.horizontalValue.Name = "horizontalValue";
			this.horizontalValue.Size = new System.Drawing.Size(60, 20);
			this.horizontalValue.TabIndex = 4;
			// 
			// horizontalLabel
			// 
			this.horizontalLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.horizontalLabel.AutoSize = true;
			this.horizontalLabel.Enabled = false;
			this.horizontalLabel.Location = new System.Drawing.Point(269, 7);
			this.horizontalLabel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.horizontalLabel.Name = "horizontalLabel";
			this.horizontalLabel.Size = new System.Drawing.Size(15, 13);
			this.horizontalLabel.TabIndex = 3;
			this.horizontalLabel.Text = "x:";
			// 
			// qualityResetBtn
			// 
			this.qualityResetBtn.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.qualityResetBtn.Enabled = false;
			this.qualityResetBtn.Location = new System.Drawing.Point(182, 3);
			this.qualityResetBtn.Name = "qualityResetBtn";
			this.qualityResetBtn.Size = new System.Drawing.Size(51, 22);
			this.qualityResetBtn.TabIndex = 2;
			this.qualityResetBtn.Text = "Default";
			this.qualityResetBtn.UseVisualStyleBackColor = true;
			this.qualityResetBtn.Click += new System.EventHandler(this.qualityResetBtn_Click);
			// 
			// qualityValue
			// 
			this.qualityValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.qualityValue.Location = new System.Drawing.Point(129, 4);
			this.qualityValue.Minimum = new decimal(new int[] {
            80,
            0,
            0,
            0});
			this.qualityValue.Name = "qualityValue";
			this.qualityValue.Size = new System.Drawing.Size(47, 20);
			this.qualityValue.TabIndex = 1;
			this.qualityValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.qualityValue.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
			this.qualityValue.ValueChanged += new System.EventHandler(this.qualityValue_ValueChanged);
			// 
			// qualityLabel
			// 
			this.qualityLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.qualityLabel.AutoSize = true;
			this.qualityLabel.Location = new System.Drawing.Point(84, 7);
			this.qualityLabel.Name = "qualityLabel";
			this.qualityLabel.Size = new System.Drawing.Size(39, 13);
			this.qualityLabel.TabIndex = 0;
			this.qualityLabel.Text = "Quality";
			// 
			// replaceLayout
			// 
			this.replaceLayout.AutoSize = true;
			this.replaceLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.replaceLayout.ColumnCount = 2;
			this.replaceLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.replaceLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.replaceLayout.Controls.Add(this.preserveCheck, 1, 0);
			this.replaceLayout.Controls.Add(this.flowLayoutPanel2, 0, 0);
			this.replaceLayout.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.replaceLayout.Location = new System.Drawing.Point(0, 482);
			this.replaceLayout.Name = "replaceLayout";
			this.replaceLayout.RowCount = 1;
			this.replaceLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.replaceLayout.Size = new System.Drawing.Size(505, 29);
			this.replaceLayout.TabIndex = 1;
			this.replaceLayout.Visible = false;
			// 
			// preserveCheck
			// 
			this.preserveCheck.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.preserveCheck.AutoSize = true;
			this.preserveCheck.Enabled = false;
			this.preserveCheck.Location = new System.Drawing.Point(398, 6);
			this.preserveCheck.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
			this.preserveCheck.Name = "preserveCheck";
			this.preserveCheck.Size = new System.Drawing.Size(104, 17);
			this.preserveCheck.TabIndex = 7;
			this.preserveCheck.Text = "Preserve header";
			this.preserveCheck.UseVisualStyleBackColor = true;
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.flowLayoutPanel2.AutoSize = true;
			this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel2.Controls.Add(this.btnApplyToAllSizes);
			this.flowLayoutPanel2.Controls.Add(this.autoApplyToAllSizes);
			this.flowLayoutPanel2.Enabled = false;
			this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new System.Drawing.Size(157, 29);
			this.flowLayoutPanel2.TabIndex = 5;
			// 
			// btnApplyToAllSizes
			// 
			this.btnApplyToAllSizes.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnApplyToAllSizes.AutoSize = true;
			this.btnApplyToAllSizes.Enabled = false;
			this.btnApplyToAllSizes.Location = new System.Drawing.Point(3, 3);
			this.btnApplyToAllSizes.Name = "btnApplyToAllSizes";
			this.btnApplyToAllSizes.Size = new System.Drawing.Size(97, 23);
			this.btnApplyToAllSizes.TabIndex = 0;
			this.btnApplyToAllSizes.Text = "Apply to All Sizes";
			this.btnApplyToAllSizes.UseVisualStyleBackColor = true;
			this.btnApplyToAllSizes.Click += new System.EventHandler(this.btnApplyToAllSizes_Click);
			// 
			// autoApplyToAllSizes
			// 
			this.autoApplyToAllSizes.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.autoApplyToAllSizes.AutoSize = true;
			this.autoApplyToAllSizes.Checked = true;
			this.autoApplyToAllSizes.CheckState = System.Windows.Forms.CheckState.Checked;
			this.autoApplyToAllSizes.Enabled = false;
			this.autoApplyToAllSizes.Location = new System.Drawing.Point(106, 6);
			this.autoApplyToAllSizes.Name = "autoApplyToAllSizes";
			this.autoApplyToAllSizes.Size = new System.Drawing.Size(48, 17);
			this.autoApplyToAllSizes.TabIndex = 1;
			this.autoApplyToAllSizes.Text = "Auto";
			this.autoApplyToAllSizes.UseVisualStyleBackColor = true;
			// 
			// headerLayout
			// 
			this.headerLayout.AutoSize = true;
			this.headerLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.headerLayout.ColumnCount = 3;
			this.headerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.headerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.headerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.headerLayout.Controls.Add(this.imageSizeLayout1, 0, 0);
			this.headerLayout.Controls.Add(this.imageSizeLayout2, 1, 0);
			this.headerLayout.Controls.Add(this.button1, 2, 0);
			this.headerLayout.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerLayout.Location = new System.Drawing.Point(0, 0);
			this.headerLayout.Name = "headerLayout";
			this.headerLayout.RowCount = 1;
			this.headerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.headerLayout.Size = new System.Drawing.Size(505, 102);
			this.headerLayout.TabIndex = 0;
			// 
			// imageSizeLayout1
			// 
			this.imageSizeLayout1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.imageSizeLayout1.AutoSize = true;
			this.imageSizeLayout1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.imageSizeLayout1.Controls.Add(this.rbSize5);
			this.imageSizeLayout1.Controls.Add(this.rbSize4);
			this.imageSizeLayout1.Controls.Add(this.rbSize3);
			this.imageSizeLayout1.Controls.Add(this.rbSize2);
			this.imageSizeLayout1.Controls.Add(this.rbSize1);
			this.imageSizeLayout1.Location = new System.Drawing.Point(0, 25);
			this.imageSizeLayout1.Margin = new System.Windows.Forms.Padding(0);
			this.imageSizeLayout1.Name = "imageSizeLayout1";
			this.imageSizeLayout1.Size = new System.Drawing.Size(342, 51);
			this.imageSizeLayout1.TabIndex = 0;
			// 
			// rbSize5
			// 
			this.rbSize5.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbSize5.AutoSize = true;
			this.rbSize5.BackColor = System.Drawing.Color.White;
			this.rbSize5.Enabled = false;
			this.rbSize5.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
			this.rbSize5.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
			this.rbSize5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightGray;
			this.rbSize5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
			this.rbSize5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rbSize5.ForeColor = System.Drawing.Color.DarkGray;
			this.rbSize5.Location = new System.Drawing.Point(3, 8);
			this.rbSize5.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
			this.rbSize5.Name = "rbSize5";
			this.rbSize5.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.rbSize5.Size = new System.Drawing.Size(72, 35);
			this.rbSize5.TabIndex = 4;
			this.rbSize5.Tag = "*";
			this.rbSize5.Text = "1000 x 667";
			this.rbSize5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rbSize5.UseVisualStyleBackColor = false;
			this.rbSize5.CheckedChanged += new System.EventHandler(this.rbSizes_CheckedChanged);
			this.rbSize5.EnabledChanged += new System.EventHandler(this.rbSizes_EnabledChanged);
			// 
			// rbSize4
			// 
			this.rbSize4.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.rbSize4.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbSize4.AutoSize = true;
			this.rbSize4.BackColor = System.Drawing.Color.White;
			this.rbSize4.Checked = true;
			this.rbSize4.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.rbSize4.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
			this.rbSize4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightGray;
			this.rbSize4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
			this.rbSize4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rbSize4.Location = new System.Drawing.Point(81, 8);
			this.rbSize4.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
			this.rbSize4.Name = "rbSize4";
			this.rbSize4.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.rbSize4.Size = new System.Drawing.Size(66, 35);
			this.rbSize4.TabIndex = 3;
			this.rbSize4.TabStop = true;
			this.rbSize4.Text = "591 x 394";
			this.rbSize4.UseVisualStyleBackColor = false;
			this.rbSize4.CheckedChanged += new System.EventHandler(this.rbSizes_CheckedChanged);
			this.rbSize4.EnabledChanged += new System.EventHandler(this.rbSizes_EnabledChanged);
			// 
			// rbSize3
			// 
			this.rbSize3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.rbSize3.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbSize3.AutoSize = true;
			this.rbSize3.BackColor = System.Drawing.Color.White;
			this.rbSize3.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.rbSize3.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
			this.rbSize3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightGray;
			this.rbSize3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
			this.rbSize3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rbSize3.Location = new System.Drawing.Point(153, 8);
			this.rbSize3.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
			this.rbSize3.Name = "rbSize3";
			this.rbSize3.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.rbSize3.Size = new System.Drawing.Size(66, 35);
			this.rbSize3.TabIndex = 2;
			this.rbSize3.Tag = "*";
			this.rbSize3.Text = "300 x 200";
			this.rbSize3.UseVisualStyleBackColor = false;
			this.rbSize3.CheckedChanged += new System.EventHandler(this.rbSizes_CheckedChanged);
			this.rbSize3.EnabledChanged += new System.EventHandler(this.rbSizes_EnabledChanged);
			// 
			// rbSize2
			// 
			this.rbSize2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.rbSize2.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbSize2.AutoSize = true;
			this.rbSize2.BackColor = System.Drawing.Color.White;
			this.rbSize2.Enabled = false;
			this.rbSize2.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
			this.rbSize2.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
			this.rbSize2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightGray;
			this.rbSize2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
			this.rbSize2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rbSize2.ForeColor = System.Drawing.Color.DarkGray;
			this.rbSize2.Location = new System.Drawing.Point(225, 8);
			this.rbSize2.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
			this.rbSize2.Name = "rbSize2";
			this.rbSize2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.rbSize2.Size = new System.Drawing.Size(54, 35);
			this.rbSize2.TabIndex = 1;
			this.rbSize2.Tag = "*";
			this.rbSize2.Text = "90 x 60";
			this.rbSize2.UseVisualStyleBackColor = false;
			this.rbSize2.CheckedChanged += new System.EventHandler(this.rbSizes_CheckedChanged);
			this.rbSize2.EnabledChanged += new System.EventHandler(this.rbSizes_EnabledChanged);
			// 
			// rbSize1
			// 
			this.rbSize1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.rbSize1.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbSize1.AutoSize = true;
			this.rbSize1.BackColor = System.Drawing.Color.White;
			this.rbSize1.Enabled = false;
			this.rbSize1.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
			this.rbSize1.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
			this.rbSize1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightGray;
			this.rbSize1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
			this.rbSize1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rbSize1.ForeColor = System.Drawing.Color.DarkGray;
			this.rbSize1.Location = new System.Drawing.Point(285, 8);
			this.rbSize1.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
			this.rbSize1.Name = "rbSize1";
			this.rbSize1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.rbSize1.Size = new System.Drawing.Size(54, 35);
			this.rbSize1.TabIndex = 0;
			this.rbSize1.Tag = "*";
			this.rbSize1.Text = "32 x 32";
			this.rbSize1.UseVisualStyleBackColor = false;
			this.rbSize1.CheckedChanged += new System.EventHandler(this.rbSizes_CheckedChanged);
			this.rbSize1.EnabledChanged += new System.EventHandler(this.rbSizes_EnabledChanged);
			// 
			// imageSizeLayout2
			// 
			this.imageSizeLayout2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.imageSizeLayout2.AutoSize = true;
			this.imageSizeLayout2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.imageSizeLayout2.Controls.Add(this.rbSize14);
			this.imageSizeLayout2.Controls.Add(this.rbSize13);
			this.imageSizeLayout2.Location = new System.Drawing.Point(342, 0);
			this.imageSizeLayout2.Margin = new System.Windows.Forms.Padding(0);
			this.imageSizeLayout2.Name = "imageSizeLayout2";
			this.imageSizeLayout2.Size = new System.Drawing.Size(72, 102);
			this.imageSizeLayout2.TabIndex = 1;
			this.imageSizeLayout2.Visible = false;
			// 
			// rbSize14
			// 
			this.rbSize14.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbSize14.AutoSize = true;
			this.rbSize14.BackColor = System.Drawing.Color.White;
			this.rbSize14.Checked = true;
			this.rbSize14.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
			this.rbSize14.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
			this.rbSize14.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightGray;
			this.rbSize14.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
			this.rbSize14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rbSize14.Location = new System.Drawing.Point(3, 8);
			this.rbSize14.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
			this.rbSize14.Name = "rbSize14";
			this.rbSize14.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.rbSize14.Size = new System.Drawing.Size(66, 35);
			this.rbSize14.TabIndex = 0;
			this.rbSize14.TabStop = true;
			this.rbSize14.Tag = "";
			this.rbSize14.Text = "640 x 640";
			this.rbSize14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rbSize14.UseVisualStyleBackColor = false;
			this.rbSize14.CheckedChanged += new System.EventHandler(this.rbSizes_CheckedChanged);
			this.rbSize14.EnabledChanged += new System.EventHandler(this.rbSizes_EnabledChanged);
			// 
			// rbSize13
			// 
			this.rbSize13.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbSize13.AutoSize = true;
			this.rbSize13.BackColor = System.Drawing.Color.White;
			this.rbSize13.Enabled = false;
			this.rbSize13.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
			this.rbSize13.FlatAppearance.CheckedBackColor = System.Drawing.Color.WhiteSmoke;
			this.rbSize13.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightGray;
			this.rbSize13.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
			this.rbSize13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.rbSize13.ForeColor = System.Drawing.Color.DarkGray;
			this.rbSize13.Location = new System.Drawing.Point(3, 59);
			this.rbSize13.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
			this.rbSize13.Name = "rbSize13";
			this.rbSize13.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this.rbSize13.Size = new System.Drawing.Size(66, 35);
			this.rbSize13.TabIndex = 1;
			this.rbSize13.Tag = "*";
			this.rbSize13.Text = "256 x 256";
			this.rbSize13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.rbSize13.UseVisualStyleBackColor = false;
			this.rbSize13.CheckedChanged += new System.EventHandler(this.rbSizes_CheckedChanged);
			this.rbSize13.EnabledChanged += new System.EventHandler(this.rbSizes_EnabledChanged);
			// 
			// button1
			// 
			this.button1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.button1.Location = new System.Drawing.Point(422, 33);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(80, 35);
			this.button1.TabIndex = 2;
			this.button1.Text = "Import from game";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Visible = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// timer1
			// 
			this.timer1.Interval = 50;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// AddImageForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(669, 551);
			this.Controls.Add(this.splitContainerEx1);
			this.Controls.Add(this.footerLayout);
			this.MinimumSize = new System.Drawing.Size(650, 500);
			this.Name = "AddImageForm";
			this.ShowIcon = false;
			this.Text = "Replace Images";
			this.footerLayout.ResumeLayout(false);
			this.footerLayout.PerformLayout();
			this.splitContainerEx1.Panel1.ResumeLayout(false);
			this.splitContainerEx1.Panel2.ResumeLayout(false);
			this.splitContainerEx1.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerEx1)).EndInit();
			this.splitContainerEx1.ResumeLayout(false);
			this.optionsLayout.ResumeLayout(false);
			this.optionsLayout.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.verticalValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.horizontalValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.qualityValue)).EndInit();
			this.replaceLayout.ResumeLayout(false);
			this.replaceLayout.PerformLayout();
			this.flowLayoutPanel2.ResumeLayout(false);
			this.flowLayoutPanel2.PerformLayout();
			this.headerLayout.ResumeLayout(false);
			this.headerLayout.PerformLayout();
			this.imageSizeLayout1.ResumeLayout(false);
			this.imageSizeLayout1.PerformLayout();
			this.imageSizeLayout2.ResumeLayout(false);
			this.imageSizeLayout2.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TableLayoutPanel footerLayout;
		private SeldaZa.Windows.Forms.SplitContainerEx splitContainerEx1;
		private SeldaZa.Windows.Forms.ListViewAeroNew listThumbs;
		private System.Windows.Forms.Label qualityLabel;
		private System.Windows.Forms.NumericUpDown qualityValue;
		private System.Windows.Forms.Button qualityResetBtn;
		private System.Windows.Forms.NumericUpDown horizontalValue;
		private System.Windows.Forms.Label horizontalLabel;
		private System.Windows.Forms.NumericUpDown verticalValue;
		private System.Windows.Forms.Label verticalLabel;
		private System.Windows.Forms.Button btnAddImages;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.TableLayoutPanel headerLayout;
		private SeldaZa.Windows.Forms.PictureViewer pictureViewer1;
		private System.Windows.Forms.TableLayoutPanel optionsLayout;
		private System.Windows.Forms.Button btnApplyToAllSizes;
		private System.Windows.Forms.CheckBox autoApplyToAllSizes;
		private System.Windows.Forms.RadioButton rbSize1;
		private System.Windows.Forms.RadioButton rbSize2;
		private System.Windows.Forms.RadioButton rbSize3;
		private System.Windows.Forms.RadioButton rbSize4;
		private System.Windows.Forms.RadioButton rbSize5;
		private System.Windows.Forms.FlowLayoutPanel imageSizeLayout1;
		private System.Windows.Forms.Button btnReplaceImage;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
		private System.Windows.Forms.TableLayoutPanel replaceLayout;
		private System.Windows.Forms.CheckBox preserveCheck;
		private System.Windows.Forms.CheckBox checkCreateBackups;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.FlowLayoutPanel imageSizeLayout2;
		private System.Windows.Forms.RadioButton rbSize13;
		private System.Windows.Forms.RadioButton rbSize14;
		private System.Windows.Forms.Button btnExtractImage;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Button button1;


	}
}
