/*
 * Shows the custom content that a selected tray item uses, in a grouped and sortable WinForms list
 * with a preview pane and a second list of stored creator details. Setting SelectedItem runs
 * LoadFiles and then LoadContent. CCTracker2 finds the resource references, GroupItems sorts them
 * into named buckets and flags duplicates, and CreateItem, CreateItems and CreateSubItems build
 * CCItem nodes in a CCList whose ListViewItems fill lvFileList. Selecting a row loads a name,
 * description, thumbnail and price from the package files through LoadItemInfo and its three
 * type-specific loaders. The second list copies the rows of lvFileList outside the Originals,
 * Packs - Missing and Internals groups, and takes names, creators and homepages from an XML store
 * that the edit dialog updates. ToggleView swaps the two lists and carries over group collapse
 * state and scroll position.
 */
using DRASANEX.Sims4.Network.ResourceKeys;

using Sims4.GameData;
using Sims4.GameData.PackageHelper;
using Sims4.GameData.Resources;
using Sims4.GameInfos;
using Sims4.UserData;
using Sims4.UserData.Simulation;

using Sims4TrayImporter.Dialogs;
using Sims4TrayImporter.Helpers;
using Sims4TrayImporter.Standard;
using Sims4TrayImporter.Themes;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

using SeldaZa.ComponentModel;
using SeldaZa.IO;
using SeldaZa.IOShell;
using SeldaZa.Utils;
using SeldaZa.Windows.Forms;

using RTBMenu = SeldaZa.Utils.RTBContextMenuGenerator;

namespace Sims4TrayImporter.Controls
{
    /// <summary>
    /// A UserControl that implements IUpdateLocale, so its column, label and menu texts can be
    /// refreshed from StringsLocale. Most of the state below is rebuilt whenever SelectedItem
    /// changes to a different tray item.
    /// </summary>
    public class CCFileView : UserControl, IUpdateLocale
    {
        /// <summary>
        /// Base of the Win32 list-view messages. LVM_SCROLL, at LVM_FIRST + 20, is the message
        /// SetScrollInfos sends to scroll a list by a vertical amount.
        /// </summary>
        public const int LVM_FIRST = 0x1000;
        public const int LVM_SCROLL = LVM_FIRST + 20;

        /// <summary>
        /// Backing field of SelectedItem. Assigning a different instance through the property is
        /// what triggers a reload.
        /// </summary>
        private TrayItem _trayitem;
        /// <summary>
        /// Distinct package paths found for the current item. Both context menu popups disable
        /// their items when this is null or empty.
        /// </summary>
        private List<string> _filenames;


        private List<ResourceKeyRef> cc_items;
        /// <summary>
        /// Column index of the last header sort, or -1 before any header click. A second click on
        /// the same column flips that column's stored direction.
        /// </summary>
        private int sortedColumn = -1;

        //各CC情報
        private CCItemInfo store_item;

        /// <summary>
        /// Hashtable from ResourceKeyRef to CCItemInfo, read from the XML store. LoadCCInfos fills
        /// it, EditCCInfos fills it when it is still null, and a saved edit updates it in place.
        /// </summary>
        private Hashtable store_itemsNEW;

        // フィールド
        private bool STATE_isStateImageListSet;
        /// <summary>
        /// False after every reload or sort. LoadCCInfos sets it, so ToggleView rebuilds the info
        /// list only when lvFileList has changed since the last build.
        /// </summary>
        private bool STATE_isInfoListLoaded;


        /// <summary>
        /// Wraps lvFileList. Its SelectionChanged event, not the list's own SelectedIndexChanged,
        /// loads the preview for the first selected row.
        /// </summary>
        private ListViewDelaySelection lvFileListDelaySelection;

        /// <summary>
        /// Same wrapper for lvCCInfoList. Its handler maps the selected index onto the lvFileList
        /// row at that index.
        /// </summary>
        private ListViewDelaySelection lvCCInfoListDelaySelection;

        /// <summary>
        /// Localized size unit names from StringsLocale.SizeFormats split on '|', passed to
        /// FileSizeConverter. LoadContent sets them, and CreateSubItems sets them if they are still
        /// null.
        /// </summary>
        private string[] sizeFormats;

        /// <summary>
        /// Mods folder path with a trailing separator, so that the prefix test in SetItemColors
        /// does not treat a sibling folder such as ...\Mods2 as lying inside ...\Mods.
        /// </summary>
        private string userModDir;

        /// <summary>
        /// Maps a part instance id to its BodyType, used to append the body type to CAS part type
        /// labels. It keeps the last map ReadBodyTypes built until ReadBodyTypes runs again.
        /// </summary>
        private Dictionary<ulong, BodyType> bodyTypes;

        /// <summary>
        /// Tree of CCGroup and CCItem nodes for the current item. Header sorting reorders it, and
        /// LoadViews rebuilds lvFileList from it.
        /// </summary>
        private CCList cc_list;

        /// <summary>
        /// Documents folder without a trailing separator, read once by GetShortDocumentsPath and
        /// then reused.
        /// </summary>
        private string docPath;

        /// <summary>
        /// Last direction chosen for each column index, so that returning to a column resumes that
        /// column's direction.
        /// </summary>
        private Dictionary<int, ListSortDirection> sortedColumns;

        /// <summary>
        /// Sort order chosen by the last successful header click.
        /// </summary>
        private CCList.SortItemOrder sortOrder;

        /// <summary>
        /// Item last passed to LoadItemInfo. It lets LoadItemInfo skip repeats and keep the preview
        /// when moving between file rows, and it gates the image viewer.
        /// </summary>
        private CCItem prevSelectedItem;

        /// <summary>
        /// True only when imageBox1 holds a real preview rather than the stop placeholder, so
        /// ImageBox1_Click ignores the placeholder.
        /// </summary>
        private bool STATE_hasPreviewImage;

        /// <summary>
        /// Parsed XML store and the file write time it was read at. OpenStore returns this element
        /// until the file's write time changes.
        /// </summary>
        private XElement ccinfo_store_cached;
        private DateTime ccinfo_store_timestamp;

        /// <summary>
        /// Designer container holding the image lists and the tooltip. Dispose releases it together
        /// with the control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Main list with one row per package file, resource or embedded image, grouped by CCGroup.
        /// Its StateImageList is imDots and its SmallImageList is filelistSizeFixer.
        /// </summary>
        private SeldaZa.Windows.Forms.ListViewAeroNew lvFileList;
        private System.Windows.Forms.ColumnHeader colFileName;
        private System.Windows.Forms.ColumnHeader colFileLocation;
        private System.Windows.Forms.ColumnHeader colFileType;
        private LinkLabelv3 linkHereIsFiles;
        private System.Windows.Forms.Label lbPreview;
        /// <summary>
        /// A one-pixel-wide image list used only as SmallImageList. Its image height sets the row
        /// height of both lists.
        /// </summary>
        private System.Windows.Forms.ImageList filelistSizeFixer;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem miBrowseFiles;
        private System.Windows.Forms.MenuItem miDecodeFilesSep;
        private System.Windows.Forms.MenuItem miDecodeFiles;
        private System.Windows.Forms.MenuItem miSaveImageAs;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private SeldaZa.Windows.Forms.SelectFolderDialog selectFolderDialog1;
        private System.Windows.Forms.ColumnHeader colFileInstance;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem miGoogleThis;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem miCopyPath;
        private System.Windows.Forms.MenuItem miCopyName;
        private System.Windows.Forms.MenuItem miExportToList;
        private System.Windows.Forms.MenuItem miCCInfo;
        private System.Windows.Forms.MenuItem miGotoCCHomePage;
        private System.Windows.Forms.MenuItem menuItem7;
        private System.Windows.Forms.MenuItem miEditCCInfo;
        /// <summary>
        /// Hosts both lists docked to fill. ToggleView keeps exactly one of them visible.
        /// </summary>
        private System.Windows.Forms.Panel listHost;
        /// <summary>
        /// Name, creator and homepage list. The designer hides it, and ToggleView shows it.
        /// </summary>
        private SeldaZa.Windows.Forms.ListViewAeroNew lvCCInfoList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.LinkLabel linkDetails;
        private System.Windows.Forms.ContextMenu contextMenu2;
        private System.Windows.Forms.MenuItem miDetailsHomepage;
        private System.Windows.Forms.MenuItem miDetailsCopy;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.MenuItem miDetailsEdit;
        private System.Windows.Forms.Label lbFileTypeTitle;
        private System.Windows.Forms.Label lbFileType;
        private System.Windows.Forms.Label lbDesc;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label lbPrice;
        private ImageBox imageBox2;
        private ImageBox imageBox1;
        private System.Windows.Forms.TableLayoutPanel layoutPreview;
        private LinkLabelv3 linkSettings;
        private System.Windows.Forms.TableLayoutPanel layoutHeader;
        private System.Windows.Forms.ContextMenu contextMenuSettings;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem miResetCCFolders;
        private System.Windows.Forms.MenuItem miAddCCFolders;
        private System.Windows.Forms.MenuItem miEnableCCFolders;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ColumnHeader colFileSize;
        /// <summary>
        /// Dot images drawn by CreateStateImages. Every StateImageIndex from 2 to 8 set in this
        /// class indexes into this list.
        /// </summary>
        private System.Windows.Forms.ImageList imDots;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.RichTextBox tbDesc;
        private System.Windows.Forms.TableLayoutPanel layoutSwatches;
        private System.Windows.Forms.TableLayoutPanel layoutFooter;

        /// <summary>
        /// Builds the designer controls, then sets up what the designer does not: a bold type
        /// title, the two list menus, the delayed selection handlers, the check state of the
        /// custom-folder item and the description box menu.
        /// </summary>
        public CCFileView()
        {
            InitializeComponent();

            var f = lbFileTypeTitle.Font;
            // The new Font is derived from the label's font, so Bold is added while the label's
            // other style flags are kept.
            var fb = new Font(lbFileTypeTitle.Font, lbFileTypeTitle.Font.Style | FontStyle.Bold);
            lbFileTypeTitle.Font = fb;

            // The file menu goes on lvFileList and the store menu on lvCCInfoList, so each list
            // offers only its own actions.
            lvFileList.ContextMenu = contextMenu1;
            lvCCInfoList.ContextMenu = contextMenu2;

            this.lvFileListDelaySelection = new ListViewDelaySelection(this.lvFileList);
            // This handler, not SelectedIndexChanged, drives the preview for the file list.
            this.lvFileListDelaySelection.SelectionChanged += lvFileListDelaySelection_SelectionChanged;

            this.lvCCInfoListDelaySelection = new ListViewDelaySelection(this.lvCCInfoList);
            this.lvCCInfoListDelaySelection.SelectionChanged += lvCCInfoListDelaySelection_SelectionChanged;

            // Reflects the saved setting at construction. contextMenuSettings_Popup refreshes the
            // check mark each time the settings menu opens.
            miEnableCCFolders.Checked = Sims4TrayImporter.Properties.Settings.Default.CustomSearchEnabled;

            // Gives the read-only description box a Cut, Copy and Paste menu whose labels come
            // from StringsLocale.RTB_menu split on '|'.
            RTBMenu.GenerateSystem(tbDesc, SeldaZa.Utils.RTBContextMenuCommands.Cut | SeldaZa.Utils.RTBContextMenuCommands.Copy | SeldaZa.Utils.RTBContextMenuCommands.Paste, SeldaZa.Utils.RTBContextMenuOptions.None, Sims4TrayImporter.StringsLocale.RTB_menu.Split('|'));
        }

        //--------
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TrayItem SelectedItem
        {
            get
            {
                return this._trayitem;
            }
            // Reloads only when a different instance is assigned, so assigning the same item keeps
            // the list, the sort and the preview.
            set
            {
                if (value != this._trayitem)
                {
                    this._trayitem = value;

                    if (value != null)
                    {

                        // The state dots are drawn once, on the first non-null item. Later font
                        // changes redraw them through lvFileList_FontChanged.
                        if (!STATE_isStateImageListSet)
                        {
                            this.CreateStateImages();
                        }
                    }

                    // Also runs for null. That clears the preview but leaves the list rows in
                    // place, because LoadContent rebuilds only when an item is set.
                    this.LoadFiles();
                }
            }
        }

        /// <summary>
        /// Paths of the package files found for the current item, as a read-only view. An empty
        /// list is created on the first read if none has been loaded. Each reload assigns a new
        /// list, so a collection read earlier keeps the old paths.
        /// </summary>
        public ReadOnlyCollection<string> FileNames
        {
            get
            {
                if (this._filenames == null)
                {
                    this._filenames = new List<string>();
                }
                return this._filenames.AsReadOnly();
            }
        }

        /// <summary>
        /// Double-clicking a row or pressing Enter opens the folders of the selected files and
        /// selects the files in them.
        /// </summary>
        private void lvFileList_ItemActivate(object sender, EventArgs e)
        {
            if (lvFileList.FocusedItem != null)
            {
                BrowseFiles(false);
            }
        }

        private void lvFileList_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void lvFileListDelaySelection_SelectionChanged(object sender, EventArgs e)
        {
            // Only the first selected row feeds the preview. No selection, or a row without a
            // CCItem tag, clears it.
            if (lvFileList.SelectedIndices.Count > 0)
            {
                var ii = lvFileList.SelectedItems[0];
                if (ii.Tag is CCItem item)
                {
                    LoadItemInfo(item);
                    return;
                }
            }
            ResetItemInfo();
        }

        /// <summary>
        /// Sorts references into seven named buckets. Each bucket maps a file location to the
        /// references from that file, and duplicates are marked along the way. The order of
        /// cc_items matters: dul keeps a key's first occurrence, and each reference is placed when
        /// it is read. Trace: X with origin Common goes to Originals. A later X from a non-Custom,
        /// non-None origin before Common gets the first X as Parent and goes to Mods - Overrides.
        /// </summary>
        private Dictionary<string, Dictionary<string, List<ResourceKeyRef>>> GroupItems(IEnumerable<ResourceKeyRef> cc_items)
        {
            // The bucket names match the CCGroup names that LoadContentFiles looks up. All seven
            // buckets are returned even when empty, and the caller skips the empty ones.
            var group_mods = new Dictionary<string, Dictionary<string, List<ResourceKeyRef>>>
            {
                { "Mods - Matched", new Dictionary<string, List<ResourceKeyRef>>() },
                { "Mods - Overrides", new Dictionary<string, List<ResourceKeyRef>>() },
                { "Mods - Missing", new Dictionary<string, List<ResourceKeyRef>>() },
                { "Custom Paths", new Dictionary<string, List<ResourceKeyRef>>() },
                { "Internals", new Dictionary<string, List<ResourceKeyRef>>() },
                { "Packs - Missing", new Dictionary<string, List<ResourceKeyRef>>() },
                { "Originals", new Dictionary<string, List<ResourceKeyRef>>() },
            };

            // First reference seen for each ResourceKey. A later reference with the same key is
            // compared against this one.
            var dul = new Dictionary<ResourceKey, ResourceKeyRef>(10);
            foreach (var cc_item in cc_items)
            {
                // A repeated key marks both copies as duplicates. When the first copy's origin is
                // FolderOrigin.Common or later, the new copy gets it as Parent. When the new copy is
                // at Common or later and its origin differs, the first copy gets the new one as
                // Parent instead.
                if (dul.TryGetValue(cc_item.Key, out var kr))
                {
                    cc_item.IsDuplicate = true;
                    kr.IsDuplicate = true;
                    if (kr.Origin >= FolderOrigin.Common)
                    {
                        cc_item.Parent = kr;
                    }

                    if (cc_item.Origin >= FolderOrigin.Common && kr.Origin != cc_item.Origin)
                    {
                        kr.Parent = cc_item; //<-- wpf版とは違い、matched 側にparent(overide)を持たせてみる。
                    }
                }
                else
                {
                    dul[cc_item.Key] = cc_item;
                }

                Dictionary<string, List<ResourceKeyRef>> group;

                // An empty or whitespace location marks a file that was not found. With any origin
                // except Deltas, such a reference goes to Mods - Missing. A Deltas reference with
                // no location is judged by the branches below, and the final switch puts it in
                // Packs - Missing unless it has a Parent and an origin before Common.
                var loc = cc_item.Location;
                var origin = cc_item.Origin;
                if (string.IsNullOrWhiteSpace(loc) && origin != FolderOrigin.Deltas)
                {
                    group = origin switch
                    {
                        FolderOrigin.Deltas => group_mods["Packs - Missing"],
                        _ => group_mods["Mods - Missing"],
                    };
                }
                else if (origin == FolderOrigin.Custom)
                {
                    // Custom and None are tested before the override branch, so a duplicate
                    // from these folders is listed under custom paths, never as an override.
                    group = group_mods["Custom Paths"];
                }
                else if (origin == FolderOrigin.None)
                {
                    group = group_mods["Custom Paths"];
                }
                else if (cc_item.Parent != null && cc_item.Origin < FolderOrigin.Common)
                {//<-- wpf版とは違い、matched 側にparent(overide)を持たせてみる。
                    // Reached only by a later copy whose origin is before Common and whose first
                    // copy is at Common or later. A Parent given to a first copy afterwards does not
                    // move that copy, because its group was already chosen on its own pass.
                    group = group_mods["Mods - Overrides"];
                }
                else
                {
                    // Remaining references go by origin: Deltas to Packs - Missing, Common and
                    // Packs to Originals, and any other origin to Mods - Matched. A later
                    // duplicate whose own origin is at Common or later also ends up here.
                    group = origin switch
                    {
                        FolderOrigin.Deltas => group_mods["Packs - Missing"],
                        FolderOrigin.Common => group_mods["Originals"],
                        FolderOrigin.Packs => group_mods["Originals"],
                        _ => group_mods["Mods - Matched"],
                    };
                }

                // A null location is filed under the empty-string key because Dictionary keys
                // cannot be null. One list per location keeps all resources read from a file
                // together.
                var key = loc ?? "";
                if (!group.TryGetValue(key, out var list))
                {
                    group[key] = list = new List<ResourceKeyRef>(1);
                }
                list.Add(cc_item);
            }
            return group_mods;
        }

        /// <summary>
        /// Marks the info list as stale before reloading, so the next ToggleView rebuilds it from
        /// the new rows.
        /// </summary>
        private void LoadFiles()
        {
            STATE_isInfoListLoaded = false;
            LoadContent();
        }

