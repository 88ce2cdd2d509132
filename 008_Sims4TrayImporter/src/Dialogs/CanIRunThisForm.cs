/*
 * Shows which game packs a tray item depends on. The item is identified by the ids in _dlg.Mtx,
 * and the form also manages a user copy of the content index patch XML. On load, LoadItems maps
 * each id to catalog entries from MtxCatalogHelper. It groups the ids per pack, marks each pack
 * available or not, and sorts the packs by release order into the items array. The owner-drawn
 * list view shows one tile per entry of items, so DisplayItems must replace that array before it
 * adds the matching list rows. The ••• link opens a menu whose Popup handler enables entries
 * according to which patch files exist. Edit, import and restore all work on the copy in the
 * common app data folder, with the copy beside the executable as the default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using SeldaZa.Drawing;
using SeldaZa.IO;
using SeldaZa.Text;
using SeldaZa.Windows.Forms;
using Sims4.GameData.Resources;
using Sims4.GameInfos;
using Sims4.GameData.PackageHelper;
using Sims4.GameData.Component;
using Sims4.GameData;
using Sims4TrayImporter.Controls;
using Sims4TrayImporter.Helpers;
using Sims4TrayImporter.Themes;

namespace Sims4TrayImporter.Dialogs
{
    internal class CanIRunThisForm : Form
    {
        /// <summary>
        /// Side of the pack icon in pixels; the tile height of 56 set in SetTileSize leaves a 3 px
        /// margin above the icon.
        /// </summary>
        const int iconSize = 48;
        CanIRunThisDialog _dlg;
        /// <summary>
        /// One entry per list row, in display order; DrawItem reads it by row index.
        /// </summary>
        ItemInfo[] items;
        /// <summary>
        /// Only index 2 is ever filled: a Consolas font 1.5 pt smaller than the item font, created
        /// on the first draw and then reused.
        /// </summary>
        Font[] cachedFonts;
        const string patch_name = "ContentIndexPatch";
        const string patch_filename = patch_name+".xml";

        IContainer components;
        ListViewAeroNew listViewAeroNew1;
        TableLayoutPanel tableLayoutPanel1;
        TableLayoutPanel tableLayoutPanel2;
        ImageBox imageBox1;
        Button btnClose;
        TableLayoutPanel tableLayoutPanel3;
        LinkLabel btnIndexMenu;
        MenuItem miEditIndex;
        MenuItem miImportIndex_Sep;
        MenuItem miImportIndex;
        MenuItem miExportIndex;
        MenuItem miRestoreIndex_Sep;
        MenuItem miRestoreIndex;
        MenuItem miRebuildIndex_Sep;
        MenuItem miRebuildIndex;
        MenuItem miRefreshIndex;
        ContextMenuEx contextMenuEx1;

        public CanIRunThisForm(CanIRunThisDialog dlg) {
            _dlg = dlg;
            InitializeComponent();
            Text = StringsLocale.UsedPacksInfos;
            btnClose.Text = StringsLocale.Dlg_BtnClose;
            // Tile width depends on the list's current width, so it is computed again in OnShown
            // and on every resize.
            SetTileSize();
            miRefreshIndex.Text = StringsLocale.Cmd_Refresh;
            miEditIndex.Text = StringsLocale.Cmd_Edit;
            miImportIndex.Text = StringsLocale.Cmd_Import;
            miExportIndex.Text = StringsLocale.Cmd_Export;
            miRestoreIndex.Text = StringsLocale.Cmd_Restore;
            miRebuildIndex.Text = StringsLocale.Cmd_Rebuild;
            ControlColors.ReplaceAllControlsColors(this, true);
        }

        protected override void OnShown(EventArgs e) {
            base.OnShown(e);
            SetTileSize();
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            DisplayItems();
        }

        enum ItemState
        {
            Unavailable,
            Available,
            Unknown
        }
        /// <summary>
        /// One display row, standing for a pack or a catalog group together with the ids from the
        /// tray item that it covers.
        /// </summary>
        class ItemInfo
        {
            public uint id;
            public string packid;
            public string title;
            public Image icon;
            public uint[] mtx;
            public ItemState state;
            /// <summary>
            /// Key for the final OrderBy; see the sort id rules at the end of LoadItems.
            /// </summary>
            public int sortid;

            public override string ToString() {
                return "0x" + id.ToString("x6") + ", " + packid + ", " + title;
            }
        }

        void listViewAeroNew1_DrawItem(object sender, DrawListViewItemEventArgs e) {
            // Guards against draw requests for the placeholder row created by the designer, or
            // before LoadItems has run.
            if (e.ItemIndex < 0 || items == null || items.Length == 0) return;
            var item = items[e.ItemIndex];
            var rcIcon = new Rectangle(3, 3, iconSize, iconSize);
            rcIcon.Offset(e.Bounds.X, e.Bounds.Y);
            // Packs that are not Available are drawn with a half-grayed copy of their icon.
            if (item.icon != null) {
                if (item.state == ItemState.Available) {
                    e.Graphics.DrawImage(item.icon, rcIcon);
                }
                else {
                    e.Graphics.DrawImage(item.icon.CreateGrayedImage(0.5f), rcIcon);
                }
            }
            if (cachedFonts == null) {
                cachedFonts = new Font[3];
                cachedFonts[2] = new Font("Consolas", e.Item.Font.SizeInPoints - 1.5f, e.Item.Font.Style);
            }
            var rcText = new Rectangle(3, 3, e.Bounds.Width - 6, iconSize);
            rcText.Offset(e.Bounds.X + iconSize + 10, e.Bounds.Y);
            
            // The text starts at Bounds.X + 61 (3 + 48 + 10) and stops 3 px short of the right
            // edge. For example, a 551 px tile gives 551 − 64 = 487 px of text width.
            rcText.Width = e.Bounds.Width - 6 - 58;
            using (var fb = new SolidBrush(Color.FromArgb(200, SystemColors.ControlText))) {
                e.Graphics.DrawString(item.title, SystemFonts.DefaultFont, fb, rcText);
            }
            e.Graphics.DrawString(item.title, SystemFonts.DefaultFont, SystemBrushes.ControlText, rcText);
            
            // The second line starts one default font height plus 2 px lower and loses that much
            // height. With a 13 px font, 48 − 15 = 33 px are left for the id list.
            rcText.Offset(0, SystemFonts.DefaultFont.Height + 2);
            rcText.Height -= SystemFonts.DefaultFont.Height + 2;
            using (var fb = new SolidBrush(Color.Gray)) {
                // Ids are deduplicated, sorted and printed as hex padded to at least six digits.
                // Text that does not fit is cut at a word with an ellipsis.
                e.Graphics.DrawString(string.Join(" ", item.mtx.Distinct().OrderBy(k => k).Select(k => "0x" + k.ToString("x6")))
                    , cachedFonts[2], fb, rcText, new StringFormat(StringFormatFlags.LineLimit) { Trimming = StringTrimming.EllipsisWord });
            }

            e.DrawDefault = false;
        }

        
        void listViewAeroNew1_SizeChanged(object sender, EventArgs e) {
            SetTileSize();
        }

        void SetTileSize() {
            // For example, a list 573 px wide gives tiles of 551 × 56.
            listViewAeroNew1.TileSize = new Size(listViewAeroNew1.Width - 22, 56);
        }

        /// <summary>
        /// Returns an empty array when _dlg.Mtx is null or empty. Otherwise it builds one row per
        /// pack and merges catalog groups that share a root parent into one row.
        /// </summary>
        ItemInfo[] LoadItems() {
            
            var lstItems = new List<ItemInfo>();
            if (_dlg.Mtx != null && _dlg.Mtx.Count > 0) {
                var cat = MtxCatalogHelper.GetCatalogEx();

                var mtxs = cat.Where(k => k.Original.MTX_IDS != null && k.Original.MTX_IDS.Length > 0);
                var objs = cat.Where(k => k.Original.ObjectKeys != null && k.Original.ObjectKeys.Length > 0);
                //map MTX_IDs to CatalogObject
                var mtx2obj = new Dictionary<MtxCatalogHelper.MTXITEMEX, List<uint>>(20);
                // Starts with every requested id; each match removes one occurrence, so what is
                // left had no catalog entry.
                var unknowns = new List<ulong> (_dlg.Mtx);
                foreach (var k in mtxs) {
                    mtx2obj[k] = new List<uint>();
                    foreach (var mm in _dlg.Mtx) {
                        if (k.CatalogGroup == mm) {
                            mtx2obj[k].Add(uint.MaxValue);
                            unknowns.Remove(mm);
                        }
                        else if (k.MTX_IDS.Contains((uint)mm)) {
                            // The id is cast to uint before the lookup, so only its low 32 bits
                            // are compared against MTX_IDS.
                            mtx2obj[k].Add((uint)mm);
                            unknowns.Remove(mm);
                        }
                    }
                }
                if (unknowns.Count > 0) {
                    var mtxids = unknowns.Select(k => (uint)k).ToList();
                    if (mtxids.Count > 0) {
                        // Ids that no catalog entry matched are collected into one synthetic
                        // entry. That entry has PackId −1 and empty name keys, so the unknown-pack
                        // path below handles them.
                        var ufound = new MtxCatalogHelper.MTXITEMEX(new MTXCatalog.MTXITEM(), true);
                        ufound.Original.CatalogGroup = uint.MaxValue; //0xffffffff
                        ufound.Original.MTX_IDS = mtxids.ToArray();
                        ufound.Original.PackId = unchecked((GamePackID)(-1));
                        ufound.Original.NameHash = new LocKey();
                        ufound.Original.DescriptionHash = new LocKey();
                        mtx2obj[ufound] = ufound.Original.MTX_IDS.ToList();
                    }
                }

                // A PackId of −1 splits entries into real packs, checked by install folder, and
                // entries whose presence is checked by their object resources.
                var ownedMtxPacks = mtx2obj.Where(k => k.Value.Count > 0
                    && k.Key.Original.PackId != unchecked((GamePackID)(-1))
                    ).ToList();
                var unknownMtxPacks = mtx2obj.Where(k => k.Value.Count > 0 && k.Key.Original.PackId == unchecked((GamePackID)(-1))).ToList();
                foreach (var k in ownedMtxPacks) {
                    var ii = new ItemInfo();
                    ii.id = k.Key.CatalogGroup;
                    ii.mtx = k.Value.ToArray();
                    // When the entry has no name key, the pack id text is used as the title.
                    ii.title = k.Key.Original.NameHash.Key == 0 ? k.Key.Original.PackId.Value.ToString() : ResourceFinder.Default.FindLocaleString(k.Key.Original.NameHash.Key, true);
                    ii.packid = k.Key.Original.PackId.Value.ToString();
                    // A pack counts as installed only if the install directory has a subfolder
                    // named after the pack id.
                    if (Directory.Exists(Path.Combine(GameInstallation.InstallDir, k.Key.Original.PackId.Value.ToString()))) {
                        ii.state = ItemState.Available;
                    } else {
                        ii.state = ItemState.Unavailable;
                    }
                    lstItems.Add(ii);
                }
                // Counts how many object keys of the matching catalog groups resolve through
                // ResourceFinder. Empty keys count toward the total but can never be found.
                foreach (var k in unknownMtxPacks) {
                    int found = 0;
                    int total = 0;
                    foreach (var mtx in k.Value) {
                        var ct = objs.FirstOrDefault(kk => kk.CatalogGroup == mtx);
                        if (ct != null) foreach (var o in ct.Original.ObjectKeys) {
                                total++;
                                if (!o.IsEmpty) {
                                    if (ResourceFinder.Default.Find(o.Type, o.Group, o.Instance) != null) found++;
                                }
                            }
                    }

                    // Rows are keyed by the root of the Parent chain, so child groups fold into
                    // their top-level group.
                    var p = k.Key; while (p.Parent != null) { p = p.Parent; }

                    // An id of 0 means no earlier row was found, so a new ItemInfo is used.
                    // Otherwise this group's ids are appended to the existing row.
                    var ii = lstItems.FirstOrDefault(kk => kk.id == p.CatalogGroup) ?? new ItemInfo();
                    bool isNew;
                    if (ii.id == 0) { isNew = true;
                        ii.mtx = k.Value.ToArray();
                    } else {
                        isNew = false;
                        ii.mtx = new List<uint>(ii.mtx).Concat(k.Value).ToArray();
                    }
                    ii.id = p.CatalogGroup;
                    ii.title = p.Original.NameHash.Key == 0 ? p.Original.PackId.ToString() : ResourceFinder.Default.FindLocaleString(p.Original.NameHash.Key, true);
                    ii.packid = p.Original.PackId.ToString();
                    // Available only when at least one key exists and every key resolved. A group
                    // with no object keys is Unavailable.
                    if (total > 0 && found == total) {
                        ii.state = ItemState.Available;
                    } else {
                        ii.state = ItemState.Unavailable;
                    }
                    if (isNew) lstItems.Add(ii);
                }

                if (lstItems.Count > 0) {
                    var gameinfos = GamePackHelper.GetPackInfos();
                    var packOrder = GamePackHelper.GetPackReleaseOrder();
                    foreach (var k in lstItems) {
                        var pp = gameinfos.FirstOrDefault(kk => kk.packId == k.packid);
                        // Falls back to the BASE pack's icon when the pack is not listed or has no
                        // 64 px icon.
                        if (pp == null || pp.icon_64.Instance == 0) {
                            pp = gameinfos.FirstOrDefault(kk => kk.packId == "BASE");
                        }
                        if (pp != null) {
                            var ddsFile = DDSFile.LoadFrom(
                                ResourceFinder.Default.Find(pp.icon_64.Type, pp.icon_64.Group, pp.icon_64.Instance).GetResource()
                            );
                            k.icon = ddsFile.GetImage();
                        }
                        if (k.packid != "NOTDEFINED") {
                            // A missing title, or one that is only the pack id, is replaced with
                            // the pack's credits title when one is set. Rows with packid
                            // NOTDEFINED keep their title.
                            if (string.IsNullOrWhiteSpace(k.title) || k.title == k.packid) {
                                if (pp != null && pp.credits_title != 0) {
                                    k.title = ResourceFinder.Default.FindLocaleString(pp.credits_title, true);
                                }
                            }
                        }
                        int sortid;
                        // Packs missing from the release order get fixed sort ids: 100 and 200 for
                        // the two listed ids, which are also renamed, and 10000 for all others.
                        // Values below −1 are negated, so −5 becomes 5. Any other value is shifted
                        // by 1000, so 3 becomes 1003 and −1 becomes 999.
                        if (!packOrder.TryGetValue(k.packid, out sortid)) {
                            switch (k.id) {
                                case 43868: k.packid = "BASE_DELUX"; sortid = 100; break;
                                case 63116: k.packid = "BASE_REWARDS_TS3"; sortid = 200; break;
                                default: sortid = 10000; break;
                            }
                        } else if (sortid < -1) {
                            sortid *= -1;
                        } else {
                            sortid += 1000;
                        }

                        k.sortid = sortid;
                    }
                    
                }

            }
            // OrderBy is stable, so rows with equal sort ids keep their build order: real packs
            // first, then merged groups.
            return lstItems.OrderBy(k => k.sortid).ToArray();
        }

        void DisplayItems() {
            listViewAeroNew1.BeginUpdate();
            listViewAeroNew1.Items.Clear();
            // items is replaced before rows are added, so each new row index points into the new
            // array.
            items = LoadItems();
            foreach (var k in items) {
                // Rows carry no text; DrawItem paints everything from items.
                listViewAeroNew1.Items.Add("");
            }
            listViewAeroNew1.EndUpdate();
        }

        void btnIndexMenu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // The four file-dependent entries are reset to disabled after Show. Popup only ever
            // enables them, so this reset is what lets a deleted file disable them again.
            contextMenuEx1.Show(btnIndexMenu,Point.Empty, ToolStripDropDownDirection.AboveRight);
            miEditIndex.Enabled = false;
            miImportIndex.Enabled = false;
            miExportIndex.Enabled = false;
            miRestoreIndex.Enabled = false;
        }

        void contextMenuEx1_Popup(object sender, EventArgs e) {
            var targetPath = Path.Combine(ApplicationHelper.CommonAppDataPath, patch_filename);
            // Edit and Export need either file to exist. Import and Restore need the copy in
            // common app data.
            var startupPath = File.Exists(Path.Combine(Application.StartupPath, patch_filename));
            var commomAppDataPath = File.Exists(targetPath);
            if (startupPath) {
                miEditIndex.Enabled = true;
                miExportIndex.Enabled = true;
            }
            if (commomAppDataPath) {
                if (!startupPath) {
                    miEditIndex.Enabled = true;
                    miExportIndex.Enabled = true;
                }
                miImportIndex.Enabled = true;
                miRestoreIndex.Enabled = true;
            }
        }

        void miEditIndex_Click(object sender, EventArgs e) {
            EditIndex();
        }
        void miImportIndex_Click(object sender, EventArgs e) {
            ImportIndex();
        }
        void miExportIndex_Click(object sender, EventArgs e) {
            ExportIndex();
        }
        void miRestoreIndex_Click(object sender, EventArgs e) {
            RestoreIndex();
        }
        void miRebuildIndex_Click(object sender, EventArgs e) {
            RebuildIndex();
        }
        void miRefreshIndex_Click(object sender, EventArgs e) {
            DisplayItems();
        }

        /// <summary>
        /// Edits the app data copy, first seeding it from the default file beside the executable.
        /// Does nothing if neither file exists.
        /// </summary>
        void EditIndex() {
            var targetPath = Path.Combine(ApplicationHelper.CommonAppDataPath, patch_filename);
            if (!File.Exists(targetPath)) {
                var setupPath = Path.Combine(Application.StartupPath, patch_filename);
                if (File.Exists(setupPath)) {
                    File.Copy(setupPath, targetPath);
                } else {
                    return;
                }
            }
            if (File.Exists(targetPath)) {
                // Opens the file through the shell with the "edit" verb, so the editor is whatever
                // the system has registered for XML editing.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(targetPath) { UseShellExecute=true, Verb="edit"});
            }
        }

        void ImportIndex() {
            var ofd = new OpenFileDialog() { DefaultExt = ".xml", Filter= "XML Document|*.xml", FileName=patch_filename };
            if (ofd.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
            
                try {
                    XElement xdoc;
                    // DTDs are ignored and no resolver is set, so the XML reader fetches no
                    // external entities.
                    using (var reader = XmlReader.Create(ofd.FileName, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null })) {
                        xdoc = XElement.Load(reader);
                    }

                    // Accepted only if the root is ContentIndexPatch and it has both Description
                    // and Patches children; anything else falls through to the "not valid"
                    // message.
                    if (xdoc != null && xdoc.Name == patch_name
                        && xdoc.Element("Description") != null
                        && xdoc.Element("Patches") != null) {
                        var outfile = Path.Combine(ApplicationHelper.CommonAppDataPath, patch_filename);
                        try {
                            // The old copy is deleted first because File.Copy without overwrite
                            // throws if the target exists.
                            if (File.Exists(outfile)) File.Delete(outfile);
                            File.Copy(ofd.FileName, outfile);
                        }
                        catch (Exception) {
                            MessageBox.Show(this, "Oups! File not updated.");
                            return;
                        }
                        try {
                            // Resets the catalog helper so the new patch takes effect before the
                            // list is rebuilt. Errors here are ignored, since the file is already
                            // replaced.
                            MtxCatalogHelper.Reset();
                            DisplayItems();
                        }
                        catch { }
                        return;
                    }
                }
                catch { }
                MessageBox.Show(this, "Oops! File is not valid.");
            }
        }
        void ExportIndex() {
        }
        void RestoreIndex() {
            var targetFile = Path.Combine(ApplicationHelper.CommonAppDataPath, patch_filename);
            // Versions are the Date values read by ReadVersion, shown as "--" when a file is
            // missing or unreadable.
            var currentVersion = (ReadVersion(targetFile) ?? "--");
            var defaultVersion = (ReadVersion(Path.Combine(Application.StartupPath, patch_filename)) ?? "--");
            var res = MessageBox.Show(this, ("You are about to restore the default Index Patch, any changes done to \r\n'"
                + targetFile
                + "' \r\nwill be lost.\r\nDo so only if the patch is broken or if the default one is up to date.\r\n\r\nCurrent Version: \r\n    "
                + currentVersion
                + "\r\nDefault Version: \r\n    "
                + defaultVersion
                + "\r\n\r\nContinue and restore the Index Patch ?").AdjustString(400, false), "Restore Index Patch", MessageBoxButtons.YesNo);
            // Restoring means deleting the app data copy. Nothing happens when the user declines
            // or no copy exists.
            if (res == System.Windows.Forms.DialogResult.Yes && File.Exists(targetFile)) {
                File.Delete(targetFile);
                DisplayItems();
            }


        }
        void RebuildIndex() {
        }

        /// <summary>
        /// Returns the Date value under Description of a ContentIndexPatch file. Returns null for a
        /// wrong root, no Description, or any read or parse error.
        /// </summary>
        string ReadVersion(string path) {
            string dt = null;
            try {
                XElement xele;
                using (var reader = XmlReader.Create(path, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null })) {
                    xele = XElement.Load(reader);
                }
                if (xele != null && xele.Name == patch_name) {
                    var ele = xele.GetElement("Description", false);
                    if (ele != null) {
                        dt = ele.GetElementValue("Date");
                    }
                }
            } catch { }
            return dt;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a single-column layout: a header row with a hidden image box, the tile list
        /// filling the middle, and a bottom row with the ••• menu link and the Close button. Close
        /// is the CancelButton, so Escape closes the form. Edit, Export and Restore start disabled;
        /// Rebuild and its separator are hidden. The one designer item is cleared by DisplayItems.
        /// </summary>
        void InitializeComponent() {
            var listViewItem1 = new ListViewItem("");
            tableLayoutPanel1 = new TableLayoutPanel();
            listViewAeroNew1 = new ListViewAeroNew();
            tableLayoutPanel2 = new TableLayoutPanel();
            imageBox1 = new ImageBox();
            tableLayoutPanel3 = new TableLayoutPanel();
            btnClose = new Button();
            btnIndexMenu = new LinkLabel();
            miRefreshIndex = new MenuItem();
            miEditIndex = new MenuItem();
            miImportIndex_Sep = new MenuItem();
            miImportIndex = new MenuItem();
            miExportIndex = new MenuItem();
            miRestoreIndex_Sep = new MenuItem();
            miRestoreIndex = new MenuItem();
            miRebuildIndex_Sep = new MenuItem();
            miRebuildIndex = new MenuItem();
            contextMenuEx1 = new ContextMenuEx();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)imageBox1).BeginInit();
            tableLayoutPanel3.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(listViewAeroNew1, 0, 1);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel3, 0, 3);
            tableLayoutPanel1.Location = new Point(6, 6);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 6F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(579, 480);
            tableLayoutPanel1.TabIndex = 2;
            // 
            // listViewAeroNew1
            // 
            listViewAeroNew1.Dock = DockStyle.Fill;
            listViewAeroNew1.HeaderStyle = ColumnHeaderStyle.None;
            listViewAeroNew1.Items.AddRange(new ListViewItem[] { listViewItem1 });
            listViewAeroNew1.Location = new Point(3, 75);
            listViewAeroNew1.MultiSelect = false;
            listViewAeroNew1.Name = "listViewAeroNew1";
            listViewAeroNew1.Size = new Size(573, 367);
            listViewAeroNew1.TabIndex = 0;
            listViewAeroNew1.View = View.Tile;
            listViewAeroNew1.DrawItem += new DrawListViewItemEventHandler(listViewAeroNew1_DrawItem);
            listViewAeroNew1.SizeChanged += new EventHandler(listViewAeroNew1_SizeChanged);
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.Controls.Add(imageBox1, 0, 0);
            tableLayoutPanel2.Location = new Point(3, 3);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.Size = new Size(573, 66);
            tableLayoutPanel2.TabIndex = 2;
            // 
            // imageBox1
            // 
            imageBox1.Location = new Point(3, 3);
            imageBox1.Name = "imageBox1";
            imageBox1.Size = new Size(90, 60);
            imageBox1.TabIndex = 0;
            imageBox1.TabStop = false;
            imageBox1.Visible = false;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.AutoSize = true;
            tableLayoutPanel3.ColumnCount = 3;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel3.Controls.Add(btnClose, 2, 0);
            tableLayoutPanel3.Controls.Add(btnIndexMenu, 0, 0);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new Point(0, 451);
            tableLayoutPanel3.Margin = new Padding(0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.Size = new Size(579, 29);
            tableLayoutPanel3.TabIndex = 3;
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.Bottom;
            btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnClose.Location = new Point(501, 3);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 23);
            btnClose.TabIndex = 1;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            // 
            // btnIndexMenu
            // 
            btnIndexMenu.ActiveLinkColor = SystemColors.HotTrack;
            btnIndexMenu.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            btnIndexMenu.AutoSize = true;
            btnIndexMenu.LinkBehavior = LinkBehavior.NeverUnderline;
            btnIndexMenu.LinkColor = SystemColors.HotTrack;
            btnIndexMenu.Location = new Point(3, 0);
            btnIndexMenu.Name = "btnIndexMenu";
            btnIndexMenu.Size = new Size(25, 29);
            btnIndexMenu.TabIndex = 3;
            btnIndexMenu.TabStop = true;
            btnIndexMenu.Text = "•••";
            btnIndexMenu.TextAlign = ContentAlignment.MiddleCenter;
            btnIndexMenu.VisitedLinkColor = SystemColors.HotTrack;
            btnIndexMenu.LinkClicked += new LinkLabelLinkClickedEventHandler(btnIndexMenu_LinkClicked);
            // 
            // miRefreshIndex
            // 
            miRefreshIndex.Index = 0;
            miRefreshIndex.Text = "Refresh";
            miRefreshIndex.Click += new EventHandler(miRefreshIndex_Click);
            // 
            // miEditIndex
            // 
            miEditIndex.Enabled = false;
            miEditIndex.Index = 1;
            miEditIndex.Text = "Edit";
            miEditIndex.Click += new EventHandler(miEditIndex_Click);
            // 
            // miImportIndex_Sep
            // 
            miImportIndex_Sep.Index = 2;
            miImportIndex_Sep.Text = "-";
            // 
            // miImportIndex
            // 
            miImportIndex.Index = 3;
            miImportIndex.Text = "Import";
            miImportIndex.Click += new EventHandler(miImportIndex_Click);
            // 
            // miExportIndex
            // 
            miExportIndex.Enabled = false;
            miExportIndex.Index = 4;
            miExportIndex.Text = "Export";
            miExportIndex.Click += new EventHandler(miExportIndex_Click);
            // 
            // miRestoreIndex_Sep
            // 
            miRestoreIndex_Sep.Index = 5;
            miRestoreIndex_Sep.Text = "-";
            // 
            // miRestoreIndex
            // 
            miRestoreIndex.Enabled = false;
            miRestoreIndex.Index = 6;
            miRestoreIndex.Text = "Restore";
            miRestoreIndex.Click += new EventHandler(miRestoreIndex_Click);
            // 
            // miRebuildIndex_Sep
            // 
            miRebuildIndex_Sep.Index = 7;
            miRebuildIndex_Sep.Text = "-";
            miRebuildIndex_Sep.Visible = false;
            // 
            // miRebuildIndex
            // 
            miRebuildIndex.Enabled = false;
            miRebuildIndex.Index = 8;
            miRebuildIndex.Text = "Rebuild";
            miRebuildIndex.Visible = false;
            miRebuildIndex.Click += new EventHandler(miRebuildIndex_Click);
            // 
            // contextMenuEx1
            // 
            contextMenuEx1.MenuItems.AddRange(new MenuItem[] {
                miRefreshIndex,
                miEditIndex,
                miImportIndex_Sep,
                miImportIndex,
                miExportIndex,
                miRestoreIndex_Sep,
                miRestoreIndex,
                miRebuildIndex_Sep,
                miRebuildIndex});
            contextMenuEx1.Popup += new EventHandler(contextMenuEx1_Popup);
            // 
            // CanIRunThisForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            CancelButton = btnClose;
            ClientSize = new Size(591, 492);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CanIRunThisForm";
            Padding = new Padding(3);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Can I Run This ?";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            ((ISupportInitialize)imageBox1).EndInit();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            ResumeLayout(false);
        }
    }
}
