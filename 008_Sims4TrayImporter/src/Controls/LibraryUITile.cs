/*
 * Shows tray library items as owner-drawn tiles in a virtual list, with search, type and creator
 * filters above it. The list asks for index ranges, which are wrapped in ListViewItems that carry
 * the TrayItem from the shared ContentListCommonCache's DisplayedItemCache in Tag. DrawItem then
 * paints each tile from that TrayItem: a thumbnail loaded from disk on demand and kept in
 * ItemImageCache, the name, type, modded and featured icons, the creator and the date. Filter
 * controls write their state into CommonCache.FilterOptions and ask MainForm to rebuild the
 * displayed items. ReloadFilterOptions goes the other way, with handlers detached. CommonCache
 * must be assigned before the list draws or any filter handler runs.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Sims4TrayImporter.Drawing;
using System.Drawing;
using Sims4.UserData;
using System.IO;
using TeameeVo.Windows.Forms;
using System.Drawing.Drawing2D;
using Sims4TrayImporter.Dialogs;
using DRASANEX.Sims4.Network.Consts;
using Sims4TrayImporter.Helpers;

namespace Sims4TrayImporter.Controls
{
    internal class LibraryUITile : UserControl, ILibraryUI, IUpdateLocale, IMCControl
    {
        /// <summary>
        /// Both heights start at -1 as a "not measured yet" mark. The first DrawItem sets them from
        /// the item font, and the title height is replaced once lv_titlefont exists.
        /// </summary>
        private int lv_titlefont_height = -1;
        private int lv_itemfont_height = -1;

        /// <summary>
        /// Backing field for SelfUserNameDisplayString; null means the text must be looked up
        /// again.
        /// </summary>
        private string selfUserNameDisplayString;

        private ContentListCommonCache mCommonCache;
        private MainForm mMainForm;

        /// <summary>
        /// Window of prebuilt ListViewItems for the virtual list; slot i holds display index
        /// firstItem + i. Null means there is no cache and every request builds a fresh item.
        /// </summary>
        private ListViewItem[] lvContentCache;
        private int firstItem;


        /// <summary>
        /// Title font, created lazily on the first draw at 1.2 times the item font size and reused
        /// for every tile after that.
        /// </summary>
        private Font lv_titlefont;

        public LibraryUITile()
        {
            // Designer setup must run first, since the following steps write into the controls it
            // creates.
            InitializeComponent();

            InitializeControlText();

            // Setting Value raises ValueChanged only when it differs from the current 0, and that
            // handler resizes the image list and writes the setting back. The stored size must lie
            // within 0 to 2, the bar's Maximum.
            this.iconSizeBar.Value = Sims4TrayImporter.Properties.Settings.Default.ThumbnailSize;
        }


        /// <summary>
        /// initialized on UpdateLocale() and reset next time it used,
        /// therefore, this property is supposed to be not null after UpdateLocale()
        /// </summary>
        private string SelfUserNameDisplayString
        {
            get
            {
                // Looked up only on first use after a reset. An empty or whitespace localized
                // string falls back to the literal "you", so the label is never blank.
                if (selfUserNameDisplayString == null)
                {
                    selfUserNameDisplayString = StringsLocale.you;
                    if (string.IsNullOrWhiteSpace(selfUserNameDisplayString))
                    {
                        selfUserNameDisplayString = "you";
                    }
                }
                return selfUserNameDisplayString;
            }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);

            // The list sits inside rootLayout, so the control's back colour is copied onto it
            // explicitly to keep the tile background matching.
            this.lvContentList.BackColor = this.BackColor;
        }

        public void UpdateLocale()
        {
            InitializeControlText();

            // reset for lazy load for performance issue.
            this.selfUserNameDisplayString = null;
        }

        /// <summary>
        /// Called from the constructor and from UpdateLocale, so every visible text follows the
        /// current StringsLocale.
        /// </summary>
        private void InitializeControlText()
        {
            this.searchTextBox.PlaceholderText = StringsLocale.ContentFilter_Search;

            this.cbShowHouseholds.Text = StringsLocale.ContentFilter_HH;
            this.cbShowLots.Text = StringsLocale.ContentFilter_BP;
            this.cbShowRooms.Text = StringsLocale.ContentFilter_RO;
            Sims4TrayImporter.Utility.UpdateLink(this.lnShowAll, StringsLocale.ContentFilter_ALL);

            // The creator buttons show their localized labels in upper case.
            this.creatorChoice1.Text = StringsLocale.ContentFilter_ALL.ToUpper();
            this.creatorChoice2.Text = StringsLocale.ContentFilter_ME.ToUpper();
            this.creatorChoice3.Text = StringsLocale.ContentFilter_OTHERS.ToUpper();
            this.creatorChoice4.Text = StringsLocale.ContentFilter_MAXIS.ToUpper();

            this.miLibBrowse.Text = StringsLocale.FileView_Context1;
            this.miLibDelete.Text = StringsLocale.Delete;
        }

        [Browsable(false)]
        public ContentListViewMode ViewMode
        {
            // Always Tile. UpdateDisplayedItems stamps this onto the cache as ModifiedByViewMode.
            get { return ContentListViewMode.Tile; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ContentListCommonCache CommonCache
        {
            get { return mCommonCache; }
            set { mCommonCache = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MainForm MainForm
        {
            get
            {
                // Resolved lazily from the direct parent or the owning form, and kept once found.
                // It stays null if neither is a MainForm.
                if (mMainForm == null)
                    mMainForm = (this.Parent as MainForm) ?? (this.ParentForm as MainForm);
                return mMainForm;
            }
            set { mMainForm = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get
            {
                return lvContentList.SelectedIndex;
            }
            set
            {
                // Writes through only when the index actually changes.
                if (value != lvContentList.SelectedIndex)
                {
                    lvContentList.SelectedIndex = value;
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TrayItem SelectedItem
        {
            get
            {
                // Going through Items in virtual mode calls RetrieveVirtualItem, which puts the
                // TrayItem in Tag. Returns null when nothing is selected (-1).
                int index = this.SelectedIndex;
                if (index != -1)
                {
                    return lvContentList.Items[index].Tag as TrayItem;
                }
                else
                    return null;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Scrollable
        {
            get { return lvContentList.Scrollable; }
            set { lvContentList.Scrollable = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int VirtualListSize
        {
            get { return lvContentList.VirtualListSize; }
            set { lvContentList.VirtualListSize = value; }
        }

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

        public void ResetContentCache()
        {
            // Dropping the cache makes the next CacheVirtualItems rebuild its window and
            // RetrieveVirtualItem build fresh items, so tiles come from the current
            // DisplayedItemCache.
            lvContentCache = null;
        }

        public void RestoreSelection()
        {
            if (lvContentList.FocusedItem != null)
                lvContentList.FocusedItem.Selected = true;
        }

        public void SetFocusedItem(int index)
        {
            // An index of -1 clears focus from whichever item holds it; any other index gives
            // focus to that item.
            if (index == -1)
            {
                if (lvContentList.FocusedItem != null)
                    lvContentList.FocusedItem.Focused = false;
            }
            else lvContentList.Items[index].Focused = true;
        }

        public void SelectItem(int index, bool ensureVisible = true, bool focused = true)
        {
            // Selection is always applied, even for -1. Scrolling and focusing only happen for a
            // real index, because Items[-1] would be out of range.
            this.SelectedIndex = index;
            if (index != -1)
            {
                if (ensureVisible)
                    this.EnsureItemVisible(index);
                if (focused)
                    lvContentList.Items[index].Focused = true;
            }
        }

        public void SetFocusedPart(ContentListFocusedPart part)
        {
            switch (part)
            {
                case ContentListFocusedPart.Items:
                    lvContentList.Select();
                    lvContentList.Focus();
                    break;
                case ContentListFocusedPart.Search:
                    this.searchTextBox.Select();
                    this.searchTextBox.Focus();
                    break;
                case ContentListFocusedPart.Filter:
                    // The Filter part maps to the first type checkbox, Households.
                    cbShowHouseholds.Select();
                    cbShowHouseholds.Focus();
                    break;
            }
        }

        /// <summary>
        /// Pushes the cached filter options into the controls. Unless allowEvents is true, the
        /// search and checkbox handlers are detached first, so these assignments do not call
        /// UpdateDisplayedItems and write the same values straight back.
        /// </summary>
        public void ReloadFilterOptions(bool allowEvents = false)
        {
            ContentFilterOptions options = mCommonCache.FilterOptions;
            if (!allowEvents)
            {
                this.searchTextBox.LaunchSearch -= searchTextBox_LaunchSearch;
                this.cbShowHouseholds.CheckedChanged -= cbFilterContent_CheckedChanged;
                this.cbShowLots.CheckedChanged -= cbFilterContent_CheckedChanged;
                this.cbShowRooms.CheckedChanged -= cbFilterContent_CheckedChanged;
            }

            searchTextBox.Text = options.SearchText;
            cbShowHouseholds.Checked = options.ShowHHType;
            cbShowLots.Checked = options.ShowBPType;
            cbShowRooms.Checked = options.ShowROType;
            // "All" is enabled only while at least one content type is hidden, for example
            // Households and Rooms shown but Lots hidden.
            this.lnShowAll.Enabled = !options.ShowHHType || !options.ShowBPType || !options.ShowROType;

            if (!allowEvents)
            {
                this.searchTextBox.LaunchSearch += searchTextBox_LaunchSearch;
                this.cbShowHouseholds.CheckedChanged += cbFilterContent_CheckedChanged;
                this.cbShowLots.CheckedChanged += cbFilterContent_CheckedChanged;
                this.cbShowRooms.CheckedChanged += cbFilterContent_CheckedChanged;
            }
        }

        /// <summary>
        /// The cached window is kept when the requested range already lies inside it. For example,
        /// with firstItem 10 and 11 cached items covering 10 to 20, a request for 12 to 18 returns
        /// at once. A request for 15 to 25 rebuilds the window with firstItem 15 and length 11.
        /// </summary>
        private void lvContentList_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs e)
        {
            // We've gotten a request to refresh the cache.
            // First check if it's really neccesary.
            if (lvContentCache != null &&
                e.StartIndex >= firstItem &&
                e.EndIndex <= firstItem + lvContentCache.Length)
            {
                return;
            }

            firstItem = e.StartIndex;
            // StartIndex and EndIndex are both included, so 15 to 25 means 11 items.
            int length = e.EndIndex - e.StartIndex + 1; // indexes are inclusive

            lvContentCache = new ListViewItem[length];

            int index = 0;
            for (int i = 0; i < length; i++)
            {
                index = i + firstItem;
                TrayItem trayItem = mCommonCache.DisplayedItemCache[index];
                // Items carry no text, because DrawItem paints everything from the TrayItem in
                // Tag. The description becomes the tooltip.
                lvContentCache[i] = new ListViewItem("")
                {
                    Name = trayItem.FileName,
                    Tag = trayItem,
                    ToolTipText = trayItem.Metadata.Description
                };
            }
        }

        /// <summary>
        /// Serves items from the window built by CacheVirtualItems when the index falls inside it,
        /// where index firstItem + k maps to slot k.
        /// </summary>
        private void lvContentList_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            // A cache hit, so get the ListViewItem from the cache instead of making a new one.
            if (lvContentCache != null &&
                e.ItemIndex >= firstItem &&
                e.ItemIndex < firstItem + lvContentCache.Length)
            {
                e.Item = lvContentCache[e.ItemIndex - firstItem];
            }
            else
            {
                // Outside the window an item is built directly from DisplayedItemCache but not
                // stored, so a repeated request builds it again.
                int index = e.ItemIndex;
                e.Item = new ListViewItem("")
                {
                    Name = mCommonCache.DisplayedItemCache[index].FileName,
                    Tag = mCommonCache.DisplayedItemCache[index],
                    ToolTipText = mCommonCache.DisplayedItemCache[index].Metadata.Description
                };
            }
        }

        private void lvContentList_SearchForVirtualItem(object sender, SearchForVirtualItemEventArgs e)
        {
        }

        private void lvContentList_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            TrayItem trayItem = e.Item.Tag as TrayItem;
            // Tiles are drawn 4 pixels inside the item bounds on every side.
            int padding = 4;
            Rectangle itemForeRect = e.Bounds;
            itemForeRect.Inflate(-padding, -padding);

            int spacing = 0;

            if (lv_itemfont_height == -1)
            {
                lv_itemfont_height = e.Item.Font.Height;
                lv_titlefont_height = lv_itemfont_height;
            }

            // Items listed in RecentItems get a translucent green fill over the whole tile, drawn
            // before the image and text.
            if (mCommonCache.RecentItems.IndexOf(trayItem.Metadata.Id) != -1)
            {
                var drawRect = e.Bounds;
                drawRect.Inflate(-1, -1);
                using (var brush = new SolidBrush(System.Drawing.Color.FromArgb(48, 76, 255, 0)))
                {
                    e.Graphics.FillRectangle(brush, drawRect);
                }
            }

            try
            {
                Image image;
                // A thumbnail is searched for on disk only when the cache has no entry or holds
                // null.
                if (!mCommonCache.ItemImageCache.TryGetValue(trayItem, out image) || image == null)
                {
                    // Only types above 0 and up to Room have an image file. The extension follows
                    // the type: HouseholdBinary gives .hhi, LotCatalogObject gives .bpi, and every
                    // other type in that range gives .rmi.
                    if (trayItem.Metadata.Type > 0 && trayItem.Metadata.Type <= ExchangeItemTypes.Room)
                    {
                        var pattern = trayItem.Metadata.Type == ExchangeItemTypes.HouseholdBinary ? ".hhi"
                            : trayItem.Metadata.Type == ExchangeItemTypes.LotCatalogObject ? ".bpi"
                            : ".rmi";
                        // Looks in the item's own folder for a file name matching a wildcard
                        // pattern built from the Id as 16 lowercase hex digits plus the chosen
                        // extension, and takes the first match.
                        var path = System.IO.Directory.EnumerateFiles(Path.GetDirectoryName(trayItem.FileName),
                            "0x??????02!0x" + trayItem.Metadata.Id.ToString("x16") + pattern)
                            .FirstOrDefault();
                        // Only found images are cached. When no file matches, the next paint of
                        // this tile searches the folder again.
                        if (path != null)
                        {
                            image = Sims4.UserData.Utility.LoadImageWithAlpha(path);
                            mCommonCache.ItemImageCache[trayItem] = image;
                        }
                    }
                }

                if (image != null)
                {
                    var imageContentRect = itemForeRect;
                    // The bottom 36 pixels of the inner rectangle are kept for the two text lines,
                    // so the picture fills only the area above them.
                    imageContentRect.Height -= 36;

                    // Any exception from the file search, image load or drawing is swallowed by
                    // the empty catch below, so the tile still gets its text and icons without a
                    // picture.
                    ImageStretcher.DrawImageStretched2(e.Graphics, image, imageContentRect, ImageStretchMode.UniformToFill, ImageStretchDirection.Both);
                }
            }
            catch { }

            // First Line: Tite and Icon

            Rectangle rect1 = new Rectangle(itemForeRect.X, itemForeRect.Bottom - 36, itemForeRect.Width, 36);

            // Splits the leftover height of the 36-pixel text band into three gaps. With a
            // 13-pixel item font and a 17-pixel title height, spacing = (36 - 2 - (17 + 26)) / 3 =
            // -3, so the value can be negative. On the very first draw this runs before
            // lv_titlefont exists, so the title height still equals the item height.
            spacing = (rect1.Height - (padding / 2) - (lv_titlefont_height + (lv_itemfont_height * 2))) / 3;


            if (lv_titlefont == null)
            {
                lv_titlefont = new Font(e.Item.Font.Name, e.Item.Font.Size * 1.2f, e.Item.Font.Style);
                // The title height keeps one extra pixel on top of the font height.
                lv_titlefont_height = lv_titlefont.Height + 1;
            }

            // For a non-bold title, a copy at alpha 96 is drawn first in the same rectangle, then
            // the opaque pass is drawn over it.
            if ((lv_titlefont.Style & FontStyle.Bold) == 0)
            {
                using (var brush = new SolidBrush(Color.FromArgb(96, e.Item.ForeColor)))
                {
                    e.Graphics.DrawString(trayItem.Metadata.Name, lv_titlefont, brush, rect1,
                        new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter });
                }
            }
            using (var brush = new SolidBrush(e.Item.ForeColor))
            {
                e.Graphics.DrawString(trayItem.Metadata.Name, lv_titlefont, brush, rect1,
                    new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter });
            }

            // other
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;


            // The 12×12 content-type icon sits in the top-right corner of the text band, on the
            // title line.
            Rectangle rect3 = new Rectangle(itemForeRect.Right - 12, itemForeRect.Bottom - 36, 12, 12);
            e.Graphics.DrawImage(mCommonCache.GetContentImage(trayItem.Metadata.Type), rect3);

            Size starSize = new Size(11, 11);
            Size privacySize = new Size(11, 11);

            // An item counts as featured when it has at least one MtxId.
            bool featured = trayItem.Metadata.MtxIds != null && trayItem.Metadata.MtxIds.Length > 0;

            bool moded;
            if (trayItem.Metadata.Metadata.IsModdedContent || trayItem.Metadata.Metadata.IsImageModdedContent)
            {
                // Regular modded content wins over modded-image content when both flags are set.
                var privacy = trayItem.Metadata.Metadata.IsModdedContent
                    ? ContentImage.ModedContent : ContentImage.ModedImage;
                if (featured)
                {
                    // With a star present, the modded icon moves one more icon width left (11 << 1
                    // = 22 pixels from the right edge), so the star keeps the rightmost 11 pixels
                    // of the second row.
                    e.Graphics.DrawImage(mCommonCache.GetContentImage(privacy),
                        new Rectangle(rect1.Right - (privacySize.Width << 1), rect1.Y + lv_titlefont_height + spacing,
                        privacySize.Width, privacySize.Height));
                }
                else
                {
                    e.Graphics.DrawImage(mCommonCache.GetContentImage(privacy),
                        new Rectangle(rect1.Right - privacySize.Width, rect1.Y + lv_titlefont_height + spacing, starSize.Width, privacySize.Height));
                }

                moded = true;
            }
            else
            {
                moded = false;
            }

            if (featured)
            {
                e.Graphics.DrawImage(mCommonCache.GetContentImage(ContentImage.Featured),
                    new Rectangle(rect1.Right - starSize.Width, rect1.Y + lv_titlefont_height + spacing,
                        starSize.Width, starSize.Height));
            }

            // The high-quality modes were only wanted for the scaled icons, so they are reset
            // before the text of the second line.
            e.Graphics.InterpolationMode = InterpolationMode.Default;
            e.Graphics.PixelOffsetMode = PixelOffsetMode.Default;

            // Second Line: Creator and date

            rect1.Y += lv_titlefont_height + spacing + (lv_itemfont_height + spacing);

            // A modifier name takes precedence over the creator name.
            string displayName = trayItem.Metadata.ModifierName ?? trayItem.Metadata.CreatorName;
            Brush displayColorBrush;
            // When the name matches the configured user name, it is replaced by the localized
            // "you" text and drawn in OrangeRed.
            if (displayName == CommonCache.FilterOptions.UserName)
            {
                displayName = SelfUserNameDisplayString;
                displayColorBrush = Brushes.OrangeRed;
            }
            else
            {
                // This exact creator string is shown as "--" instead.
                if (displayName == "RLD!")
                    displayName = "--";
                displayColorBrush = Themes.ControlBrushes.CommandNormal;
            }

            // The creator is right-aligned, and the date below is drawn left-aligned in the same
            // row.
            e.Graphics.DrawString(displayName, e.Item.Font, displayColorBrush, rect1, new StringFormat(StringFormatFlags.NoWrap)
            {
                Trimming = StringTrimming.EllipsisCharacter,
                Alignment = StringAlignment.Far
            });

            // The date rectangle is widened by the width of each icon drawn on this row.
            if (moded)
            {
                rect1.Width += privacySize.Width;
            }
            if (featured)
            {
                rect1.Width += starSize.Width;
            }


            e.Graphics.DrawString(Sims4.UserData.Utility.TimestampToDateTime(trayItem.Metadata.ItemTimestamp).ToShortDateString(), e.Item.Font,
                SystemBrushes.GrayText,
                rect1);


            // The tile is fully custom-painted, so default item drawing is turned off.
            e.DrawDefault = false;
        }

        #region IMCControl Members

        public void SetMCState(bool enabled)
        {
            InitMC(enabled);
        }

        #endregion

        /// <summary>
        /// Enabled attaches the Browse and Delete context menu to the list, and disabled detaches
        /// it. The null checks skip assignments that would change nothing.
        /// </summary>
        private void InitMC(bool enabled)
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

        private void lvContentList_ItemActivate(object sender, EventArgs e)
        {
            // The cache is first given -1 and then the activated index, so it always receives a
            // reset before the real selection.
            mCommonCache.SetSelectedItem(-1);
            mCommonCache.SetSelectedItem(lvContentList.SelectedIndex);
        }
        private void lvContentList_MouseUp(object sender, MouseEventArgs e)
        {

        }
        /// <summary>
        /// Both menu entries act on the focused item rather than the selection, so they are
        /// disabled whenever nothing has focus.
        /// </summary>
        private void lvContextMenu_Popup(object sender, EventArgs e)
        {
            var selected = lvContentList.FocusedItem;
            if (selected == null || selected.Index == -1)
            {
                this.miLibBrowse.Enabled = false;
                this.miLibDelete.Enabled = false;
                return;
            }

            this.miLibBrowse.Enabled = true;
            this.miLibDelete.Enabled = true;
        }

        private void miLibBrowse_Click(object sender, EventArgs e)
        {
            var selected = lvContentList.FocusedItem;
            if (selected == null || selected.Index == -1)
            {
                return;
            }
            // The focused item's index is also its position in DisplayedItemCache, since the
            // virtual list is built from that list in order.
            var trayItem = this.mCommonCache.DisplayedItemCache[selected.Index];
            TrayFilesHelper.BrowseFiles(trayItem, true);
        }

        private void miLibDelete_Click(object sender, EventArgs e)
        {
            var selected = lvContentList.FocusedItem;
            if (selected == null || selected.Index == -1)
            {
                return;
            }
            var trayItem = this.mCommonCache.DisplayedItemCache[selected.Index];
            this.DeleteItem(trayItem);
        }

        private void DeleteItem(TrayItem trayItem)
        {
            // Deletion is delegated to MainForm, which is resolved from the parent if it was never
            // set.
            this.MainForm.DeleteItem(trayItem);
        }

        private void iconSizeBar_ValueChanged(object sender, EventArgs e)
        {
            int val = this.iconSizeBar.Value;
            // Each bar step picks an image-list size that sets the tile dimensions: step 0 gives
            // 116×166, step 1 gives 182×211 and step 2 gives 248×256. Any other value leaves the
            // size unchanged but is still stored.
            switch (val)
            {
                case 0:
                    this.imageListTileSize.ImageSize = new Size(116, 166);
                    break;
                case 1:
                    this.imageListTileSize.ImageSize = new Size(182, 211);
                    break;
                case 2:
                    this.imageListTileSize.ImageSize = new Size(248, 256);
                    break;
            }

            Sims4TrayImporter.Properties.Settings.Default.ThumbnailSize = val;
        }

        /// <summary>
        /// Fires for both the button being unchecked and the one being checked, and only the
        /// checked one acts.
        /// </summary>
        private void creatorChoices_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            if (rdo.Checked)
            {
                // The panel flows right to left and the buttons were added in the order 4, 3, 2,
                // 1, so their indexes are reversed. All is at index 3 and gives move 0, Me gives
                // 1, Others gives 2 and Maxis at index 0 gives 3, matching each button's Tag.
                var move = 3 - this.creatorChoiceLayout.Controls.IndexOf(rdo);
                // Me and Others compare against the user name, so an empty name is asked for
                // first. If the dialog is cancelled, the filter option is left unchanged and
                // nothing is refreshed.
                if (move == 1 || move == 2)
                {
                    string userName;
                    if (string.IsNullOrWhiteSpace(mCommonCache.FilterOptions.UserName) && !SelectUserName(out userName))
                    {
                        return;
                    }
                }

                mCommonCache.FilterOptions.UserNameOption = (UserNameOption)move;
                this.UpdateDisplayedItems();
            }
        }

        /// <summary>
        /// ONLY resolve choice==[Me] or [Others] for empty UserName.
        /// 
        /// Use empty username when MC checkedChanged, but not leave
        /// username empty anyway.
        /// </summary>
        /// <returns>if false, cancel the choice's selecting</returns>
        private bool SelectUserName(out string userName)
        {
            // Shows the user-name dialog and writes an accepted name into the filter options; the
            // out value mirrors the stored name, or is null on cancel.
            var usernameDialog = new UserNameDialog();
            usernameDialog.CommonCache = this.CommonCache;

            if (usernameDialog.ShowDialog(this))
            {
                CommonCache.FilterOptions.UserName = usernameDialog.UserName;
                userName = CommonCache.FilterOptions.UserName;
                return true;
            }

            userName = null;
            return false;
        }

        /// <summary>
        /// Copies the search text and type checkboxes into the shared FilterOptions, marks the
        /// cache as changed by the tile view, then asks MainForm to rebuild the displayed items.
        /// </summary>
        private void UpdateDisplayedItems()
        {
            this.mCommonCache.ModifiedByViewMode = this.ViewMode;

            this.mCommonCache.FilterOptions.SearchText = this.searchTextBox.Text;
            this.mCommonCache.FilterOptions.ShowHHType = this.cbShowHouseholds.Checked;
            this.mCommonCache.FilterOptions.ShowBPType = this.cbShowLots.Checked;
            this.mCommonCache.FilterOptions.ShowROType = this.cbShowRooms.Checked;

            this.MainForm.UpdateDisplayedItems();
        }
        private void searchTextBox_LaunchSearch(object sender, EventArgs e)
        {
            this.UpdateDisplayedItems();
        }

        private void lnShowAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The checkbox handlers are detached so the three Checked changes below trigger one
            // refresh instead of three, and reattached afterwards.
            this.cbShowHouseholds.CheckedChanged -= cbFilterContent_CheckedChanged;
            this.cbShowLots.CheckedChanged -= cbFilterContent_CheckedChanged;
            this.cbShowRooms.CheckedChanged -= cbFilterContent_CheckedChanged;
            this.cbShowHouseholds.Checked = true;
            this.cbShowLots.Checked = true;
            this.cbShowRooms.Checked = true;
            this.lnShowAll.Enabled = false;
            this.UpdateDisplayedItems();
            this.cbShowHouseholds.CheckedChanged += cbFilterContent_CheckedChanged;
            this.cbShowLots.CheckedChanged += cbFilterContent_CheckedChanged;
            this.cbShowRooms.CheckedChanged += cbFilterContent_CheckedChanged;
        }

        private void cbFilterContent_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateDisplayedItems();
            // "All" becomes available only while some type is unchecked.
            this.lnShowAll.Enabled = !this.cbShowHouseholds.Checked || !this.cbShowLots.Checked || !this.cbShowRooms.Checked;
        }

        /// <summary>
        /// Also hooked to the checkboxes' Enter event, so keyboard focus highlights them like
        /// hovering does.
        /// </summary>
        private void cbShowFilters_MouseEnter(object sender, EventArgs e)
        {
            (sender as Control).ForeColor = SystemColors.ControlText;
        }

        /// <summary>
        /// Also hooked to Leave, returning the checkbox to the gray idle colour.
        /// </summary>
        private void cbShowFilters_MouseLeave(object sender, EventArgs e)
        {
            (sender as Control).ForeColor = Color.Gray;
        }

        public int GetSelectedIndex()
        {
            return this.lvContentList.SelectedIndex;
        }

        /// <summary>
        /// Replaces the selection with the given index, moves focus from the old item to it and
        /// scrolls it into view. An index of -1 only clears the selection.
        /// </summary>
        public void SetSelectedItem(int index)
        {
            this.lvContentList.BeginUpdate();
            this.lvContentList.SelectedIndices.Clear();

            if (index != -1)
            {
                this.lvContentList.SelectedIndices.Add(index);

                if (this.lvContentList.FocusedItem != null)
                {
                    this.lvContentList.FocusedItem.Focused = false;
                }

                this.lvContentList.EndUpdate();

                this.lvContentList.EnsureVisible(index);
                this.lvContentList.Items[index].Focused = true;
            }

            this.lvContentList.EndUpdate();
        }

        public void UpdateFilters()
        {
            // not usage
        }

        #region ILibraryUI Members

        /// <summary>
        /// Explicit ILibraryUI members that forward straight to the inherited Control members.
        /// </summary>
        bool ILibraryUI.Enabled
        {
            get
            {
                return this.Enabled;
            }
            set
            {
                this.Enabled = value;
            }
        }

        bool ILibraryUI.Visible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }

        void ILibraryUI.BringToFront()
        {
            this.BringToFront();
        }
        #endregion

        private void lvContentList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // After any selection change MainForm is told to refresh its selection view, and its
            // item commands are switched off.
            this.MainForm.InvalidateItemSelection();
            this.MainForm.ToggleItemCommandsEnabled(false);
        }
    }
}