        /// <summary>
        /// Builds a map from part id to BodyType from two sources: the outfits of each sim in
        /// household data, and the outfits stored on blueprint or room lot objects whose
        /// ObjectDefGuid64 is in a fixed list. A later outfit overwrites an earlier entry for the
        /// same id. Each source has its own try block, so a failure keeps whatever was read before
        /// it. The map is stored in bodyTypes and also returned.
        /// </summary>
        private Dictionary<ulong, BodyType> ReadBodyTypes(TrayItem trayItem)
        {
            var dic = new Dictionary<ulong, BodyType>(20);

            var tray_all = TrayContentFileAll.FromTrayItem(trayItem);
            if (tray_all.HhContent != null)
            {
                try
                {
                    foreach (var sim_data in tray_all.HhContent.HhMetadata.FamilyAccount.Sim)
                    {
                        foreach (var outfit_data in sim_data.Outfits.Outfits)
                        {
                            var ids = outfit_data.Parts.Ids;
                            var count = ids.Length;
                            for (var i = 0; i < count; i++)
                            {
                                // Parts.Ids and BodyTypesList.BodyTypes are read as parallel
                                // arrays: entry i of BodyTypes becomes the body type of part i.
                                // The enum value is cast through int.
                                dic[outfit_data.Parts.Ids[i]] = (BodyType)(int)outfit_data.BodyTypesList.BodyTypes[i];
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            var mc = trayItem.Metadata.MannequinCount;
            // The lot object pass runs only when the item's metadata reports at least one
            // mannequin.
            if (mc > 0)
            {
                try
                {
                    // Fixed object definition ids. Only lot objects whose ObjectDefGuid64 is one
                    // of these are deserialized below.
                    var mann_ids = new List<ulong>()
                        {
                        0x000115CC, 0x000115CE, 0x00012804, 0x00012805, 0x0001280D, 0x0001280E,
                        0x00012816, 0x00012819, 0x0001281E, 0x0001281F, 0x0001317D, 0x00013190,
                        };

                    var mannequin_list = new List<DRASANEX.Sims4.Network.LotTemplatePB.LotObject>();

                    // Blueprint data and room data each have their own try block, so a failure in
                    // one does not stop the other from contributing objects.
                    if (tray_all.BpContent != null)
                    {
                        try
                        {
                            var im = tray_all.BpContent.BpMetadata.LotObjectList;
                            mannequin_list.AddRange(im.LotObjects.Where(k => mann_ids.Contains(k.ObjectDefGuid64)));
                        }
                        catch (Exception)
                        {
                        }
                    }
                    if (tray_all.RoContent != null)
                    {
                        try
                        {
                            var im = tray_all.RoContent.RoMetadata.LotObjectList;
                            mannequin_list.AddRange(im.LotObjects.Where(k => mann_ids.Contains(k.ObjectDefGuid64)));
                        }
                        catch (Exception)
                        {
                        }
                    }
                    if (mannequin_list.Count > 0)
                    {
                        foreach (var mannequin_object in mannequin_list)
                        {
                            // Each matched object's attribute blob is deserialized into
                            // persistence data. Only entries that carry a mannequin component with
                            // SimInfoData add outfits.
                            var data = new DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistenceMaster();
                            data.Deserialize(mannequin_object.Attributes);
                            foreach (var item in data.Data)
                            {
                                if (item.PersistableData_PersistableMannequinComponent != null && item.PersistableData_PersistableMannequinComponent.SimInfoData != null)
                                {
                                    foreach (var outfit_data in item.PersistableData_PersistableMannequinComponent.SimInfoData.Outfits.Outfits)
                                    {
                                        var ids = outfit_data.Parts.Ids;
                                        var count = ids.Length;
                                        for (int i = 0; i < count; i++)
                                        {
                                            dic[outfit_data.Parts.Ids[i]] = (BodyType)(int)outfit_data.BodyTypesList.BodyTypes[i];
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            // Assigns the new map to the field and returns that same map.
            return bodyTypes = dic;
        }

        /// <summary>
        /// Builds a row for one file bucket and adds it straight to lvFileList. A file with more
        /// than one resource gets a gray file row. A file with one resource gets a content row that
        /// shows type and instance, is tagged with its ResourceKeyRef and is colored by
        /// SetItemColors. Returns null and adds nothing when file is empty or yields no file name.
        /// </summary>
        private ListViewItem CreateItem(string file, List<ResourceKeyRef> keyRefs, ListViewGroup lvGroup)
        {
            string name;
            string locat;
            string size;

            if (!string.IsNullOrWhiteSpace(file))
            {
                name = Path.GetFileNameWithoutExtension(file);
                locat = Path.GetDirectoryName(file);
                try
                {
                    // The size is formatted with the localized units. Any failure reading the
                    // file, such as the file not existing, shows "--" instead.
                    var filei = new FileInfo(file);
                    size = FileSizeConverter.ToString(filei.Length, FileSizeConverter.ByteUnit.KB_1, FileSizeConverterOptions.OmitFractionSmall | FileSizeConverterOptions.UnitSeparator, sizeFormats);
                }
                catch
                {
                    size = "--";
                }
            }
            else
            {
                name = "";
                locat = "";
                size = "--";
            }

            ListViewItem item;

            if (!string.IsNullOrWhiteSpace(name))
            {
                if (keyRefs.Count > 1)
                {
                    // The location column shows the containing folder's name followed by its
                    // parent path in parentheses. For example, ...\Mods\Hair\a.package shows Hair
                    // (...\Mods).
                    item = new ListViewItem(new[] { name, !string.IsNullOrWhiteSpace(locat) ? $"{Path.GetFileName(locat)} ({Path.GetDirectoryName(locat)})" : "", "", "", size }, lvGroup) { Name = file, UseItemStyleForSubItems = false };
                    item.SubItems[1].ForeColor = SystemColors.GrayText;
                    item.SubItems[2].ForeColor = SystemColors.GrayText;
                    item.SubItems[3].ForeColor = SystemColors.GrayText;
                    item.SubItems[4].ForeColor = SystemColors.GrayText;

                    // A duplicate whose Parent is null or has an origin before Common gets dot 3.
                    // Any other row takes the dot for its group name, and an unknown group name
                    // keeps the current index.
                    if (keyRefs[0].IsDuplicate && (keyRefs[0].Parent == null || keyRefs[0].Parent.Origin < FolderOrigin.Common))
                    { //<<-- wpf版とは違い、matched 側にparentを持たせてみる。
                        item.StateImageIndex = 3;
                    }
                    else
                    {
                        item.StateImageIndex = item.Group.Name switch
                        {
                            "Mods - Matched" => 6,
                            "Mods - Overrides" => 4,
                            "Mods - Missing" => 2,
                            "Custom Paths" => 5,
                            "Packs - Missing" => 7,
                            "Originals" => 8,
                            _ => item.StateImageIndex,
                        };
                    }

                    lvFileList.Items.Add(item);
                }
                else
                {
                    string type;
                    var kr = keyRefs[0];
                    // Type 0xFFFFFFFF shows ???, and a FileTypes name of INVALID becomes ???
                    // padded with spaces. The Trim on the whole label later removes any spaces at
                    // its ends.
                    if (kr.Key.Type != 0xFFFFFFFF)
                    {
                        type = FileTypes.GetName(kr.Key.Type);
                    }
                    else
                    {
                        type = "???";
                    }
                    if (type == "INVALID")
                    {
                        type = " ??? ";
                    }

                    // ID check
                    if (kr.Key.Type == (uint)CommonFileTypes.CASPART)
                    {
                        if (bodyTypes != null && bodyTypes.TryGetValue(kr.Key.Instance, out var bt))
                        {
                            type += $"/{bt.ToString().Replace("_", "")}";
                        }
                    }

                    // The columns are name, location, type with its 8-digit hex id, 16-digit hex
                    // instance, and size. The row's Name holds the resource location.
                    item = new ListViewItem(new[] { name, !string.IsNullOrWhiteSpace(locat) ? $"{Path.GetFileName(locat)} ({Path.GetDirectoryName(locat)})" : "", $"{type} (0x{kr.Key.Type:X8})".Trim(), $"0x{kr.Key.Instance:X16}", size }, lvGroup)
                    {
                        Name = kr.Location,
                        Checked = true,
                        Tag = kr,
                        UseItemStyleForSubItems = false,
                    };
                    // SetItemColors is called without a parent row here. The dot it sets is then
                    // replaced by the dot chosen just below.
                    SetItemColors(item, kr, null, false);
                    if (keyRefs[0].IsDuplicate && (keyRefs[0].Parent == null || keyRefs[0].Parent.Origin < FolderOrigin.Common))
                    { //<<-- wpf版とは違い、matched 側にparentを持たせてみる。
                        item.StateImageIndex = 3;
                    }
                    else
                    {
                        item.StateImageIndex = item.Group.Name switch
                        {
                            "Mods - Matched" => 6,
                            "Mods - Overrides" => 4,
                            "Mods - Missing" => 2,
                            "Custom Paths" => 5,
                            "Packs - Missing" => 7,
                            "Originals" => 8,
                            _ => item.StateImageIndex,
                        };
                    }
                    lvFileList.Items.Add(item);

                    LoadSubItems(kr, item, lvGroup);
                }
            }
            else
            {
                return null;
            }
            return item;
        }

        /// <summary>
        /// Adds one row per resource, under an optional file row. The name column shows the
        /// instance in hex, location and size stay empty, and rows under a file row are indented by
        /// 14. Passing lvFile to SetItemColors with the check flag copies each child's name color
        /// onto the file row and resets the child's dot to 8 before the duplicate rule runs.
        /// </summary>
        private void CreateItems(List<ResourceKeyRef> keyRefs, ListViewItem lvFile, ListViewGroup lvGroup)
        {

            foreach (var kr in keyRefs)
            {
                var type = FileTypes.GetName(kr.Key.Type);
                if (type == "INVALID")
                {
                    type = " ??? ";
                }

                // ID check
                if (kr.Key.Type == (uint)CommonFileTypes.CASPART)
                {
                    if (bodyTypes != null && bodyTypes.TryGetValue(kr.Key.Instance, out var bt))
                    {
                        type += $"/{bt.ToString().Replace("_", "")}";
                    }
                }

                var item = new ListViewItem(new[] { $"0x{kr.Key.Instance:X16}", "", $"{type} (0x{kr.Key.Type:X8})".Trim(), $"0x{kr.Key.Instance:X16}", "" }, lvGroup)
                {
                    Checked = true,
                    Tag = kr,
                    UseItemStyleForSubItems = false,
                };
                if (lvFile != null)
                {
                    item.IndentCount = 14;
                }
                SetItemColors(item, kr, lvFile, true);
                lvFileList.Items.Add(item);

                LoadSubItems(kr, item, lvGroup);
            }
        }

        /// <summary>
        /// Chooses the dot, background and name color from the reference's location and origin,
        /// taking the first rule that matches: no location; origin at Common or later; Custom
        /// origin or a path outside userModDir; duplicate. If none matches, the dot stays as the
        /// caller set it. userModDir must already hold the mods path, which LoadContent sets before
        /// any row is built.
        /// </summary>
        private void SetItemColors(ListViewItem lvi, ResourceKeyRef keyRef, ListViewItem lvFile, bool lvFileCheck = true)
        {
            lvi.SubItems[1].ForeColor = Color.DimGray;
            lvi.SubItems[2].ForeColor = Color.DimGray;
            lvi.SubItems[3].ForeColor = Color.DimGray;
            lvi.SubItems[4].ForeColor = Color.DimGray;

            var loc = keyRef.Location;
            var origin = keyRef.Origin;
            // Tests only for null. An empty location passes this test and is then judged by its
            // origin and path below.
            if (loc == null)
            {
                lvi.StateImageIndex = 2;
                lvi.BackColor = Color.MistyRose;
                lvi.SubItems[0].ForeColor = Color.Red;
            }
            else if (origin >= FolderOrigin.Common)
            {
                // Among origins at Common or later, only Deltas is shown red; the rest get dot 8 and
                // a green name.
                if (origin == FolderOrigin.Deltas)
                {
                    lvi.StateImageIndex = 2;
                    lvi.SubItems[0].ForeColor = Color.Red;
                }
                else
                {
                    lvi.StateImageIndex = 8;
                    lvi.SubItems[0].ForeColor = Color.Green;
                }
            }
            else if (keyRef.Origin == FolderOrigin.Custom || !loc.StartsWith(userModDir, StringComparison.InvariantCultureIgnoreCase))
            {
                lvi.StateImageIndex = 5;
                lvi.BackColor = Color.Honeydew;
                lvi.SubItems[0].ForeColor = Color.Green;
            }
            else if (keyRef.IsDuplicate)
            {
                lvi.StateImageIndex = 3;
                lvi.BackColor = Color.WhiteSmoke;
                lvi.SubItems[0].ForeColor = Color.DimGray;
            }
            // With a parent file row, the parent's name color is set to this row's. After several
            // children, the file row therefore shows the last child's color.
            if (lvFile != null)
            {
                // change check
                if (lvFile.SubItems[0].ForeColor != lvi.SubItems[0].ForeColor)
                {
                    lvFile.SubItems[0].ForeColor = lvi.SubItems[0].ForeColor;
                }
                // The reset to 8 runs after the origin rules, so any dot those rules chose for a
                // child row is replaced here.
                if (lvFileCheck)
                    lvi.StateImageIndex = 8;
            }


            // Runs last so it overrides the lvFileCheck reset: a duplicate at Common or later shows
            // dot 4, and any other duplicate shows dot 3.
            if (lvi.StateImageIndex != 3 && keyRef.IsDuplicate)
            {
                if (keyRef.Origin >= FolderOrigin.Common)
                {
                    lvi.StateImageIndex = 4;
                }
                else
                {
                    lvi.StateImageIndex = 3;
                }
            }
        }

        private void LoadSubItems(ResourceKeyRef keyRef, ListViewItem lvi, ListViewGroup lvg)
        { }

        /// <summary>
        /// Rebuilds lvCCInfoList as a row-for-row copy of lvFileList in its current order, skipping
        /// rows in the Packs - Missing, Originals and Internals groups. Each copied row keeps the
        /// background, dot, indent and name color of its source row. Its text comes from the XML
        /// store when an entry exists for the row's reference or its parent's reference. The store
        /// entries for all content references are read once here and kept in store_itemsNEW.
        /// </summary>
        private void LoadCCInfos()
        {
            lvCCInfoList.BeginUpdate();
            lvCCInfoList.Items.Clear();

            // The groups and the shared dot image list are set up on the first call only. Later
            // calls reuse the same four groups.
            if (lvCCInfoList.Groups.Count == 0)
            {
                lvCCInfoList.Groups.Add("Mods - Matched", StringsLocale.CC_Matched);
                lvCCInfoList.Groups.Add("Mods - Overrides", StringsLocale.CC_Overrides);
                lvCCInfoList.Groups.Add("Mods - Missing", StringsLocale.CC_Missing);
                lvCCInfoList.Groups.Add("Custom Paths", StringsLocale.CC_Customs);

                lvCCInfoList.ShowGroups = true;
                lvCCInfoList.StateImageList = lvFileList.StateImageList;
            }

            // Looks up the reference of every content item in one pass. The resulting table also
            // serves the homepage, copy and edit menu items.
            var stores = ReadStoreItemsNEW(
                (from k in this.cc_list.Items
                 where k.IsContent
                 select k.Reference)?.ToArray());
            this.store_itemsNEW = stores;

            foreach (ListViewItem lvi in lvFileList.Items)
            {
                // These groups are never added to lvCCInfoList, so their rows are left out.
                if (lvi.Group.Name == "Packs - Missing" || lvi.Group.Name == "Originals" || lvi.Group.Name == "Internals")
                {
                    continue;
                }

                ListViewItem lvii;
                var ccitem = lvi.Tag as CCItem;
                // A content row uses its own reference and a file row uses its parent's reference.
                // A row with neither just copies the first column's text.
                var cc_reference = (ccitem?.Reference) ?? ccitem.Parent?.Reference;
                if (cc_reference == null)
                {
                    lvii = new ListViewItem(new[] { lvi.SubItems[0].Text, "", "", "" }, lvCCInfoList.Groups[lvi.Group.Name])
                    {
                        Name = lvi.Name,
                        UseItemStyleForSubItems = false,
                        BackColor = lvi.BackColor,
                        StateImageIndex = lvi.StateImageIndex,
                        IndentCount = lvi.IndentCount,
                        Tag = ccitem,
                    };
                    lvii.SubItems[0].ForeColor = lvi.SubItems[0].ForeColor;
                    lvii.SubItems[1].ForeColor = Color.DimGray;
                    lvii.SubItems[2].ForeColor = ControlColors.CommandHot;
                }
                else
                {
                    var ccitemi = stores[cc_reference] as CCItemInfo;
                    if (ccitemi == null)
                    {
                        // Without a store entry, the name column shows the package file name, or
                        // 0x plus the 16-digit instance when the location is null. The row's Name
                        // holds the key text.
                        lvii = new ListViewItem(new[] { Path.GetFileNameWithoutExtension(cc_reference.Location ?? "0x" + cc_reference.Key.Instance.ToString("X16")), "", "", "" }, lvCCInfoList.Groups[lvi.Group.Name])
                        {
                            Name = cc_reference.Key.ToString(),
                            UseItemStyleForSubItems = false,

                            Tag = lvi.Tag,
                            BackColor = lvi.BackColor,
                            StateImageIndex = lvi.StateImageIndex,
                            IndentCount = lvi.IndentCount,
                        };
                        lvii.SubItems[0].ForeColor = lvi.SubItems[0].ForeColor;
                        lvii.SubItems[1].ForeColor = Color.DimGray;
                        lvii.SubItems[2].ForeColor = ControlColors.CommandHot;// Color.FromArgb(255, 0, 120, 215);
                    }
                    else
                    {
                        // With a store entry, the row shows the stored name, the creator and the
                        // first homepage.
                        lvii = new ListViewItem(new[] { ccitemi.Name, ccitemi.Creator, ccitemi.FirstHomepage }, lvCCInfoList.Groups[lvi.Group.Name])
                        {
                            Name = ccitemi.Instance.ToString(),
                            UseItemStyleForSubItems = false,

                            Tag = lvi.Tag,
                            BackColor = lvi.BackColor,
                            StateImageIndex = lvi.StateImageIndex,
                            IndentCount = lvi.IndentCount,
                        };
                        lvii.SubItems[0].ForeColor = lvi.SubItems[0].ForeColor;
                        lvii.SubItems[1].ForeColor = Color.DimGray;
                        lvii.SubItems[2].ForeColor = ControlColors.CommandHot;// Color.FromArgb(255, 0, 120, 215);
                    }
                }
                lvCCInfoList.Items.Add(lvii);
            }

            // Each header gets the group's current row count appended. For example, Mods - Matched
            // with 12 rows reads as its localized title, two spaces and (12).
            foreach (ListViewGroup lvg in lvCCInfoList.Groups)
            {
                switch (lvg.Name)
                {
                    case "Mods - Matched":
                        lvg.Header = StringsLocale.CC_Matched + "  (" + lvg.Items.Count + ")";
                        break;
                    case "Mods - Overrides":
                        lvg.Header = StringsLocale.CC_Overrides + "  (" + lvg.Items.Count + ")";
                        break;
                    case "Mods - Missing":
                        lvg.Header = StringsLocale.CC_Missing + "  (" + lvg.Items.Count + ")";
                        break;
                    case "Custom Paths":
                        lvg.Header = StringsLocale.CC_Customs + "  (" + lvg.Items.Count + ")";
                        break;
                    case "Packs - Missing":
                        lvg.Header = StringsLocale.CC_Packs + "  (" + lvg.Items.Count + ")";
                        break;
                    case "Originals":
                        lvg.Header = StringsLocale.CC_Originals + "  (" + lvg.Items.Count + ")";
                        break;
                }
            }
            // Set here, so ToggleView skips the rebuild until LoadFiles or a header sort clears
            // the flag again.
            STATE_isInfoListLoaded = true;

            // ゲームデータグループを折り畳む
            ListViewExtensions.ListViewGroup_SetGroupCollapsible(lvCCInfoList);
            lvCCInfoList.EndUpdate();
        }

        /// <summary>
        /// Refreshes everything for SelectedItem: clears the preview, reads the size formats and
        /// mods folder, updates the header link, rebuilds the file list, and rebuilds the info list
        /// if it is showing. The column-click and image-click handlers are detached first and
        /// reattached only at the end of a load with an item set, so clicks are not handled while
        /// no item is loaded.
        /// </summary>
        private void LoadContent()
        {
            ResetItemInfo();

            this.lvFileList.ColumnClick -= LvFileList_ColumnClick;
            this.imageBox1.Click -= ImageBox1_Click;

            if (SelectedItem != null)
            {
                this.sizeFormats = StringsLocale.SizeFormats.Split('|');
                this.userModDir = GameInstallation.UserDataModsDir;
                // Example: a mods path ending in Mods gets a separator appended. A path that
                // already ends in / or \ is kept as it is.
                if (!userModDir.EndsWith("\\") && !userModDir.EndsWith("/"))
                {
                    this.userModDir = userModDir + Path.DirectorySeparatorChar;
                }

                FormatLink(true);

                this.LoadContentFiles(this.SelectedItem);

                // When the file list is the one showing, the info list is instead rebuilt later by
                // ToggleView, because LoadFiles cleared the loaded flag.
                if (this.lvCCInfoList.Visible)
                {
                    this.LoadCCInfos();
                }

                this.lvFileList.ColumnClick += LvFileList_ColumnClick;
                this.imageBox1.Click += ImageBox1_Click;
            }
        }

        /// <summary>
        /// Opens the preview in a modal viewer, but only for a content item that has a real preview
        /// rather than the placeholder image.
        /// </summary>
        private void ImageBox1_Click(object sender, EventArgs e)
        {
            if (STATE_hasPreviewImage && imageBox1.Image != null && prevSelectedItem != null && prevSelectedItem.IsContent)
            {
                var form = new ImageViewerForm()
                {
                    Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath),
                    Image = imageBox1.Image,
                };
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Returns the five column texts for a file row and stores the file's path, write time and
        /// length on item.FileInfo. If the file cannot be read, the size shows "--" and the time
        /// and length stay unset. Example with Documents at D:\Docs: D:\Docs\Game\Tray\a.blueprint
        /// yields a, Tray (Docs\Game), BLUEPRINT, an empty instance column and the formatted size.
        /// </summary>
        private string[] GetFileInfos(string filename, CCItem item)
        {
            string size;
            var fi = new CCItem.CCItemFileInfo(filename);
            try
            {
                var file_info = new FileInfo(filename);
                fi.LastWriteTime = file_info.LastWriteTime;
                fi.Length = file_info.Length;
                size = FileSizeConverter.ToString(file_info.Length, FileSizeConverter.ByteUnit.KB_1, FileSizeConverterOptions.OmitFractionSmall | FileSizeConverterOptions.UnitSeparator, sizeFormats);
            }
            catch { size = "--"; }

            var locat = Path.GetDirectoryName(filename);
            var item_texts = new[]
            {
                Path.GetFileNameWithoutExtension(filename),
                $"{Path.GetFileName(locat)} ({GetShortDocumentsPath(Path.GetDirectoryName(locat))})",
                Path.GetExtension(filename).Trim('.').ToUpper(),
                "",
                size
            };

            item.FileInfo = fi;
            return item_texts;
        }

        /// <summary>
        /// Builds a row for an internal node inside its group's ListViewGroup. Content rows get dot
        /// 8 and file rows dot 5, and content rows that are not files are indented by 14.
        /// </summary>
        private ListViewItem CreateView(CCItem file, params string[] items_text)
        {
            var lvi = new ListViewItem(items_text, file.Group.View)
            {
                Name = file.Name,
                StateImageIndex = file.IsContent ? 8 : 5,
                Tag = file,
                UseItemStyleForSubItems = false,
            };
            lvi.SubItems[1].ForeColor = Color.DimGray;
            lvi.SubItems[2].ForeColor = Color.DimGray;
            lvi.SubItems[3].ForeColor = Color.DimGray;
            lvi.SubItems[4].ForeColor = Color.DimGray;
            if (file.IsContent && !file.IsFile)
            {
                lvi.IndentCount = 14;
            }
            return lvi;
        }

        /// <summary>
        /// Shortens a path under the Documents folder so that it starts at the Documents folder's
        /// own name. Example with Documents at D:\Docs: D:\Docs\Game\Mods becomes Docs\Game\Mods,
        /// because the cut starts 4 characters back from the end of D:\Docs. Null, paths outside
        /// Documents, and the Documents folder itself are returned unchanged.
        /// </summary>
        private string GetShortDocumentsPath(string path)
        {
            if (path != null)
            {
                if (docPath == null)
                {
                    docPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal).TrimEnd('\\', '/');
                }
                if (path.StartsWith(docPath, StringComparison.InvariantCultureIgnoreCase) && !path.TrimEnd('\\', '/').Equals(docPath, StringComparison.InvariantCultureIgnoreCase))
                {
                    var s = path.Substring(docPath.Length - Path.GetFileName(docPath).Length).TrimStart('\\', '/');
                    if (!string.IsNullOrWhiteSpace(s))
                    {
                        return s;
                    }
                }
            }
            return path;
        }

        /// <summary>
        /// Builds cc_list and fills lvFileList for one tray item in four steps. It finds references
        /// with CCTracker2 using the custom-folder settings, turns the GroupItems buckets into
        /// CCItem nodes, adds an Internals group for images embedded in blueprint or room data,
        /// then adds every group with its count to the list. Each step that can fail is wrapped, so
        /// a failure keeps the earlier steps' results. Originals and Packs - Missing start
        /// collapsed.
        /// </summary>
        private void LoadContentFiles(TrayItem trayItem)
        {
            var cc_tracker = new CCTracker2();
            // Errors reading the settings are ignored, which leaves the tracker's defaults for
            // custom search.
            try
            {
                cc_tracker.AllowCustomSearch = Sims4TrayImporter.Properties.Settings.Default.CustomSearchEnabled;
                // A null folder setting becomes an empty sequence, and each stored entry is read
                // as a string.
                var cs = (from string s in (Properties.Settings.Default.CustomSearchFolders ?? []) select s);
                cc_tracker.CustomSearchFolders = cs.ToArray();
            }
            catch { }
            var crfs = cc_tracker.FindCC(trayItem);

            var tru = new HashSet<string>();

            // Distinct locations of all references. A null location, if present, becomes one entry
            // in the set.
            tru.UnionWith(from k in crfs select k.Location);

            this._filenames = tru.ToList();

            // Sorted by instance, then type. OrderBy is stable, so references with the same key
            // keep FindCC's order, and that order decides which copy GroupItems treats as the
            // first.
            var grou = (from k in crfs orderby k.Key.Instance, k.Key.Type select k).ToList();

            // Body types are read only for households or items with mannequins.
            if (trayItem.Metadata.Type == DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.Household || this._trayitem.Metadata.MannequinCount > 0)
            {
                ReadBodyTypes(trayItem);
            }

            // A new CCList is created on every load, so nothing from the previous item's tree is
            // kept.
            this.cc_list = new CCList
            {
                View = lvFileList,
            };

            cc_list.Groups.AddRange(CCList.CreateDefaultGroups());

            try
            {
                var group_items = GroupItems(grou);
                foreach (var group in group_items)
                {
                    if (group.Value.Count == 0)
                    {
                        continue;
                    }

                    // The CCGroup for a bucket is found by the bucket's name, and its
                    // ListViewGroup is created on first use. Rows built afterwards are collected
                    // in that ListViewGroup's Items, which are added to the list at the end.
                    var ccg = cc_list.Groups[group.Key];
                    if (ccg.View == null)
                    {
                        ccg.View = new ListViewGroup(ccg.Name, ccg.DisplayName) { Tag = ccg };
                    }
                    foreach (var file in group.Value)
                    {
                        // An existing node for the same file is reused. Otherwise CreateItem
                        // builds a new one.
                        var item = ccg.Items[file.Key];
                        if (item == null)
                        {
                            item = CreateItem(file.Key, file.Value, ccg);
                        }
                        // A file with several resources also gets one child node per resource.
                        // When CreateItem returned null, as for an empty location, the resources
                        // are added as top-level content nodes flagged NotFound.
                        if (file.Value.Count > 1 || item == null)
                        {
                            CreateItems(file.Value, item, ccg);
                        }
                    }
                }
            }
            catch { }

            var lv_hide = false;
            try
            {
                if (!lv_hide)
                {
                    // Embedded images get their own Internals category, kept apart from the
                    // grouped references.
                    var category = new CCGroup(CCGroupCategory.Internals)
                    {
                        View = new ListViewGroup(CCGroup.InternalsName, "Internals"),
                    };
                    // Read again from SelectedItem, which holds the same item that was passed in
                    // as trayItem.
                    var tray_all = TrayContentFileAll.FromTrayItem(SelectedItem);
                    if (tray_all.BpContent != null) // preview jpeg
                    {
                        var blueprint_file = tray_all.BpContent.Filename;
                        var metadata = tray_all.BpContent.BpMetadata;

                        var archutecture_info = new BPArchitecture();
                        archutecture_info.Parse(metadata.Unknown, metadata.Architecture);

                        // Each embedded image becomes a content node under one file node for the
                        // blueprint. The node is named by the image's 16-digit hex id and holds
                        // the image bytes for the preview.
                        if (archutecture_info.EmbeddedImageList?.Count > 0)
                        {
                            var internal_file = new CCItem(category)
                            {
                                IsFile = true,
                                Flags = CCItemFlags.Internal,
                                DisplayName = Path.GetFileNameWithoutExtension(blueprint_file),
                                Name = blueprint_file,
                                Items = new List<CCItem>(),
                            };
                            category.Items.Add(internal_file);
                            internal_file.View = CreateView(internal_file, GetFileInfos(blueprint_file, internal_file));
                            foreach (var image in archutecture_info.EmbeddedImageList.Images)
                            {
                                var ii = new CCItemInternal(category, internal_file)
                                {
                                    IsContent = true,
                                    Flags = CCItemFlags.Internal,
                                    OriginalIndex = internal_file.Items.Count,
                                };
                                ii.DisplayName = "0x" + image.Id.ToString("X16");
                                // Names join the file path and the display id with |, the same
                                // pattern that resource nodes use.
                                ii.Name = blueprint_file + "|" + ii.DisplayName;
                                ii.InternalId = image.Id;
                                ii.Data = image.ImageData;

                                internal_file.Items.Add(ii);
                                ii.View = CreateView(ii, ii.DisplayName, "", "JPG Image", ii.DisplayName, FileSizeConverter.ToString((long)ii.Data.Length, FileSizeConverter.ByteUnit.KB_1, FileSizeConverterOptions.OmitFractionSmall | FileSizeConverterOptions.UnitSeparator, sizeFormats));
                            }
                        }
                    }
                    if (tray_all.RoContent != null) // preview jpeg
                    {
                        // The first three bytes of Architecture are read as an integer whose high
                        // byte is zero, and only values below 0x100 are parsed as room
                        // architecture. With little-endian byte order, the bytes 05 00 00 give 5.
                        var room_version = BitConverter.ToInt32(new[] { tray_all.RoContent.RoMetadata.Architecture[0], tray_all.RoContent.RoMetadata.Architecture[1], tray_all.RoContent.RoMetadata.Architecture[2], (byte)0 }, 0);
                        if (room_version < 0x100)
                        {
                            var room_file = tray_all.RoContent.Filename;
                            var metadata = tray_all.RoContent.RoMetadata;

                            var archutecture_info = new RoomArchitecture();
                            archutecture_info.Parse(metadata.Architecture);

                            if (archutecture_info.embeddedImageList?.Count > 0)
                            {
                                var internal_file = new CCItem(category)
                                {
                                    IsFile = true,
                                    Flags = CCItemFlags.Internal,
                                    DisplayName = Path.GetFileNameWithoutExtension(room_file),
                                    Name = room_file,
                                    Items = new List<CCItem>(),
                                };
                                category.Items.Add(internal_file);
                                internal_file.View = CreateView(internal_file, GetFileInfos(room_file, internal_file));
                                foreach (var image in archutecture_info.embeddedImageList.Images)
                                {
                                    var ii = new CCItemInternal(category, internal_file)
                                    {
                                        IsContent = true,
                                        Flags = CCItemFlags.Internal,
                                        OriginalIndex = internal_file.Items.Count,
                                    };
                                    ii.DisplayName = "0x" + image.Id.ToString("X16");
                                    ii.Name = room_file + "|" + ii.DisplayName;
                                    ii.InternalId = image.Id;
                                    ii.Data = image.ImageData;

                                    internal_file.Items.Add(ii);
                                    ii.View = CreateView(ii, ii.DisplayName, "", "JPG Image", ii.DisplayName, FileSizeConverter.ToString((long)ii.Data.Length, FileSizeConverter.ByteUnit.KB_1, FileSizeConverterOptions.OmitFractionSmall | FileSizeConverterOptions.UnitSeparator, sizeFormats));
                                }
                            }
                        }
                    }

                    if (category.Items.Count > 0)
                    {
                        // Inserted ahead of Originals and Packs - Missing when those exist. For
                        // example, with 6 groups and both present, idx is 4.
                        var idx = cc_list.Groups.Count;
                        if (cc_list.Groups["Originals"] != null) idx--;
                        if (cc_list.Groups["Packs - Missing"] != null) idx--;
                        cc_list.Groups.Insert(idx, category);
                    }
                }
            }
            catch
            {
            }

            this.lvFileList.BeginUpdate();
            this.lvFileList.Items.Clear();
            this.lvFileList.Groups.Clear();
            // The group order in cc_list sets the order of the groups, and of their rows, in the
            // list.
            foreach (var group in cc_list.Groups)
            {
                // Counts content nodes: a content node counts once, and a file node that is not
                // content counts its content children. Example: one single-resource file plus one
                // file with three resources gives (4).
                var count = 0;
                foreach (var item in group.Items)
                {
                    if (item.IsContent)
                    {
                        count++;
                    }
                    if (item.IsFile && !item.IsContent)
                    {
                        foreach (var item2 in item.Items)
                        {
                            if (item2.IsContent)
                            {
                                count++;
                            }
                        }
                    }
                }
                // Appends the count to DisplayName. LoadViews later compares against this suffix.
                group.DisplayName += "  (" + count + ")";
                if (group.View != null)
                {
                    group.View.Header = group.DisplayName;
                    this.lvFileList.Groups.Add(group.View);
                    this.lvFileList.Items.AddRange(group.View.Items);
                }
            }

            try
            {
                // Group collapsing is enabled before the two game-data groups are collapsed.
                // Failures here are ignored, so the list is still shown.
                ListViewExtensions.ListViewGroup_SetGroupCollapsible(lvFileList);
                var group = cc_list.Groups["Originals"];
                if (group != null)
                {
                    ListViewExtensions.ListView_SetGroupState(group.View, ListViewExtensions.ListViewGroupState.Collapsed);
                }
                group = cc_list.Groups["Packs - Missing"];
                if (group != null)
                {
                    ListViewExtensions.ListView_SetGroupState(group.View, ListViewExtensions.ListViewGroupState.Collapsed);
                }
            }
            catch { }
            
            this.lvFileList.EndUpdate();
        }

        /// <summary>
        /// Rebuilds lvFileList from cc_list after a sort, reusing each node's existing ListViewItem
        /// instead of creating new rows. Rows whose Group is null are given their group's
        /// ListViewGroup again before the groups are re-added.
        /// </summary>
        private void LoadViews()
        {
            this.lvFileList.BeginUpdate();
            this.lvFileList.Items.Clear();
            this.lvFileList.Groups.Clear();
            foreach (var group in cc_list.Groups)
            {
                // Uses the same counting rule as LoadContentFiles and compares the result against
                // the suffix DisplayName already has.
                var count = 0;
                foreach (var item in group.Items)
                {
                    if (item.IsContent)
                    {
                        count++;
                    }
                    if (item.IsFile && !item.IsContent)
                    {
                        foreach (var item2 in item.Items)
                        {
                            if (item2.IsContent)
                            {
                                count++;
                            }
                        }
                    }
                }
                if (group.DisplayName.EndsWith("  (" + count + ")"))
                {
                    if (group.DisplayName.EndsWith(")"))
                    {
                        group.DisplayName = group.DisplayName.Substring(0, group.DisplayName.LastIndexOf("  (")) + "  (" + count + ")";
                    }
                    else
                    {
                        group.DisplayName += "  (" + count + ")";
                    }
                }
                if (group.View != null)
                {
                    foreach (var item in group.EnumerateAllItems())
                    {
                        if (item.View.Group == null)
                        {
                            item.View.Group = item.Group.View;
                        }
                    }
                    group.View.Header = group.DisplayName;
                    this.lvFileList.Groups.Add(group.View);
                    this.lvFileList.Items.AddRange(group.View.Items);
                }
            }
            this.lvFileList.EndUpdate();
        }

        /// <summary>
        /// Creates the node for one file of a bucket and adds it to group. With exactly one
        /// resource, the node is a content node whose Name is the path, then |, then instance and
        /// type in hex, for example path|0x000000000000002A.0x00000001. With more resources, it is
        /// a plain file node whose Name is the path. Returns null for an empty path or one without
        /// a file name, which makes LoadContentFiles add the resources as NotFound nodes.
        /// </summary>
        private CCItem CreateItem(string name, List<ResourceKeyRef> resources, CCGroup group)
        {
            if (!string.IsNullOrWhiteSpace(name))
            {
                var file_name = Path.GetFileNameWithoutExtension(name);
                var pact = Path.GetDirectoryName(name);
                if (!string.IsNullOrWhiteSpace(file_name))
                {
                    var cc_item = new CCItem(group)
                    {
                        IsFile = true,
                        DisplayName = file_name,
                    };
                    // Only the first resource decides whether the file node gets the Duplicate
                    // flag.
                    if (resources[0].IsDuplicate)
                    { //<<-- wpf版とは違い、matched 側にparentを持たせてみる。
                        cc_item.Flags |= CCItemFlags.Duplicate;
                    }
                    cc_item.FileInfo = new CCItem.CCItemFileInfo(name);
                    // The length and write time are stored on FileInfo. A file that cannot be read
                    // leaves them unset.
                    try
                    {
                        var filei = new FileInfo(name);
                        cc_item.FileInfo.Length = filei.Length;
                        cc_item.FileInfo.LastWriteTime = filei.LastWriteTime;
                        FileSizeConverter.ToString(filei.Length, FileSizeConverter.ByteUnit.KB_1, FileSizeConverterOptions.OmitFractionSmall | FileSizeConverterOptions.UnitSeparator, sizeFormats);
                    }
                    catch { }

                    if (resources.Count == 1)
                    {
                        name = (name ?? "").Trim() + "|" + $"0x{resources[0].Key.Instance:X16}.0x{resources[0].Key.Type:X8}";
                        cc_item.IsContent = true;
                        cc_item.Reference = resources[0];
                    }
                    cc_item.Name = name;
                    // OriginalIndex is the node's position in the group at the moment it is
                    // inserted.
                    cc_item.OriginalIndex = group.Items.Count;
                    group.Items.Add(cc_item);

                    // The row is built only after Name, flags and Reference are set, because
                    // CreateNodeView reads all of them.
                    CreateNodeView(cc_item);

                    if (cc_item.IsContent)
                    {
                        // A resource that lists further references gets extra sub-nodes for the
                        // files those references come from.
                        if (resources[0].ResourceKeyRefs?.Count > 0)
                        {
                            cc_item.SubItems = CreateSubItems(resources[0].ResourceKeyRefs, cc_item, group);
                        }
                    }
                    return cc_item;
                }
            }
            return null;
        }

        /// <summary>
        /// Creates one content node per resource. With a parent file node, each becomes its child,
        /// indented by 14. Passing the parent row to SetItemColors makes the parent's name color
        /// follow the child and resets the child's dot to 8 before the duplicate rule. Without a
        /// parent, each node is added to the group and flagged NotFound. Display names are
        /// instance.type in hex, and Name is the location, then |, then the display name. The nodes
        /// are returned in input order.
        /// </summary>
        private List<CCItem> CreateItems(List<ResourceKeyRef> resources, CCItem parent, CCGroup group)
        {
            var result = new List<CCItem>(resources.Count);
            if (parent != null && parent.Items == null)
            {
                parent.Items = new List<CCItem>();
            }

            foreach (var kr in resources)
            {
                var key = kr.Key;
                var kri = new CCItem(group, parent)
                {
                    DisplayName = string.Format("0x{0:X16}.0x{1:X8}", key.Instance, key.Type),
                };
                kri.Name = kr.Location + "|" + kri.DisplayName;
                kri.Reference = kr;
                kri.IsContent = true;
                if (parent == null)
                {
                    kri.Flags |= CCItemFlags.NotFound;
                }

                var type = FileTypes.GetName(key.Type);
                if (type == "INVALID")
                {
                    type = " ??? ";
                }
                // ID check
                if (key.Type == (uint)CommonFileTypes.CASPART)
                {
                    if (bodyTypes != null && bodyTypes.TryGetValue(key.Instance, out var bt))
                    {
                        type += $"/{bt.ToString().Replace("_", "")}";
                    }
                }
                var lvi = new ListViewItem(new[] { $"0x{key.Instance:X16}", "", $"{type} (0x{key.Type:X8})".Trim(), $"0x{key.Instance:X16}", "" }, group.View)
                {
                    Tag = kri,
                    UseItemStyleForSubItems = false,
                };
                if (parent != null)
                {
                    lvi.IndentCount = 14;
                }
                // A parent's row receives the color of each child in turn, so the last child's
                // name color stays on it.
                SetItemColors(lvi, kr, parent != null ? parent.View : null, true);

                kri.View = lvi;

                if (kr.ResourceKeyRefs?.Count > 0)
                {
                    kri.SubItems = this.CreateSubItems(kr.ResourceKeyRefs, kri, group);
                }

                if (parent == null)
                {
                    kri.OriginalIndex = group.Items.Count;
                    group.Items.Add(kri);
                }
                else
                {
                    kri.OriginalIndex = parent.Items.Count;
                    parent.Items.Add(kri);
                }

                result.Add(kri);
            }

            return result;
        }

        /// <summary>
        /// Groups the given references by the file they come from. For each file it builds a gray
        /// file node indented 14 past the parent row, with one child per reference indented 28 past
        /// it. Children are ordered by instance, then group, and labeled instance.group in hex.
        /// References with no file source, and children with no location, are skipped. Only file
        /// nodes that got at least one child are returned.
        /// </summary>
        private List<CCItem> CreateSubItems(List<ResourceKeyRef> resources, CCItem parent, CCGroup group)
        {
            var result = new List<CCItem>();
            // GetFileInfos formats sizes with sizeFormats, so the formats are filled here if no
            // load has set them yet.
            if (sizeFormats == null)
            {
                sizeFormats = StringsLocale.SizeFormats.Split('|');
            }
            foreach (var g in from k in resources group k by k.FileSource)
            {
                if (g.Key == null)
                {
                    continue;
                }
                CCItem cc_item = null;
                try
                {
                    cc_item = new CCItem(group, parent)
                    {
                        DisplayName = Path.GetFileNameWithoutExtension(g.Key.Name),
                        Name = g.Key.FullName,
                        Reference = null,
                        IsFile = true,
                        IsContent = false,
                        IsAdditional = true,
                    };
                    if (parent == null)
                    {
                        cc_item.Flags |= CCItemFlags.NotFound;
                    }
                    var lvi = new ListViewItem(GetFileInfos(g.Key.FullName, cc_item), group.View)
                    {
                        Name = cc_item.Name,
                        Tag = cc_item,
                        UseItemStyleForSubItems = false,

                        BackColor = Color.WhiteSmoke,
                        StateImageIndex = 8,
                        IndentCount = 14 + parent.View.IndentCount,
                    };
                    lvi.SubItems[0].ForeColor = Color.DimGray;
                    lvi.SubItems[1].ForeColor = Color.Gray;
                    lvi.SubItems[2].ForeColor = Color.Gray;
                    lvi.SubItems[3].ForeColor = Color.Gray;
                    lvi.SubItems[4].ForeColor = Color.Gray;

                    cc_item.View = lvi;

                    foreach (var kr in from k in g orderby k.Key.Instance, k.Key.Group select k)
                    {
                        try
                        {
                            var loc = kr.Location;
                            if (loc == null)
                            {
                                continue;
                            }

                            var key = kr.Key;
                            var kri = new CCItem(group, cc_item)
                            {
                                DisplayName = string.Format("0x{0:X16}.0x{1:X8}", key.Instance, key.Group),
                            };
                            kri.Name = loc + "|" + kri.DisplayName;
                            kri.Reference = kr;
                            kri.IsFile = false;
                            kri.IsContent = false;
                            kri.IsAdditional = true;
                            if (cc_item == null)
                            {
                                kri.Flags |= CCItemFlags.NotFound;
                            }
                            var name = Path.GetFileNameWithoutExtension(loc);
                            var adrs = Path.GetDirectoryName(loc);

                            string type;
                            // These four type ids get fixed short labels, 0xFFFFFFFF shows ???,
                            // and every other id goes through FileTypes.
                            switch (key.Type)
                            {
                                case 0x015A1849:
                                    type = "MESH";
                                    break;
                                case 0xAC16FBEC:
                                    type = "RMAP";
                                    break;
                                case 0x3453CF95:
                                    type = "TXTR";
                                    break;
                                case 0xBA856C78:
                                    type = "TXTM";
                                    break;
                                case 0xFFFFFFFF:
                                    type = "???";
                                    break;
                                default:
                                    type = FileTypes.GetName(key.Type);
                                    break;
                            }
                            if (type == "INVALID")
                            {
                                type = " ??? ";
                            }
                            // The type column uses X4, so ids print with at least four hex digits,
                            // unlike the eight digits used elsewhere.
                            var lvii = new ListViewItem(new[] { kri.DisplayName, "", $"{type} (0x{key.Type:X4})".Trim(), $"0x{key.Instance:X16}", "" }, group.View)
                            {
                                Name = loc,
                                Tag = kri,
                                UseItemStyleForSubItems = false,
                                BackColor = Color.WhiteSmoke,
                                StateImageIndex = 8,
                                IndentCount = 28 + parent.View.IndentCount,
                            };
                            lvii.SubItems[0].ForeColor = Color.DimGray;
                            lvii.SubItems[1].ForeColor = Color.Gray;
                            lvii.SubItems[2].ForeColor = Color.Gray;
                            lvii.SubItems[3].ForeColor = Color.Gray;
                            lvii.SubItems[4].ForeColor = Color.Gray;
                            kri.View = lvii;
                            if (cc_item.Items == null)
                            {
                                cc_item.Items = new List<CCItem>();
                            }
                            cc_item.Items.Add(kri);
                        }
                        catch (Exception err)
                        {
                            // An error in one child is logged and that child is skipped. The other
                            // children still load.
                            Debug.WriteLine("CreateSubItems-ERR-001: " + err + " : " + err.Message);
                        }
                    }
                }
                catch (Exception e)
                {
                    Debug.WriteLine("CreateSubItems-ERR-000: " + e + ": " + e.Message);
                }
                // A file node left without children is not added to the result.
                if (cc_item.Items?.Count > 0)
                {
                    result.Add(cc_item);
                }
            }
            return result;
        }

        /// <summary>
        /// Builds the row for a node. File nodes show folder and size, and content nodes also show
        /// type and instance. The dot follows the group category, except that a duplicate whose
        /// Parent is null or before Common gets 3. This replaces the dot SetItemColors picked.
        /// </summary>
        private void CreateNodeView(CCItem node)
        {
            ListViewItem item;
            string locat;
            string dir;
            string folder;
            string dpath;
            string size;
            if (node.IsFile)
            {
                // For a content file node, Name is path|ids, so the path is the text before the
                // first |. For a plain file node, Name is the path itself.
                string loc = node.IsContent ? node.Name.Substring(0, node.Name.IndexOf('|')) : null;
                locat = Path.GetDirectoryName(loc ?? node.Name);
                dir = Path.GetFileName(locat);
                // The location column shows the folder name and its shortened parent path, as in
                // GetFileInfos.
                dpath = GetShortDocumentsPath(Path.GetDirectoryName(locat));
                try
                {
                    var filei = new FileInfo(loc ?? node.Name);
                    size = FileSizeConverter.ToString(filei.Length, FileSizeConverter.ByteUnit.KB_1, FileSizeConverterOptions.OmitFractionSmall | FileSizeConverterOptions.UnitSeparator, sizeFormats);
                }
                catch { size = "--"; }
            }
            else
            {
                locat = null;
                dir = null;
                dpath = null;
                size = "";
            }
            // Plain file nodes show no type or instance. Content nodes and child nodes show both
            // and take their colors from SetItemColors.
            if (node.IsFile && !node.IsContent)
            {
                item = new ListViewItem(new[] { node.DisplayName, locat == null ? "" : $"{dir} ({dpath})", "", "", size }, node.Group.View)
                {
                    Name = node.Name,
                    Tag = node,
                    UseItemStyleForSubItems = false,
                };
                item.SubItems[1].ForeColor = Color.DimGray;
                item.SubItems[2].ForeColor = Color.DimGray;
                item.SubItems[3].ForeColor = Color.DimGray;
                item.SubItems[4].ForeColor = Color.DimGray;
            }
            else
            {
                var key = node.Reference?.Key;
                var type = FileTypes.GetName(key.Type);
                if (type == "INVALID")
                {
                    type = " ??? ";
                }
                // ID check
                if (key.Type == (uint)CommonFileTypes.CASPART)
                {
                    if (bodyTypes != null && bodyTypes.TryGetValue(key.Instance, out var bt))
                    {
                        type += $"/{bt.ToString().Replace("_", "")}";
                    }
                }
                item = new ListViewItem(new[] { node.DisplayName, locat == null ? "" : $"{dir} ({dpath})", $"{type} (0x{key.Type:X8})".Trim(), $"0x{key.Instance:X16}", size }, node.Group.View)
                {
                    Name = node.Name,
                    Tag = node,
                    UseItemStyleForSubItems = false,
                };
                SetItemColors(item, node.Reference, null, false);
            }
            if (node.Reference != null && node.Reference.IsDuplicate && (node.Reference.Parent == null || node.Reference.Parent.Origin < FolderOrigin.Common))
            { //<<-- wpf版とは違い、matched 側にparentを持たせてみる。
                item.StateImageIndex = 3;
            }
            else
            {
                switch (node.Group.Category)
                {
                    case CCGroupCategory.ModsMatched:
                        item.StateImageIndex = 6;
                        break;
                    case CCGroupCategory.ModsOverrides:
                        item.StateImageIndex = 4;
                        break;
                    case CCGroupCategory.ModsNotFound:
                        item.StateImageIndex = 2;
                        break;
                    case CCGroupCategory.Externals:
                        item.StateImageIndex = 5;
                        break;
                    case CCGroupCategory.DLCsNotFound:
                        item.StateImageIndex = 7;
                        break;
                    case CCGroupCategory.Originals:
                        item.StateImageIndex = 8;
                        break;
                }
            }
            // The row is stored on the node, and LoadViews reuses it after every sort.
            node.View = item;


        }

        /// <summary>
        /// Sorts every group of cc_list by the clicked column, then rebuilds the list. The first
        /// click on a column sorts ascending, and clicking the same column again flips it.
        /// Returning to a column after clicking another reuses that column's stored direction.
        /// Example: clicking Name, Name, Type, Name gives ascending, descending, ascending, and
        /// then descending again for Name.
        /// </summary>
        private void LvFileList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Sorting changes the row order, and the info list copies rows by position, so the
            // info list must be rebuilt afterwards.
            STATE_isInfoListLoaded = false;

            // The per-column direction map is created on the first header click.
            this.sortedColumns ??= [];

            if (e.Column != -1)
            {
                sortedColumns.TryGetValue(e.Column, out var direction);

                if (sortedColumn == e.Column)
                {
                    // ListSortDirection has Ascending as 0 and Descending as 1, so XOR with
                    // Descending toggles between the two.
                    direction ^= ListSortDirection.Descending;
                }

                sortedColumns[e.Column] = direction;

                CCList.SortItemOrder order;
                // The order is chosen by the column's display position, not its index. The
                // designer swaps the display positions of Location and Type, so position 1 is the
                // Type column.
                switch (lvFileList.Columns[e.Column].DisplayIndex)
                {
                    case 0:
                        order = CCList.SortItemOrder.Name;
                        break;
                    case 1:
                        order = CCList.SortItemOrder.Default;
                        break;
                    case 2:
                        order = CCList.SortItemOrder.Path;
                        break;
                    case 3:
                        order = CCList.SortItemOrder.Id;
                        break;
                    case 4:
                        order = CCList.SortItemOrder.FileSize;
                        break;
                    // Any other position returns after the direction was stored but before
                    // sortedColumn changes.
                    default:
                        return;
                }
                if (this.cc_list != null)
                {
                    foreach (var item in this.cc_list.Groups)
                    {
                        item.Items.Sort(order, (direction == ListSortDirection.Descending));
                    }

                    LoadViews();
                }
                sortedColumn = e.Column;
                sortOrder = order;
            }
        }

        /// <summary>
        /// Opens each folder that holds a selected file and selects those files in it, one window
        /// per folder. Selected nodes are grouped by the folder of their FileInfo path. Unless
        /// skipFilesExist is true, only files that exist are selected, although their folder is
        /// still opened. When no selected node has an existing folder, the mods folder opens
        /// instead. An error on one row, such as a node without FileInfo, skips that row.
        /// </summary>
        private void BrowseFiles(bool skipFilesExist = false)
        {
            var dics = new Dictionary<string, Tuple<HashSet<string>, int[]>>();
            var count = lvFileList.SelectedItems.Count;
            for (var i = 0; i < count; i++)
            {
                try
                {
                    if (lvFileList.SelectedItems[i].Tag is CCItem cc_item)
                    {
                        var name = cc_item.FileInfo.Name;
                        if (!string.IsNullOrWhiteSpace(name))
                        {
                            var locat = Path.GetDirectoryName(name);
                            if (Directory.Exists(locat))
                            {
                                if (!dics.TryGetValue(locat, out var cts))
                                {
                                    dics[locat] = cts = new Tuple<HashSet<string>, int[]>(new HashSet<string>(), new int[1]);
                                }
                                if (skipFilesExist || File.Exists(name))
                                {
                                    cts.Item2[0]++;
                                    cts.Item1.Add(name);
                                }
                            }
                        }
                    }
                }
                catch
                {

                }
            }

            if (dics.Count > 0)
            {
                foreach (var item in dics)
                {
                    Browse.OpenFolderAndSelectFiles(item.Key, item.Value.Item1.ToArray());
                }
            }
            else
            {
                var local = GameInstallation.UserDataModsDir;
                Browse.OpenFolder(local);
            }
        }

        /// <summary>
        /// Applies the current StringsLocale texts to the header link, column headers, labels,
        /// tooltip and menus. Layout is suspended during the changes, so the panels resize once at
        /// the end.
        /// </summary>
        public void UpdateLocale()
        {
            this.SuspendLayout();
            this.layoutHeader.SuspendLayout();
            this.layoutFooter.SuspendLayout();
            this.layoutPreview.SuspendLayout();
            this.layoutSwatches.SuspendLayout();

            this.FormatLink();
            this.lvFileList.BeginUpdate();
            this.colFileName.Text = StringsLocale.Column_FileName;
            this.colFileLocation.Text = StringsLocale.Column_FilePath;
            this.colFileType.Text = StringsLocale.Column_Type;
            this.colFileSize.Text = StringsLocale.Column_FileSize;
            this.colFileInstance.Text = StringsLocale.Column_ID;
            this.lvFileList.EndUpdate();

            this.lbPreview.Text = StringsLocale.FileView_Preview;
            this.lbFileTypeTitle.Text = StringsLocale.FileView_FileTypeTitle;

            this.columnHeader1.Text = StringsLocale.Name;
            this.columnHeader2.Text = StringsLocale.Creator;
            this.columnHeader3.Text = StringsLocale.Homepage;
            this.linkDetails.Text = StringsLocale.DlgEdit_Details;

            this.toolTip1.SetToolTip(this.linkSettings, StringsLocale.Menu_CCAdd);

            this.layoutHeader.ResumeLayout(true);
            this.layoutPreview.ResumeLayout(true);
            this.layoutFooter.ResumeLayout(true);
            this.layoutPreview.ResumeLayout(true);
            this.layoutSwatches.ResumeLayout(true);
            this.ResumeLayout(true);

            InitMenu();
        }

        /// <summary>
        /// Sets the localized text of each item in the three context menus.
        /// </summary>
        private void InitMenu()
        {
            this.miBrowseFiles.Text = StringsLocale.FileView_Context1;
            this.miDecodeFiles.Text = StringsLocale.FileView_Context2;
            this.miSaveImageAs.Text = StringsLocale.FileView_Context3;
            this.miGoogleThis.Text = StringsLocale.FindOnGoogle;
            this.miCopyPath.Text = StringsLocale.CopyPath;
            this.miCopyName.Text = StringsLocale.CopyFileName;
            this.miCCInfo.Text = StringsLocale.CCInfos;
            this.miEditCCInfo.Text = StringsLocale.Edit;
            this.miGotoCCHomePage.Text = StringsLocale.Homepage;
            this.miDetailsHomepage.Text = StringsLocale.Homepage;
            this.miDetailsCopy.Text = StringsLocale.Copy;
            this.miDetailsEdit.Text = StringsLocale.Edit;
            this.miAddCCFolders.Text = StringsLocale.Menu_CCAdd;
            this.miEnableCCFolders.Text = StringsLocale.Menu_CCOn;
            this.miResetCCFolders.Text = StringsLocale.Menu_CCReset;
        }

        /// <summary>
        /// Builds the header link text from FileCCView_Message and the tray item's name, using an
        /// empty name when no item is set. LoadContent passes true so that the layout is updated.
        /// </summary>
        private void FormatLink(bool dolayout = false)
        {
            string fileName;

            if (_trayitem != null)
            {
                fileName = _trayitem.Metadata.Name;
            }
            else
            {
                fileName = string.Empty;
            }

            Utility.FormatLink(this.linkHereIsFiles, StringsLocale.FileCCView_Message, fileName, dolayout);
        }

        /// <summary>
        /// The localized texts are applied when the control loads, replacing the designer defaults.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            UpdateLocale();
        }

        private void linkHereIsFiles_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var local = GameInstallation.UserDataModsDir;
            Browse.OpenFolder(local);
        }

        /// <summary>
        /// Fills the preview for cc_item, and does nothing if it is already the item shown. Moving
        /// from one file row to another keeps the current preview. Internal images are decoded from
        /// their bytes. Other content is read from its package and passed to the CAS part, skintone
        /// or object loader according to its type. When no image results, content items show a stop
        /// image and the preview is marked as having none.
        /// </summary>
        private void LoadItemInfo(CCItem cc_item)
        {
            if (prevSelectedItem != cc_item)
            {
                var beforePrevSelectedItem = prevSelectedItem;
                prevSelectedItem = cc_item;
                // Returns only when neither the new item nor the previous one is content.
                // prevSelectedItem is already updated, so the next call compares against this
                // item.
                if (!cc_item.IsContent && beforePrevSelectedItem != null && !beforePrevSelectedItem.IsContent)
                {
                    return; // clicked contents >> file list
                }

                this.layoutPreview.SuspendLayout();
                this.layoutSwatches.SuspendLayout();
                if (cc_item.IsContent)
                {
                    try
                    {
                        if ((cc_item.Flags & CCItemFlags.Internal) == CCItemFlags.Internal)
                        {
                            if (cc_item is CCItemInternal cii)
                            {
                                // The stream stays open, because Image.FromStream needs its stream
                                // for as long as the image is in use.
                                var stream = new MemoryStream(cii.Data);
                                this.tbName.Text = null;
                                this.tbDesc.Text = null;
                                this.imageBox1.Stretch = ImageBoxStretchMode.Uniform;
                                this.imageBox1.Image = Image.FromStream(stream);
                                this.imageBox2.Visible = false;
                                this.lbPrice.Text = null;
                                this.layoutPreview.Visible = true;
                            }
                        }
                        else
                        {
                            var filename = cc_item.FileInfo.Name;
                            // File nodes have no Reference, so their parent's is used. The store
                            // entry found here backs the homepage menu items.
                            var resource = cc_item.Reference ?? cc_item.Parent?.Reference;
                            this.store_item = resource != null ? this.store_itemsNEW?[resource] as CCItemInfo : null;
                            // Thumbnail search order: the package itself, a cache package in the
                            // user data folder, then the install's thumbnail packages.
                            // FindThumbnail takes the first file that has a match.
                            var paths = new List<string>()
                        {
                            filename,
                            Path.Combine(GameInstallation.UserDataDir, "localthumbcache.package"),

                            Path.Combine(GameInstallation.InstallDir, "Data", "Client", "thumbnails.package"),
                            Path.Combine(GameInstallation.InstallDir, "Data", "Client", "thumbnailsdeltapack1.package"),
                            Path.Combine(GameInstallation.InstallDir, "Data", "Client", "thumbnailsdeltabg1.package"),
                        };
                            if (resource.Origin == FolderOrigin.Packs)
                            {
                                // For pack content, the pack folder's own thumbnails package is
                                // tried right after the user cache.
                                paths.Insert(2, Path.Combine(Path.GetDirectoryName(filename), "thumbnails.package"));
                            }

                            if (resource.Key.Type == (uint)CommonFileTypes.CASPART)
                            {
                                LoadCASItemInfo(cc_item, filename, resource, paths);
                            }
                            else if (resource.Key.Type == (uint)CommonFileTypes.SKINTONE)
                            {
                                LoadSKINItemInfo(cc_item, filename, resource, paths);
                            }
                            else
                            {
                                LoadOBJItemInfo(cc_item, filename, resource, paths);
                            }
                            // Empty name and description boxes are hidden, so the layout closes up
                            // around them.
                            tbName.Visible = !string.IsNullOrWhiteSpace(tbName.Text);
                            tbDesc.Visible = !string.IsNullOrWhiteSpace(tbDesc.Text);
                        }
                    }
                    catch // access exception
                    {
                    }
                }
                else
                {
                    ResetItemInfo();
                }

                // Enabled when the store table has any entry at all. The click handler still
                // requires store_item to have a homepage.
                miGotoCCHomePage.Enabled = (this.store_itemsNEW?.Count > 0);

                if (imageBox1.Image == null)
                {
                    this.STATE_hasPreviewImage = false;
                    if (cc_item != null && cc_item.IsContent)
                    {
                        // Placeholder image from the embedded resources. STATE_hasPreviewImage
                        // stays false, so the viewer does not open for it.
                        var stream = Utility.GetManifestResource("Images", "stop.png");
                        imageBox1.Stretch = ImageBoxStretchMode.None;
                        imageBox1.Image = Image.FromStream(stream);
                    }

                    imageBox2.Visible = false;
                    imageBox2.Image = null;
                }
                else
                {
                    this.STATE_hasPreviewImage = true;
                }

                this.layoutPreview.ResumeLayout();
                this.layoutSwatches.ResumeLayout();
            }
        }

        /// <summary>
        /// Reads a CAS part's data from filename and shows its title, description and thumbnail.
        /// For Custom and UserMods origins, strings are first looked up in the package's own string
        /// tables, then in LocaleStringFinder2.GetStrings for any key still without text. The
        /// part's own name stands in for an empty title. A read failure leaves both strings null,
        /// and the thumbnail is then looked up by the reference key alone.
        /// </summary>
        private void LoadCASItemInfo(CCItem cc_item, string filename, ResourceKeyRef reference, List<string> thumbnails_locations)
        {
            PartDataResource mlv = null;
            var strings = new[] { (string)null, (string)null };
            if (!string.IsNullOrWhiteSpace(filename))
            {
                try
                {
                    using (var pkgfile = Package.Open(filename))
                    {
                        mlv = new PartDataResource(pkgfile.GetResource(reference.Key.Type, reference.Key.Group, reference.Key.Instance));
                    }
                    if (mlv != null)
                    {
                        var key1 = mlv.Title;
                        var key2 = mlv.Description;
                        if (key1 != 0 || key2 != 0)
                        {
                            if (reference.Origin == FolderOrigin.Custom || reference.Origin == FolderOrigin.UserMods)
                            {
                                strings = LocaleStringFinder2.FindStrings(new[] { filename }, new[] { key1, key2 });
                            }
                        }
                        // && binds tighter than ||, so this reads as: title missing with a nonzero
                        // key, or description missing with a nonzero key. ??= keeps any text that
                        // was already found.
                        if (strings[0] == null && key1 != 0 || strings[1] == null && key2 != 0)
                        {
                            var strs = LocaleStringFinder2.GetStrings(new[] { key1, key2 });
                            strings[0] ??= strs[0];
                            strings[1] ??= strs[1];
                        }
                    }
                }
                catch { }
            }
            if (string.IsNullOrWhiteSpace(strings[0]) && mlv != null)
            {
                strings[0] = mlv.Name;
            }
            if (strings[0] != null)
            {
                strings[0] = new StringTableFormater.ObjInfo(strings[0]).Name;
            }
            if (strings[1] != null)
            {
                strings[1] = StringTableFormater.ExpandLines(strings[1]);
            }
            this.tbName.Text = strings[0];
            this.tbDesc.Text = strings[1];

            var gender = ThumbnailGender.Default;
            if (mlv != null)
            {
                // Thumbnail gender comes from the first two letters of the part name. A first
                // letter of b, c, t, y, a or e followed by f or u means Female, the same letters
                // followed by m mean Male, and anything else means Default. Example: amHat gives
                // Male.
                var c = mlv.Name.Substring(0, 2).ToLowerInvariant();
                switch (c)
                {
                    case "bf":
                    case "cf":
                    case "tf":
                    case "yf":
                    case "af":
                    case "ef":
                    case "bu":
                    case "cu":
                    case "tu":
                    case "yu":
                    case "au":
                    case "eu":
                        gender = ThumbnailGender.Female;
                        break;
                    case "bm":
                    case "cm":
                    case "tm":
                    case "ym":
                    case "am":
                    case "em":
                        gender = ThumbnailGender.Male;
                        break;
                }

                this.imageBox1.Stretch = ImageBoxStretchMode.Uniform;
                // Thumbnail lookups, in order: the part's variant thumbnail key, the part's own
                // key, then a search inside the package for a thumbnail of a part that shares its
                // prototype id.
                this.imageBox1.Image = FindThumbnail(thumbnails_locations.ToArray(), new ResourceKey(mlv.VariantThumbnailKey.Type, mlv.VariantThumbnailKey.Group, mlv.VariantThumbnailKey.Instance), true, gender) ?? FindThumbnail(thumbnails_locations.ToArray(), reference.Key, true, gender) ?? FindCASThumbnailEx(reference);
            }
            else
            {
                this.imageBox1.Stretch = ImageBoxStretchMode.Uniform;
                this.imageBox1.Image = FindThumbnail(thumbnails_locations.ToArray(), reference.Key, true, gender) ?? FindCASThumbnailEx(reference);
            }

            this.imageBox2.Visible = false;
            this.lbPrice.Text = null;
            this.layoutPreview.Visible = true;
        }

        /// <summary>
        /// Shows a skintone as a 96 by 96 square filled with its first swatch color, stretched to
        /// fill the preview. No image is made when there are no swatch colors, when the first color
        /// is 0, or when the resource cannot be read. The name and description boxes are set to
        /// null here.
        /// </summary>
        private void LoadSKINItemInfo(CCItem cc_item, string filename, ResourceKeyRef reference, List<string> thumbnails_locations)
        {
            Skintone mlv = null;
            Image image = null;

            var strings = new[] { (string)null, (string)null };
            if (!string.IsNullOrWhiteSpace(filename))
            {
                try
                {
                    using (var pkgfile = Package.Open(filename))
                    {
                        mlv = new Skintone(pkgfile.GetResource(reference.Key.Type, reference.Key.Group, reference.Key.Instance));
                    }
                }
                catch { }

                if (mlv != null && mlv.SwatchColors.usedColorCount > 0)
                {
                    var c = mlv.SwatchColors.rawData.FirstOrDefault();
                    if (c != 0)
                    {
                        var graphics = new Bitmap(96, 96);
                        using (var gr = Graphics.FromImage(graphics))
                        {
                            // The swatch value is used directly as a 32-bit ARGB color.
                            gr.Clear(Color.FromArgb((int)c));
                        }
                        image = graphics;
                    }
                }
            }
            if (strings[0] != null)
            {
                strings[0] = new StringTableFormater.ObjInfo(strings[0]).Name;
            }
            if (strings[1] != null)
            {
                strings[1] = StringTableFormater.ExpandLines(strings[1]);
            }
            this.tbName.Text = strings[0];
            this.tbDesc.Text = strings[1];

            this.imageBox1.Stretch = ImageBoxStretchMode.Fill;
            this.imageBox1.Image = image;

            this.imageBox2.Visible = false;
            this.lbPrice.Text = null;
            this.layoutPreview.Visible = true;
        }

        /// <summary>
        /// Reads a catalog product resource from filename and shows its name, description,
        /// thumbnail and price. String lookup follows the same two steps as in LoadCASItemInfo. The
        /// thumbnail comes from the non-CAS thumbnail type in the search packages, or else from a
        /// package entry with the same catalog group.
        /// </summary>
        private void LoadOBJItemInfo(CCItem cc_item, string filename, ResourceKeyRef reference, List<string> thumbnails_locations)
        {
            var resource = new CTProductBaseResource();
            var strings = new[] { (string)null, (string)null };
            if (!string.IsNullOrWhiteSpace(filename))
            {
                try
                {
                    using (var pkgfile = Package.Open(filename))
                    {
                        var stream = pkgfile.GetResource(reference.Key.Type, reference.Key.Group, reference.Key.Instance);
                        resource.LoadFromStream(stream);
                    }
                    if (resource != null)
                    {
                        var key1 = resource.Product.mNameKey;
                        var key2 = resource.Product.mDescriptionKey;
                        if (key1 != 0 || key2 != 0)
                        {
                            if (reference.Origin == FolderOrigin.Custom || reference.Origin == FolderOrigin.UserMods)
                            {
                                strings = LocaleStringFinder2.FindStrings(new[] { filename }, new[] { key1, key2 });
                            }
                        }
                        if (strings[0] == null && key1 != 0 || strings[1] == null && key2 != 0)
                        {
                            var strs = LocaleStringFinder2.GetStrings(new[] { key1, key2 });
                            strings[0] ??= strs[0];
                            strings[1] ??= strs[1];
                        }
                    }
                }
                catch
                { }
            }
            if (strings[0] != null)
            {
                strings[0] = new StringTableFormater.ObjInfo(strings[0]).Name;
            }
            if (strings[1] != null)
            {
                strings[1] = StringTableFormater.ExpandLines(strings[1]);
            }
            this.tbName.Text = strings[0];
            this.tbDesc.Text = strings[1];

            this.imageBox1.Stretch = ImageBoxStretchMode.Uniform;
            this.imageBox1.Image = FindThumbnail(thumbnails_locations.ToArray(), reference.Key) ?? FindOBJThumbnailEx(reference);

            this.imageBox2.Visible = false;
            // mSimoleonPrice is shown through ToSimolean, so 1500 reads as §1,500 under en-US.
            this.lbPrice.Text = ToSimolean(resource.Product.mSimoleonPrice);
            this.layoutPreview.Visible = true;
        }

        /// <summary>
        /// Empties every preview field and clears store_item, which also disables the homepage item
        /// until another item is loaded. The swatch panel is suspended and resumed only while it is
        /// visible, so the two calls stay paired.
        /// </summary>
        private void ResetItemInfo()
        {
            this.layoutPreview.SuspendLayout();
            if (this.layoutSwatches.Visible)
            {
                this.layoutSwatches.SuspendLayout();
            }

            this.store_item = null;
            this.miGotoCCHomePage.Enabled = false;
            this.lbName.Text = "";
            this.tbName.Visible = false;
            this.lbDesc.Text = "";
            this.tbDesc.Visible = false;
            this.lbPrice.Text = "";
            this.tbName.Text = "";
            this.tbDesc.Text = "";
            this.imageBox1.Image = null;
            this.imageBox2.Image = null;
            this.imageBox2.Visible = false;
            this.layoutPreview.ResumeLayout();
            if (this.layoutSwatches.Visible)
            {
                this.layoutSwatches.ResumeLayout();
            }
        }

        private string[] FindLocaleStrings(string[] ppfiles, params uint[] key)
        {
            // Passes straight through to FindLocaleStrings2 with the same files and keys.
            return FindLocaleStrings2(ppfiles, key);
        }

        /// <summary>
        /// Returns the texts for the given hash keys from the first package in ppfiles that holds
        /// any entry of type 0x220557DA, read as a string table. Table choice: the one whose top
        /// instance byte equals the game's locale code, else code 0, else the first table, in
        /// ascending group order. Slots for keys not in the table stay null. When no file has such
        /// a table, the result is an empty array rather than one of key.Length.
        /// </summary>
        private string[] FindLocaleStrings2(string[] ppfiles, params uint[] key)
        {
            var result = new string[key.Length];
            foreach (var file in ppfiles)
            {
                using var package = Package.Open(file);
                var tables = package.FindAll(0x220557DAu, null, null).OrderBy(k => k.mGroup).ToList();
                if (tables != null)
                {
                    var locale_code = LocaleToCode(GameInstallation.Locale);
                    // Example: an mInstanceEx whose top byte is 0x0C gives 12, the code
                    // LocaleToCode maps from ja_JP.
                    IEnumerable<Package.IndexEntry> found = tables.Where(k => ((k.mInstanceEx & 0xFF000000) >> 24) == locale_code);
                    // A first entry whose mType is 0 is treated as no match, which moves the
                    // search to the next fallback.
                    if (found.FirstOrDefault().mType == 0)
                    {
                        found = tables.Where(k => ((k.mInstanceEx & 0xFF000000) >> 24) == 0);
                        if (found.FirstOrDefault().mType == 0)
                        {
                            found = tables;
                        }
                    }
                    var entry = found.FirstOrDefault();
                    if (entry.mType != 0)
                    {
                        foreach (var pair in StringTable.Open(package.GetResource(entry)).Entries)
                        {
                            for (var i = 0; i < key.Length; i++)
                            {
                                if (key[i] == pair.Key)
                                {
                                    result[i] = pair.Value;
                                }
                            }
                        }
                        return result;
                    }
                }
            }
            return new string[0];
        }

        /// <summary>
        /// Returns the first thumbnail found for key.Instance in the listed packages, skipping null
        /// paths and any package that fails to open. CAS items search one thumbnail type and
        /// everything else searches another. Among matches the highest group wins. A gendered CAS
        /// request first looks for a group whose bits above the low byte equal the enum value minus
        /// one. Female is 1, giving 0, which means groups below 0x100. If nothing matches, the
        /// highest group is used.
        /// </summary>
        private Image FindThumbnail(string[] ppfiles, ResourceKey key, bool isCasItem = false, ThumbnailGender gender = ThumbnailGender.Default)
        {
            foreach (var file in ppfiles)
            {
                if (file == null)
                {
                    continue;
                }
                try
                {
                    using var package = Package.Open(file);
                    var entries = package.FindAll(isCasItem ? 0x3C1AF1F2u : 0x3C2A8647u, null, null);
                    if (entries != null)
                    {
                        var sorted = entries.Where(k => k.FullInstance == key.Instance).OrderByDescending(k => k.mGroup);
                        Package.IndexEntry entry;
                        if (isCasItem && gender == ThumbnailGender.Male)
                        {
                            entry = sorted.Where(k => (k.mGroup & 0xFFFFFF00) == (int)gender - 1).FirstOrDefault();
                            if (entry.mType == 0)
                            {
                                entry = sorted.FirstOrDefault();
                            }
                        }
                        else if (isCasItem && gender == ThumbnailGender.Female)
                        {
                            entry = sorted.Where(k => (k.mGroup & 0xFFFFFF00) == (int)gender - 1).FirstOrDefault();
                            if (entry.mType == 0)
                            {
                                entry = sorted.FirstOrDefault();
                            }
                        }
                        else
                        {
                            entry = sorted.FirstOrDefault();
                        }
                        if (entry.mType != 0)
                        {
                            return Sims4.UserData.Utility.LoadImageWithAlpha(package.GetResource(entry), -1);
                        }
                    }
                }
                catch { }
            }
            return null;
        }

        /// <summary>
        /// Searches the reference's own package for a thumbnail whose instance matches a part with
        /// the same prototype id as the referenced part, and returns the first one found. If the
        /// instance matches a part with a different prototype id, the inner loop stops and the next
        /// thumbnail is tried. Any failure returns null.
        /// </summary>
        private Image FindCASThumbnailEx(ResourceKeyRef cc_item)
        {
            try
            {
                using (var package = Package.Open(cc_item.Location))
                {
                    var prototype_id = new PartDataResource(package.GetResource(cc_item.Key.Type, cc_item.Key.Group, cc_item.Key.Instance)).PrototypeId;
                    var parts = package.FindAll(cc_item.Key.Type, null, null);
                    foreach (var thumbnail in package.FindAll(0x3C1AF1F2u, null, null))
                    {
                        foreach (var part in parts)
                        {
                            if (thumbnail.FullInstance == part.FullInstance)
                            {
                                var part_data = new PartDataResource(package.GetResource(part));
                                if (prototype_id != part_data.PrototypeId)
                                {
                                    break;
                                }
                                return Image.FromStream(package.GetResource(thumbnail));
                            }
                        }
                    }
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Same search as FindCASThumbnailEx, but for catalog objects and matching on catalog
        /// group. It runs only for OBJCATALOG references that have a location.
        /// </summary>
        private Image FindOBJThumbnailEx(ResourceKeyRef cc_item)
        {
            if (cc_item.Key.Type == (uint)CommonFileTypes.OBJCATALOG)
            {
                try
                {
                    if (!string.IsNullOrWhiteSpace(cc_item.Location))
                    {
                        using (var package = Package.Open(cc_item.Location))
                        {
                            var catalog_group = new CTProductObjectResource(package.GetResource(cc_item.Key.Type, cc_item.Key.Group, cc_item.Key.Instance)).product.mCatalogGroup;
                            var objects = package.FindAll(cc_item.Key.Type, null, null);
                            foreach (var thumbnail in package.FindAll(0x3C2A8647u, null, null))
                            {
                                foreach (var obj in objects)
                                {
                                    if (thumbnail.FullInstance == obj.FullInstance)
                                    {
                                        var obj_data = new CTProductObjectResource(package.GetResource(obj));
                                        if (catalog_group != obj_data.product.mCatalogGroup)
                                        {
                                            break;
                                        }
                                        return Image.FromStream(package.GetResource(thumbnail));
                                    }
                                }
                            }
                        }
                    }
                }
                catch { }
            }
            return null;
        }

        /// <summary>
        /// Maps a locale name, in its two-letter or three-letter form and in any case, to the
        /// numeric code found in the top byte of string table instances. Unknown names give 0, the
        /// same code as en_US.
        /// </summary>
        private int LocaleToCode(string locale)
        {
            switch (locale.ToLower())
            {
                case "en_us":
                case "eng_us":
                    return 0;
                case "zh_tw":
                case "cht_cn":
                    return 2;
                case "cs_cz":
                case "cze_cz":
                    return 3;
                case "da_dk":
                case "dan_dk":
                    return 4;
                case "nl_nl":
                case "dut_nl":
                    return 5;
                case "fi_fi":
                case "fin_fi":
                    return 6;
                case "fr_fr":
                case "fre_fr":
                    return 7;
                case "de_de":
                case "ger_de":
                    return 8;
                case "it_it":
                case "ita_it":
                    return 11;
                case "ja_jp":
                case "jpn_jp":
                    return 12;
                case "ko_kr":
                case "kor_kr":
                    return 13;
                case "no_no":
                case "nor_no":
                    return 14;
                case "pl_pl":
                case "pol_pl":
                    return 15;
                case "pt_br":
                case "por_br":
                    return 17;
                case "ru_ru":
                case "rus_ru":
                    return 18;
                case "es_es":
                case "spa_es":
                    return 19;
                case "sv_se":
                case "swe_se":
                    return 21;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Inverse of LocaleToCode. twoletter picks the xx_YY form instead of the XXX_YY form, and
        /// codes not listed give null.
        /// </summary>
        private string LocaleCodeToString(int code, bool twoletter = true)
        {
            if (twoletter)
            {
                switch (code)
                {
                    case 0: return "en_US";
                    case 2: return "zh_TW";
                    case 3: return "cs_CZ";
                    case 4: return "da_DK";
                    case 5: return "nl_NL";
                    case 6: return "fi_FI";
                    case 7: return "fr_FR";
                    case 8: return "de_DE";
                    case 11: return "it_IT";
                    case 12: return "ja_JP";
                    case 13: return "ko_KR";
                    case 14: return "no_NO";
                    case 15: return "pl_PL";
                    case 17: return "pt_BR";
                    case 18: return "ru_RU";
                    case 19: return "es_ES";
                    case 21: return "sv_SE";
                    default: return null;
                }
            }
            switch (code)
            {
                case 0: return "ENG_US";
                case 2: return "CHT_CN";
                case 3: return "CZE_CZ";
                case 4: return "DAN_DK";
                case 5: return "DUT_NL";
                case 6: return "FIN_FI";
                case 7: return "FRE_FR";
                case 8: return "GER_DE";
                case 11: return "ITA_IT";
                case 12: return "JPN_JP";
                case 13: return "KOR_KR";
                case 14: return "NOR_NO";
                case 15: return "POL_PL";
                case 17: return "POR_BR";
                case 18: return "RUS_RU";
                case 19: return "SPA_ES";
                case 21: return "SWE_SE";
                default: return null;
            }
        }

        /// <summary>
        /// Lists the base locale strings file plus any file of the same name in install subfolders,
        /// and in Delta subfolders, whose name is four characters long with P as its second
        /// character.
        /// </summary>
        private string[] GetLocaleStringsFiles()
        {
            var files = new List<string>() { GameInstallation.LocaleStringsPath };
            var strings_name = Path.GetFileName(GameInstallation.LocaleStringsPath);
            foreach (var dir in Directory.EnumerateDirectories(GameInstallation.InstallDir, "?P??"))
            {
                if (File.Exists(Path.Combine(dir, strings_name)))
                {
                    files.Add(Path.Combine(dir, strings_name));
                }
            }
            foreach (var dir in Directory.EnumerateDirectories(Path.Combine(GameInstallation.InstallDir, "Delta"), "?P??"))
            {
                if (File.Exists(Path.Combine(dir, strings_name)))
                {
                    files.Add(Path.Combine(dir, strings_name));
                }
            }
            return files.ToArray();
        }

        /// <summary>
        /// Formats a whole currency amount in the current culture, then replaces the culture's
        /// currency symbol with § or removes it. Example under en-US: 1500 gives $1,500, then
        /// §1,500.
        /// </summary>
        private string ToSimolean(long value, bool show_sign = true)
        {
            return value.ToString("C0").Replace(CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol, show_sign ? "§" : "").Trim();
        }

        /// <summary>
        /// Enables the file menu items from the current selection just before the menu opens. Only
        /// the first selected CCItem decides whether the selection refers to a file, using its
        /// parent for non-file nodes. Browse needs any selection, and copy and search need exactly
        /// one selected row. Search and CC Info also need a group category that comes before
        /// DLCsNotFound.
        /// </summary>
        private void contextMenu1_Popup(object sender, EventArgs e)
        {
            if (_filenames == null || _filenames.Count == 0)
            {
                miBrowseFiles.Enabled = false;
                miDecodeFiles.Enabled = false;
                miSaveImageAs.Enabled = false;
                miGoogleThis.Enabled = false;
                miCopyPath.Enabled = false;
                miCopyName.Enabled = false;
                miCCInfo.Enabled = false;
                return;
            }

            miDecodeFiles.Enabled = false;
            var count = lvFileList.SelectedItems.Count;
            var has_file = false;
            if (count > 0)
            {
                foreach (ListViewItem lvi in lvFileList.SelectedItems)
                {
                    if (lvi.Tag is CCItem selected)
                    {
                        if (!selected.IsFile)
                        {
                            selected = selected.Parent;
                        }
                        has_file = selected != null && selected.IsFile;
                        break;
                    }
                }
            }
            var enabled = count > 0;
            miBrowseFiles.Enabled = enabled && has_file;
            enabled = count == 1;
            miCopyPath.Enabled = enabled && has_file;
            miCopyName.Enabled = enabled && has_file;
            if (enabled)
            {
                var first = lvFileList.SelectedItems[0].Tag as CCItem;
                enabled = first != null && first.Group.Category < CCGroupCategory.DLCsNotFound;
            }
            miGoogleThis.Enabled = enabled && has_file;
            miCCInfo.Enabled = enabled;
        }

        private void miBrowseFiles_Click(object sender, EventArgs e)
        {
            BrowseFiles(false);
        }

        private void miSaveImageAs_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Searches the web for the selected file's name behind a fixed prefix, with hyphens and
        /// underscores turned into spaces.
        /// </summary>
        private void miGoogleThis_Click(object sender, EventArgs e)
        {
            if (lvFileList.SelectedIndices.Count == 1)
            {
                var name = (lvFileList.SelectedItems[0].Tag as CCItem)?.FileInfo.Name;
                if (!string.IsNullOrWhiteSpace(name))
                {
                    // The replacements run on the whole path before the extension is dropped, so
                    // the query holds the file name without its extension.
                    SearchOnGoogle("sims4 " + Path.GetFileNameWithoutExtension(name.Replace('-', ' ').Replace('_', ' ')));
                }
            }
        }

        /// <summary>
        /// Copies the full path of the file behind the one selected node.
        /// </summary>
        private void miCopyPath_Click(object sender, EventArgs e)
        {
            if (lvFileList.SelectedIndices.Count == 1)
            {
                var name = (lvFileList.SelectedItems[0].Tag as CCItem)?.FileInfo.Name;
                if (!string.IsNullOrWhiteSpace(name))
                {
                    Clipboard.SetText(name);
                }
            }
        }

        /// <summary>
        /// Copies only the file name, including its extension.
        /// </summary>
        private void miCopyName_Click(object sender, EventArgs e)
        {
            if (lvFileList.SelectedIndices.Count == 1)
            {
                var name = (lvFileList.SelectedItems[0].Tag as CCItem)?.FileInfo.Name;
                if (!string.IsNullOrWhiteSpace(name))
                {
                    var file_name = Path.GetFileName(name);
                    if (!string.IsNullOrWhiteSpace(file_name))
                    {
                        Clipboard.SetText(file_name);
                    }
                }
            }
        }

        /// <summary>
        /// Opens a Google search for queryString in the browser and shows a message if opening
        /// fails.
        /// </summary>
        private void SearchOnGoogle(string queryString)
        {
            var query = "";
            // Builds the q parameter: letters and digits pass through, spaces become +, and
            // anything else up to U+00FF is %-escaped. For example, sims4 a&b becomes sims4+a%26b.
            foreach (var c in queryString)
            {
                if (char.IsLetterOrDigit(c))
                {
                    query += c.ToString();
                }
                else if (c == ' ')
                {
                    query += "+";
                }
                else
                {
                    // Uri.HexEscape accepts only characters up to U+00FF, so any character above
                    // that is appended unescaped.
                    query += c > '\u00FF' ? c.ToString() : Uri.HexEscape(c);
                }
            }
            Browse.OpenUrl("http://www.google.com/search?q=" + query, Browse.HandleError.ShowMessage);
        }

        /// <summary>
        /// Shared by the CC Info Edit item, the details Edit item and row activation in
        /// lvCCInfoList. It edits the selected row of whichever list is showing by passing that
        /// row's index to EditCCInfos.
        /// </summary>
        private void miEditCCInfo_Click(object sender, EventArgs e)
        {
            if (lvCCInfoList.Visible)
            {
                if (lvCCInfoList.SelectedIndex != -1)
                {
                    EditCCInfos(lvCCInfoList.SelectedIndex);
                }
            }
            else if (lvFileList.Visible && lvFileList.SelectedIndex != -1)
            {
                EditCCInfos(lvFileList.SelectedIndex);
            }
        }

        /// <summary>
        /// Returns the CC info XML store, reading the file only when its write time differs from
        /// the last read. A missing file gives a new, empty store with an items element, which is
        /// cached while the timestamp stays as it was. The cached element is shared, so later calls
        /// see the edits UpdateStore2 makes.
        /// </summary>
        private XElement OpenStore()
        {
            XElement store;
            var path = CCInfoEditorDialog.GetStorePath();
            if (File.Exists(path))
            {
                var timestamp = File.GetLastWriteTime(path);
                if (timestamp == ccinfo_store_timestamp)
                {
                    return ccinfo_store_cached;
                }
                store = XElement.Load(path);
                ccinfo_store_timestamp = timestamp;
            }
            else
            {
                store = new XElement("store", new XElement("items"));
            }
            return ccinfo_store_cached = store;
        }

        /// <summary>
        /// Builds a table from each ResourceKeyRef to a CCItemInfo for the store entry that matches
        /// it, first by key attribute, then by package file name, both ignoring case. Homepages
        /// come from the homepage links inside homepages elements, or from the homepage attribute
        /// when there are none. Returns null when keyrefs is null or the store has no items
        /// element. References without a matching entry get no table entry.
        /// </summary>
        private Hashtable ReadStoreItemsNEW(params ResourceKeyRef[] keyrefs)
        {
            if (keyrefs == null)
            {
                return null;
            }
            var items = OpenStore().Element("items");
            if (items == null)
            {
                return null;
            }

            var result = new Hashtable(keyrefs.Length);
            foreach (var keyref in keyrefs)
            {
                // The key text is group!instance.type in lowercase hex. For example, type 0x1,
                // group 0 and instance 0x2A give 0x00000000!0x000000000000002a.0x00000001.
                var key = string.Format("0x{1:x8}!0x{2:x16}.0x{0:x8}", keyref.Key.Type, keyref.Key.Group, keyref.Key.Instance);
                var package = Path.GetFileName(keyref.Location);
                var node = items.Elements("item").FirstOrDefault(k => k.HasAttributes && k.Attribute("key") != null && key.Equals(k.Attribute("key").Value, StringComparison.InvariantCultureIgnoreCase));
                if (node == null && !string.IsNullOrWhiteSpace(package))
                {
                    node = items.Elements("item").FirstOrDefault(k => k.HasAttributes && k.Attribute("package") != null && package.Equals(k.Attribute("package").Value, StringComparison.InvariantCultureIgnoreCase));
                }
                if (node != null)
                {
                    var homepages = new List<Uri>();
                    var name = GetAttributeValue(node, "name");
                    var creator = GetAttributeValue(node, "creator");
                    var homepage = GetAttributeValue(node, "homepage");
                    var homepages_nodes = node.Elements("homepages");
                    if (homepages_nodes != null)
                    {
                        foreach (var homepages_node in homepages_nodes)
                        {
                            foreach (var homepage_node in homepages_node.Elements("homepage"))
                            {
                                var link = GetAttributeValue(homepage_node, "link");
                                if (!string.IsNullOrWhiteSpace(link))
                                {
                                    homepages.Add(new Uri(link));
                                }
                            }
                        }
                    }
                    if (homepages.Count == 0 && !string.IsNullOrWhiteSpace(homepage))
                    {
                        homepages.Add(new Uri(homepage));
                    }
                    result[keyref] = new CCItemInfo
                    {
                        Key = keyref,
                        Name = name,
                        Creator = creator,
                        Homepages = homepages,
                    };
                }
            }
            return result;
        }

        private string GetAttributeValue(XElement node, string attribute, string @default = null)
        {
            var attr = node.Attribute(attribute);
            if (attr != null)
            {
                return attr.Value;
            }
            return @default;
        }

        /// <summary>
        /// Writes the dialog's values into the store entry that has the same key, creating one if
        /// none matches, and saves the file. Matching here uses only the key attribute, not the
        /// package name. The old homepage data is cleared. A single URL is stored as the homepage
        /// attribute, and several are stored as link elements inside a homepages element.
        /// </summary>
        private void UpdateStore2(CCInfoEditorDialog dlg)
        {
            var path = CCInfoEditorDialog.GetStorePath();
            var store = OpenStore();
            var items = store.Element("items");
            if (items == null)
            {
                items = new XElement("items");
                store.Add(items);
            }

            var key = string.Format("0x{1:x8}!0x{2:x16}.0x{0:x8}", dlg.Key.Type, dlg.Key.Group, dlg.Key.Instance);
            var package = Path.GetFileName(dlg.FileName);
            var name = dlg.Name;
            var node = items.Elements("item").FirstOrDefault(k => k.HasAttributes && k.Attribute("key") != null && key.Equals(k.Attribute("key").Value, StringComparison.OrdinalIgnoreCase));
            if (node == null)
            {
                node = new XElement("item");
                items.Add(node);
            }
            node.SetAttributeValue("key", key);
            node.SetAttributeValue("package", package);
            node.SetAttributeValue("name", name);
            node.SetAttributeValue("creator", dlg.CreatorName);

            var old_nodes = node.Elements("homepage");
            if (old_nodes != null)
            {
                foreach (var old_node in old_nodes)
                {
                    old_node.Remove();
                }
            }
            old_nodes = node.Elements("homepages");
            if (old_nodes != null)
            {
                foreach (var old_node in old_nodes)
                {
                    old_node.Remove();
                }
            }
            // Setting an attribute's value to null removes the attribute.
            node.SetAttributeValue("homepage", null);

            if (dlg.Urls != null && dlg.Urls.Count > 0)
            {
                if (dlg.Urls.Count > 1)
                {
                    var homepages = new XElement("homepages");
                    node.Add(homepages);
                    foreach (var url in dlg.Urls)
                    {
                        homepages.Add(new XElement("homepage", new XAttribute("link", url.ToString())));
                    }
                    node.SetAttributeValue("homepage", null);
                }
                else
                {
                    node.SetAttributeValue("homepage", dlg.Urls[0]);
                }
            }
            store.Save(path);
        }

        /// <summary>
        /// Opens the first homepage of the item shown in the preview, if it has one.
        /// </summary>
        private void miGotoCCHomePage_Click(object sender, EventArgs e)
        {
            if (store_item != null && store_item.Homepages != null && store_item.Homepages.Count > 0)
            {
                Browse.OpenUrl(store_item.Homepages[0].ToString(), Browse.HandleError.ShowMessage);
            }
        }

        /// <summary>
        /// The Details link switches between the file list and the info list.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ToggleView();
        }

        /// <summary>
        /// Reads the vertical scroll position of both lists, file list first. The single &amp;
        /// evaluates both calls, so both entries are filled. Returns true only if both calls
        /// succeed.
        /// </summary>
        private bool GetScrollInfos(out SCROLLINFO[] scrollinfos)
        {
            var file_info = new SCROLLINFO { fMask = SIF.POS | SIF.TRACKPOS };
            var cc_info = new SCROLLINFO { fMask = SIF.POS | SIF.TRACKPOS };
            var file_ok = Standard.NativeMethods.User32.GetScrollInfo(new HandleRef(lvFileList, lvFileList.Handle), SB.VERT, file_info);
            var cc_ok = Standard.NativeMethods.User32.GetScrollInfo(new HandleRef(lvCCInfoList, lvCCInfoList.Handle), SB.VERT, cc_info);
            scrollinfos = new[] { file_info, cc_info };
            return file_ok & cc_ok;
        }

        /// <summary>
        /// Scrolls listView by the difference between the other list's position and its own.
        /// Example: with the file list at 10 and the info list at 4, an info list target is
        /// scrolled by 6. Returns false when the two are already aligned.
        /// </summary>
        private bool SetScrollInfos(ListView listView, SCROLLINFO[] scrollinfos)
        {
            int delta;
            if (listView == lvFileList)
            {
                delta = scrollinfos[1].nPos - scrollinfos[0].nPos;
            }
            else
            {
                delta = scrollinfos[0].nPos - scrollinfos[1].nPos;
            }
            if (delta != 0)
            {
                Standard.NativeMethods.User32.SendMessage(new HandleRef(listView, listView.Handle), LVM_SCROLL, 0, delta);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Copies each group's collapsed state from the visible list to the hidden one, matching
        /// groups by name and changing only those whose state differs. It must run before the
        /// visibility swap, because the source is chosen by which list is visible.
        /// </summary>
        private void UpdateGroupStates()
        {
            try
            {
                var source = lvFileList.Visible ? lvFileList : lvCCInfoList;
                var target = lvFileList.Visible ? lvCCInfoList : lvFileList;
                var states = new Dictionary<string, ListViewExtensions.ListViewGroupState>();
                foreach (ListViewGroup group in source.Groups)
                {
                    states[group.Name] = ListViewExtensions.ListView_GetGroupState(group, ListViewExtensions.ListViewGroupState.Collapsed);
                }
                foreach (ListViewGroup group in target.Groups)
                {
                    var state = ListViewExtensions.ListView_GetGroupState(group, ListViewExtensions.ListViewGroupState.Collapsed);
                    if (states.TryGetValue(group.Name, out var source_state) && source_state != state)
                    {
                        ListViewExtensions.ListView_SetGroupState(group, source_state);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Swaps which list is visible, with window updates locked so the change is drawn once. If
        /// the file list changed since the info list was last built, the info list is rebuilt
        /// first. Group states and the scroll position are then carried over to the list being
        /// shown.
        /// </summary>
        private void ToggleView()
        {
            Standard.NativeMethods.User32.LockWindowUpdate(this);
            if (lvFileList.Visible && !STATE_isInfoListLoaded)
            {
                LoadCCInfos();
            }
            UpdateGroupStates();
            lvFileList.Visible = !lvFileList.Visible;
            lvCCInfoList.Visible = !lvFileList.Visible;
            if (GetScrollInfos(out var scrollinfos))
            {
                SetScrollInfos(lvFileList.Visible ? lvFileList : lvCCInfoList, scrollinfos);
            }
            Standard.NativeMethods.User32.LockWindowUpdate(null);
        }

        /// <summary>
        /// Takes the first selected index in the info list, reads the Tag of the lvFileList row at
        /// that same index, and previews that node.
        /// </summary>
        private void lvCCInfoListDelaySelection_SelectionChanged(object sender, EventArgs e)
        {
            if (lvCCInfoList.SelectedIndices.Count > 0)
            {
                var index = lvCCInfoList.SelectedIndices[0];
                if (lvFileList.Items[index].Tag is CCItem item)
                {
                    LoadItemInfo(item);
                    return;
                }
            }
            ResetItemInfo();
        }

        /// <summary>
        /// Enables the details menu items before the menu opens. Copy needs any selection. Homepage
        /// and Edit need exactly one row, and Homepage also needs that row's store entry to have a
        /// homepage.
        /// </summary>
        private void contextMenu2_Popup(object sender, EventArgs e)
        {
            if (_filenames == null || _filenames.Count == 0)
            {
                miDetailsHomepage.Enabled = false;
                miDetailsCopy.Enabled = false;
                miDetailsEdit.Enabled = false;
                return;
            }
            var count = lvCCInfoList.SelectedItems.Count;
            if (count > 0)
            {
                miDetailsCopy.Enabled = true;
                if (count == 1)
                {
                    var cc_item = lvCCInfoList.SelectedItems[0].Tag as CCItem;
                    var key_ref = cc_item?.Reference ?? cc_item?.Parent?.Reference;
                    // Editing is offered only for origins before FolderOrigin.Common.
                    miDetailsEdit.Enabled = key_ref != null && key_ref.Origin < FolderOrigin.Common;
                    var info = key_ref != null ? store_itemsNEW[key_ref] as CCItemInfo : null;
                    miDetailsHomepage.Enabled = info != null && info.Homepages.Count > 0;
                    return;
                }
                miDetailsHomepage.Enabled = false;
                miDetailsEdit.Enabled = false;
                return;
            }
            miDetailsHomepage.Enabled = false;
            miDetailsCopy.Enabled = false;
            miDetailsEdit.Enabled = false;
        }

        private void miDetailsHomepage_Click(object sender, EventArgs e)
        {
            if (store_item != null && store_item.Homepages != null && store_item.Homepages.Count > 0)
            {
                Browse.OpenUrl(store_item.Homepages[0].ToString(), Browse.HandleError.ShowMessage);
            }
        }

        /// <summary>
        /// Copies a text block for each selected info row, separated by blank lines. A row with a
        /// store entry gives the file name in brackets, the key in the store's key format, the
        /// name, the creator and one line per homepage. A row without an entry gives its first
        /// column plus .package, and the row's Name.
        /// </summary>
        private void miDetailsCopy_Click(object sender, EventArgs e)
        {
            var sb = new StringBuilder();
            for (var i = 0; i < lvCCInfoList.SelectedIndices.Count; i++)
            {
                if (i > 0)
                {
                    sb.AppendLine();
                }
                var cc_item = lvCCInfoList.SelectedItems[i].Tag as CCItem;
                var key_ref = cc_item?.Reference ?? cc_item?.Parent?.Reference;
                var info = key_ref != null ? store_itemsNEW[key_ref] as CCItemInfo : null;
                if (info != null)
                {
                    sb.AppendLine("[" + Path.GetFileName(info.Package) + "]");
                    sb.AppendLine("Instance: " + string.Format("0x{1:x8}!0x{2:x16}.0x{0:x8}", info.Instance.Type, info.Instance.Group, info.Instance.Instance));
                    sb.AppendLine("Name    : " + info.Name);
                    sb.AppendLine("Creator : " + info.Creator);
                    sb.AppendLine("Homepage: ");
                    foreach (var url in info.Homepages)
                    {
                        sb.AppendLine(" - " + url);
                    }
                }
                else
                {
                    sb.AppendLine("[" + Path.GetFileName(lvCCInfoList.SelectedItems[i].SubItems[0].Text) + ".package]");
                    sb.AppendLine("Instance: " + lvCCInfoList.SelectedItems[i].Name);
                }
            }
            Clipboard.SetText(sb.ToString());
        }

        /// <summary>
        /// Opens the editor for the content node at itemIndex in lvFileList and saves the result.
        /// The dialog starts with the stored name, creator and homepages when an entry exists,
        /// otherwise with the preview name or the file name. For a file in a folder whose name
        /// starts with MTS_, an empty creator is taken from the folder name and an empty homepage
        /// list gets one default link. After OK, the store file, the cached table and, if it is
        /// showing, the info row at the same index are updated.
        /// </summary>
        private void EditCCInfos(int itemIndex)
        {
            var cc_item = lvFileList.Items[itemIndex].Tag as CCItem;
            if (cc_item == null || !cc_item.IsContent)
            {
                return;
            }

            var dialog = new CCInfoEditorDialog();
            // The table is read here if the info list has never been built.
            if (store_itemsNEW == null)
            {
                store_itemsNEW = ReadStoreItemsNEW(
                    (from k in this.cc_list.Items
                     where k.IsContent
                     select k.Reference).ToArray());
            }
            var key_ref = cc_item.Reference ?? cc_item.Parent?.Reference;
            if (key_ref == null)
            {
                return;
            }
            var info = key_ref != null ? store_itemsNEW[key_ref] as CCItemInfo : null;
            dialog.Key = key_ref.Key;
            dialog.FileName = key_ref.Location ?? "";
            if (!string.IsNullOrWhiteSpace(tbName.Text))
            {
                dialog.Name = tbName.Text;
            }
            else
            {
                dialog.Name = Path.GetFileNameWithoutExtension(dialog.FileName);
            }
            if (info != null)
            {
                dialog.Name = info.Name;
                dialog.CreatorName = info.Creator;
                dialog.Urls = info.Homepages;
            }

            try
            {
                if (!string.IsNullOrWhiteSpace(dialog.FileName))
                {
                    var folder = Path.GetFileName(Path.GetDirectoryName(dialog.FileName));
                    if (folder.StartsWith("MTS_", StringComparison.OrdinalIgnoreCase))
                    {
                        if (string.IsNullOrWhiteSpace(dialog.CreatorName))
                        {
                            // Example: folder MTS_abc_123 gives end 7 and creator abc. MTS__x
                            // gives end 4 and is skipped.
                            var end = folder.IndexOf('_', 4);
                            if (end > 4)
                            {
                                dialog.CreatorName = folder.Substring(4, end - 4);
                            }
                        }
                        if (dialog.Urls == null)
                        {
                            dialog.Urls = new List<Uri>(1);
                        }
                        if (dialog.Urls.Count == 0)
                        {
                            dialog.Urls.Add(new Uri("http://modthesims.info/"));
                        }
                    }
                }
            }
            catch { }

            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                UpdateStore2(dialog);
                if (info == null)
                {
                    info = new CCItemInfo
                    {
                        Key = key_ref,
                        Name = dialog.Name,
                        Creator = dialog.CreatorName,
                        Homepages = dialog.Urls,
                    };
                    store_itemsNEW[key_ref] = info;
                }
                else
                {
                    info.Name = dialog.Name;
                    info.Creator = dialog.CreatorName;
                    info.Homepages = dialog.Urls;
                }

                if (lvCCInfoList.Visible)
                {
                    lvCCInfoList.BeginUpdate();
                    try
                    {
                        var lvi = lvCCInfoList.Items[itemIndex];
                        lvi.SubItems[0].Text = info.Name;
                        lvi.SubItems[1].Text = info.Creator;
                        lvi.SubItems[2].Text = info.FirstHomepage;
                        // ResetStyle returns the first column to the list's default colors and
                        // font, dropping the color copied from the file list.
                        lvi.SubItems[0].ResetStyle();
                    }
                    catch { }
                    finally
                    {
                        lvCCInfoList.EndUpdate();
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the first column of both lists at the same width. The handler is detached from the
        /// other list while its width is set, because that change raises the same event there and
        /// would call back into this handler.
        /// </summary>
        private void lvFileList_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // Windows raises this only once the list has a handle; Mono also while InitializeComponent
            // sets the widths, before the other list has its columns.
            if (!((ListView)sender).IsHandleCreated) return;
            if (sender == lvFileList)
            {
                if (e.ColumnIndex == 0)
                {
                    lvCCInfoList.ColumnWidthChanged -= lvFileList_ColumnWidthChanged;
                    lvCCInfoList.Columns[0].Width = lvFileList.Columns[0].Width;
                    lvCCInfoList.ColumnWidthChanged += lvFileList_ColumnWidthChanged;
                }
            }
            else if (e.ColumnIndex == 0)
            {
                lvFileList.ColumnWidthChanged -= lvFileList_ColumnWidthChanged;
                lvFileList.Columns[0].Width = lvCCInfoList.Columns[0].Width;
                lvFileList.ColumnWidthChanged += lvFileList_ColumnWidthChanged;
            }
        }

        private void linkSettings_Click(object sender, EventArgs e)
        {
            // Shows the settings menu at the link's bottom-right corner, offset by 2 pixels.
            contextMenuSettings.Show(linkSettings, new Point(linkSettings.Width + 2, linkSettings.Height + 2), LeftRightAlignment.Left);
        }

        private void linkSettings_MouseEnter(object sender, EventArgs e)
        {
            // Hover highlight for the settings link. MouseLeave restores the white background.
            linkSettings.BackColor = SystemColors.Control;
        }

        private void linkSettings_MouseLeave(object sender, EventArgs e)
        {
            linkSettings.BackColor = Color.White;
        }

        /// <summary>
        /// Toggles custom folder search in the in-memory settings and reloads. Unlike the Reset
        /// handler, it does not call Save.
        /// </summary>
        private void miEnableCCFolders_Click(object sender, EventArgs e)
        {
            var enabled = !miEnableCCFolders.Checked;
            miEnableCCFolders.Checked = enabled;
            Sims4TrayImporter.Properties.Settings.Default.CustomSearchEnabled = enabled;
            LoadFiles();
        }

        private void miAddCCFolders_Click(object sender, EventArgs e)
        {
            // Reloads only when the folder dialog returns true and custom search is enabled,
            // because otherwise the new folders would not be searched.
            if (new SelectCCFolderDialog().ShowDialog(this) && Sims4TrayImporter.Properties.Settings.Default.CustomSearchEnabled)
            {
                LoadFiles();
            }
        }

        private void miResetCCFolders_Click(object sender, EventArgs e)
        {
            // Turns custom search off, clears the folders, switches recursive search on, saves the
            // settings and reloads.
            Sims4TrayImporter.Properties.Settings.Default.CustomSearchFolders = null;
            Sims4TrayImporter.Properties.Settings.Default.CustomSearchRecursive = true;
            Sims4TrayImporter.Properties.Settings.Default.CustomSearchEnabled = false;
            miEnableCCFolders.Checked = false;
            Sims4TrayImporter.Properties.Settings.Default.Save();
            LoadFiles();
        }

        /// <summary>
        /// Matches the row height and the dots to a new font: rows become the font height plus 8,
        /// and the dots are redrawn at the new size.
        /// </summary>
        private void lvFileList_FontChanged(object sender, EventArgs e)
        {
            lvFileList.BeginUpdate();
            lvCCInfoList.BeginUpdate();
            filelistSizeFixer.ImageSize = new Size(1, (int)lvFileList.Font.GetHeight() + 8);
            CreateStateImages();
            lvFileList.EndUpdate();
            lvCCInfoList.EndUpdate();
        }

        /// <summary>
        /// Redraws the nine state dots for the current font. Each is a circle the size of the font
        /// height, 2 pixels from the left and centered vertically, in an image the font height plus
        /// 9 tall and plus 4 wide. Example: a font height of 15 gives 19 by 24 images with the
        /// circle at (2,5). Indexes 0 and 1 are transparent, and 2 to 8 are red, orange, yellow,
        /// green, blue, purple and gray.
        /// </summary>
        private void CreateStateImages()
        {
            STATE_isStateImageListSet = true;
            var font_height = (int)lvFileList.Font.GetHeight();
            var height = font_height + 8 + 1;
            var width = font_height + 4;
            var bounds = new Rectangle(2, (int)Math.Ceiling((height - font_height) / 2f), font_height, font_height);

            lvFileList.BeginUpdate();
            lvCCInfoList.BeginUpdate();
            imDots.Images.Clear();
            imDots.ImageSize = new Size(width, height);
            var colors = new[]
            {
                Color.Transparent,
                Color.Transparent,
                Color.FromArgb(255, 0, 0),
                Color.FromArgb(255, 125, 0),
                Color.FromArgb(255, 200, 0),
                Color.FromArgb(0, 200, 0),
                Color.FromArgb(0, 150, 255),
                Color.FromArgb(200, 15, 160),
                Color.FromArgb(154, 154, 154),
            };
            foreach (var color in colors)
            {
                using (var bitmap = new Bitmap(width, height, PixelFormat.Format32bppPArgb))
                {
                    using (var g = Graphics.FromImage(bitmap))
                    {
                        g.Clear(Color.Transparent);
                        g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                        g.CompositingQuality = CompositingQuality.HighQuality;
                        g.SmoothingMode = SmoothingMode.HighQuality;
                        using (var brush = new SolidBrush(color))
                        {
                            g.FillEllipse(brush, bounds);
                        }
                    }
                    imDots.Images.Add(bitmap);
                }
            }
            lvFileList.EndUpdate();
            lvCCInfoList.EndUpdate();
        }

        /// <summary>
        /// Keeps the check mark in step with the saved setting each time the settings menu opens.
        /// </summary>
        private void contextMenuSettings_Popup(object sender, EventArgs e)
        {
            miEnableCCFolders.Checked = Sims4TrayImporter.Properties.Settings.Default.CustomSearchEnabled;
        }

        /// <summary>
        /// Disposes the designer container's components together with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the header link row sits at the top, the footer, preview and swatch
        /// panels are docked at the bottom, and the list host fills the rest. Controls added last
        /// are docked first, so listHost, added first, takes the space that is left. Both lists
        /// share lvFileList_ColumnWidthChanged. lvCCInfoList starts hidden, and its activation,
        /// like the details Edit item, runs miEditCCInfo_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.filelistSizeFixer = new System.Windows.Forms.ImageList(this.components);
            this.imDots = new System.Windows.Forms.ImageList(this.components);
            this.lbPreview = new System.Windows.Forms.Label();
            this.listHost = new System.Windows.Forms.Panel();
            this.lvFileList = new SeldaZa.Windows.Forms.ListViewAeroNew();
            this.colFileName = new System.Windows.Forms.ColumnHeader();
            this.colFileLocation = new System.Windows.Forms.ColumnHeader();
            this.colFileType = new System.Windows.Forms.ColumnHeader();
            this.colFileInstance = new System.Windows.Forms.ColumnHeader();
            this.colFileSize = new System.Windows.Forms.ColumnHeader();
            this.lvCCInfoList = new SeldaZa.Windows.Forms.ListViewAeroNew();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.linkDetails = new System.Windows.Forms.LinkLabel();
            this.layoutPreview = new System.Windows.Forms.TableLayoutPanel();
            this.imageBox1 = new ImageBox();
            this.lbPrice = new System.Windows.Forms.Label();
            this.lbDesc = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.tbDesc = new System.Windows.Forms.RichTextBox();
            this.lbFileType = new System.Windows.Forms.Label();
            this.lbFileTypeTitle = new System.Windows.Forms.Label();
            this.layoutHeader = new System.Windows.Forms.TableLayoutPanel();
            this.linkSettings = new LinkLabelv3();
            this.linkHereIsFiles = new LinkLabelv3();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.miBrowseFiles = new System.Windows.Forms.MenuItem();
            this.miDecodeFilesSep = new System.Windows.Forms.MenuItem();
            this.miDecodeFiles = new System.Windows.Forms.MenuItem();
            this.miSaveImageAs = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.miGoogleThis = new System.Windows.Forms.MenuItem();
            this.miExportToList = new System.Windows.Forms.MenuItem();
            this.miCCInfo = new System.Windows.Forms.MenuItem();
            this.miGotoCCHomePage = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.miEditCCInfo = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.miCopyPath = new System.Windows.Forms.MenuItem();
            this.miCopyName = new System.Windows.Forms.MenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.contextMenu2 = new System.Windows.Forms.ContextMenu();
            this.miDetailsHomepage = new System.Windows.Forms.MenuItem();
            this.miDetailsCopy = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.miDetailsEdit = new System.Windows.Forms.MenuItem();
            this.contextMenuSettings = new System.Windows.Forms.ContextMenu();
            this.miEnableCCFolders = new System.Windows.Forms.MenuItem();
            this.miAddCCFolders = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.miResetCCFolders = new System.Windows.Forms.MenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.selectFolderDialog1 = new SeldaZa.Windows.Forms.SelectFolderDialog();
            this.layoutFooter = new System.Windows.Forms.TableLayoutPanel();
            this.layoutSwatches = new System.Windows.Forms.TableLayoutPanel();
            this.imageBox2 = new ImageBox();
            this.listHost.SuspendLayout();
            this.layoutPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox1)).BeginInit();
            this.layoutHeader.SuspendLayout();
            this.layoutFooter.SuspendLayout();
            this.layoutSwatches.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // filelistSizeFixer
            // 
            this.filelistSizeFixer.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.filelistSizeFixer.ImageSize = new System.Drawing.Size(1, 20);
            this.filelistSizeFixer.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imDots
            // 
            this.imDots.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imDots.ImageSize = new System.Drawing.Size(20, 20);
            this.imDots.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lbPreview
            // 
            this.lbPreview.AutoSize = true;
            this.lbPreview.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lbPreview.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbPreview.Location = new System.Drawing.Point(0, 0);
            this.lbPreview.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lbPreview.Name = "lbPreview";
            this.lbPreview.Size = new System.Drawing.Size(45, 13);
            this.lbPreview.TabIndex = 0;
            this.lbPreview.Text = "Preview";
            // 
            // listHost
            // 
            this.listHost.Controls.Add(this.lvFileList);
            this.listHost.Controls.Add(this.lvCCInfoList);
            this.listHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listHost.Location = new System.Drawing.Point(0, 20);
            this.listHost.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.listHost.Name = "listHost";
            this.listHost.Padding = new System.Windows.Forms.Padding(0, 3, 0, 9);
            this.listHost.Size = new System.Drawing.Size(451, 177);
            this.listHost.TabIndex = 12;
            // 
            // lvFileList
            // 
            this.lvFileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFileName,
            this.colFileLocation,
            this.colFileType,
            this.colFileInstance,
            this.colFileSize});
            this.lvFileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFileList.Location = new System.Drawing.Point(0, 3);
            this.lvFileList.Margin = new System.Windows.Forms.Padding(0);
            this.lvFileList.Name = "lvFileList";
            this.lvFileList.Size = new System.Drawing.Size(451, 165);
            this.lvFileList.SmallImageList = this.filelistSizeFixer;
            this.lvFileList.StateImageList = this.imDots;
            this.lvFileList.TabIndex = 1;
            this.lvFileList.View = System.Windows.Forms.View.Details;
            this.lvFileList.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.lvFileList_ColumnWidthChanged);
            this.lvFileList.ItemActivate += new System.EventHandler(this.lvFileList_ItemActivate);
            this.lvFileList.SelectedIndexChanged += new System.EventHandler(this.lvFileList_SelectedIndexChanged);
            this.lvFileList.FontChanged += new System.EventHandler(this.lvFileList_FontChanged);
            // 
            // colFileName
            // 
            this.colFileName.Text = "Name";
            this.colFileName.Width = 187;
            // 
            // colFileLocation
            // 
            this.colFileLocation.DisplayIndex = 2;
            this.colFileLocation.Text = "Location";
            this.colFileLocation.Width = 100;
            // 
            // colFileType
            // 
            this.colFileType.DisplayIndex = 1;
            this.colFileType.Text = "Type";
            this.colFileType.Width = 118;
            // 
            // colFileInstance
            // 
            this.colFileInstance.Text = "Instance";
            this.colFileInstance.Width = 140;
            // 
            // colFileSize
            // 
            this.colFileSize.Text = "Size";
            this.colFileSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colFileSize.Width = 63;
            // 
            // lvCCInfoList
            // 
            this.lvCCInfoList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvCCInfoList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvCCInfoList.Location = new System.Drawing.Point(0, 3);
            this.lvCCInfoList.Margin = new System.Windows.Forms.Padding(0);
            this.lvCCInfoList.Name = "lvCCInfoList";
            this.lvCCInfoList.Size = new System.Drawing.Size(451, 165);
            this.lvCCInfoList.SmallImageList = this.filelistSizeFixer;
            this.lvCCInfoList.TabIndex = 2;
            this.lvCCInfoList.View = System.Windows.Forms.View.Details;
            this.lvCCInfoList.Visible = false;
            this.lvCCInfoList.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.lvFileList_ColumnWidthChanged);
            this.lvCCInfoList.ItemActivate += new System.EventHandler(this.miEditCCInfo_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 153;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Creator";
            this.columnHeader2.Width = 106;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Homepage";
            this.columnHeader3.Width = 168;
            // 
            // linkDetails
            // 
            this.linkDetails.ActiveLinkColor = System.Drawing.SystemColors.HotTrack;
            this.linkDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkDetails.AutoSize = true;
            this.linkDetails.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.linkDetails.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkDetails.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.linkDetails.Location = new System.Drawing.Point(412, 0);
            this.linkDetails.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.linkDetails.Name = "linkDetails";
            this.linkDetails.Size = new System.Drawing.Size(39, 13);
            this.linkDetails.TabIndex = 0;
            this.linkDetails.TabStop = true;
            this.linkDetails.Text = "Details";
            this.linkDetails.VisitedLinkColor = System.Drawing.SystemColors.HotTrack;
            this.linkDetails.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // layoutPreview
            // 
            this.layoutPreview.AutoSize = true;
            this.layoutPreview.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.layoutPreview.ColumnCount = 3;
            this.layoutPreview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 109F));
            this.layoutPreview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutPreview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.layoutPreview.Controls.Add(this.imageBox1, 0, 0);
            this.layoutPreview.Controls.Add(this.lbPrice, 1, 2);
            this.layoutPreview.Controls.Add(this.lbDesc, 2, 1);
            this.layoutPreview.Controls.Add(this.lbName, 2, 0);
            this.layoutPreview.Controls.Add(this.tbName, 1, 0);
            this.layoutPreview.Controls.Add(this.tbDesc, 1, 1);
            this.layoutPreview.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.layoutPreview.Location = new System.Drawing.Point(0, 218);
            this.layoutPreview.Margin = new System.Windows.Forms.Padding(0);
            this.layoutPreview.Name = "layoutPreview";
            this.layoutPreview.RowCount = 6;
            this.layoutPreview.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutPreview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutPreview.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutPreview.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutPreview.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutPreview.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutPreview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.layoutPreview.Size = new System.Drawing.Size(451, 122);
            this.layoutPreview.TabIndex = 0;
            this.layoutPreview.Visible = false;
            // 
            // imageBox1
            // 
            this.imageBox1.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            this.imageBox1.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.imageBox1.Location = new System.Drawing.Point(0, 3);
            this.imageBox1.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.imageBox1.Name = "imageBox1";
            this.imageBox1.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            this.layoutPreview.SetRowSpan(this.imageBox1, 3);
            this.imageBox1.Size = new System.Drawing.Size(104, 116);
            this.imageBox1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.imageBox1.Stretch = ImageBoxStretchMode.Uniform;
            this.imageBox1.TabIndex = 6;
            this.imageBox1.TabStop = false;
            // 
            // lbPrice
            // 
            this.lbPrice.AutoSize = true;
            this.lbPrice.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbPrice.ForeColor = System.Drawing.Color.Green;
            this.lbPrice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbPrice.Location = new System.Drawing.Point(112, 106);
            this.lbPrice.Margin = new System.Windows.Forms.Padding(3);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new System.Drawing.Size(0, 13);
            this.lbPrice.TabIndex = 10;
            // 
            // lbDesc
            // 
            this.lbDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDesc.AutoSize = true;
            this.lbDesc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbDesc.Location = new System.Drawing.Point(454, 22);
            this.lbDesc.Margin = new System.Windows.Forms.Padding(3);
            this.lbDesc.Name = "lbDesc";
            this.lbDesc.Size = new System.Drawing.Size(1, 13);
            this.lbDesc.TabIndex = 8;
            // 
            // lbName
            // 
            this.lbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbName.AutoSize = true;
            this.lbName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbName.Location = new System.Drawing.Point(454, 3);
            this.lbName.Margin = new System.Windows.Forms.Padding(3);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(1, 13);
            this.lbName.TabIndex = 4;
            this.lbName.UseMnemonic = false;
            // 
            // tbName
            // 
            this.tbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbName.BackColor = System.Drawing.Color.White;
            this.tbName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbName.Cursor = System.Windows.Forms.Cursors.Default;
            this.tbName.Location = new System.Drawing.Point(112, 3);
            this.tbName.MaximumSize = new System.Drawing.Size(800, 100000);
            this.tbName.Name = "tbName";
            this.tbName.ReadOnly = true;
            this.tbName.Size = new System.Drawing.Size(336, 13);
            this.tbName.TabIndex = 12;
            this.tbName.WordWrap = false;
            // 
            // tbDesc
            // 
            this.tbDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDesc.BackColor = System.Drawing.Color.White;
            this.tbDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbDesc.Cursor = System.Windows.Forms.Cursors.Default;
            this.tbDesc.ForeColor = System.Drawing.Color.DimGray;
            this.tbDesc.Location = new System.Drawing.Point(111, 22);
            this.tbDesc.Margin = new System.Windows.Forms.Padding(2, 3, 3, 3);
            this.tbDesc.MaximumSize = new System.Drawing.Size(800, 100000);
            this.tbDesc.Name = "tbDesc";
            this.tbDesc.ReadOnly = true;
            this.tbDesc.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.tbDesc.Size = new System.Drawing.Size(337, 78);
            this.tbDesc.TabIndex = 13;
            this.tbDesc.Text = "";
            // 
            // lbFileType
            // 
            this.lbFileType.AutoSize = true;
            this.lbFileType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbFileType.Location = new System.Drawing.Point(0, 19);
            this.lbFileType.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.lbFileType.Name = "lbFileType";
            this.lbFileType.Size = new System.Drawing.Size(13, 13);
            this.lbFileType.TabIndex = 2;
            this.lbFileType.Text = "--";
            this.lbFileType.UseMnemonic = false;
            this.lbFileType.Visible = false;
            // 
            // lbFileTypeTitle
            // 
            this.lbFileTypeTitle.AutoSize = true;
            this.lbFileTypeTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbFileTypeTitle.Location = new System.Drawing.Point(0, 3);
            this.lbFileTypeTitle.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.lbFileTypeTitle.Name = "lbFileTypeTitle";
            this.lbFileTypeTitle.Size = new System.Drawing.Size(34, 13);
            this.lbFileTypeTitle.TabIndex = 1;
            this.lbFileTypeTitle.Text = "Type:";
            this.lbFileTypeTitle.Visible = false;
            // 
            // layoutHeader
            // 
            this.layoutHeader.AutoSize = true;
            this.layoutHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.layoutHeader.ColumnCount = 2;
            this.layoutHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layoutHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutHeader.Controls.Add(this.linkSettings, 1, 0);
            this.layoutHeader.Controls.Add(this.linkHereIsFiles, 0, 0);
            this.layoutHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutHeader.Location = new System.Drawing.Point(0, 0);
            this.layoutHeader.Margin = new System.Windows.Forms.Padding(0);
            this.layoutHeader.Name = "layoutHeader";
            this.layoutHeader.RowCount = 1;
            this.layoutHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutHeader.Size = new System.Drawing.Size(451, 20);
            this.layoutHeader.TabIndex = 16;
            // 
            // linkSettings
            // 
            this.linkSettings.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.linkSettings.AutoSize = true;
            this.linkSettings.Image = Sims4TrayImporter.Properties.Resources.settings;
            this.linkSettings.Location = new System.Drawing.Point(433, 1);
            this.linkSettings.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.linkSettings.Name = "linkSettings";
            this.linkSettings.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.linkSettings.Size = new System.Drawing.Size(18, 18);
            this.linkSettings.TabIndex = 1;
            this.toolTip1.SetToolTip(this.linkSettings, "Add Custom Folders");
            this.linkSettings.Click += new System.EventHandler(this.linkSettings_Click);
            this.linkSettings.MouseEnter += new System.EventHandler(this.linkSettings_MouseEnter);
            this.linkSettings.MouseLeave += new System.EventHandler(this.linkSettings_MouseLeave);
            // 
            // linkHereIsFiles
            // 
            this.linkHereIsFiles.ActiveLinkColor = System.Drawing.SystemColors.HotTrack;
            this.linkHereIsFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.linkHereIsFiles.AutoSize = true;
            this.linkHereIsFiles.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.linkHereIsFiles.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkHereIsFiles.Links.Add(new System.Windows.Forms.LinkLabel.Link(27, 11));
            this.linkHereIsFiles.Location = new System.Drawing.Point(0, 3);
            this.linkHereIsFiles.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.linkHereIsFiles.Name = "linkHereIsFiles";
            this.linkHereIsFiles.Size = new System.Drawing.Size(427, 17);
            this.linkHereIsFiles.TabIndex = 0;
            this.linkHereIsFiles.TabStop = true;
            this.linkHereIsFiles.Text = "CCs used by this creation. Open folder";
            this.linkHereIsFiles.UseCompatibleTextRendering = true;
            this.linkHereIsFiles.UseMnemonic = false;
            this.linkHereIsFiles.VisitedLinkColor = System.Drawing.SystemColors.HotTrack;
            this.linkHereIsFiles.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHereIsFiles_LinkClicked);
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miBrowseFiles,
            this.miDecodeFilesSep,
            this.miDecodeFiles,
            this.miSaveImageAs,
            this.menuItem1,
            this.miGoogleThis,
            this.miExportToList,
            this.miCCInfo,
            this.menuItem2,
            this.miCopyPath,
            this.miCopyName});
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
            this.miDecodeFilesSep.Visible = false;
            // 
            // miDecodeFiles
            // 
            this.miDecodeFiles.Enabled = false;
            this.miDecodeFiles.Index = 2;
            this.miDecodeFiles.Text = "Decode";
            this.miDecodeFiles.Visible = false;
            // 
            // miSaveImageAs
            // 
            this.miSaveImageAs.Enabled = false;
            this.miSaveImageAs.Index = 3;
            this.miSaveImageAs.Text = "Save as ...";
            this.miSaveImageAs.Visible = false;
            this.miSaveImageAs.Click += new System.EventHandler(this.miSaveImageAs_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 4;
            this.menuItem1.Text = "-";
            // 
            // miGoogleThis
            // 
            this.miGoogleThis.Enabled = false;
            this.miGoogleThis.Index = 5;
            this.miGoogleThis.Text = "Find on Google";
            this.miGoogleThis.Click += new System.EventHandler(this.miGoogleThis_Click);
            // 
            // miExportToList
            // 
            this.miExportToList.Enabled = false;
            this.miExportToList.Index = 6;
            this.miExportToList.Text = "Export to List (CSV)";
            this.miExportToList.Visible = false;
            // 
            // miCCInfo
            // 
            this.miCCInfo.Enabled = false;
            this.miCCInfo.Index = 7;
            this.miCCInfo.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miGotoCCHomePage,
            this.menuItem7,
            this.miEditCCInfo});
            this.miCCInfo.Text = "CC Info";
            // 
            // miGotoCCHomePage
            // 
            this.miGotoCCHomePage.Enabled = false;
            this.miGotoCCHomePage.Index = 0;
            this.miGotoCCHomePage.Text = "Homepage";
            this.miGotoCCHomePage.Click += new System.EventHandler(this.miGotoCCHomePage_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Index = 1;
            this.menuItem7.Text = "-";
            // 
            // miEditCCInfo
            // 
            this.miEditCCInfo.Index = 2;
            this.miEditCCInfo.Text = "Edit";
            this.miEditCCInfo.Click += new System.EventHandler(this.miEditCCInfo_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 8;
            this.menuItem2.Text = "-";
            // 
            // miCopyPath
            // 
            this.miCopyPath.Enabled = false;
            this.miCopyPath.Index = 9;
            this.miCopyPath.Text = "Copy path";
            this.miCopyPath.Click += new System.EventHandler(this.miCopyPath_Click);
            // 
            // miCopyName
            // 
            this.miCopyName.Enabled = false;
            this.miCopyName.Index = 10;
            this.miCopyName.Text = "Copy name";
            this.miCopyName.Click += new System.EventHandler(this.miCopyName_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "png";
            this.saveFileDialog1.Filter = "PNG Image|*.png";
            // 
            // contextMenu2
            // 
            this.contextMenu2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miDetailsHomepage,
            this.miDetailsCopy,
            this.menuItem6,
            this.miDetailsEdit});
            this.contextMenu2.Popup += new System.EventHandler(this.contextMenu2_Popup);
            // 
            // miDetailsHomepage
            // 
            this.miDetailsHomepage.Enabled = false;
            this.miDetailsHomepage.Index = 0;
            this.miDetailsHomepage.Text = "Homepage";
            this.miDetailsHomepage.Click += new System.EventHandler(this.miDetailsHomepage_Click);
            // 
            // miDetailsCopy
            // 
            this.miDetailsCopy.Enabled = false;
            this.miDetailsCopy.Index = 1;
            this.miDetailsCopy.Text = "Copy";
            this.miDetailsCopy.Click += new System.EventHandler(this.miDetailsCopy_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 2;
            this.menuItem6.Text = "-";
            // 
            // miDetailsEdit
            // 
            this.miDetailsEdit.Enabled = false;
            this.miDetailsEdit.Index = 3;
            this.miDetailsEdit.Text = "Edit";
            this.miDetailsEdit.Click += new System.EventHandler(this.miEditCCInfo_Click);
            // 
            // contextMenuSettings
            // 
            this.contextMenuSettings.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miEnableCCFolders,
            this.miAddCCFolders,
            this.menuItem5,
            this.miResetCCFolders});
            this.contextMenuSettings.Popup += new System.EventHandler(this.contextMenuSettings_Popup);
            // 
            // miEnableCCFolders
            // 
            this.miEnableCCFolders.Index = 0;
            this.miEnableCCFolders.Text = "Enable Custom Folders";
            this.miEnableCCFolders.Click += new System.EventHandler(this.miEnableCCFolders_Click);
            // 
            // miAddCCFolders
            // 
            this.miAddCCFolders.Index = 1;
            this.miAddCCFolders.Text = "Add Custom Folders";
            this.miAddCCFolders.Click += new System.EventHandler(this.miAddCCFolders_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 2;
            this.menuItem5.Text = "-";
            // 
            // miResetCCFolders
            // 
            this.miResetCCFolders.Index = 3;
            this.miResetCCFolders.Text = "Reset";
            this.miResetCCFolders.Click += new System.EventHandler(this.miResetCCFolders_Click);
            // 
            // layoutFooter
            // 
            this.layoutFooter.AutoSize = true;
            this.layoutFooter.ColumnCount = 2;
            this.layoutFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layoutFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layoutFooter.Controls.Add(this.linkDetails, 1, 0);
            this.layoutFooter.Controls.Add(this.lbPreview, 0, 0);
            this.layoutFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.layoutFooter.Location = new System.Drawing.Point(0, 197);
            this.layoutFooter.Name = "layoutFooter";
            this.layoutFooter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.layoutFooter.RowCount = 1;
            this.layoutFooter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutFooter.Size = new System.Drawing.Size(451, 21);
            this.layoutFooter.TabIndex = 17;
            // 
            // layoutSwatches
            // 
            this.layoutSwatches.AutoSize = true;
            this.layoutSwatches.ColumnCount = 2;
            this.layoutSwatches.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 109F));
            this.layoutSwatches.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutSwatches.Controls.Add(this.imageBox2, 1, 0);
            this.layoutSwatches.Controls.Add(this.lbFileType, 0, 1);
            this.layoutSwatches.Controls.Add(this.lbFileTypeTitle, 0, 0);
            this.layoutSwatches.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.layoutSwatches.Location = new System.Drawing.Point(0, 340);
            this.layoutSwatches.Name = "layoutSwatches";
            this.layoutSwatches.RowCount = 2;
            this.layoutSwatches.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutSwatches.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutSwatches.Size = new System.Drawing.Size(451, 35);
            this.layoutSwatches.TabIndex = 18;
            this.layoutSwatches.Visible = false;
            // 
            // imageBox2
            // 
            this.imageBox2.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            this.imageBox2.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.imageBox2.Location = new System.Drawing.Point(112, 3);
            this.imageBox2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.imageBox2.Name = "imageBox2";
            this.imageBox2.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            this.layoutSwatches.SetRowSpan(this.imageBox2, 2);
            this.imageBox2.Size = new System.Drawing.Size(32, 32);
            this.imageBox2.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            this.imageBox2.TabIndex = 11;
            this.imageBox2.TabStop = false;
            this.imageBox2.Visible = false;
            // 
            // CCFileView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listHost);
            this.Controls.Add(this.layoutFooter);
            this.Controls.Add(this.layoutPreview);
            this.Controls.Add(this.layoutSwatches);
            this.Controls.Add(this.layoutHeader);
            this.Name = "CCFileView";
            this.Size = new System.Drawing.Size(451, 375);
            this.listHost.ResumeLayout(false);
            this.layoutPreview.ResumeLayout(false);
            this.layoutPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox1)).EndInit();
            this.layoutHeader.ResumeLayout(false);
            this.layoutHeader.PerformLayout();
            this.layoutFooter.ResumeLayout(false);
            this.layoutFooter.PerformLayout();
            this.layoutSwatches.ResumeLayout(false);
            this.layoutSwatches.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Observable wrapper over a catalog product resource. Name and description are looked up
        /// through ResourceFinder.Default and then cached. Price and image are read on every
        /// access, and the setters other than IsVisible ignore their value.
        /// </summary>
        private class CatalogItem : ObservableModel
        {
            private string name;
            private string desc;
            private bool _isVisible;
            private List<CatalogItem> _items;
            /// <summary>
            /// Shared finder over the install's thumbnails package. It is created once, when
            /// CatalogItem is first used, from the install path at that moment.
            /// </summary>
            private static ResourceFinder finder = new(new ResourceFinderSearchOption(new[] { Path.Combine(GameInstallation.InstallDir, @"Data\Client\thumbnails.package") }));

            public CatalogItem(CTProductBaseResource dataResource)
            {
                this.DataResource = dataResource;
            }

            public CTProductBaseResource DataResource
            {
                get;
                private set;
            }

            public ResourceReference Reference
            {
                get;
                set;
            }

            public string Name
            {
                get
                {
                    if (name == null)
                    {
                        // The lookup repeats on each read while it keeps returning null, because
                        // null means not yet loaded.
                        name = ResourceFinder.Default.FindLocaleString(this.DataResource.Product.mNameKey, true);
                    }
                    return name;
                }
                set
                {
                }
            }

            public string Description
            {
                get
                {
                    if (desc == null)
                    {
                        this.desc = ResourceFinder.Default.FindLocaleString(this.DataResource.Product.mDescriptionKey, true);
                    }
                    return this.desc;
                }
                set
                {
                }
            }

            public uint Price
            {
                get
                {
                    return this.DataResource.Product.mSimoleonPrice;
                }
                set
                {
                }
            }

            public Image Image
            {
                get
                {
                    return this.GetImage();
                }
                set
                {
                }
            }

            public string HexDump
            {
                get
                {
                    return this.GetDump();
                }
            }

            public bool IsVisible
            {
                get
                {
                    return this._isVisible;
                }
                set
                {
                    this.SetProperty<bool>(ref this._isVisible, value, "IsVisible");
                }
            }

            public CatalogItem Parent
            {
                get;
                set;
            }

            /// <summary>
            /// Created on the first read, so it is never null.
            /// </summary>
            public List<CatalogItem> Items
            {
                get
                {
                    if (this._items == null)
                    {
                        this._items = new List<CatalogItem>();
                    }
                    return this._items;
                }
            }

            private string GetDump()
            {
                return "";
            }

            internal string GetString(uint hashKey)
            {
                var finder2 = new ResourceFinder(new ResourceFinderSearchOption(new[] { Reference.Source.ToString() }));
                var cstref = finder2.FindAll(0x220557DA);

                return null;
            }

            /// <summary>
            /// Finds each resource with the reference's instance in the thumbnails package and
            /// decodes the one with the highest group. Returns null when none is found or decoding
            /// fails.
            /// </summary>
            private Image GetImage()
            {
                var cste = finder.FindAll(null, null, Reference.Entry.mInstance);
                if (cste != null)
                {
                    ResourceReference cst = null;
                    foreach (var item in cste)
                    {
                        if (cst == null || item.Entry.mGroup > cst.Entry.mGroup)
                        {
                            cst = item;
                        }
                    }
                    if (cst != null)
                    {
                        try
                        {
                            var stream = cst.GetResource();
                            stream.Position = 0;
                            return Image.FromStream(stream);
                        }
                        catch { }
                    }
                }
                return null;
            }

        }

        /// <summary>
        /// Default is 0, Female 1 and Male 2. FindThumbnail compares group bits against the value
        /// minus one.
        /// </summary>
        private enum ThumbnailGender
        {
            Default,
            Female,
            Male
        }

        /// <summary>
        /// Store entry for one reference. When Key is set, Instance and Package come from it and
        /// their setters do nothing. Otherwise they hold the values set directly.
        /// </summary>
        private class CCItemInfo
        {
            private ResourceKeyRef _key;
            private ResourceKey _instance;
            private string _package;

            public ResourceKeyRef Key
            {
                get => this._key;
                set => this._key = value;
            }

            public ResourceKey Instance
            {
                get
                {
                    if (this._key != null)
                    {
                        return this._key.Key;
                    }
                    return this._instance;
                }
                set
                {
                    if (this._key == null)
                    {
                        this._instance = value;
                    }
                }
            }

            public string Name
            {
                get;
                set;
            }

            public string Package
            {
                get
                {
                    if (this._key != null)
                    {
                        return this._key.Location;
                    }
                    return this._package;
                }
                set
                {
                    if (this._key == null)
                    {
                        this._package = value;
                    }
                }
            }

            public string Creator
            {
                get;
                set;
            }

            /// <summary>
            /// Text of the first homepage, or null when the list is null, empty, or starts with a
            /// null entry.
            /// </summary>
            public string FirstHomepage
            {
                get
                {
                    if (this.Homepages != null && this.Homepages.Count > 0 && this.Homepages[0] != null)
                    {
                        return this.Homepages[0].ToString();
                    }
                    return null;
                }
            }

            public IList<Uri> Homepages
            {
                get;
                set;
            }

            public object Tag
            {
                get;
                set;
            }
        }
    }
}
