/*
 * Shows tray items as an owner-drawn, virtual-mode list, with a search box, three type check boxes
 * and a creator filter menu above it. The list view asks for rows by index: RetrieveVirtualItem
 * and CacheVirtualItems build them from CommonCache.DisplayedItemCache, and DrawItem paints each
 * row from the TrayItem in its Tag, including a thumbnail read from disk. Each filter control
 * writes its state into the shared CommonCache.FilterOptions and then calls
 * MainForm.UpdateDisplayedItems. CommonCache must be set before the list draws or any filter
 * handler runs, because those paths read it without null checks. Selection changes reach the main
 * form through EventDelayer.DelayEvent.
 */
using DRASANEX.Sims4.Network;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Windows;
using TeameeVo.Drawing.Drawing2D;
using TeameeVo.Drawing;
using TeameeVo.Windows.Forms;
using S4TI.LocaleManager;
using Sims4.UserData;
using Sims4TrayImporter;
using Sims4TrayImporter.Dialogs;
using Sims4TrayImporter.Properties;
using Sims4TrayImporter.Themes;
using Sims4TrayImporter.Drawing;

namespace Sims4TrayImporter.Controls
{
    internal class LibraryUIList : UserControl, ILibraryUI, IUpdateLocale, IMCControl
    {
        /// <summary>
        /// Both heights stay -1 until the first DrawItem call measures the row font. The title
        /// height is replaced once lv_titlefont is created.
        /// </summary>
        int lv_titlefont_height = -1;
        int lv_itemfont_height = -1;
        /// <summary>
        /// Holds the localized word shown in place of the user's own name. It is built on first use
        /// and cleared by UpdateLocale.
        /// </summary>
        String selfUserNameDisplayString;

        /// <summary>
        /// This is the list view actually in use. InitListView points it at lvContentListXP, and
        /// every other method goes through this field.
        /// </summary>
        System.Windows.Forms.ListView lvContentList;
        System.Windows.Forms.ColumnHeader lvContentListColumn1;

        ContentListCommonCache mCommonCache;
        MainForm mMainForm;

        /// <summary>
        /// Thumbnails keyed by TrayItem. The dictionary is created on first draw and is never
        /// cleared here, so an image stays cached for the control's lifetime.
        /// </summary>
        Dictionary<TrayItem, Image> contentImageCache;
        /// <summary>
        /// A window of prebuilt rows; element 0 is the row at index firstItem.
        /// </summary>
        ListViewItem[] lvContentCache;
        int firstItem;
        /// <summary>
        /// Title font, 1.2 times the item font. It is created once in DrawItem and reused for every
        /// later row.
        /// </summary>
        Font lv_titlefont;
        /// <summary>
        /// The user name last formatted into miChangeUserName's text. Setting it to null forces the
        /// menu popup to reformat that text.
        /// </summary>
        String currentUserName;

        /// <summary>
        /// Created on the first selection change and reused afterwards.
        /// </summary>
        EventDelayer delayEvent;

        #region Designer Fields

        System.ComponentModel.IContainer components;
        TeameeVo.Windows.Forms.SearchTextBox searchTextBox;
        System.Windows.Forms.TableLayoutPanel leftLayout;
        System.Windows.Forms.Panel listContainer;
        System.Windows.Forms.ListView lvContentListXP;
        System.Windows.Forms.ColumnHeader lvContentListXPColumn1;
        TeameeVo.Windows.Forms.ListViewAeroNew lvContentListAero;
        System.Windows.Forms.ColumnHeader lvContentListAeroColumn1;
        System.Windows.Forms.TableLayoutPanel sorterContainer;
        System.Windows.Forms.FlowLayoutPanel filterFlowLayout;
        System.Windows.Forms.CheckBox cbShowHouseholds;
        System.Windows.Forms.CheckBox cbShowLots;
        System.Windows.Forms.CheckBox cbShowRooms;
        System.Windows.Forms.LinkLabelv3 lnShowAll;
        System.Windows.Forms.ImageList contentSizeFixer;
        System.Windows.Forms.ContextMenu lvContextMenu;
        System.Windows.Forms.MenuItem miLibBrowse;
        System.Windows.Forms.MenuItem miLibDelete;
        System.Windows.Forms.LinkLabelv3 linkSettings;
        System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        System.Windows.Forms.ContextMenu extraFiltersMenu;
        System.Windows.Forms.MenuItem creatorChoiceTitle;
        System.Windows.Forms.MenuItem creatorChoice1;
        System.Windows.Forms.MenuItem creatorChoice2;
        System.Windows.Forms.MenuItem creatorChoice3;
        System.Windows.Forms.MenuItem creatorChoice4;
        System.Windows.Forms.ToolTip toolTip1;
        System.Windows.Forms.MenuItem miChangeUserNameSeparator;
        System.Windows.Forms.MenuItem miChangeUserName;

        #endregion

        #region Initialization

        /// <summary>
        /// InitializeComponent must run first, because InitListView and InitializeControlText both
        /// use the designer-created controls.
        /// </summary>
        public LibraryUIList()
        {
            this.InitializeComponent();

            this.InitListView();
            this.InitializeControlText();
        }

        /// <summary>
        /// Returns the localized "you" string, falling back to the literal "you" when the resource
        /// is blank. The value is cached until UpdateLocale clears it.
        /// </summary>
        String SelfUserNameDisplayString
        {
            get
            {
                if (selfUserNameDisplayString == null)
                {
                    this.selfUserNameDisplayString = StringsLocale.you;

                    if (String.IsNullOrWhiteSpace(this.selfUserNameDisplayString))
                        this.selfUserNameDisplayString = "you";
                }

                return this.selfUserNameDisplayString;
            }
        }

        /// <summary>
        /// Keeps lvContentListXP as the working list view and detaches the Aero list, then switches
        /// on virtual mode and hooks the data and drawing events. Layout is suspended around all of
        /// this.
        /// </summary>
        void InitListView()
        {
            this.SuspendLayout();
            this.leftLayout.SuspendLayout();

            this.lvContentListXP.SetDoubleBuffered();

            this.lvContentList = this.lvContentListXP;
            this.lvContentList.Visible = true;
            this.lvContentListAero.Visible = false;
            this.lvContentListAero.Parent = null;
            this.Controls.Remove(lvContentListAero);
            this.lvContentListColumn1 = this.lvContentListXPColumn1;

            // The Aero column is never used again, so it is disposed here.
            this.lvContentListAeroColumn1.Dispose(); this.lvContentListAeroColumn1 = null;

            this.lvContentList.VirtualMode = true;

            // The single column is sized to the client width minus a vertical scroll bar, so it
            // still fits when one appears. For example, a client width of 264 with a 17-pixel
            // scroll bar gives 247.
            this.lvContentList.Columns[0].Width = this.lvContentList.ClientSize.Width - SystemInformation.VerticalScrollBarWidth;

            this.lvContentList.ShowItemToolTips = false;

            // These handlers are attached here rather than in the designer, so they serve only the
            // list chosen above.
            this.lvContentList.RetrieveVirtualItem += this.lvContentList_RetrieveVirtualItem;
            this.lvContentList.CacheVirtualItems += this.lvContentList_CacheVirtualItems;
            this.lvContentList.SearchForVirtualItem += this.lvContentList_SearchForVirtualItem;

            this.lvContentList.DrawItem += this.lvContentList_DrawItem;
            this.lvContentList.SelectedIndexChanged += this.lvContentList_SelectedIndexChanged;

            this.leftLayout.ResumeLayout();
            this.ResumeLayout();
        }

