/*
 * Holds the state behind a tray content list: the loaded and displayed item lists, the recent item
 * ids, per-item images, the current selection and the filter settings. Every collection is created
 * empty on first read through its property. The selection is stored either as an index into the
 * displayed list or as an item whose index is found later. Each change to it raises both selection
 * events. Icons are loaded once on first request and reused after that.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Sims4.UserData;

namespace Sims4TrayImporter.Controls
{
    class ContentListCommonCache
    {
        List<TrayItem> loadedItemCache;
        public List<TrayItem> LoadedItemCache { get { return loadedItemCache ?? (loadedItemCache = new List<TrayItem>(64)); } set { loadedItemCache = value; } }

        List<TrayItem> displayedItemCache;
        public List<TrayItem> DisplayedItemCache { get { return displayedItemCache ?? (displayedItemCache = new List<TrayItem>(64)); } set { displayedItemCache = value; } }

        List<ulong> recentItems;
        public List<ulong> RecentItems { get { return recentItems ?? (recentItems = new List<ulong>()); } set { recentItems = value; } }

        /// <summary>
        /// Counts the displayed list when it exists and otherwise the loaded list. It reads the
        /// fields directly, so it returns 0 without creating either list.
        /// </summary>
        public int VisibleCount
        {
            get
            {
                var visibleItems = displayedItemCache ?? loadedItemCache;
                if (visibleItems == null)
                    return 0;
                return visibleItems.Count;
            }
        }

        public int Count
        {
            get
            {
                if (loadedItemCache == null)
                    return 0;
                return loadedItemCache.Count;
            }
        }

        Dictionary<TrayItem, Image> contentImageCache;
        public Dictionary<TrayItem, Image> ItemImageCache { get { return contentImageCache ?? (contentImageCache = new Dictionary<TrayItem, Image>(64)); } set { contentImageCache = value; } }

        TrayItem _selectedItem = null;
        /// <summary>
        /// Selection invariant: when an item is selected by reference, _selectedIndex is null and
        /// _selectedItem is set. When selected by index, _selectedItem is null. -1 with a null item
        /// means nothing is selected.
        /// </summary>
        int? _selectedIndex = -1;

        public int SelectedIndex
        {
            get
            {
                // A known index is returned as is. A null index means an item was selected by
                // reference, and its position is resolved below.
                if (_selectedIndex.HasValue) return _selectedIndex.Value;
                if (displayedItemCache == null || _selectedItem == null) return -1;

                // IndexOf gives -1 if the item is not in the displayed list. That result is cached
                // too, so a later change to the list is not reflected until the selection changes.
                int index = displayedItemCache.IndexOf(_selectedItem);
                _selectedIndex = index;
                return index;
            }
            set
            {
                // Any value below -1 is treated as "no selection", so -5 is stored as -1.
                if (value < -1) value = -1;
                // This compares an int with an int?, so it is always true while an item is
                // selected by reference (null index). Switching to index mode then always raises
                // the events.
                if (value != _selectedIndex)
                {
                    _selectedIndex = value;
                    _selectedItem = null;
                    OnSelectedIndexChanged(EventArgs.Empty);
                    OnSelectedItemChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Get or Set selected ContentItem.
        /// </summary>
        public TrayItem SelectItem
        {
            get
            {
                // In index mode the item is read from the displayed list at that index. A stale
                // index beyond the list's end throws here.
                if (_selectedItem == null && displayedItemCache != null && _selectedIndex != null && _selectedIndex != -1)
                    return DisplayedItemCache[_selectedIndex.Value];
                else
                    return _selectedItem;
            }
            set
            {
                // The second clause lets null clear an index-only selection. For example, after
                // SelectedIndex = 3 the item is null, and assigning null still resets the index to
                // -1 and raises both events.
                if (!ReferenceEquals(value, _selectedItem) || (_selectedItem == null && _selectedIndex != -1))
                {
                    // A non-null item leaves the index null so that SelectedIndex looks it up
                    // lazily.
                    _selectedIndex = value == null ? -1 : (int?)null;
                    _selectedItem = value;
                    OnSelectedIndexChanged(EventArgs.Empty);
                    OnSelectedItemChanged(EventArgs.Empty);
                }
            }
        }

        public void SetSelectedItem(int itemIndex)
        {
            // -1 clears the selection. Any other value must be a valid position in
            // DisplayedItemCache, or the indexer throws.
            if (itemIndex == -1)
            {
                SelectItem = null;
            }
            else
            {
                SelectItem = DisplayedItemCache[itemIndex];
            }
        }

        public void SetSelection(TrayItem item)
        {
            SelectItem = item;
        }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedItemChanged;

        protected void OnSelectedIndexChanged(EventArgs e)
        {
            if (SelectedIndexChanged != null) SelectedIndexChanged(this, e);
        }

        protected void OnSelectedItemChanged(EventArgs e)
        {
            if (SelectedItemChanged != null) SelectedItemChanged(this, e);
        }

        public Image GetContentImage(ContentImage contentImage)
        {
            switch (contentImage)
            {
                case ContentImage.TypeHH:
                case ContentImage.TypeBP:
                case ContentImage.TypeRO:
                case ContentImage.TypeALL:
                    {
                        // The four type icons are read together on the first request for any of
                        // them. Once the array exists, it is not reloaded.
                        if (itemTypeImageCache == null)
                        {
                            try
                            {
                                // The array has five slots and is indexed by the enum's integer
                                // value. Slots 1 to 4 are filled below and slot 0 stays null.
                                itemTypeImageCache = new Image[5];

                                Stream[] streams = Utility.GetManifestResources("Images", new string[]
                                {
                                    "icons3_household_gray.png",
                                    "icons3_blueprint2_gray.png",
                                    "icons3_room4_gray.png",
                                    "icons3_all_gray.png"
                                });

                                itemTypeImageCache[1] = Image.FromStream(streams[0]);
                                itemTypeImageCache[2] = Image.FromStream(streams[1]);
                                itemTypeImageCache[3] = Image.FromStream(streams[2]);
                                // If any resource fails to load, the exception is swallowed. The
                                // remaining slots stay null and that null is returned, with no
                                // retry because the array already exists.
                                itemTypeImageCache[4] = Image.FromStream(streams[3]);
                            }
                            catch { }
                        }

                        return itemTypeImageCache[(int)contentImage];
                    }

                case ContentImage.ModdedContent:
                case ContentImage.ModdedImage:
                    if (image_cc_cached == null)
                    {
                        image_cc_cached = new Image[] { Sims4TrayImporter.Properties.Resources.icon4_gray_cc, Sims4TrayImporter.Properties.Resources.icon4_gray_ccpic };
                    }
                    // Subtracting 5 maps the two modded cases onto slots 0 and 1. This depends on
                    // those enum members having the values 5 and 6, in the order listed.
                    return image_cc_cached[(int)contentImage - 5];
                case ContentImage.Featured:
                    if (image_featuredstuffs_cached == null)
                    {
                        image_featuredstuffs_cached = Sims4TrayImporter.Properties.Resources.icon4_green_featured;
                    }
                    return image_featuredstuffs_cached;
                default:
                    return null;
            }
        }
        Image[] image_cc_cached;
        Image image_featuredstuffs_cached;

        Image[] itemTypeImageCache;

        #region Filter-related

        ContentFilterOptions filterOptions;

        /// <summary>
        /// Created on first access, so FilterOptions is never null for callers such as
        /// ModifiedByViewMode.
        /// </summary>
        public ContentFilterOptions FilterOptions
        {
            get
            {
                if (filterOptions == null)
                    filterOptions = new ContentFilterOptions();

                return filterOptions;
            }
        }

        public ContentListViewMode ModifiedByViewMode
        {
            get { return FilterOptions.ModifiedByViewMode; }
            set { FilterOptions.ModifiedByViewMode = value; }
        }

        #endregion
    }

    class ContentFilterOptions
    {
        string searchText;
        public string SearchText { get { return searchText; } set { searchText = value; } }

        string userName;
        public string UserName
        {
            get
            {
                // While no name has been set, each read falls back to the stored UserName setting
                // if it is not blank. A blank setting keeps the result null.
                if (userName == null)
                {
                    var username = Sims4TrayImporter.Properties.Settings.Default.UserName;
                    if (!string.IsNullOrWhiteSpace(username))
                        userName = username;
                }
                return userName;
            }
            set
            {
                // Blank or whitespace-only input is normalised to null. The normalised value is
                // also written back to the application settings object.
                if (string.IsNullOrWhiteSpace(value))
                    userName = null;
                else
                    userName = value;

                Sims4TrayImporter.Properties.Settings.Default.UserName = userName;
            }
        }

        UserNameOption userNameOption;
        public UserNameOption UserNameOption { get { return userNameOption; } set { userNameOption = value; } }

        /// <summary>
        /// The flags for the household, blueprint and room types, in that order, are all shown by
        /// default.
        /// </summary>
        bool[] showTypes = new bool[] { true, true, true };

        public bool ShowHHType
        {
            get { return showTypes[0]; }
            set { showTypes[0] = value; }
        }

        public bool ShowBPType
        {
            get { return showTypes[1]; }
            set { showTypes[1] = value; }
        }

        public bool ShowROType
        {
            get { return showTypes[2]; }
            set { showTypes[2] = value; }
        }

        public bool ShowALLTypes
        {
            // True only when all three type flags are on.
            get { return showTypes[0] && showTypes[1] && showTypes[2]; }
        }

        ContentListViewMode modifiedByViewMode;
        public ContentListViewMode ModifiedByViewMode
        {
            get { return modifiedByViewMode; }
            set { modifiedByViewMode = value; }
        }
    }
}
