using SeldaZa.Windows.Forms;
using SeldaZa.Windows.Controls;
using Sims4TrayImporter.ControlsInfo;
using SeldaZa.Vectors;
using Sims4TrayImporter.Imaging;
using Sims4TrayImporter.Enums;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Sims4TrayImporter.Controls
{
    partial class GeneralView
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            lbLotPrice = new Label();
            lbNbBathRoom = new Label();
            lbNbBedRoom = new Label();
            lbLotSize = new Label();
            lbFrom = new Label();
            lbInformation = new Label();
            lbName = new Label();
            lbCreatorName = new LinkLabelv3();
            layoutDetails = new TableLayoutPanel();
            tlTypeRow = new TableLayoutPanel();
            lbType = new Label();
            lbTypeSplitter = new Label();
            lbTypeTitle = new Label();
            tlPayloadRow = new TableLayoutPanel();
            lbPayload = new Label();
            lbPayloadSplitter = new Label();
            lbPayloadTitle = new Label();
            lbNbBathRoomTitle = new PictureBoxHQ();
            lbNbBedRoomTitle = new PictureBoxHQ();
            lbPriceEmpty = new Label();
            lbPriceEmptyTitle = new PictureBoxHQ();
            lbLotPriceTitle = new PictureBoxHQ();
            lbNbFloor = new Label();
            lbNbFloorTitle = new PictureBoxHQ();
            lbLotSizeTitle = new PictureBoxHQ();
            lbDateTitle = new Label();
            lbDate = new Label();
            lbDescTitle = new Label();
            infoSplitter = new Panel();
            imageList1 = new ImageList(this.components);
            listViewAeroNew1 = new ListViewAeroNew();
            columnHeader2 = new ColumnHeader();
            tlContentTypeLayout = new TableLayoutPanel();
            lbItemType = new ImageBox();
            lnEdit = new LinkLabel();
            layoutDesc = new TableLayoutPanel();
            tbDesc = new RichTextBoxEx();
            tlModifiedLayout = new TableLayoutPanel();
            lbDateSplitter = new Label();
            flCreatorsRow = new FlowLayoutPanel();
            tlCreatorLayout = new TableLayoutPanel();
            lbFromSplitter = new Label();
            tlModifierLayout = new TableLayoutPanel();
            lnEditedBy = new LinkLabelv3();
            lbEditedBySplitter = new Label();
            lbEditedBy = new Label();
            toolTip1 = new ToolTip(this.components);
            linkSettings = new LinkLabelv3();
            gamePackPanel = new Panel();
            imageList2 = new ImageList(this.components);
            layoutMain = new TableLayoutPanel();
            tlInfoSpliter = new TableLayoutPanel();
            pictureBox1 = new ImageBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            toolTip2 = new ToolTip(this.components);
            sideBanner = new Panel();
            timer1 = new System.Windows.Forms.Timer(this.components);
            contextMenuSettings = new ContextMenu();
            miBGTitle = new MenuItem();
            menuItem1 = new MenuItem();
            miBG1 = new MenuItem();
            miBG2 = new MenuItem();
            miBG0 = new MenuItem();
            miBGSep = new MenuItem();
            miBG3 = new MenuItem();
            menuItem2 = new MenuItem();
            miConvertImage = new MenuItem();
            miReplaceImage = new MenuItem();
            creatorContextMenuStrip = new ContextMenuStrip(this.components);
            miSearchCreatorLocal = new ToolStripMenuItem();
            miSearchCreatorOnline = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripSeparator();
            miCopyCreatorName = new ToolStripMenuItem();
            toolTip3 = new ToolTip(this.components);
            timer2 = new System.Windows.Forms.Timer(this.components);
            gamePacksLayout = new TableLayoutPanel();
            imageTicket = new ImageBox();
            detailsHost = new Panel();
            descHost = new Panel();
            layoutPacks = new TableLayoutPanel();
            layoutDetails.SuspendLayout();
            tlTypeRow.SuspendLayout();
            tlPayloadRow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(lbNbBathRoomTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lbNbBedRoomTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lbPriceEmptyTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lbLotPriceTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lbNbFloorTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lbLotSizeTitle)).BeginInit();
            tlContentTypeLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(lbItemType)).BeginInit();
            layoutDesc.SuspendLayout();
            tlModifiedLayout.SuspendLayout();
            flCreatorsRow.SuspendLayout();
            tlCreatorLayout.SuspendLayout();
            tlModifierLayout.SuspendLayout();
            layoutMain.SuspendLayout();
            tlInfoSpliter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            creatorContextMenuStrip.SuspendLayout();
            gamePacksLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(imageTicket)).BeginInit();
            detailsHost.SuspendLayout();
            descHost.SuspendLayout();
            layoutPacks.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbLotPrice
            // 
            lbLotPrice.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            lbLotPrice.AutoSize = true;
            lbLotPrice.ImeMode = ImeMode.NoControl;
            lbLotPrice.Location = new Point(29, 51);
            lbLotPrice.Name = "lbLotPrice";
            lbLotPrice.Size = new Size(22, 13);
            lbLotPrice.TabIndex = 6;
            lbLotPrice.Text = "0 §";
            // 
            // lbNbBathRoom
            // 
            lbNbBathRoom.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            lbNbBathRoom.AutoSize = true;
            lbNbBathRoom.ImeMode = ImeMode.NoControl;
            lbNbBathRoom.Location = new Point(91, 77);
            lbNbBathRoom.Name = "lbNbBathRoom";
            lbNbBathRoom.Size = new Size(13, 13);
            lbNbBathRoom.TabIndex = 12;
            lbNbBathRoom.Text = "0";
            // 
            // lbNbBedRoom
            // 
            lbNbBedRoom.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            lbNbBedRoom.AutoSize = true;
            lbNbBedRoom.ImeMode = ImeMode.NoControl;
            lbNbBedRoom.Location = new Point(29, 77);
            lbNbBedRoom.Name = "lbNbBedRoom";
            lbNbBedRoom.Size = new Size(13, 13);
            lbNbBedRoom.TabIndex = 10;
            lbNbBedRoom.Text = "0";
            // 
            // lbLotSize
            // 
            lbLotSize.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            lbLotSize.AutoSize = true;
            lbLotSize.ImeMode = ImeMode.NoControl;
            lbLotSize.Location = new Point(29, 25);
            lbLotSize.Name = "lbLotSize";
            lbLotSize.Size = new Size(30, 13);
            lbLotSize.TabIndex = 2;
            lbLotSize.Text = "0 x 0";
            // 
            // lbFrom
            // 
            lbFrom.AutoSize = true;
            lbFrom.ImeMode = ImeMode.NoControl;
            lbFrom.Location = new Point(0, 3);
            lbFrom.Margin = new Padding(0, 3, 0, 3);
            lbFrom.Name = "lbFrom";
            lbFrom.Size = new Size(58, 13);
            lbFrom.TabIndex = 0;
            lbFrom.Text = "Created by";
            // 
            // lbInformation
            // 
            lbInformation.AutoSize = true;
            lbInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            lbInformation.ImeMode = ImeMode.NoControl;
            lbInformation.Location = new Point(3, 0);
            lbInformation.Name = "lbInformation";
            lbInformation.Size = new Size(80, 16);
            lbInformation.TabIndex = 1;
            lbInformation.Text = "Informations";
            lbInformation.Visible = false;
            // 
            // lbName
            // 
            lbName.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right))));
            lbName.AutoSize = true;
            lbName.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, FontStyle.Bold, GraphicsUnit.Point);
            lbName.ImeMode = ImeMode.NoControl;
            lbName.Location = new Point(3, 0);
            lbName.Name = "lbName";
            lbName.Size = new Size(538, 21);
            lbName.TabIndex = 0;
            lbName.Text = "{$Name}";
            lbName.UseMnemonic = false;

            // 
            // lbCreatorName
            // 
            lbCreatorName.AutoSize = true;
            lbCreatorName.ImeMode = ImeMode.NoControl;
            lbCreatorName.LinkBehavior = LinkBehavior.NeverUnderline;
            lbCreatorName.Location = new Point(68, 3);
            lbCreatorName.Margin = new Padding(0, 3, 3, 3);
            lbCreatorName.Name = "lbCreatorName";
            lbCreatorName.Size = new Size(55, 13);
            lbCreatorName.TabIndex = 0;
            lbCreatorName.TabStop = true;
            lbCreatorName.Text = "{$Creator}";
            lbCreatorName.UseMnemonic = false;
            lbCreatorName.LinkClicked += new LinkLabelLinkClickedEventHandler(lbCreatorName_LinkClicked);
            lbCreatorName.TextChanged += new EventHandler(lbCreatorName_TextChanged);
            // 
            // layoutDetails
            // 
            layoutDetails.AutoSize = true;
            layoutDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            layoutDetails.ColumnCount = 5;
            layoutDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            layoutDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            layoutDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            layoutDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            layoutDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            layoutDetails.Controls.Add(tlTypeRow, 0, 0);
            layoutDetails.Controls.Add(tlPayloadRow, 0, 4);
            layoutDetails.Controls.Add(lbNbBathRoom, 3, 3);
            layoutDetails.Controls.Add(lbNbBathRoomTitle, 2, 3);
            layoutDetails.Controls.Add(lbNbBedRoom, 1, 3);
            layoutDetails.Controls.Add(lbNbBedRoomTitle, 0, 3);
            layoutDetails.Controls.Add(lbPriceEmpty, 3, 2);
            layoutDetails.Controls.Add(lbPriceEmptyTitle, 2, 2);
            layoutDetails.Controls.Add(lbLotPrice, 1, 2);
            layoutDetails.Controls.Add(lbLotPriceTitle, 0, 2);
            layoutDetails.Controls.Add(lbNbFloor, 3, 1);
            layoutDetails.Controls.Add(lbNbFloorTitle, 2, 1);
            layoutDetails.Controls.Add(lbLotSize, 1, 1);
            layoutDetails.Controls.Add(lbLotSizeTitle, 0, 1);
            layoutDetails.Dock = DockStyle.Right;
            layoutDetails.Location = new Point(0, 0);
            layoutDetails.Margin = new Padding(0);
            layoutDetails.Name = "layoutDetails";
            layoutDetails.RowCount = 7;
            layoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layoutDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layoutDetails.Size = new Size(116, 123);
            layoutDetails.TabIndex = 0;
            layoutDetails.Visible = false;
            // 
            // tlTypeRow
            // 
            tlTypeRow.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right))));
            tlTypeRow.AutoSize = true;
            tlTypeRow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tlTypeRow.ColumnCount = 3;
            layoutDetails.SetColumnSpan(tlTypeRow, 4);
            tlTypeRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlTypeRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlTypeRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlTypeRow.Controls.Add(lbType, 2, 0);
            tlTypeRow.Controls.Add(lbTypeSplitter, 1, 0);
            tlTypeRow.Controls.Add(lbTypeTitle, 0, 0);
            tlTypeRow.Location = new Point(0, 0);
            tlTypeRow.Margin = new Padding(0);
            tlTypeRow.Name = "tlTypeRow";
            tlTypeRow.RowCount = 1;
            tlTypeRow.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlTypeRow.Size = new Size(116, 19);
            tlTypeRow.TabIndex = 0;
            // 
            // lbType
            // 
            lbType.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            lbType.AutoSize = true;
            lbType.ForeColor = SystemColors.HotTrack;
            lbType.ImeMode = ImeMode.NoControl;
            lbType.Location = new Point(44, 3);
            lbType.Name = "lbType";
            lbType.Size = new Size(43, 13);
            lbType.TabIndex = 1;
            lbType.Text = "<none>";
            lbType.UseMnemonic = false;
            // 
            // lbTypeSplitter
            // 
            lbTypeSplitter.AutoSize = true;
            lbTypeSplitter.ImeMode = ImeMode.NoControl;
            lbTypeSplitter.Location = new Point(31, 3);
            lbTypeSplitter.Margin = new Padding(0, 3, 0, 3);
            lbTypeSplitter.Name = "lbTypeSplitter";
            lbTypeSplitter.Size = new Size(10, 13);
            lbTypeSplitter.TabIndex = 2;
            lbTypeSplitter.Text = ":";
            lbTypeSplitter.Visible = false;
            // 
            // lbTypeTitle
            // 
            lbTypeTitle.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            lbTypeTitle.AutoSize = true;
            lbTypeTitle.ImeMode = ImeMode.NoControl;
            lbTypeTitle.Location = new Point(0, 3);
            lbTypeTitle.Margin = new Padding(0, 3, 0, 3);
            lbTypeTitle.Name = "lbTypeTitle";
            lbTypeTitle.Size = new Size(31, 13);
            lbTypeTitle.TabIndex = 0;
            lbTypeTitle.Text = "Type";
            // 
            // tlPayloadRow
            // 
            tlPayloadRow.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right))));
            tlPayloadRow.AutoSize = true;
            tlPayloadRow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tlPayloadRow.ColumnCount = 3;
            layoutDetails.SetColumnSpan(tlPayloadRow, 4);
            tlPayloadRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlPayloadRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlPayloadRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlPayloadRow.Controls.Add(lbPayload, 2, 0);
            tlPayloadRow.Controls.Add(lbPayloadSplitter, 1, 0);
            tlPayloadRow.Controls.Add(lbPayloadTitle, 0, 0);
            tlPayloadRow.ForeColor = SystemColors.GrayText;
            tlPayloadRow.Location = new Point(0, 97);
            tlPayloadRow.Margin = new Padding(0);
            tlPayloadRow.Name = "tlPayloadRow";
            tlPayloadRow.RowCount = 1;
            tlPayloadRow.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlPayloadRow.Size = new Size(116, 19);
            tlPayloadRow.TabIndex = 42;
            // 
            // lbPayload
            // 
            lbPayload.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            lbPayload.AutoSize = true;
            lbPayload.ImeMode = ImeMode.NoControl;
            lbPayload.Location = new Point(40, 3);
            lbPayload.Name = "lbPayload";
            lbPayload.Size = new Size(13, 13);
            lbPayload.TabIndex = 1;
            lbPayload.Text = "--";
            // 
            // lbPayloadSplitter
            // 
            lbPayloadSplitter.AutoSize = true;
            lbPayloadSplitter.ImeMode = ImeMode.NoControl;
            lbPayloadSplitter.Location = new Point(27, 3);
            lbPayloadSplitter.Margin = new Padding(0, 3, 0, 3);
            lbPayloadSplitter.Name = "lbPayloadSplitter";
            lbPayloadSplitter.Size = new Size(10, 13);
            lbPayloadSplitter.TabIndex = 2;
            lbPayloadSplitter.Text = ":";
            lbPayloadSplitter.Visible = false;
            // 
            // lbPayloadTitle
            // 
            lbPayloadTitle.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            lbPayloadTitle.AutoSize = true;
            lbPayloadTitle.ImeMode = ImeMode.NoControl;
            lbPayloadTitle.Location = new Point(0, 3);
            lbPayloadTitle.Margin = new Padding(0, 3, 0, 3);
            lbPayloadTitle.Name = "lbPayloadTitle";
            lbPayloadTitle.Size = new Size(27, 13);
            lbPayloadTitle.TabIndex = 0;
            lbPayloadTitle.Text = "Size";
            // 
            // lbNbBathRoomTitle
            // 
            lbNbBathRoomTitle.ImeMode = ImeMode.NoControl;
            lbNbBathRoomTitle.Location = new Point(65, 74);
            lbNbBathRoomTitle.Name = "lbNbBathRoomTitle";
            lbNbBathRoomTitle.Size = new Size(20, 20);
            lbNbBathRoomTitle.SizeMode = PictureBoxSizeMode.Zoom;
            lbNbBathRoomTitle.TabIndex = 39;
            lbNbBathRoomTitle.TabStop = false;
            toolTip1.SetToolTip(lbNbBathRoomTitle, "Bathrooms");
            // 
            // lbNbBedRoomTitle
            // 
            lbNbBedRoomTitle.ImeMode = ImeMode.NoControl;
            lbNbBedRoomTitle.Location = new Point(3, 74);
            lbNbBedRoomTitle.Name = "lbNbBedRoomTitle";
            lbNbBedRoomTitle.Size = new Size(20, 20);
            lbNbBedRoomTitle.SizeMode = PictureBoxSizeMode.Zoom;
            lbNbBedRoomTitle.TabIndex = 38;
            lbNbBedRoomTitle.TabStop = false;
            toolTip1.SetToolTip(lbNbBedRoomTitle, "Bedrooms");
            // 
            // lbPriceEmpty
            // 
            lbPriceEmpty.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            lbPriceEmpty.AutoSize = true;
            lbPriceEmpty.ForeColor = SystemColors.GrayText;
            lbPriceEmpty.ImeMode = ImeMode.NoControl;
            lbPriceEmpty.Location = new Point(91, 51);
            lbPriceEmpty.Name = "lbPriceEmpty";
            lbPriceEmpty.Size = new Size(22, 13);
            lbPriceEmpty.TabIndex = 8;
            lbPriceEmpty.Text = "0 §";
            // 
            // lbPriceEmptyTitle
            // 
            lbPriceEmptyTitle.ImeMode = ImeMode.NoControl;
            lbPriceEmptyTitle.Location = new Point(65, 48);
            lbPriceEmptyTitle.Name = "lbPriceEmptyTitle";
            lbPriceEmptyTitle.Size = new Size(20, 20);
            lbPriceEmptyTitle.SizeMode = PictureBoxSizeMode.Zoom;
            lbPriceEmptyTitle.TabIndex = 37;
            lbPriceEmptyTitle.TabStop = false;
            toolTip1.SetToolTip(lbPriceEmptyTitle, "Value Empty");
            // 
            // lbLotPriceTitle
            // 
            lbLotPriceTitle.ImeMode = ImeMode.NoControl;
            lbLotPriceTitle.Location = new Point(3, 48);
            lbLotPriceTitle.Name = "lbLotPriceTitle";
            lbLotPriceTitle.Size = new Size(20, 20);
            lbLotPriceTitle.SizeMode = PictureBoxSizeMode.Zoom;
            lbLotPriceTitle.TabIndex = 36;
            lbLotPriceTitle.TabStop = false;
            toolTip1.SetToolTip(lbLotPriceTitle, "Value");
            // 
            // lbNbFloor
            // 
            lbNbFloor.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            lbNbFloor.AutoSize = true;
            lbNbFloor.ImeMode = ImeMode.NoControl;
            lbNbFloor.Location = new Point(91, 25);
            lbNbFloor.Name = "lbNbFloor";
            lbNbFloor.Size = new Size(13, 13);
            lbNbFloor.TabIndex = 4;
            lbNbFloor.Text = "0";
            // 
            // lbNbFloorTitle
            // 
            lbNbFloorTitle.ImeMode = ImeMode.NoControl;
            lbNbFloorTitle.Location = new Point(65, 22);
            lbNbFloorTitle.Name = "lbNbFloorTitle";
            lbNbFloorTitle.Size = new Size(20, 20);
            lbNbFloorTitle.SizeMode = PictureBoxSizeMode.Zoom;
            lbNbFloorTitle.TabIndex = 40;
            lbNbFloorTitle.TabStop = false;
            toolTip1.SetToolTip(lbNbFloorTitle, "Floors");
            // 
            // lbLotSizeTitle
            // 
            lbLotSizeTitle.ImeMode = ImeMode.NoControl;
            lbLotSizeTitle.Location = new Point(3, 22);
            lbLotSizeTitle.Name = "lbLotSizeTitle";
            lbLotSizeTitle.Size = new Size(20, 20);
            lbLotSizeTitle.SizeMode = PictureBoxSizeMode.Zoom;
            lbLotSizeTitle.TabIndex = 35;
            lbLotSizeTitle.TabStop = false;
            toolTip1.SetToolTip(lbLotSizeTitle, "Size");
            // 
            // lbDateTitle
            // 
            lbDateTitle.AutoSize = true;
            lbDateTitle.ImeMode = ImeMode.NoControl;
            lbDateTitle.Location = new Point(0, 3);
            lbDateTitle.Margin = new Padding(0, 3, 0, 3);
            lbDateTitle.Name = "lbDateTitle";
            lbDateTitle.Size = new Size(44, 13);
            lbDateTitle.TabIndex = 0;
            lbDateTitle.Text = "Created";
            // 
            // lbDate
            // 
            lbDate.AutoSize = true;
            lbDate.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            lbDate.ImeMode = ImeMode.NoControl;
            lbDate.Location = new Point(54, 3);
            lbDate.Margin = new Padding(0, 3, 3, 3);
            lbDate.Name = "lbDate";
            lbDate.Size = new Size(42, 13);
            lbDate.TabIndex = 0;
            lbDate.Text = "{$date}";
            lbDate.UseMnemonic = false;
            // 
            // lbDescTitle
            // 
            lbDescTitle.AutoSize = true;
            lbDescTitle.ImeMode = ImeMode.NoControl;
            lbDescTitle.Location = new Point(3, 3);
            lbDescTitle.Margin = new Padding(0, 3, 0, 3);
            lbDescTitle.Name = "lbDescTitle";
            lbDescTitle.Size = new Size(66, 13);
            lbDescTitle.TabIndex = 0;
            lbDescTitle.Text = "Description :";
            // 
            // infoSplitter
            // 
            infoSplitter.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            infoSplitter.BackColor = Color.Gainsboro;
            infoSplitter.Location = new Point(89, 7);
            infoSplitter.Name = "infoSplitter";
            infoSplitter.Size = new Size(608, 1);
            infoSplitter.TabIndex = 30;
            // 
            // imageList1
            // 
            imageList1.ColorDepth = ColorDepth.Depth32Bit;
            imageList1.ImageSize = new Size(1, 66);
            imageList1.TransparentColor = Color.Transparent;
            // 
            // listViewAeroNew1
            // 
            listViewAeroNew1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Right)));
            listViewAeroNew1.BorderStyle = BorderStyle.None;
            listViewAeroNew1.Columns.AddRange(new ColumnHeader[] { columnHeader2 });
            listViewAeroNew1.HeaderStyle = ColumnHeaderStyle.None;
            listViewAeroNew1.Location = new Point(577, 28);
            listViewAeroNew1.Margin = new Padding(9, 3, 3, 3);
            listViewAeroNew1.MultiSelect = false;
            listViewAeroNew1.Name = "listViewAeroNew1";
            listViewAeroNew1.ShowItemToolTips = true;
            listViewAeroNew1.Size = new Size(120, 261);
            listViewAeroNew1.SmallImageList = imageList1;
            listViewAeroNew1.TabIndex = 33;
            listViewAeroNew1.View = View.Details;
            listViewAeroNew1.DrawItem += new DrawListViewItemEventHandler(listViewAeroNew1_DrawItem);
            listViewAeroNew1.SelectedIndexChanged += new EventHandler(listViewAeroNew1_SelectedIndexChanged);
            listViewAeroNew1.MouseDown += new MouseEventHandler(listViewAeroNew1_MouseDown);
            listViewAeroNew1.MouseUp += new MouseEventHandler(listViewAeroNew1_MouseUp);
            // 
            // columnHeader2
            // 
            columnHeader2.Width = 100;
            // 
            // tlContentTypeLayout
            // 
            tlContentTypeLayout.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            tlContentTypeLayout.ColumnCount = 2;
            tlContentTypeLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlContentTypeLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlContentTypeLayout.Controls.Add(lbItemType, 1, 0);
            tlContentTypeLayout.Controls.Add(lnEdit, 0, 0);
            tlContentTypeLayout.Location = new Point(576, 0);
            tlContentTypeLayout.Margin = new Padding(3, 0, 0, 0);
            tlContentTypeLayout.Name = "tlContentTypeLayout";
            tlContentTypeLayout.RowCount = 1;
            tlContentTypeLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlContentTypeLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            tlContentTypeLayout.Size = new Size(124, 24);
            tlContentTypeLayout.TabIndex = 36;
            // 
            // lbItemType
            // 
            lbItemType.Anchor = ((AnchorStyles)((AnchorStyles.Right)));
            lbItemType.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            lbItemType.ImeMode = ImeMode.NoControl;
            lbItemType.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            lbItemType.Location = new Point(102, 2);
            lbItemType.Margin = new Padding(3, 0, 3, 0);
            lbItemType.Name = "lbItemType";
            lbItemType.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            lbItemType.Size = new Size(19, 19);
            lbItemType.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            lbItemType.TabIndex = 26;
            lbItemType.TabStop = false;
            toolTip1.SetToolTip(lbItemType, "{$type}");
            // 
            // lnEdit
            // 
            lnEdit.ActiveLinkColor = SystemColors.HotTrack;
            lnEdit.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            lnEdit.AutoSize = true;
            lnEdit.ImeMode = ImeMode.NoControl;
            lnEdit.LinkBehavior = LinkBehavior.NeverUnderline;
            lnEdit.LinkColor = SystemColors.HotTrack;
            lnEdit.Location = new Point(0, 5);
            lnEdit.Margin = new Padding(0, 0, 3, 0);
            lnEdit.Name = "lnEdit";
            lnEdit.Size = new Size(96, 13);
            lnEdit.TabIndex = 0;
            lnEdit.TabStop = true;
            lnEdit.Text = "Edit";
            lnEdit.VisitedLinkColor = SystemColors.HotTrack;
            lnEdit.LinkClicked += new LinkLabelLinkClickedEventHandler(lnEdit_LinkClicked);
            // 
            // layoutDesc
            // 
            layoutDesc.AutoSize = true;
            layoutDesc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            layoutDesc.ColumnCount = 1;
            layoutDesc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            layoutDesc.Controls.Add(lbDescTitle, 0, 0);
            layoutDesc.Controls.Add(tbDesc, 0, 1);
            layoutDesc.Controls.Add(tlModifiedLayout, 0, 3);
            layoutDesc.Controls.Add(flCreatorsRow, 0, 2);
            layoutDesc.Dock = DockStyle.Fill;
            layoutDesc.Location = new Point(0, 0);
            layoutDesc.Margin = new Padding(0);
            layoutDesc.Name = "layoutDesc";
            layoutDesc.Padding = new Padding(3, 0, 3, 0);
            layoutDesc.RowCount = 4;
            layoutDesc.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layoutDesc.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layoutDesc.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layoutDesc.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layoutDesc.Size = new Size(553, 123);
            layoutDesc.TabIndex = 0;
            // 
            // tbDesc
            // 
            tbDesc.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            tbDesc.BackColor = Color.White;
            tbDesc.BorderStyle = BorderStyle.None;
            tbDesc.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            tbDesc.HideSelection = false;
            tbDesc.Location = new Point(6, 22);
            tbDesc.Name = "tbDesc";
            tbDesc.ReadOnly = true;
            tbDesc.ScrollBars = RichTextBoxScrollBars.Vertical;
            tbDesc.Size = new Size(541, 60);
            tbDesc.TabIndex = 2;
            tbDesc.Text = "";
            // 
            // tlModifiedLayout
            // 
            tlModifiedLayout.AutoSize = true;
            tlModifiedLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tlModifiedLayout.ColumnCount = 3;
            tlModifiedLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlModifiedLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlModifiedLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlModifiedLayout.Controls.Add(lbDateSplitter, 1, 0);
            tlModifiedLayout.Controls.Add(lbDateTitle, 0, 0);
            tlModifiedLayout.Controls.Add(lbDate, 2, 0);
            tlModifiedLayout.Location = new Point(3, 104);
            tlModifiedLayout.Margin = new Padding(0, 0, 9, 0);
            tlModifiedLayout.Name = "tlModifiedLayout";
            tlModifiedLayout.RowCount = 1;
            tlModifiedLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlModifiedLayout.Size = new Size(99, 19);
            tlModifiedLayout.TabIndex = 0;
            // 
            // lbDateSplitter
            // 
            lbDateSplitter.AutoSize = true;
            lbDateSplitter.FlatStyle = FlatStyle.System;
            lbDateSplitter.ImeMode = ImeMode.NoControl;
            lbDateSplitter.Location = new Point(44, 3);
            lbDateSplitter.Margin = new Padding(0, 3, 0, 0);
            lbDateSplitter.Name = "lbDateSplitter";
            lbDateSplitter.Size = new Size(10, 13);
            lbDateSplitter.TabIndex = 1;
            lbDateSplitter.Text = ":";
            // 
            // flCreatorsRow
            // 
            flCreatorsRow.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right))));
            flCreatorsRow.AutoSize = true;
            flCreatorsRow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flCreatorsRow.Controls.Add(tlCreatorLayout);
            flCreatorsRow.Controls.Add(tlModifierLayout);
            flCreatorsRow.Location = new Point(3, 85);
            flCreatorsRow.Margin = new Padding(0);
            flCreatorsRow.Name = "flCreatorsRow";
            flCreatorsRow.Size = new Size(547, 19);
            flCreatorsRow.TabIndex = 1;
            // 
            // tlCreatorLayout
            // 
            tlCreatorLayout.AutoSize = true;
            tlCreatorLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tlCreatorLayout.ColumnCount = 3;
            tlCreatorLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlCreatorLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlCreatorLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlCreatorLayout.Controls.Add(lbCreatorName, 2, 0);
            tlCreatorLayout.Controls.Add(lbFromSplitter, 0, 0);
            tlCreatorLayout.Controls.Add(lbFrom, 0, 0);
            tlCreatorLayout.Location = new Point(0, 0);
            tlCreatorLayout.Margin = new Padding(0, 0, 9, 0);
            tlCreatorLayout.Name = "tlCreatorLayout";
            tlCreatorLayout.RowCount = 1;
            tlCreatorLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlCreatorLayout.Size = new Size(126, 19);
            tlCreatorLayout.TabIndex = 0;
            // 
            // lbFromSplitter
            // 
            lbFromSplitter.AutoSize = true;
            lbFromSplitter.FlatStyle = FlatStyle.System;
            lbFromSplitter.ImeMode = ImeMode.NoControl;
            lbFromSplitter.Location = new Point(58, 3);
            lbFromSplitter.Margin = new Padding(0, 3, 0, 0);
            lbFromSplitter.Name = "lbFromSplitter";
            lbFromSplitter.Size = new Size(10, 13);
            lbFromSplitter.TabIndex = 2;
            lbFromSplitter.Text = ":";
            // 
            // tlModifierLayout
            // 
            tlModifierLayout.AutoSize = true;
            tlModifierLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tlModifierLayout.ColumnCount = 3;
            tlModifierLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlModifierLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlModifierLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlModifierLayout.Controls.Add(lnEditedBy, 2, 0);
            tlModifierLayout.Controls.Add(lbEditedBySplitter, 0, 0);
            tlModifierLayout.Controls.Add(lbEditedBy, 0, 0);
            tlModifierLayout.Location = new Point(135, 0);
            tlModifierLayout.Margin = new Padding(0, 0, 9, 0);
            tlModifierLayout.Name = "tlModifierLayout";
            tlModifierLayout.RowCount = 1;
            tlModifierLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlModifierLayout.Size = new Size(119, 19);
            tlModifierLayout.TabIndex = 1;
            // 
            // lnEditedBy
            // 
            lnEditedBy.AutoSize = true;
            lnEditedBy.ImeMode = ImeMode.NoControl;
            lnEditedBy.LinkBehavior = LinkBehavior.NeverUnderline;
            lnEditedBy.Location = new Point(61, 3);
            lnEditedBy.Margin = new Padding(0, 3, 3, 3);
            lnEditedBy.Name = "lnEditedBy";
            lnEditedBy.Size = new Size(55, 13);
            lnEditedBy.TabIndex = 0;
            lnEditedBy.TabStop = true;
            lnEditedBy.Text = "{$Creator}";
            lnEditedBy.UseMnemonic = false;
            lnEditedBy.LinkClicked += new LinkLabelLinkClickedEventHandler(lbCreatorName_LinkClicked);
            lnEditedBy.TextChanged += new EventHandler(lbCreatorName_TextChanged);
            // 
            // lbEditedBySplitter
            // 
            lbEditedBySplitter.AutoSize = true;
            lbEditedBySplitter.FlatStyle = FlatStyle.System;
            lbEditedBySplitter.ImeMode = ImeMode.NoControl;
            lbEditedBySplitter.Location = new Point(51, 3);
            lbEditedBySplitter.Margin = new Padding(0, 3, 0, 0);
            lbEditedBySplitter.Name = "lbEditedBySplitter";
            lbEditedBySplitter.Size = new Size(10, 13);
            lbEditedBySplitter.TabIndex = 2;
            lbEditedBySplitter.Text = ":";
            // 
            // lbEditedBy
            // 
            lbEditedBy.AutoSize = true;
            lbEditedBy.ImeMode = ImeMode.NoControl;
            lbEditedBy.Location = new Point(0, 3);
            lbEditedBy.Margin = new Padding(0, 3, 0, 3);
            lbEditedBy.Name = "lbEditedBy";
            lbEditedBy.Size = new Size(51, 13);
            lbEditedBy.TabIndex = 0;
            lbEditedBy.Text = "Edited by";
            // 
            // linkSettings
            // 
            linkSettings.Anchor = ((AnchorStyles)((AnchorStyles.Right)));
            linkSettings.AutoSize = true;
            linkSettings.Image = global::Sims4TrayImporter.Properties.Resources.settings;
            linkSettings.Location = new Point(547, 0);
            linkSettings.Name = "linkSettings";
            linkSettings.Padding = new Padding(0, 6, 0, 5);
            linkSettings.Size = new Size(18, 25);
            linkSettings.TabIndex = 2;
            toolTip1.SetToolTip(linkSettings, "Select Background Image");
            linkSettings.MouseClick += new MouseEventHandler(linkSettings_MouseClick);
            linkSettings.MouseEnter += new EventHandler(linkSettings_MouseEnter);
            linkSettings.MouseLeave += new EventHandler(linkSettings_MouseLeave);
            // 
            // gamePackPanel
            // 
            gamePackPanel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Right)));
            gamePackPanel.Location = new Point(3, 20);
            gamePackPanel.Margin = new Padding(0, 2, 0, 0);
            gamePackPanel.Name = "gamePackPanel";
            gamePackPanel.Size = new Size(28, 103);
            gamePackPanel.TabIndex = 1;
            gamePackPanel.Paint += new PaintEventHandler(panel1_Paint);
            gamePackPanel.MouseLeave += new EventHandler(panel1_MouseLeave);
            gamePackPanel.MouseMove += new MouseEventHandler(panel1_MouseMove);
            // 
            // imageList2
            // 
            imageList2.ColorDepth = ColorDepth.Depth32Bit;
            imageList2.ImageSize = new Size(1, 24);
            imageList2.TransparentColor = Color.Transparent;
            // 
            // layoutMain
            // 
            layoutMain.ColumnCount = 3;
            layoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            layoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            layoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            layoutMain.Controls.Add(tlInfoSpliter, 0, 2);
            layoutMain.Controls.Add(listViewAeroNew1, 1, 1);
            layoutMain.Controls.Add(pictureBox1, 0, 1);
            layoutMain.Controls.Add(tlContentTypeLayout, 1, 0);
            layoutMain.Controls.Add(tableLayoutPanel1, 0, 0);
            layoutMain.Dock = DockStyle.Fill;
            layoutMain.Location = new Point(0, 0);
            layoutMain.Name = "layoutMain";
            layoutMain.RowCount = 3;
            layoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            layoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            layoutMain.Size = new Size(700, 308);
            layoutMain.TabIndex = 37;
            // 
            // tlInfoSpliter
            // 
            tlInfoSpliter.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            tlInfoSpliter.AutoSize = true;
            tlInfoSpliter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tlInfoSpliter.ColumnCount = 2;
            layoutMain.SetColumnSpan(tlInfoSpliter, 2);
            tlInfoSpliter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlInfoSpliter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tlInfoSpliter.Controls.Add(infoSplitter, 1, 0);
            tlInfoSpliter.Controls.Add(lbInformation, 0, 0);
            tlInfoSpliter.Location = new Point(0, 292);
            tlInfoSpliter.Margin = new Padding(0);
            tlInfoSpliter.Name = "tlInfoSpliter";
            tlInfoSpliter.RowCount = 1;
            tlInfoSpliter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlInfoSpliter.Size = new Size(700, 16);
            tlInfoSpliter.TabIndex = 38;
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            pictureBox1.BackColor = Color.FromArgb(217, 217, 217);
            pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            pictureBox1.Location = new Point(7, 28);
            pictureBox1.Margin = new Padding(7, 3, 3, 3);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(558, 261);
            pictureBox1.Stretch = ImageBoxStretchMode.Uniform;
            pictureBox1.TabIndex = 21;
            pictureBox1.TabStop = false;
            pictureBox1.Click += new EventHandler(pictureBox1_Click);
            pictureBox1.MouseLeave += new EventHandler(pictureBox1_MouseLeave);
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right))));
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.Controls.Add(linkSettings, 1, 0);
            tableLayoutPanel1.Controls.Add(lbName, 0, 0);
            tableLayoutPanel1.GrowStyle = TableLayoutPanelGrowStyle.FixedSize;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new Size(568, 25);
            tableLayoutPanel1.TabIndex = 39;
            // 
            // sideBanner
            // 
            sideBanner.Location = new Point(0, 37);
            sideBanner.Name = "sideBanner";
            sideBanner.Size = new Size(7, 40);
            sideBanner.TabIndex = 2;
            sideBanner.Visible = false;
            sideBanner.Paint += new PaintEventHandler(sideBanner_Paint);
            // 
            // timer1
            // 
            timer1.Interval = 500;
            timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // contextMenuSettings
            // 
            contextMenuSettings.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { miBGTitle, menuItem1, miBG1, miBG2, miBG0, miBGSep, miBG3, menuItem2, miConvertImage, miReplaceImage });
            // 
            // miBGTitle
            // 
            miBGTitle.DefaultItem = true;
            miBGTitle.Enabled = false;
            miBGTitle.Index = 0;
            miBGTitle.Text = "Select Background Image";
            miBGTitle.Visible = false;
            // 
            // menuItem1
            // 
            menuItem1.Index = 1;
            menuItem1.Text = "-";
            menuItem1.Visible = false;
            // 
            // miBG1
            // 
            miBG1.Index = 2;
            miBG1.RadioCheck = true;
            miBG1.ShowShortcut = false;
            miBG1.Tag = "1";
            miBG1.Text = "Default Background";
            miBG1.Click += new EventHandler(miBGs_Click);
            // 
            // miBG2
            // 
            miBG2.Checked = true;
            miBG2.Index = 3;
            miBG2.RadioCheck = true;
            miBG2.ShowShortcut = false;
            miBG2.Tag = "2";
            miBG2.Text = "Game Background";
            miBG2.Click += new EventHandler(miBGs_Click);
            // 
            // miBG0
            // 
            miBG0.Index = 4;
            miBG0.RadioCheck = true;
            miBG0.ShowShortcut = false;
            miBG0.Tag = "0";
            miBG0.Text = "No Background";
            miBG0.Click += new EventHandler(miBGs_Click);
            // 
            // miBGSep
            // 
            miBGSep.Index = 5;
            miBGSep.ShowShortcut = false;
            miBGSep.Text = "-";
            miBGSep.Visible = false;
            // 
            // miBG3
            // 
            miBG3.Enabled = false;
            miBG3.Index = 6;
            miBG3.RadioCheck = true;
            miBG3.ShowShortcut = false;
            miBG3.Tag = "3";
            miBG3.Text = "Custom Background";
            miBG3.Click += new EventHandler(miBGs_Click);
            // 
            // menuItem2
            // 
            menuItem2.Index = 7;
            menuItem2.Text = "-";
            // 
            // miConvertImage
            // 
            miConvertImage.Index = 8;
            miConvertImage.Text = "Convert to Image...";
            miConvertImage.Click += new EventHandler(miConvertImage_Click);
            // 
            // miReplaceImage
            // 
            miReplaceImage.Index = 9;
            miReplaceImage.Text = "Replace Image";
            miReplaceImage.Click += new EventHandler(miReplaceImage_Click);
            // 
            // creatorContextMenuStrip
            // 
            creatorContextMenuStrip.Items.AddRange(new ToolStripItem[] { miSearchCreatorLocal, miSearchCreatorOnline, toolStripMenuItem1, miCopyCreatorName });
            creatorContextMenuStrip.Name = "creatorContextMenuStrip";
            creatorContextMenuStrip.RenderMode = ToolStripRenderMode.System;
            creatorContextMenuStrip.Size = new Size(241, 76);
            creatorContextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(creatorContextMenuStrip_ItemClicked);
            // 
            // miSearchCreatorLocal
            // 
            miSearchCreatorLocal.Name = "miSearchCreatorLocal";
            miSearchCreatorLocal.Size = new Size(240, 22);
            miSearchCreatorLocal.Text = "Search in My Library";
            // 
            // miSearchCreatorOnline
            // 
            miSearchCreatorOnline.Name = "miSearchCreatorOnline";
            miSearchCreatorOnline.Size = new Size(240, 22);
            miSearchCreatorOnline.Text = "Search in Gallery (thesims.com)";
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(237, 6);
            // 
            // miCopyCreatorName
            // 
            miCopyCreatorName.Name = "miCopyCreatorName";
            miCopyCreatorName.Size = new Size(240, 22);
            miCopyCreatorName.Text = "Copy Name";
            // 
            // timer2
            // 
            timer2.Interval = 500;
            timer2.Tick += new EventHandler(timer2_Tick);
            // 
            // gamePacksLayout
            // 
            gamePacksLayout.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Right))));
            gamePacksLayout.AutoSize = true;
            gamePacksLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            gamePacksLayout.ColumnCount = 1;
            gamePacksLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            gamePacksLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            gamePacksLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            gamePacksLayout.Controls.Add(imageTicket, 0, 0);
            gamePacksLayout.Location = new Point(12, 0);
            gamePacksLayout.Margin = new Padding(3, 0, 3, 0);
            gamePacksLayout.Name = "gamePacksLayout";
            gamePacksLayout.RowCount = 2;
            gamePacksLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            gamePacksLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            gamePacksLayout.Size = new Size(16, 18);
            gamePacksLayout.TabIndex = 2;
            // 
            // imageTicket
            // 
            imageTicket.Anchor = ((AnchorStyles)((AnchorStyles.Right)));
            imageTicket.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            imageTicket.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            imageTicket.Location = new Point(0, 2);
            imageTicket.Margin = new Padding(0, 2, 0, 0);
            imageTicket.Name = "imageTicket";
            imageTicket.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            imageTicket.Size = new Size(16, 16);
            imageTicket.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            imageTicket.TabIndex = 3;
            imageTicket.TabStop = false;
            // 
            // detailsHost
            // 
            detailsHost.AutoSize = true;
            detailsHost.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            detailsHost.Controls.Add(layoutDetails);
            detailsHost.Dock = DockStyle.Right;
            detailsHost.Location = new Point(553, 0);
            detailsHost.Name = "detailsHost";
            detailsHost.Size = new Size(116, 123);
            detailsHost.TabIndex = 38;
            // 
            // descHost
            // 
            descHost.AutoSize = true;
            descHost.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            descHost.Controls.Add(layoutDesc);
            descHost.Controls.Add(detailsHost);
            descHost.Controls.Add(layoutPacks);
            descHost.Dock = DockStyle.Bottom;
            descHost.Location = new Point(0, 308);
            descHost.Name = "descHost";
            descHost.Size = new Size(700, 123);
            descHost.TabIndex = 39;
            // 
            // layoutPacks
            // 
            layoutPacks.AutoSize = true;
            layoutPacks.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            layoutPacks.ColumnCount = 1;
            layoutPacks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            layoutPacks.Controls.Add(gamePacksLayout, 0, 0);
            layoutPacks.Controls.Add(gamePackPanel, 0, 1);
            layoutPacks.Dock = DockStyle.Right;
            layoutPacks.Location = new Point(669, 0);
            layoutPacks.Name = "layoutPacks";
            layoutPacks.Padding = new Padding(3, 0, 0, 0);
            layoutPacks.RowCount = 2;
            layoutPacks.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layoutPacks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            layoutPacks.Size = new Size(31, 123);
            layoutPacks.TabIndex = 39;
            // 
            // GeneralView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(sideBanner);
            Controls.Add(layoutMain);
            Controls.Add(descHost);
            Name = "GeneralView";
            Size = new Size(700, 431);
            layoutDetails.ResumeLayout(false);
            layoutDetails.PerformLayout();
            tlTypeRow.ResumeLayout(false);
            tlTypeRow.PerformLayout();
            tlPayloadRow.ResumeLayout(false);
            tlPayloadRow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(lbNbBathRoomTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lbNbBedRoomTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lbPriceEmptyTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lbLotPriceTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lbNbFloorTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lbLotSizeTitle)).EndInit();
            tlContentTypeLayout.ResumeLayout(false);
            tlContentTypeLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(lbItemType)).EndInit();
            layoutDesc.ResumeLayout(false);
            layoutDesc.PerformLayout();
            tlModifiedLayout.ResumeLayout(false);
            tlModifiedLayout.PerformLayout();
            flCreatorsRow.ResumeLayout(false);
            flCreatorsRow.PerformLayout();
            tlCreatorLayout.ResumeLayout(false);
            tlCreatorLayout.PerformLayout();
            tlModifierLayout.ResumeLayout(false);
            tlModifierLayout.PerformLayout();
            layoutMain.ResumeLayout(false);
            layoutMain.PerformLayout();
            tlInfoSpliter.ResumeLayout(false);
            tlInfoSpliter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            creatorContextMenuStrip.ResumeLayout(false);
            gamePacksLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(imageTicket)).EndInit();
            detailsHost.ResumeLayout(false);
            detailsHost.PerformLayout();
            descHost.ResumeLayout(false);
            descHost.PerformLayout();
            layoutPacks.ResumeLayout(false);
            layoutPacks.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