        /// <summary>
        /// Re-applies all localized texts and drops both cached strings. Clearing currentUserName
        /// matters because InitializeControlText puts the raw format string back into
        /// miChangeUserName. The next menu popup must then fill in the name again.
        /// </summary>
        public void UpdateLocale()
        {
            this.InitializeControlText();

            selfUserNameDisplayString = null;
            currentUserName = null;
        }

        void InitializeControlText()
        {
            this.searchTextBox.PlaceholderText = StringsLocale.ContentFilter_Search;
            this.cbShowHouseholds.Text = StringsLocale.ContentFilter_HH;
            this.cbShowLots.Text = StringsLocale.ContentFilter_BP;
            this.cbShowRooms.Text = StringsLocale.ContentFilter_RO;
            this.lnShowAll.UpdateLink(StringsLocale.ContentFilter_ALL);

            this.creatorChoice1.Text = StringsLocale.ContentFilter_ALL;
            this.creatorChoice2.Text = StringsLocale.ContentFilter_ME;
            this.creatorChoice3.Text = StringsLocale.ContentFilter_OTHERS;
            this.creatorChoice4.Text = StringsLocale.ContentFilter_MAXIS;
            this.creatorChoiceTitle.Text = StringsLocale.DlgEdit_CreatedBy.ToUpper();

            // This is a format string; extraFiltersMenu_Popup substitutes the current user name
            // into it.
            this.miChangeUserName.Text = StringsLocale.ContentFilter_ImNotUserX;

            this.miLibBrowse.Text = StringsLocale.FileView_Context1;
            this.miLibDelete.Text = StringsLocale.Delete;
        }

        #endregion

        #region Properties

