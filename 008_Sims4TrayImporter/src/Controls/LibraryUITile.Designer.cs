namespace Sims4TrayImporter.Controls
{
    partial class LibraryUITile
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageListTileSize = new System.Windows.Forms.ImageList(this.components);
            this.lvContentList = new TeameeVo.Windows.Forms.ListViewAeroNew();
            this.iconSizeBar = new System.Windows.Forms.TrackBar();
            this.creatorChoice1 = new System.Windows.Forms.RadioButton();
            this.creatorChoiceLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.creatorChoice4 = new System.Windows.Forms.RadioButton();
            this.creatorChoice3 = new System.Windows.Forms.RadioButton();
            this.creatorChoice2 = new System.Windows.Forms.RadioButton();
            this.searchTextBox = new TeameeVo.Windows.Forms.SearchTextBox();
            this.sorterContainer = new System.Windows.Forms.TableLayoutPanel();
            this.filterFlowLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.cbShowHouseholds = new System.Windows.Forms.CheckBox();
            this.cbShowLots = new System.Windows.Forms.CheckBox();
            this.cbShowRooms = new System.Windows.Forms.CheckBox();
            this.lnShowAll = new System.Windows.Forms.LinkLabelv3();
            this.rootLayout = new System.Windows.Forms.TableLayoutPanel();
            this.lvContextMenu = new System.Windows.Forms.ContextMenu();
            this.miLibBrowse = new System.Windows.Forms.MenuItem();
            this.miLibDelete = new System.Windows.Forms.MenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.iconSizeBar)).BeginInit();
            this.creatorChoiceLayout.SuspendLayout();
            this.sorterContainer.SuspendLayout();
            this.filterFlowLayout.SuspendLayout();
            this.rootLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListTileSize
            // 
            this.imageListTileSize.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListTileSize.ImageSize = new System.Drawing.Size(116, 166);
            this.imageListTileSize.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lvContentList
            // 
            this.lvContentList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvContentList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rootLayout.SetColumnSpan(this.lvContentList, 2);
            this.lvContentList.LargeImageList = this.imageListTileSize;
            this.lvContentList.Location = new System.Drawing.Point(0, 55);
            this.lvContentList.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lvContentList.MultiSelect = false;
            this.lvContentList.Name = "lvContentList";
            this.lvContentList.OwnerDrawMode = TeameeVo.Windows.Forms.ListViewAeroOwnerDrawMode.OwnerDraw;
            this.lvContentList.Size = new System.Drawing.Size(544, 395);
            this.lvContentList.SmallImageList = this.imageListTileSize;
            this.lvContentList.TabIndex = 0;
            this.lvContentList.TileSize = new System.Drawing.Size(106, 106);
            this.lvContentList.View = System.Windows.Forms.View.SmallIcon;
            this.lvContentList.VirtualMode = true;
            this.lvContentList.CacheVirtualItems += new System.Windows.Forms.CacheVirtualItemsEventHandler(this.lvContentList_CacheVirtualItems);
            this.lvContentList.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lvContentList_DrawItem);
            this.lvContentList.ItemActivate += new System.EventHandler(this.lvContentList_ItemActivate);
            this.lvContentList.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvContentList_RetrieveVirtualItem);
            this.lvContentList.SearchForVirtualItem += new System.Windows.Forms.SearchForVirtualItemEventHandler(this.lvContentList_SearchForVirtualItem);
            this.lvContentList.SelectedIndexChanged += new System.EventHandler(this.lvContentList_SelectedIndexChanged);
            this.lvContentList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvContentList_MouseUp);
            // 
            // iconSizeBar
            // 
            this.iconSizeBar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.iconSizeBar.AutoSize = false;
            this.iconSizeBar.LargeChange = 1;
            this.iconSizeBar.Location = new System.Drawing.Point(434, 29);
            this.iconSizeBar.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.iconSizeBar.Maximum = 2;
            this.iconSizeBar.Name = "iconSizeBar";
            this.iconSizeBar.Size = new System.Drawing.Size(104, 20);
            this.iconSizeBar.TabIndex = 1;
            this.iconSizeBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.iconSizeBar.ValueChanged += new System.EventHandler(this.iconSizeBar_ValueChanged);
            // 
            // creatorChoice1
            // 
            this.creatorChoice1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.creatorChoice1.Appearance = System.Windows.Forms.Appearance.Button;
            this.creatorChoice1.AutoSize = true;
            this.creatorChoice1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.creatorChoice1.Checked = true;
            this.creatorChoice1.FlatAppearance.BorderSize = 0;
            this.creatorChoice1.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Highlight;
            this.creatorChoice1.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.creatorChoice1.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.HotTrack;
            this.creatorChoice1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.creatorChoice1.ForeColor = System.Drawing.Color.White;
            this.creatorChoice1.Location = new System.Drawing.Point(92, 0);
            this.creatorChoice1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.creatorChoice1.MaximumSize = new System.Drawing.Size(100, 23);
            this.creatorChoice1.Name = "creatorChoice1";
            this.creatorChoice1.Size = new System.Drawing.Size(28, 23);
            this.creatorChoice1.TabIndex = 2;
            this.creatorChoice1.TabStop = true;
            this.creatorChoice1.Tag = "0";
            this.creatorChoice1.Text = "All";
            this.creatorChoice1.UseVisualStyleBackColor = false;
            this.creatorChoice1.CheckedChanged += new System.EventHandler(this.creatorChoices_CheckedChanged);
            // 
            // creatorChoiceLayout
            // 
            this.creatorChoiceLayout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.creatorChoiceLayout.AutoSize = true;
            this.creatorChoiceLayout.Controls.Add(this.creatorChoice4);
            this.creatorChoiceLayout.Controls.Add(this.creatorChoice3);
            this.creatorChoiceLayout.Controls.Add(this.creatorChoice2);
            this.creatorChoiceLayout.Controls.Add(this.creatorChoice1);
            this.creatorChoiceLayout.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.creatorChoiceLayout.Location = new System.Drawing.Point(270, 0);
            this.creatorChoiceLayout.Margin = new System.Windows.Forms.Padding(6, 0, 9, 0);
            this.creatorChoiceLayout.Name = "creatorChoiceLayout";
            this.creatorChoiceLayout.Size = new System.Drawing.Size(265, 23);
            this.creatorChoiceLayout.TabIndex = 3;
            // 
            // creatorChoice4
            // 
            this.creatorChoice4.Appearance = System.Windows.Forms.Appearance.Button;
            this.creatorChoice4.AutoSize = true;
            this.creatorChoice4.BackColor = System.Drawing.SystemColors.ControlDark;
            this.creatorChoice4.FlatAppearance.BorderSize = 0;
            this.creatorChoice4.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Highlight;
            this.creatorChoice4.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.creatorChoice4.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.HotTrack;
            this.creatorChoice4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.creatorChoice4.ForeColor = System.Drawing.Color.White;
            this.creatorChoice4.Location = new System.Drawing.Point(218, 0);
            this.creatorChoice4.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.creatorChoice4.MaximumSize = new System.Drawing.Size(100, 23);
            this.creatorChoice4.Name = "creatorChoice4";
            this.creatorChoice4.Size = new System.Drawing.Size(44, 23);
            this.creatorChoice4.TabIndex = 5;
            this.creatorChoice4.Tag = "3";
            this.creatorChoice4.Text = "Maxis";
            this.creatorChoice4.UseVisualStyleBackColor = false;
            this.creatorChoice4.Visible = false;
            this.creatorChoice4.CheckedChanged += new System.EventHandler(this.creatorChoices_CheckedChanged);
            // 
            // creatorChoice3
            // 
            this.creatorChoice3.Appearance = System.Windows.Forms.Appearance.Button;
            this.creatorChoice3.AutoSize = true;
            this.creatorChoice3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.creatorChoice3.FlatAppearance.BorderSize = 0;
            this.creatorChoice3.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Highlight;
            this.creatorChoice3.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.creatorChoice3.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.HotTrack;
            this.creatorChoice3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.creatorChoice3.ForeColor = System.Drawing.Color.White;
            this.creatorChoice3.Location = new System.Drawing.Point(164, 0);
            this.creatorChoice3.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.creatorChoice3.MaximumSize = new System.Drawing.Size(100, 23);
            this.creatorChoice3.Name = "creatorChoice3";
            this.creatorChoice3.Size = new System.Drawing.Size(48, 23);
            this.creatorChoice3.TabIndex = 4;
            this.creatorChoice3.Tag = "2";
            this.creatorChoice3.Text = "Others";
            this.creatorChoice3.UseVisualStyleBackColor = false;
            this.creatorChoice3.CheckedChanged += new System.EventHandler(this.creatorChoices_CheckedChanged);
            // 
            // creatorChoice2
            // 
            this.creatorChoice2.Appearance = System.Windows.Forms.Appearance.Button;
            this.creatorChoice2.AutoSize = true;
            this.creatorChoice2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.creatorChoice2.FlatAppearance.BorderSize = 0;
            this.creatorChoice2.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Highlight;
            this.creatorChoice2.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.creatorChoice2.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.HotTrack;
            this.creatorChoice2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.creatorChoice2.ForeColor = System.Drawing.Color.White;
            this.creatorChoice2.Location = new System.Drawing.Point(126, 0);
            this.creatorChoice2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.creatorChoice2.MaximumSize = new System.Drawing.Size(100, 23);
            this.creatorChoice2.Name = "creatorChoice2";
            this.creatorChoice2.Size = new System.Drawing.Size(32, 23);
            this.creatorChoice2.TabIndex = 3;
            this.creatorChoice2.Tag = "1";
            this.creatorChoice2.Text = "Me";
            this.creatorChoice2.UseVisualStyleBackColor = false;
            this.creatorChoice2.CheckedChanged += new System.EventHandler(this.creatorChoices_CheckedChanged);
            // 
            // searchTextBox
            // 
            this.searchTextBox.AutoLaunchSearch = true;
            this.searchTextBox.Location = new System.Drawing.Point(0, 0);
            this.searchTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.PlaceholderText = "Search ...";
            this.searchTextBox.Size = new System.Drawing.Size(264, 23);
            this.searchTextBox.TabIndex = 4;
            this.searchTextBox.LaunchSearch += new System.EventHandler(this.searchTextBox_LaunchSearch);
            // 
            // sorterContainer
            // 
            this.sorterContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right));
            this.sorterContainer.AutoSize = true;
            this.sorterContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.sorterContainer.ColumnCount = 2;
            this.sorterContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sorterContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sorterContainer.Controls.Add(this.filterFlowLayout, 0, 0);
            this.sorterContainer.Controls.Add(this.lnShowAll, 1, 0);
            this.sorterContainer.Location = new System.Drawing.Point(0, 29);
            this.sorterContainer.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.sorterContainer.Name = "sorterContainer";
            this.sorterContainer.RowCount = 1;
            this.sorterContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sorterContainer.Size = new System.Drawing.Size(264, 20);
            this.sorterContainer.TabIndex = 0;
            // 
            // filterFlowLayout
            // 
            this.filterFlowLayout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.filterFlowLayout.AutoSize = true;
            this.filterFlowLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.filterFlowLayout.Controls.Add(this.cbShowHouseholds);
            this.filterFlowLayout.Controls.Add(this.cbShowLots);
            this.filterFlowLayout.Controls.Add(this.cbShowRooms);
            this.filterFlowLayout.Location = new System.Drawing.Point(0, 0);
            this.filterFlowLayout.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.filterFlowLayout.Name = "filterFlowLayout";
            this.filterFlowLayout.Size = new System.Drawing.Size(205, 20);
            this.filterFlowLayout.TabIndex = 0;
            // 
            // cbShowHouseholds
            // 
            this.cbShowHouseholds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbShowHouseholds.AutoSize = true;
            this.cbShowHouseholds.Checked = true;
            this.cbShowHouseholds.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowHouseholds.ForeColor = System.Drawing.Color.Gray;
            this.cbShowHouseholds.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbShowHouseholds.Location = new System.Drawing.Point(3, 0);
            this.cbShowHouseholds.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.cbShowHouseholds.Name = "cbShowHouseholds";
            this.cbShowHouseholds.Size = new System.Drawing.Size(82, 17);
            this.cbShowHouseholds.TabIndex = 0;
            this.cbShowHouseholds.Text = "Households";
            this.cbShowHouseholds.UseVisualStyleBackColor = true;
            this.cbShowHouseholds.CheckedChanged += new System.EventHandler(this.cbFilterContent_CheckedChanged);
            this.cbShowHouseholds.Enter += new System.EventHandler(this.cbShowFilters_MouseEnter);
            this.cbShowHouseholds.Leave += new System.EventHandler(this.cbShowFilters_MouseLeave);
            this.cbShowHouseholds.MouseEnter += new System.EventHandler(this.cbShowFilters_MouseEnter);
            this.cbShowHouseholds.MouseLeave += new System.EventHandler(this.cbShowFilters_MouseLeave);
            // 
            // cbShowLots
            // 
            this.cbShowLots.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbShowLots.AutoSize = true;
            this.cbShowLots.Checked = true;
            this.cbShowLots.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowLots.ForeColor = System.Drawing.Color.Gray;
            this.cbShowLots.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbShowLots.Location = new System.Drawing.Point(91, 0);
            this.cbShowLots.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.cbShowLots.Name = "cbShowLots";
            this.cbShowLots.Size = new System.Drawing.Size(46, 17);
            this.cbShowLots.TabIndex = 1;
            this.cbShowLots.Text = "Lots";
            this.cbShowLots.UseVisualStyleBackColor = true;
            this.cbShowLots.CheckedChanged += new System.EventHandler(this.cbFilterContent_CheckedChanged);
            this.cbShowLots.Enter += new System.EventHandler(this.cbShowFilters_MouseEnter);
            this.cbShowLots.Leave += new System.EventHandler(this.cbShowFilters_MouseLeave);
            this.cbShowLots.MouseEnter += new System.EventHandler(this.cbShowFilters_MouseEnter);
            this.cbShowLots.MouseLeave += new System.EventHandler(this.cbShowFilters_MouseLeave);
            // 
            // cbShowRooms
            // 
            this.cbShowRooms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbShowRooms.AutoSize = true;
            this.cbShowRooms.Checked = true;
            this.cbShowRooms.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowRooms.ForeColor = System.Drawing.Color.Gray;
            this.cbShowRooms.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbShowRooms.Location = new System.Drawing.Point(143, 0);
            this.cbShowRooms.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.cbShowRooms.Name = "cbShowRooms";
            this.cbShowRooms.Size = new System.Drawing.Size(59, 17);
            this.cbShowRooms.TabIndex = 2;
            this.cbShowRooms.Text = "Rooms";
            this.cbShowRooms.UseVisualStyleBackColor = true;
            this.cbShowRooms.CheckedChanged += new System.EventHandler(this.cbFilterContent_CheckedChanged);
            this.cbShowRooms.Enter += new System.EventHandler(this.cbShowFilters_MouseEnter);
            this.cbShowRooms.Leave += new System.EventHandler(this.cbShowFilters_MouseLeave);
            this.cbShowRooms.MouseEnter += new System.EventHandler(this.cbShowFilters_MouseEnter);
            this.cbShowRooms.MouseLeave += new System.EventHandler(this.cbShowFilters_MouseLeave);
            // 
            // lnShowAll
            // 
            this.lnShowAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnShowAll.AutoSize = true;
            this.lnShowAll.Enabled = false;
            this.lnShowAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lnShowAll.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnShowAll.Location = new System.Drawing.Point(246, 0);
            this.lnShowAll.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lnShowAll.Name = "lnShowAll";
            this.lnShowAll.Padding = new System.Windows.Forms.Padding(0, 1, 0, 3);
            this.lnShowAll.Size = new System.Drawing.Size(18, 17);
            this.lnShowAll.TabIndex = 1;
            this.lnShowAll.TabStop = true;
            this.lnShowAll.Text = "All";
            this.lnShowAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnShowAll_LinkClicked);
            // 
            // rootLayout
            // 
            this.rootLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rootLayout.ColumnCount = 2;
            this.rootLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.rootLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.rootLayout.Controls.Add(this.creatorChoiceLayout, 1, 0);
            this.rootLayout.Controls.Add(this.lvContentList, 0, 2);
            this.rootLayout.Controls.Add(this.sorterContainer, 0, 1);
            this.rootLayout.Controls.Add(this.iconSizeBar, 1, 1);
            this.rootLayout.Controls.Add(this.searchTextBox, 0, 0);
            this.rootLayout.Location = new System.Drawing.Point(0, 0);
            this.rootLayout.Name = "rootLayout";
            this.rootLayout.RowCount = 3;
            this.rootLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.rootLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.rootLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.rootLayout.Size = new System.Drawing.Size(544, 450);
            this.rootLayout.TabIndex = 5;
            // 
            // lvContextMenu
            // 
            this.lvContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miLibBrowse,
            this.miLibDelete});
            this.lvContextMenu.Popup += new System.EventHandler(this.lvContextMenu_Popup);
            // 
            // miLibBrowse
            // 
            this.miLibBrowse.Index = 0;
            this.miLibBrowse.Text = "Browse files";
            this.miLibBrowse.Click += new System.EventHandler(this.miLibBrowse_Click);
            // 
            // miLibDelete
            // 
            this.miLibDelete.Index = 1;
            this.miLibDelete.Text = "Delete";
            this.miLibDelete.Click += new System.EventHandler(this.miLibDelete_Click);
            // 
            // LibraryUITile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rootLayout);
            this.Name = "LibraryUITile";
            this.Size = new System.Drawing.Size(544, 450);
            ((System.ComponentModel.ISupportInitialize)(this.iconSizeBar)).EndInit();
            this.creatorChoiceLayout.ResumeLayout(false);
            this.creatorChoiceLayout.PerformLayout();
            this.sorterContainer.ResumeLayout(false);
            this.sorterContainer.PerformLayout();
            this.filterFlowLayout.ResumeLayout(false);
            this.filterFlowLayout.PerformLayout();
            this.rootLayout.ResumeLayout(false);
            this.rootLayout.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageListTileSize;

        private TeameeVo.Windows.Forms.ListViewAeroNew lvContentList;
        private System.Windows.Forms.TrackBar iconSizeBar;
        private System.Windows.Forms.RadioButton creatorChoice1;
        private System.Windows.Forms.FlowLayoutPanel creatorChoiceLayout;
        private System.Windows.Forms.RadioButton creatorChoice2;
        private System.Windows.Forms.RadioButton creatorChoice3;
        private System.Windows.Forms.RadioButton creatorChoice4;
        private TeameeVo.Windows.Forms.SearchTextBox searchTextBox;
        private System.Windows.Forms.TableLayoutPanel rootLayout;
        private System.Windows.Forms.TableLayoutPanel sorterContainer;
        private System.Windows.Forms.FlowLayoutPanel filterFlowLayout;
        private System.Windows.Forms.CheckBox cbShowHouseholds;
        private System.Windows.Forms.CheckBox cbShowLots;
        private System.Windows.Forms.CheckBox cbShowRooms;
        private System.Windows.Forms.LinkLabelv3 lnShowAll;
        private System.Windows.Forms.ContextMenu lvContextMenu;
        private System.Windows.Forms.MenuItem miLibBrowse;
        private System.Windows.Forms.MenuItem miLibDelete;


    }
}