        [Browsable(false)]
        public ContentListViewMode ViewMode => ContentListViewMode.List;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ContentListCommonCache CommonCache
        {
            get => mCommonCache;
            set => mCommonCache = value;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MainForm MainForm
        {
            // When no form was assigned, the form is looked up from Parent and then from
            // ParentForm. It stays null if neither is a MainForm, and callers such as
            // UpdateDisplayedItems use it without checking.
            get { if (mMainForm == null) mMainForm = Parent as MainForm ?? ParentForm as MainForm; return mMainForm; }
            set => mMainForm = value;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            // MultiSelect is false, so at most one index is selected; -1 means no selection.
            get { return this.lvContentList.SelectedIndices.Count > 0 ? this.lvContentList.SelectedIndices[0] : -1; }
            // A value of -1 clears the selection. Asking for the index already selected returns
            // early, so no clear-and-add cycle happens and SelectedIndexChanged is not raised
            // again. Any other value replaces the current selection.
            set
            {
                if (value == -1)
                {
                    if (this.lvContentList.SelectedIndices.Count > 0)
                        this.lvContentList.SelectedIndices.Clear();
                }
                else
                {
                    if (this.lvContentList.SelectedIndices.Count > 0)
                    {
                        if (this.lvContentList.SelectedIndices[0] == value)
                            return;
                        else
                            this.lvContentList.SelectedIndices.Clear();
                    }

                    this.lvContentList.SelectedIndices.Add(value);
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TrayItem SelectedItem
        {
            get
            {
                int index = this.SelectedIndex;
                // In virtual mode, Items[index] is produced by RetrieveVirtualItem, so its Tag is
                // the TrayItem from DisplayedItemCache.
                return index != -1 ? this.lvContentList.Items[index].Tag as TrayItem : null;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Scrollable
        {
            get => this.lvContentList.Scrollable;
            set => this.lvContentList.Scrollable = value;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int VirtualListSize
        {
            get => this.lvContentList.VirtualListSize;
            set => this.lvContentList.VirtualListSize = value;
        }

        #endregion

        #region TrayItemListControl Methods

        public void BeginUpdate()
        {
            this.lvContentList.BeginUpdate();
        }

        public void EndUpdate()
        {
            this.lvContentList.EndUpdate();
        }

        public void EnsureItemVisible(int itemIndex)
        {
            this.lvContentList.EnsureVisible(itemIndex);
        }

        public void RefreshItems()
        {
            this.lvContentList.Invalidate();
        }

        /// <summary>
        /// Drops the row window so the next RetrieveVirtualItem call builds fresh rows. After
        /// DisplayedItemCache changes, rows kept in the window would still carry the Tags of the
        /// old items at the same indices.
        /// </summary>
        public void ResetContentCache()
        {
            this.lvContentCache = null;
        }

        /// <summary>
        /// Re-selects whichever row currently holds the focus, if any.
        /// </summary>
        public void RestoreSelection()
        {
            if (this.lvContentList.FocusedItem != null)
                this.lvContentList.FocusedItem.Selected = true;
        }

        /// <summary>
        /// With -1, focus is removed from the focused row. Any other index must lie below
        /// VirtualListSize.
        /// </summary>
        public void SetFocusedItem(int index)
        {
            if (index == -1)
            {
                if (this.lvContentList.FocusedItem != null)
                    this.lvContentList.FocusedItem.Focused = false;
            }
            else
            {
                this.lvContentList.Items[index].Focused = true;
            }
        }

        /// <summary>
        /// For example, SelectItem(5) selects row 5, scrolls it into view and gives it focus.
        /// SelectItem(-1) only clears the selection.
        /// </summary>
        public void SelectItem(int index, bool ensureVisible = true, bool focused = true)
        {
            this.SelectedIndex = index;

            if (index != -1)
            {
                if (ensureVisible)
                    this.EnsureItemVisible(index);

                if (focused)
                    this.lvContentList.Items[index].Focused = true;
            }
        }

        #endregion

        #region Focus Methods

        /// <summary>
        /// Moves keyboard focus to the list, the search box, or the first type check box
        /// (households) for Filter.
        /// </summary>
        public void SetFocusedPart(ContentListFocusedPart part)
        {
            switch (part)
            {
                case ContentListFocusedPart.Items:
                    this.lvContentList.Select();
                    this.lvContentList.Focus();
                    break;

                case ContentListFocusedPart.Search:
                    this.searchTextBox.Select();
                    this.searchTextBox.Focus();
                    break;

                case ContentListFocusedPart.Filter:
                    this.cbShowHouseholds.Select();
                    this.cbShowHouseholds.Focus();
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Copies the shared FilterOptions into the controls. When allowEvents is false, the
        /// handlers are detached first, so these assignments do not each trigger
        /// UpdateDisplayedItems. They are attached again afterwards. Removing with a new
        /// EventHandler works because delegates compare equal by target and method.
        /// </summary>
        public void ReloadFilterOptions(Boolean allowEvents = false)
        {
            ContentFilterOptions options = mCommonCache.FilterOptions;

            if (!allowEvents)
            {
                this.searchTextBox.LaunchSearch -= new EventHandler(searchTextBox_LaunchSearch);
                this.cbShowHouseholds.CheckedChanged -= new EventHandler(cbFilterContent_CheckedChanged);
                this.cbShowLots.CheckedChanged -= new EventHandler(cbFilterContent_CheckedChanged);
                this.cbShowRooms.CheckedChanged -= new EventHandler(cbFilterContent_CheckedChanged);
            }

            this.searchTextBox.Text = options.SearchText;
            this.cbShowHouseholds.Checked = options.ShowHHType;
            this.cbShowLots.Checked = options.ShowBPType;
            this.cbShowRooms.Checked = options.ShowROType;
            // The "All" link is enabled whenever any type is hidden. For example, households
            // shown, lots hidden and rooms shown enables it.
            this.lnShowAll.Enabled = !options.ShowHHType || !options.ShowBPType || !options.ShowROType;

            if (!allowEvents)
            {
                this.searchTextBox.LaunchSearch += new EventHandler(searchTextBox_LaunchSearch);
                this.cbShowHouseholds.CheckedChanged += new EventHandler(cbFilterContent_CheckedChanged);
                this.cbShowLots.CheckedChanged += new EventHandler(cbFilterContent_CheckedChanged);
                this.cbShowRooms.CheckedChanged += new EventHandler(cbFilterContent_CheckedChanged);
            }
        }

        #region ListView Methods

        /// <summary>
        /// An index inside [firstItem, firstItem + Length) is served from the window. For example,
        /// with firstItem 10 and length 5, rows 10 to 14 come from the cache and row 15 is built
        /// directly.
        /// </summary>
        private void lvContentList_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            if (this.lvContentCache != null
                    && e.ItemIndex >= this.firstItem && e.ItemIndex < this.firstItem + this.lvContentCache.Length)
            {
                e.Item = this.lvContentCache[e.ItemIndex - this.firstItem];
            }
            else
            {
                int itemIndex = e.ItemIndex;

                // The row text stays empty, because DrawItem paints everything from the Tag.
                e.Item = new ListViewItem("")
                {
                    Name = Path.GetFileName(this.mCommonCache.DisplayedItemCache[itemIndex].FileName),
                    Tag = this.mCommonCache.DisplayedItemCache[itemIndex],
                    ToolTipText = this.mCommonCache.DisplayedItemCache[itemIndex].Metadata.Description
                };
            }
        }

        /// <summary>
        /// Returns early when the requested range already lies inside the current window. Otherwise
        /// it builds a new window starting at StartIndex.
        /// </summary>
        private void lvContentList_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs e)
        {
            if (this.lvContentCache != null && e.StartIndex >= this.firstItem && e.EndIndex <= this.firstItem + this.lvContentCache.Length)
                return;

            this.firstItem = e.StartIndex;
            // EndIndex is inclusive, so a request for 20 to 29 gives 10 rows.
            int length = e.EndIndex - e.StartIndex + 1;
            this.lvContentCache = new ListViewItem[length];     // create new cache here.  (do not delete old cache in case of another thread is using it.)

            int itemIndex = 0;

            for (int i = 0; i < length; ++i)
            {
                itemIndex = i + this.firstItem;
                TrayItem trayItem = this.mCommonCache.DisplayedItemCache[itemIndex];

                this.lvContentCache[i] = new ListViewItem("")
                {
                    Name = Path.GetFileName(trayItem.FileName),
                    Tag = this.mCommonCache.DisplayedItemCache[itemIndex],
                    ToolTipText = this.mCommonCache.DisplayedItemCache[itemIndex].Metadata.Description
                };
            }
        }

        private void lvContentList_SearchForVirtualItem(object sender, SearchForVirtualItemEventArgs e)
        {
        }

        /// <summary>
        /// Paints the whole row itself: the background and border by state, a recent-item overlay,
        /// the thumbnail, then three text lines (name, author, date) with the type icon and badges.
        /// DrawDefault is set to false at the end.
        /// </summary>
        private void lvContentList_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            TrayItem trayItem = e.Item.Tag as TrayItem;

            // itemRect is the row bounds shrunk by 4 pixels on every side. For example, a row at
            // (0,0) of size 264×61 gives a 256×53 area at (4,4).
            int padding = 4;
            int lineSpacing = 0;

            Rectangle itemRect = e.Bounds;
            itemRect.Inflate(-padding, -padding);

            #region Draw Item Box

            Rectangle borderRect = e.Bounds;

            // There are three selected styles: the list focused with this row focused, the list
            // focused with another row focused, and the list unfocused. Each fills the bounds and
            // then draws a border.
            if (e.Item.Selected)
            {
                if (this.lvContentList.Focused)
                {
                    if (e.Item.Focused)
                    {
                        using (SolidBrush selectedBrush = new SolidBrush(Color.FromArgb(unchecked((int)0xFFD1E8FF))))
                        {
                            e.Graphics.FillRectangle(selectedBrush, borderRect);
                        }

                        // DrawRectangle covers width + 1 by height + 1 pixels, so shrinking by one
                        // keeps the right and bottom edges inside the row.
                        borderRect.Width -= 1;
                        borderRect.Height -= 1;

                        using (Pen selectedBorderPen = new Pen(Color.FromArgb(unchecked((int)0xFF66A7E8))))
                        {
                            e.Graphics.DrawRectangle(selectedBorderPen, borderRect);
                        }
                    }
                    else
                    {
                        using (SolidBrush selectedBrush = new SolidBrush(Color.FromArgb(unchecked((int)0xFFCBE8F6))))
                        {
                            e.Graphics.FillRectangle(selectedBrush, borderRect);
                        }

                        borderRect.Width -= 1;
                        borderRect.Height -= 1;

                        using (Pen selectedBorderPen = new Pen(Color.FromArgb(unchecked((int)0xFF26A0DA))))
                        {
                            e.Graphics.DrawRectangle(selectedBorderPen, borderRect);
                        }
                    }
                }
                else
                {
                    using (SolidBrush selectedBrush = new SolidBrush(Color.FromArgb(unchecked((int)0xFFF7F7F7))))
                    {
                        e.Graphics.FillRectangle(selectedBrush, borderRect);
                    }

                    borderRect.Width -= 1;
                    borderRect.Height -= 1;

                    using (Pen selectedBorderPen = new Pen(Color.FromArgb(unchecked((int)0xFFDEDEDE))))
                    {
                        e.Graphics.DrawRectangle(selectedBorderPen, borderRect);
                    }
                }
            }
            else
            {
                e.DrawBackground();
            }

            // A focused row that is not selected gets only a border over its default background.
            if (e.Item.Focused && !e.Item.Selected)
            {
                borderRect = e.Bounds;
                borderRect.Width -= 1;
                borderRect.Height -= 1;

                using (Pen focusedBorderPen = new Pen(Color.FromArgb(unchecked((int)0xFF3399FF))))
                {
                    e.Graphics.DrawRectangle(focusedBorderPen, borderRect);
                }
            }

            #endregion

            // The item font height is measured once, from the first row drawn.
            if (this.lv_itemfont_height == -1)
            {
                this.lv_itemfont_height = e.Item.Font.Height;
                this.lv_titlefont_height = this.lv_itemfont_height;
            }

            // Items whose Id appears in RecentItems get a translucent overlay inset by 1 pixel.
            if (this.mCommonCache.RecentItems.IndexOf(trayItem.Metadata.Id) != -1)
            {
                Rectangle recentRect = e.Bounds;
                recentRect.Inflate(-1, -1);

                using (SolidBrush recentBrush = new SolidBrush(Color.FromArgb(0x304CFF00)))
                {
                    e.Graphics.FillRectangle(recentBrush, recentRect);
                }
            }

            #region Draw Thumbnail

            try
            {
                if (this.contentImageCache == null)
                    this.contentImageCache = new Dictionary<Sims4.UserData.TrayItem, Image>(this.lvContentList.VirtualListSize);

                if (this.contentImageCache != null)
                {
                    Image thumbImage;

                    // On a cache miss, the image file is searched for in the item file's
                    // directory. The search uses a wildcard name built from the Id as 16 lowercase
                    // hex digits and an extension chosen by type. For example, a household with Id
                    // 0x1A matches "0x??????02!0x000000000000001a.hhi". Other types get no
                    // thumbnail. When no file is found nothing is cached, so the directory is
                    // searched again on every redraw of that row.
                    if (!this.contentImageCache.TryGetValue(trayItem, out thumbImage) || thumbImage == null)
                    {
                        switch (trayItem.Metadata.Type)
                        {
                            case DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.Household:
                            case DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.Lot:
                            case DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.Room:
                                String itmeTypeExt = trayItem.Metadata.Type == DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.Household ? ".hhi" :
                                        (trayItem.Metadata.Type == DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.Lot ? ".bpi" : ".rmi");

                                String filename = Directory.EnumerateFiles(Path.GetDirectoryName(trayItem.FileName), "0x??????02!0x" + trayItem.Metadata.Id.ToString("x16") + itmeTypeExt).FirstOrDefault();

                                if (filename != null)
                                {
                                    // The image is scaled to 75 pixels wide and the text area's
                                    // height, then cached.
                                    thumbImage = Sims4.UserData.Utility.LoadImageWithAlpha(filename).GetScaledImage(new Size(75, itemRect.Height), ImageScaleMode.ScaleToFill, InterpolationMode.High);
                                    this.contentImageCache[trayItem] = thumbImage;
                                }

                                break;
                        }
                    }

                    if (thumbImage != null)
                    {
                        // The thumbnail occupies at most the first 60 pixels of the text area.
                        Rectangle thumbRect = itemRect;
                        thumbRect.Width = 60;   // max width

                        ImageStretcher.DrawImageStretched(e.Graphics, thumbImage, thumbRect, ImageStretchMode.UniformToFill, ImageStretchDirection.Both);
                    }
                }
            }
            catch { }

            // Text always starts after the 60-pixel thumbnail column plus 2 pixels, whether or not
            // a thumbnail was drawn.
            itemRect.X += 60 + padding/2;
            itemRect.Width -= 60 + padding/2;

            #endregion

            #region Draw Items

            // For example, an 8.25-point item font gives a 9.9-point title with the same face and
            // style. The title line height is the font height plus 1.
            if (this.lv_titlefont == null)
            {
                this.lv_titlefont = new Font(e.Item.Font.Name, e.Item.Font.Size * 1.2f, e.Item.Font.Style);
                this.lv_titlefont_height = this.lv_titlefont.Height + 1;
            }

            itemRect.Y = itemRect.Y;
            itemRect.Height = this.lv_titlefont_height;
            // The height left after the half padding, the title and two item lines is split into
            // three equal gaps. For example, a 61-pixel row with a 17-pixel title and 13-pixel
            // lines gives (61 - 2 - 17 - 26) / 3 = 5.
            lineSpacing = (e.Item.Bounds.Height - padding/2 - itemRect.Height - this.lv_itemfont_height * 2) / 3;

            // Name

            itemRect.Width -= (lv_titlefont_height + 2);

            // For a non-bold title font, the name is first drawn at alpha 96 and then drawn again
            // at full colour in the same rectangle.
            if ((this.lv_titlefont.Style & FontStyle.Bold) == 0)
            {
                using (Brush titleBrush = new SolidBrush(Color.FromArgb(96, e.Item.ForeColor)))
                {
                    e.Graphics.DrawString(trayItem.Metadata.Name, this.lv_titlefont, titleBrush, itemRect, new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter });
                }
            }

            using (Brush titleBrush = new SolidBrush(e.Item.ForeColor))
            {
                e.Graphics.DrawString(trayItem.Metadata.Name, this.lv_titlefont, titleBrush, itemRect, new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter });
            }

            itemRect.Width += (lv_titlefont_height + 2);

            // Content Type

            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

            // The type icon is a square whose side equals the title line height, placed at the
            // right end of the title line. The name width was reduced above to leave room for it.
            Rectangle contentTypeRect = new Rectangle(itemRect.Right - itemRect.Height, itemRect.Y, itemRect.Height, itemRect.Height);
            e.Graphics.DrawImage(this.mCommonCache.GetContentImage(trayItem.Metadata.Type), contentTypeRect);

            // Modded category image

            Size featureRectSize = new Size(14, 14);
            Size moddedRectSize = new Size(14, 14);

            // The featured badge appears when MtxIds has at least one entry.
            Boolean showFeatureImage = trayItem.Metadata.MtxIds != null && trayItem.Metadata.MtxIds.Length > 0;
            bool showModdedImage;

            // IsModdedContent selects the Modded image ahead of ModdedImage. If the item is also
            // featured, the modded badge moves one badge to the left, 28 pixels from the right
            // edge, and the featured badge takes the last 14 pixels.
            if (trayItem.Metadata.Metadata.IsModdedContent || trayItem.Metadata.Metadata.IsImageModdedContent)
            {
                ContentImage contentImage = trayItem.Metadata.Metadata.IsModdedContent ? ContentImage.Modded : ContentImage.ModdedImage;

                Image image = this.mCommonCache.GetContentImage(contentImage);

                if (showFeatureImage)
                {
                    e.Graphics.DrawImage(image, new Rectangle(itemRect.Right - featureRectSize.Width * 2, itemRect.Y + lv_titlefont_height + lineSpacing, moddedRectSize.Width, moddedRectSize.Height));
                }
                else
                {
                    e.Graphics.DrawImage(image, new Rectangle(itemRect.Right - featureRectSize.Width, itemRect.Y + lv_titlefont_height + lineSpacing, 14, 14));
                }
                
                showModdedImage = true;
            }
            else
            {
                showModdedImage = false;
            }

            if (showFeatureImage)
            {
                e.Graphics.DrawImage(this.mCommonCache.GetContentImage(ContentImage.Featured), new Rectangle(itemRect.Right - featureRectSize.Width, itemRect.Y + lv_titlefont_height + lineSpacing, featureRectSize.Width, featureRectSize.Height));
            }

            // The quality settings are restored, so the text drawn after this uses the defaults.
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
            e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Default;

            // Author

            itemRect.Y += lv_titlefont_height + lineSpacing;

            // The author line is narrowed by 14 pixels per badge shown, so the text ends before
            // the badges. The width is restored after drawing.
            if (showModdedImage) itemRect.Width -= moddedRectSize.Width;
            if (showFeatureImage) itemRect.Width -= featureRectSize.Width;

            // ModifierName takes precedence over CreatorName. A name equal to
            // FilterOptions.UserName is shown as the localized "you" in OrangeRed. The literal
            // "RLD!" is shown as "--".
            String text = trayItem.Metadata.ModifierName ?? trayItem.Metadata.CreatorName;
            Brush authorBrush;

            if (text == this.CommonCache.FilterOptions.UserName)
            {
                text = this.SelfUserNameDisplayString;
                authorBrush = System.Drawing.Brushes.OrangeRed;
            }
            else
            {
                if (text == "RLD!") text = "--";
                authorBrush = ControlBrushes.CommandNormal;
            }

            e.Graphics.DrawString(text, e.Item.Font, authorBrush, itemRect, new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter });

            if (showModdedImage) itemRect.Width += moddedRectSize.Width;
            if (showFeatureImage) itemRect.Width += featureRectSize.Width;

            // Date

            itemRect.Y += this.lv_itemfont_height + lineSpacing;

            // The third line shows ItemTimestamp as a short date in gray.
            e.Graphics.DrawString(trayItem.Metadata.ItemTimestamp.TimestampToDateTime().ToShortDateString(), e.Item.Font, SystemBrushes.GrayText, itemRect);

            #endregion

            // Nothing of the default drawing is wanted, since every part of the row was painted
            // above.
            e.DrawDefault = false;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Records this view as the one that changed the options, copies the search text and the
        /// three type flags into the shared FilterOptions, and then hands off to the main form.
        /// </summary>
        void UpdateDisplayedItems()
        {
            this.mCommonCache.ModifiedByViewMode = this.ViewMode;

            var options = this.mCommonCache.FilterOptions;
            options.SearchText = this.searchTextBox.Text;
            options.ShowHHType = this.cbShowHouseholds.Checked;
            options.ShowBPType = this.cbShowLots.Checked;
            options.ShowROType = this.cbShowRooms.Checked;

            this.MainForm.UpdateDisplayedItems();
        }

        private void searchTextBox_LaunchSearch(object sender, EventArgs e)
        {
            this.UpdateDisplayedItems();
        }

        /// <summary>
        /// The three check-box handlers are detached so setting them all to checked causes a single
        /// update instead of three. They are reattached afterwards.
        /// </summary>
        private void lnShowAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.cbShowHouseholds.CheckedChanged -= new EventHandler(cbFilterContent_CheckedChanged);
            this.cbShowLots.CheckedChanged -= new EventHandler(cbFilterContent_CheckedChanged);
            this.cbShowRooms.CheckedChanged -= new EventHandler(cbFilterContent_CheckedChanged);

            this.cbShowHouseholds.Checked = true;
            this.cbShowLots.Checked = true;
            this.cbShowRooms.Checked = true;
            this.lnShowAll.Enabled = false;

            this.UpdateDisplayedItems();

            this.cbShowHouseholds.CheckedChanged += new EventHandler(cbFilterContent_CheckedChanged);
            this.cbShowLots.CheckedChanged += new EventHandler(cbFilterContent_CheckedChanged);
            this.cbShowRooms.CheckedChanged += new EventHandler(cbFilterContent_CheckedChanged);
        }

        /// <summary>
        /// After the update, the "All" link is enabled again if any type remains unchecked.
        /// </summary>
        private void cbFilterContent_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateDisplayedItems();

            this.lnShowAll.Enabled = !this.cbShowHouseholds.Checked || !this.cbShowLots.Checked || !this.cbShowRooms.Checked;
        }

        /// <summary>
        /// The check boxes turn ControlText while hovered and gray when the mouse leaves.
        /// </summary>
        private void cbShowFilters_MouseEnter(object sender, EventArgs e)
        {
            (sender as Control).ForeColor = SystemColors.ControlText;
        }

        private void cbShowFilters_MouseLeave(object sender, EventArgs e)
        {
            (sender as Control).ForeColor = Color.Gray;
        }

        #endregion

        #region Controls (MC Methods)

        /// <summary>
        /// Also wired to Enter and Leave in the designer, so keyboard focus shows the same
        /// highlight.
        /// </summary>
        private void linkSettings_MouseEnter(object sender, EventArgs e)
        {
            this.linkSettings.BackColor = SystemColors.Control;
        }

        private void linkSettings_MouseLeave(object sender, EventArgs e)
        {
            this.linkSettings.BackColor = Color.White;
        }

        /// <summary>
        /// Only the left button opens the menu. It opens at the settings link's bottom-right
        /// corner, aligned to the left.
        /// </summary>
        private void linkSettings_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
                this.extraFiltersMenu.Show(this.linkSettings, new Point(this.linkSettings.Width, this.linkSettings.Height), LeftRightAlignment.Left);
        }

        private void extraFiltersMenu_Popup(object sender, EventArgs e)
        {
            if (!String.IsNullOrWhiteSpace(mCommonCache.FilterOptions.UserName))
            {
                this.miChangeUserNameSeparator.Visible = true;

                if (this.currentUserName != mCommonCache.FilterOptions.UserName)
                {
                    this.currentUserName = mCommonCache.FilterOptions.UserName;
                    this.miChangeUserName.Text = String.Format(StringsLocale.ContentFilter_ImNotUserX, this.currentUserName);
                }

                this.miChangeUserName.Visible = true;
            }
        }

        /// <summary>
        /// Maps the clicked entry to an option from 0 to 3. The loop checks MenuItems[i] where i -
        /// 1 equals the option, because index 0 is the disabled title. For example, creatorChoice3
        /// gives option 2 and checks menu item 3.
        /// </summary>
        private void creatorChoices_Click(object sender, EventArgs e)
        {
            int userOption = 0;

            if (sender == this.creatorChoice1)
                userOption = 0;
            else if (sender == this.creatorChoice2)
                userOption = 1;
            else if (sender == this.creatorChoice3)
                userOption = 2;
            else if (sender == this.creatorChoice4)
                userOption = 3;

            for (int i = 1; i < 5; ++i)
            {
                this.extraFiltersMenu.MenuItems[i].Checked = (i - 1) == userOption;
            }

            // Options 1 and 2 compare against a user name. If none is set and the dialog is
            // cancelled, the method returns without storing the option or refreshing.
            if (userOption == 1 || userOption == 2)
            {
                String oldUserName;

                if (String.IsNullOrWhiteSpace(this.mCommonCache.FilterOptions.UserName) && !this.SelectUserName(out oldUserName))
                {
                    return;
                }
            }

            this.mCommonCache.FilterOptions.UserNameOption = (UserNameOption)userOption;

            this.UpdateDisplayedItems();
            lvContentList.Invalidate();
        }

        /// <summary>
        /// The list is refreshed only when the dialog was confirmed and the name actually changed.
        /// </summary>
        private void miChangeUserName_Click(object sender, EventArgs e)
        {
            String oldUserName;

            if (SelectUserName(out oldUserName) && this.mCommonCache.FilterOptions.UserName != oldUserName)
            {
                UpdateDisplayedItems();
                RefreshItems();
            }
        }

        /// <summary>
        /// Captures the old name before showing the dialog, so the caller can compare. The new name
        /// is written into FilterOptions only when the dialog returns true.
        /// </summary>
        Boolean SelectUserName(out String oldUserName)
        {
            UserNameDialog dlg = new UserNameDialog();
            dlg.CommonCache = this.CommonCache;

            oldUserName = this.CommonCache.FilterOptions.UserName;

            if (dlg.ShowDialog(this))
            {
                this.CommonCache.FilterOptions.UserName = dlg.UserName;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Enabling attaches lvContextMenu to the list and disabling removes it. The null checks
        /// skip assignments that would change nothing.
        /// </summary>
        public void SetMCState(Boolean enabled)
        {
            this.InitMC(enabled);
        }

        void InitMC(Boolean enabled)
        {
            if (enabled)
            {
                if (this.lvContentList.ContextMenu == null)
                {
                    this.lvContentList.ContextMenu = this.lvContextMenu;
                }
            }
            else
            {
                if (this.lvContentList.ContextMenu != null)
                {
                    this.lvContentList.ContextMenu = null;
                }
            }
        }

        /// <summary>
        /// The delayer is created on the first selection change. Each change passes 150 and a
        /// callback that refreshes selection state and enables item commands on the main form.
        /// </summary>
        private void lvContentList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.delayEvent == null)
                this.delayEvent = new EventDelayer();

            this.delayEvent.DelayEvent(150, () =>
            {
                this.MainForm.InvalidateItemSelection();
                this.MainForm.ToggleItemCommandsEnabled(true);
            });
        }

        /// <summary>
        /// Browse and Delete are enabled only while a row has focus.
        /// </summary>
        private void lvContextMenu_Popup(object sender, EventArgs e)
        {
            ListViewItem lvItem = this.lvContentList.FocusedItem;

            if (lvItem == null || lvItem.Index == -1)
            {
                this.miLibBrowse.Enabled = false;
                this.miLibDelete.Enabled = false;
            }
            else
            {
                this.miLibBrowse.Enabled = true;
                this.miLibDelete.Enabled = true;
            }
        }

        /// <summary>
        /// The item is looked up by the focused row's index in DisplayedItemCache, not through the
        /// row's Tag.
        /// </summary>
        private void miLibBrowse_Click(object sender, EventArgs e)
        {
            ListViewItem lvItem = this.lvContentList.FocusedItem;

            if (lvItem == null || lvItem.Index == -1)
                return;

            var trayItem = mCommonCache.DisplayedItemCache[lvItem.Index];
            Sims4TrayImporter.Helpers.TrayFilesHelper.BrowseFiles(trayItem, true);
        }

        private void miLibDelete_Click(object sender, EventArgs e)
        {
            ListViewItem lvItem = this.lvContentList.FocusedItem;

            if (lvItem == null || lvItem.Index == -1)
                return;

            TrayItem trayItem = this.mCommonCache.DisplayedItemCache[lvItem.Index];
            this.DeleteItem(trayItem);
        }

        /// <summary>
        /// Deletion itself is left to MainForm.DeleteItem.
        /// </summary>
        void DeleteItem(TrayItem trayItem)
        {
            this.MainForm.DeleteItem(trayItem);
        }

        #endregion

        #region ILibraryUI

        /// <summary>
        /// The explicit interface members forward to the control's own Enabled, Visible and
        /// BringToFront.
        /// </summary>
        bool ILibraryUI.Enabled
        {
            get { return this.Enabled; }
            set { this.Enabled = value; }
        }

        bool ILibraryUI.Visible
        {
            get { return this.Visible; }
            set { this.Visible = value; }
        }

        void ILibraryUI.BringToFront()
        {
            this.BringToFront();
        }

        #endregion

        #region Component Designer

        /// <summary>
        /// Disposing components also disposes the image list and tooltip that were created with
        /// that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three rows: the search box, then the type check boxes beside the "All" and
        /// settings links, then the list container filling the rest. Both list views are created
        /// here, but InitListView keeps only the XP one.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.leftLayout = new System.Windows.Forms.TableLayoutPanel();
            this.searchTextBox = new TeameeVo.Windows.Forms.SearchTextBox();
            this.listContainer = new System.Windows.Forms.Panel();
            this.lvContentListXP = new System.Windows.Forms.ListView();
            this.lvContentListXPColumn1 = new System.Windows.Forms.ColumnHeader();
            this.contentSizeFixer = new System.Windows.Forms.ImageList(this.components);
            this.lvContentListAero = new TeameeVo.Windows.Forms.ListViewAeroNew();
            this.lvContentListAeroColumn1 = new System.Windows.Forms.ColumnHeader();
            this.sorterContainer = new System.Windows.Forms.TableLayoutPanel();
            this.filterFlowLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.cbShowHouseholds = new System.Windows.Forms.CheckBox();
            this.cbShowLots = new System.Windows.Forms.CheckBox();
            this.cbShowRooms = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lnShowAll = new System.Windows.Forms.LinkLabelv3();
            this.linkSettings = new System.Windows.Forms.LinkLabelv3();
            this.lvContextMenu = new System.Windows.Forms.ContextMenu();
            this.miLibBrowse = new System.Windows.Forms.MenuItem();
            this.miLibDelete = new System.Windows.Forms.MenuItem();
            this.extraFiltersMenu = new System.Windows.Forms.ContextMenu();
            this.creatorChoiceTitle = new System.Windows.Forms.MenuItem();
            this.creatorChoice1 = new System.Windows.Forms.MenuItem();
            this.creatorChoice2 = new System.Windows.Forms.MenuItem();
            this.creatorChoice3 = new System.Windows.Forms.MenuItem();
            this.creatorChoice4 = new System.Windows.Forms.MenuItem();
            this.miChangeUserNameSeparator = new System.Windows.Forms.MenuItem();
            this.miChangeUserName = new System.Windows.Forms.MenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.leftLayout.SuspendLayout();
            this.listContainer.SuspendLayout();
            this.sorterContainer.SuspendLayout();
            this.filterFlowLayout.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // leftLayout
            // 
            this.leftLayout.ColumnCount = 1;
            this.leftLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.leftLayout.Controls.Add(this.searchTextBox, 0, 0);
            this.leftLayout.Controls.Add(this.listContainer, 0, 2);
            this.leftLayout.Controls.Add(this.sorterContainer, 0, 1);
            this.leftLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftLayout.Location = new System.Drawing.Point(0, 0);
            this.leftLayout.Name = "leftLayout";
            this.leftLayout.RowCount = 3;
            this.leftLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.leftLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.leftLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.leftLayout.Size = new System.Drawing.Size(264, 544);
            this.leftLayout.TabIndex = 2;
            // 
            // searchTextBox
            // 
            this.searchTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.searchTextBox.AutoLaunchSearch = true;
            this.searchTextBox.Location = new System.Drawing.Point(0, 4);
            this.searchTextBox.Margin = new System.Windows.Forms.Padding(0, 4, 0, 6);
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.PlaceholderText = "Search ...";
            this.searchTextBox.Size = new System.Drawing.Size(264, 23);
            this.searchTextBox.TabIndex = 3;
            this.searchTextBox.LaunchSearch += new System.EventHandler(this.searchTextBox_LaunchSearch);
            // 
            // listContainer
            // 
            this.listContainer.Controls.Add(this.lvContentListXP);
            this.listContainer.Controls.Add(this.lvContentListAero);
            this.listContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listContainer.Location = new System.Drawing.Point(0, 59);
            this.listContainer.Margin = new System.Windows.Forms.Padding(0);
            this.listContainer.Name = "listContainer";
            this.listContainer.Size = new System.Drawing.Size(264, 485);
            this.listContainer.TabIndex = 35;
            // 
            // lvContentListXP
            // 
            this.lvContentListXP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvContentListXP.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lvContentListXPColumn1});
            this.lvContentListXP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvContentListXP.FullRowSelect = true;
            this.lvContentListXP.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvContentListXP.HideSelection = false;
            this.lvContentListXP.Location = new System.Drawing.Point(0, 0);
            this.lvContentListXP.MultiSelect = false;
            this.lvContentListXP.Name = "lvContentListXP";
            this.lvContentListXP.OwnerDraw = true;
            this.lvContentListXP.ShowItemToolTips = true;
            this.lvContentListXP.Size = new System.Drawing.Size(264, 485);
            this.lvContentListXP.SmallImageList = this.contentSizeFixer;
            this.lvContentListXP.TabIndex = 0;
            this.lvContentListXP.UseCompatibleStateImageBehavior = false;
            this.lvContentListXP.View = System.Windows.Forms.View.Details;
            this.lvContentListXP.VirtualMode = true;
            this.lvContentListXP.Visible = false;
            // 
            // lvContentListXPColumn1
            // 
            this.lvContentListXPColumn1.Text = "Name";
            this.lvContentListXPColumn1.Width = 240;
            // 
            // contentSizeFixer
            // 
            this.contentSizeFixer.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.contentSizeFixer.ImageSize = new System.Drawing.Size(1, 60);
            this.contentSizeFixer.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lvContentListAero
            // 
            this.lvContentListAero.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvContentListAero.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lvContentListAeroColumn1});
            this.lvContentListAero.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvContentListAero.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvContentListAero.Location = new System.Drawing.Point(0, 0);
            this.lvContentListAero.MultiSelect = false;
            this.lvContentListAero.Name = "lvContentListAero";
            this.lvContentListAero.ShowItemToolTips = true;
            this.lvContentListAero.Size = new System.Drawing.Size(264, 485);
            this.lvContentListAero.SmallImageList = this.contentSizeFixer;
            this.lvContentListAero.TabIndex = 0;
            this.lvContentListAero.View = System.Windows.Forms.View.Details;
            this.lvContentListAero.VirtualMode = true;
            // 
            // lvContentListAeroColumn1
            // 
            this.lvContentListAeroColumn1.Text = "Name";
            this.lvContentListAeroColumn1.Width = 240;
            // 
            // sorterContainer
            // 
            this.sorterContainer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.sorterContainer.AutoSize = true;
            this.sorterContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.sorterContainer.ColumnCount = 2;
            this.sorterContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sorterContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sorterContainer.Controls.Add(this.filterFlowLayout, 0, 0);
            this.sorterContainer.Controls.Add(this.tableLayoutPanel1, 1, 0);
            this.sorterContainer.Location = new System.Drawing.Point(0, 36);
            this.sorterContainer.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.sorterContainer.Name = "sorterContainer";
            this.sorterContainer.RowCount = 1;
            this.sorterContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sorterContainer.Size = new System.Drawing.Size(264, 20);
            this.sorterContainer.TabIndex = 0;
            // 
            // filterFlowLayout
            // 
            this.filterFlowLayout.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.filterFlowLayout.AutoSize = true;
            this.filterFlowLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.filterFlowLayout.Controls.Add(this.cbShowHouseholds);
            this.filterFlowLayout.Controls.Add(this.cbShowLots);
            this.filterFlowLayout.Controls.Add(this.cbShowRooms);
            this.filterFlowLayout.Location = new System.Drawing.Point(0, 0);
            this.filterFlowLayout.Margin = new System.Windows.Forms.Padding(0);
            this.filterFlowLayout.Name = "filterFlowLayout";
            this.filterFlowLayout.Size = new System.Drawing.Size(205, 20);
            this.filterFlowLayout.TabIndex = 0;
            // 
            // cbShowHouseholds
            // 
            this.cbShowHouseholds.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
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
            this.cbShowHouseholds.MouseEnter += new System.EventHandler(this.cbShowFilters_MouseEnter);
            this.cbShowHouseholds.MouseLeave += new System.EventHandler(this.cbShowFilters_MouseLeave);
            // 
            // cbShowLots
            // 
            this.cbShowLots.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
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
            this.cbShowLots.MouseEnter += new System.EventHandler(this.cbShowFilters_MouseEnter);
            this.cbShowLots.MouseLeave += new System.EventHandler(this.cbShowFilters_MouseLeave);
            // 
            // cbShowRooms
            // 
            this.cbShowRooms.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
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
            this.cbShowRooms.MouseEnter += new System.EventHandler(this.cbShowFilters_MouseEnter);
            this.cbShowRooms.MouseLeave += new System.EventHandler(this.cbShowFilters_MouseLeave);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lnShowAll, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.linkSettings, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(225, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(39, 17);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // lnShowAll
            // 
            this.lnShowAll.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lnShowAll.AutoSize = true;
            this.lnShowAll.Enabled = false;
            this.lnShowAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lnShowAll.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnShowAll.Location = new System.Drawing.Point(3, 0);
            this.lnShowAll.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lnShowAll.Name = "lnShowAll";
            this.lnShowAll.Padding = new System.Windows.Forms.Padding(0, 1, 0, 3);
            this.lnShowAll.Size = new System.Drawing.Size(18, 17);
            this.lnShowAll.TabIndex = 1;
            this.lnShowAll.TabStop = true;
            this.lnShowAll.Text = "All";
            this.lnShowAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnShowAll_LinkClicked);
            // 
            // linkSettings
            // 
            this.linkSettings.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.linkSettings.AutoSize = true;
            this.linkSettings.Image = Sims4TrayImporter.Properties.Resources.settings;
            this.linkSettings.Location = new System.Drawing.Point(21, 0);
            this.linkSettings.Margin = new System.Windows.Forms.Padding(0);
            this.linkSettings.Name = "linkSettings";
            this.linkSettings.Size = new System.Drawing.Size(18, 17);
            this.linkSettings.TabIndex = 3;
            this.toolTip1.SetToolTip(this.linkSettings, "More ...");
            this.linkSettings.Enter += new System.EventHandler(this.linkSettings_MouseEnter);
            this.linkSettings.Leave += new System.EventHandler(this.linkSettings_MouseLeave);
            this.linkSettings.MouseClick += new System.Windows.Forms.MouseEventHandler(this.linkSettings_MouseClick);
            this.linkSettings.MouseEnter += new System.EventHandler(this.linkSettings_MouseEnter);
            this.linkSettings.MouseLeave += new System.EventHandler(this.linkSettings_MouseLeave);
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
            // extraFiltersMenu
            // 
            this.extraFiltersMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.creatorChoiceTitle,
            this.creatorChoice1,
            this.creatorChoice2,
            this.creatorChoice3,
            this.creatorChoice4,
            this.miChangeUserNameSeparator,
            this.miChangeUserName});
            this.extraFiltersMenu.Popup += new System.EventHandler(this.extraFiltersMenu_Popup);
            // 
            // creatorChoiceTitle
            // 
            this.creatorChoiceTitle.DefaultItem = true;
            this.creatorChoiceTitle.Enabled = false;
            this.creatorChoiceTitle.Index = 0;
            this.creatorChoiceTitle.Text = "USERNAME";
            // 
            // creatorChoice1
            // 
            this.creatorChoice1.Checked = true;
            this.creatorChoice1.Index = 1;
            this.creatorChoice1.RadioCheck = true;
            this.creatorChoice1.Text = "ALL";
            this.creatorChoice1.Click += new System.EventHandler(this.creatorChoices_Click);
            // 
            // creatorChoice2
            // 
            this.creatorChoice2.Index = 2;
            this.creatorChoice2.RadioCheck = true;
            this.creatorChoice2.Text = "ME";
            this.creatorChoice2.Click += new System.EventHandler(this.creatorChoices_Click);
            // 
            // creatorChoice3
            // 
            this.creatorChoice3.Index = 3;
            this.creatorChoice3.RadioCheck = true;
            this.creatorChoice3.Text = "OTHERS";
            this.creatorChoice3.Click += new System.EventHandler(this.creatorChoices_Click);
            // 
            // creatorChoice4
            // 
            this.creatorChoice4.Index = 4;
            this.creatorChoice4.RadioCheck = true;
            this.creatorChoice4.Text = "MAXIS";
            this.creatorChoice4.Visible = false;
            this.creatorChoice4.Click += new System.EventHandler(this.creatorChoices_Click);
            // 
            // miChangeUserNameSeparator
            // 
            this.miChangeUserNameSeparator.Index = 5;
            this.miChangeUserNameSeparator.Text = "-";
            this.miChangeUserNameSeparator.Visible = false;
            // 
            // miChangeUserName
            // 
            this.miChangeUserName.Index = 6;
            this.miChangeUserName.Text = "I'm not {0}";
            this.miChangeUserName.Visible = false;
            this.miChangeUserName.Click += new System.EventHandler(this.miChangeUserName_Click);
            // 
            // LibraryUIList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.leftLayout);
            this.Name = "LibraryUIList";
            this.Size = new System.Drawing.Size(264, 544);
            this.leftLayout.ResumeLayout(false);
            this.leftLayout.PerformLayout();
            this.listContainer.ResumeLayout(false);
            this.sorterContainer.ResumeLayout(false);
            this.sorterContainer.PerformLayout();
            this.filterFlowLayout.ResumeLayout(false);
            this.filterFlowLayout.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
