/*
 * Shows the custom content that a tray item depends on, lets the user tick which files and
 * resources to export, and hands the choice back to the ExportWithCCDlg it was built with. On
 * load, LoadContentFiles asks CCTracker2 for the item's resource references. GroupItems then sorts
 * them into named buckets and marks duplicate keys, and the CreateItem, CreateItems,
 * CreateSubItems and CreateNodeView chain turns them into CCItem nodes with ListViewItem rows
 * inside ListViewGroups. The fields bodyTypes, sizeFormats, userModDir and cc_list are filled
 * during that load and read by the row builders, so they must be set first. On OK, OnClosing walks
 * the checked rows, may ask about duplicate keys, and writes file names and options to the dialog
 * object, while a slide-in settings panel edits options and reloads the list when custom folder
 * settings change.
 */
#pragma warning disable CS1591

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Sims4TrayImporter.Imaging;
using Sims4TrayImporter.Themes;
using Sims4TrayImporter.Controls;
using Sims4TrayImporter.Standard.NativeMethods;

using SeldaZa.Windows.Forms;
using SeldaZa.IO;
using SeldaZa.IOShell;

using DRASANEX.Sims4.Network.LotTemplatePB;
using Sims4.GameData.PackageHelper;
using Sims4.UserData;
using Sims4.UserData.Simulation;
using DRASANEX.Sims4.Persistence.FileSerialization;
using DRASANEX.Sims4.Persistence.SimObjectAttributes;
using DRASANEX.Sims4.Network.ResourceKeys;
using LinkLabel = System.Windows.Forms.LinkLabel;
using Sims4.GameInfos;

namespace Sims4TrayImporter.Dialogs {
	/// <summary>
	/// Modal form; the owning ExportWithCCDlg supplies TrayItem and AutoSave and receives
	/// Filenames, References and the archive and look book options when the user confirms.
	/// </summary>
	internal class ExportWithCCForm: Form {
		/// <summary>
		/// Source of the tray item and receiver of the result; set by the public constructor after
		/// the private one has built the controls, and first read in OnLoad.
		/// </summary>
		ExportWithCCDlg dlg;
		/// <summary>
		/// Unit labels split from StringsLocale.SizeFormats on '|' and passed to FileSizeConverter;
		/// LoadContent fills it, and CreateSubItems fills it itself if it is still null.
		/// </summary>
		string[] sizeFormats;
		/// <summary>
		/// Mods folder path, ending in a separator after LoadContent, used by SetItemColors to tell
		/// files inside it from files elsewhere.
		/// </summary>
		string userModDir;
		/// <summary>
		/// Part instance id to body type, built by ReadBodyTypes; stays null when the tray item is
		/// neither a household nor has mannequins, and then CAS types get no body-type suffix.
		/// </summary>
		Dictionary<ulong, BodyType> bodyTypes;
		/// <summary>
		/// Model of the list built by the latest LoadContentFiles; the rows shown are taken from
		/// its groups.
		/// </summary>
		CCList cc_list;
		/// <summary>
		/// Documents folder path without a trailing separator, filled on first use by
		/// GetShortDocumentsPath.
		/// </summary>
		string docPath;
		/// <summary>
		/// True only while expandPreview_CheckedChanged resizes the window, so OnSizeChanged can
		/// tell those size changes from the user's.
		/// </summary>
		bool STATE_IsExpanding;
		/// <summary>
		/// Whether the preview strip is currently shown.
		/// </summary>
		bool STATE_IsExpanded;
		/// <summary>
		/// Height added to the window when the preview was expanded, so collapsing can take the
		/// same amount back; 0 means no amount is recorded.
		/// </summary>
		int STATE_ExpandHeight;

		IContainer components;
		Button btnSelectAll;
		Button btnExport;
		Button btnCancel;
		ListViewAeroNew lvContentList;
		ColumnHeader colFileName;
		ImageList contentSizeFixer;
		LinkLabel lbDescription;
		ColumnHeader colFileLocation;
		Label lbFooterNote;
		CheckBox cbSeparateArchive;
		ContextMenu contextMenu1;
		MenuItem miShowFile;
		Button btnMoreFiles;
		ColumnHeader colFileSize;
		ImageList imDots;
		TableLayoutPanel previewLayout;
		ImageBox prevImage;
		Label prevTitle;
		Label prevDesc;
		Label prevPrice;
		ExpandButton expandPreview;
		TableLayoutPanel tableLayoutPanel2;
		ColumnHeader colResType;
		LinkLabel missingModsNotification;
		ToolTip toolTip1;
		LinkLabelv3 linkSettings;
		ContextMenu contextMenuSettings;
		MenuItem miEnableCCFolders;
		MenuItem miAddCCFolders;
		MenuItem menuItem5;
		MenuItem miResetCCFolders;
		FlowLayoutPanel flowLayoutPanel1;
		CheckBox cbLookbook;
		CheckBox checkBox2;
		CheckBox checkBox3;
		Panel rootLayout;
		TableLayoutPanel headerLayout;
		CheckBox checkBox1;
		Panel menuSettings;
		TableLayoutPanel tableLayoutPanel1;
		Button menuBack;
		Label menuTitle;
		Panel panel1;
		Panel menuScrollLayout;
		SettingButton menuCCFoldersReset;
		SettingButton menuCCFoldersManage;
		SettingButton menuCCFoldersEnabled;
		SettingButton groupCCFolders;
		SettingButton menuLookbookOptimized;
		SettingButton menuLookbookImages;
		SettingButton menuLookbookAppend;
		SettingButton groupLookbook;
		SettingButton menuArchiveSeparate;
		SettingButton groupArchive;
		SettingButton menuDefaultValues;
		Panel panel2;

		/// <summary>
		/// The private constructor builds and localizes the controls first; the dialog object is
		/// stored afterwards for OnLoad to use.
		/// </summary>
		public ExportWithCCForm(ExportWithCCDlg dlg) : this() {
			this.dlg = dlg;
		}

		/// <summary>
		/// Indent step, in ListView indent units, for child rows under a file row.
		/// </summary>
		int iconPadding = 1;

		/// <summary>
		/// Builds the controls and replaces the built-in texts with localized strings; no data is
		/// loaded here, that waits for OnLoad.
		/// </summary>
		ExportWithCCForm() {
			InitializeComponent();

			// Borrows the icon of the first open form of the application.
			this.Icon = Application.OpenForms[0].Icon;

			// The list is filled with real ListViewItems and drawn by the control itself, not from
			// a virtual item source or by owner drawing.
			lvContentList.VirtualMode = false;
			lvContentList.OwnerDrawMode = ListViewAeroOwnerDrawMode.None;
			// Gives contentSizeFixer a height of font height plus 8 pixels, the same height
			// CreateStateImages uses for the imDots images.
			contentSizeFixer.ImageSize = new Size(1, lvContentList.Font.Height + 8);

			// Underlined variant of the form font, used for the three link-like setting buttons.
			Font foFont = new Font(Font, Font.Style | FontStyle.Underline);
			menuCCFoldersManage.Font = foFont;
			menuCCFoldersReset.Font = foFont;
			menuDefaultValues.Font = foFont;

			// Group headers in the settings panel use a font 20% larger than the form font.
			Font foFont2 = new Font(Font.FontFamily, Font.Size * 1.2f, Font.Style);
			groupArchive.Font = foFont2;
			groupLookbook.Font = foFont2;
			groupCCFolders.Font = foFont2;

			menuTitle.Font = new Font(Font.FontFamily, Font.Size * 1.2f, Font.Style);

			Text = StringsLocale.DlgExportWithCC_Title;
			btnCancel.Text = StringsLocale.Dlg_BtnCancel;
			btnExport.Text = StringsLocale.DlgExportWithCC_Export;
			btnSelectAll.Text = StringsLocale.Dlg_BtnSelectAll;
			cbSeparateArchive.Text = StringsLocale.DlgExportWithCC_Option1;

			colFileName.Text = StringsLocale.Column_FileName;
			colFileLocation.Text = StringsLocale.Column_FilePath;
			colFileSize.Text = StringsLocale.Column_FileSize;
			lbFooterNote.Text = StringsLocale.DlgExportWithCC_Note;
			lbDescription.Text = StringsLocale.DlgExportWithCC_Desc;

			miShowFile.Text = StringsLocale.FileView_Context1;
			btnMoreFiles.Text = StringsLocale.DlgExportWithCC_AddFiles;

			toolTip1.SetToolTip(linkSettings, StringsLocale.Settings);

			miEnableCCFolders.Text = StringsLocale.Menu_CCOn;
			miAddCCFolders.Text = StringsLocale.Menu_CCAdd;
			miResetCCFolders.Text = StringsLocale.Menu_CCReset;

			menuTitle.Text = StringsLocale.Settings.ToUpper();
			menuDefaultValues.Text = StringsLocale.SettingsDefault;
			groupArchive.Text = StringsLocale.Archive;
			groupLookbook.Text = StringsLocale.LookBook;
			groupCCFolders.Text = StringsLocale.CCFolders;
			menuArchiveSeparate.Text = StringsLocale.DlgExportWithCC_Option1;
			toolTip1.SetToolTip(menuArchiveSeparate, StringsLocale.DlgExportWithCC_Option1_Desc);
			menuLookbookAppend.Text = StringsLocale.Menu_LBOn;
			toolTip1.SetToolTip(menuLookbookAppend, StringsLocale.Menu_LBOn_Desc);
			menuLookbookImages.Text = StringsLocale.Menu_LBImages;
			toolTip1.SetToolTip(menuLookbookImages, StringsLocale.Menu_LBImages_Desc);
			menuLookbookOptimized.Text = StringsLocale.Menu_LBOptimized;
			toolTip1.SetToolTip(menuLookbookOptimized, StringsLocale.Menu_LBOptimized_Desc);
			menuCCFoldersEnabled.Text = StringsLocale.Menu_CCOn;
			toolTip1.SetToolTip(menuCCFoldersEnabled, StringsLocale.Menu_CCOn_Desc);
			menuCCFoldersManage.Text = StringsLocale.Menu_CCManage;
			menuCCFoldersReset.Text = StringsLocale.Menu_CCReset;

			missingModsNotification.Text = StringsLocale.DlgExportWithCC_Missing;
			toolTip1.SetToolTip(missingModsNotification, StringsLocale.DlgExportWithCC_Missing);

			expandPreview.Text = StringsLocale.DlgExportWithCC_Preview;
		}



		/// <summary>
		/// Order matters: the dot images must exist before LoadFiles builds rows that refer to them
		/// by ImageIndex.
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);

			CreateStateImages();

			LoadFiles();

			// In AutoSave mode with nothing to list, setting DialogResult closes the modal form at
			// once with OK, so OnClosing runs with no checked rows and hands back an empty file
			// list.
			if(dlg.AutoSave && lvContentList.Items.Count == 0)
				DialogResult = DialogResult.OK;

			ControlColors.ReplaceAllLinksColors(this, true);
		}

		protected override void OnShown(EventArgs e) {
			base.OnShown(e);

			// Runs once the form is visible, so the header column matches whether the missing-mods
			// link is shown.
			this.FixColumnWidths();

			lvContentList.Select();
		}

		/// <summary>
		/// Draws one round status dot per entry of the color table into imDots; a color's index is
		/// the ImageIndex rows use. Sizes follow the list font: with a font height of 13, each
		/// image is 17 by 21 pixels and the dot is a 13-pixel circle at (2, 2), since ceil((21 -
		/// 13) / 2 - 2) is 2.
		/// </summary>
		void CreateStateImages() {
			int diameter = lvContentList.Font.Height;
			int height = diameter + 8;
			int width = diameter + 4;
			Rectangle rc = new Rectangle(2, (int)Math.Ceiling((height - diameter) / 2f - 2), diameter, diameter);

			// Indexes 0 and 1 are invisible; rows use 2 (red) for missing, 3 (orange) for
			// duplicates, 4 for overrides, 5 (green) for custom paths, 6 (blue) for matched mods,
			// 7 for missing packs and 8 (gray) for originals and file-level highlights.
			Color[] colors = new Color[] {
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

			// BeginUpdate and EndUpdate keep the list from repainting while its dot images are
			// replaced.
			lvContentList.BeginUpdate();

			imDots.Images.Clear();
			// The size is set after clearing and before any image is added, so every dot shares
			// it.
			imDots.ImageSize = new Size(width, height);

			for(int cc = colors.Length, i = 0; i < cc; i++) {
				using(Bitmap bitmap = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb)) {
					using(Graphics gfx = Graphics.FromImage(bitmap)) {
						gfx.Clear(Color.Transparent);
						gfx.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
						gfx.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
						gfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

						using(SolidBrush brush = new SolidBrush(colors[i])) {
							gfx.FillEllipse(brush, rc);
						}
					}

					imDots.Images.Add(bitmap);
				}
			}

			lvContentList.EndUpdate();
		}

		/// <summary>
		/// Builds a map from CAS part instance to body type from every outfit found in the tray
		/// item: first the household's sims, then the outfits stored on the selected lot objects of
		/// the blueprint and room content. Part ids and body types are paired by position within
		/// each outfit, and a later outfit overwrites an earlier entry for the same part. Each
		/// source sits in its own empty catch, so a malformed section keeps whatever was already
		/// collected. The result is also stored in the bodyTypes field, which the row builders
		/// read.
		/// </summary>
		private Dictionary<ulong, BodyType> ReadBodyTypes(TrayItem trayItem) {
			Dictionary<ulong, BodyType> types = new Dictionary<ulong, BodyType>(20);

			TrayContentFileAll items = TrayContentFileAll.FromTrayItem(trayItem);
			if(items.HhContent != null) {
				try {
					foreach(var sim in items.HhContent.HhMetadata.FamilyAccount.Sim) {
						foreach(var outfit in sim.Outfits.Outfits) {
							for(int i = 0, cc = outfit.Parts.Ids.Length; i < cc; i++) {
								// Pairs by index; if BodyTypes is shorter than Ids, the exception
								// ends the household pass through the catch below.
								types[outfit.Parts.Ids[i]] = (BodyType)outfit.BodyTypesList.BodyTypes[i];
							}
						}
					}
				} catch { }
			}

			// Outfits on lot objects are only looked for when the tray metadata reports at least
			// one mannequin.
			uint mannCount = trayItem.Metadata.MannequinCount;
			if(mannCount > 0) {
				try {
					// Only lot objects whose ObjectDefGuid64 appears in mann_ids are examined
					// further.
					List<ulong> mann_ids = new List<ulong>() {
						0x0001158C,
						0x0001158E,
						0x00012510,
						0x00012511,
						0x00012519,
						0x0001251A,
						0x00012522,
						0x00012525,
						0x0001252A,
						0x0001252B,
						0x00013315,
						0x00013324,
					};

					List<LotObject> mann_gens = new List<LotObject>();
					// Blueprint and room content are searched separately, each in its own catch,
					// and matches from both are combined.
					if(items.BpContent != null) {
						try {
							LotObjectList lotObjectList = items.BpContent.BpMetadata.LotObjectList;
							mann_gens.AddRange(lotObjectList.LotObjects.Where(k => mann_ids.Contains(k.ObjectDefGuid64)));
						} catch { }
					}
					if(items.RoContent != null) {
						try {
							LotObjectList lotObjectList = items.RoContent.RoMetadata.LotObjectList;
							mann_gens.AddRange(lotObjectList.LotObjects.Where(k => mann_ids.Contains(k.ObjectDefGuid64)));
						} catch { }
					}

					if(mann_gens.Count > 0) {
						foreach(var mannObject in mann_gens) {
							// Each object's attribute data is deserialized on its own; only
							// entries that carry a mannequin component contribute outfits.
							PersistenceMaster master = new PersistenceMaster();
							master.Deserialize(mannObject.Attributes);

							foreach(var persistableData in master.Data) {
								if(persistableData.PersistableData_PersistableMannequinComponent != null) {
									foreach(var outfit in persistableData.PersistableData_PersistableMannequinComponent.SimInfoData.Outfits.Outfits) {
										for(int i = 0, cc = outfit.Parts.Ids.Length; i < cc; i++) {
											types[outfit.Parts.Ids[i]] = (BodyType)outfit.BodyTypesList.BodyTypes[i];
										}
									}
								}
							}
						}
					}
				} catch { }
			}

			bodyTypes = types;

			return types;
		}

		/// <summary>
		/// Makes one pass over the sorted references that both detects duplicate keys and puts each
		/// reference into one of seven named buckets, each mapping a file path to the references
		/// found in it. LoadContentFiles uses the bucket names as keys into cc_list.Groups.
		/// </summary>
		private Dictionary<string, Dictionary<string, List<ResourceKeyRef>>> GroupItems(IEnumerable<ResourceKeyRef> cc_items) {
			var cc_groups = new Dictionary<string, Dictionary<string, List<ResourceKeyRef>>>(){
				{"Mods - Matched", new Dictionary<string, List<ResourceKeyRef>>()},
				{"Mods - Overrides", new Dictionary<string, List<ResourceKeyRef>>()},
				{"Mods - Missing", new Dictionary<string, List<ResourceKeyRef>>()},
				{"Custom Paths", new Dictionary<string, List<ResourceKeyRef>>()},
				{"Internals", new Dictionary<string, List<ResourceKeyRef>>()},
				{"Packs - Missing", new Dictionary<string, List<ResourceKeyRef>>()},
				{"Originals", new Dictionary<string, List<ResourceKeyRef>>()}
			};


			// Holds the first reference seen for each key; later references with the same key are
			// linked to it as duplicates.
			Dictionary<ResourceKey, ResourceKeyRef> keyRefs = new Dictionary<ResourceKey, ResourceKeyRef>(10);

			foreach(var keyRef in cc_items) {
				// Both sides are flagged, so the first occurrence counts as a duplicate too; the
				// master keeps a list of the others, and each of them points back through
				// DuplicateMaster.
				if(keyRefs.TryGetValue(keyRef.Key, out ResourceKeyRef keyMaster)) {
					keyRef.IsDuplicate = true;
					keyMaster.IsDuplicate = true;

					if(keyMaster.Duplicates == null) {
						keyMaster.Duplicates = new List<ResourceKeyRef>();
					}
					keyMaster.Duplicates.Add(keyRef);
					keyRef.DuplicateMaster = keyMaster;

					// lookup matching parent
					if(keyMaster.Origin >= FolderOrigin.Common) {
						// A game-side master (origin at or above Common in the FolderOrigin
						// declaration order) becomes the parent of this later copy.
						keyRef.Parent = keyMaster;
					}
					// A later game-side copy from a different origin becomes the master's parent
					// instead; the master was already bucketed on its own pass, so this link does
					// not move it into Overrides.
					if(keyRef.Origin >= FolderOrigin.Common && keyMaster.Origin != keyRef.Origin) {
						keyMaster.Parent = keyRef;
					}
				} else {
					keyRefs[keyRef.Key] = keyRef;
				}

				// grouping here

				Dictionary<string, List<ResourceKeyRef>> groupValues;

				// Bucket order: no path (except Deltas) means missing, Custom and None go to
				// Custom Paths, a mod-side reference that already has a game-side parent is an
				// override, and the rest are split by origin. Example: a key seen first from Packs
				// and then from a Mods file gives the second one the Packs entry as Parent, so it
				// lands in Mods - Overrides. The sort in LoadContentFiles is stable, so among
				// equal keys the order FindCC returned decides which comes first.
				string file = keyRef.Location;
				FolderOrigin origin = keyRef.Origin;
				if(string.IsNullOrWhiteSpace(file) && origin != FolderOrigin.Deltas) {
					groupValues = cc_groups["Mods - Missing"];
				} else if(origin == FolderOrigin.Custom) {
					groupValues = cc_groups["Custom Paths"];
				} else if(origin == FolderOrigin.None) {
					groupValues = cc_groups["Custom Paths"];
				} else if(keyRef.Parent != null && keyRef.Origin < FolderOrigin.Common) {
					groupValues = cc_groups["Mods - Overrides"];
				} else {
					switch(origin) {
						case FolderOrigin.Packs:
						case FolderOrigin.Common: groupValues = cc_groups["Originals"]; break;
						case FolderOrigin.Deltas: groupValues = cc_groups["Packs - Missing"]; break;
						default: groupValues = cc_groups["Mods - Matched"]; break;
					}
				}

				// Null paths are bucketed under the empty string, because a dictionary key cannot
				// be null.
				string lkfile = file ?? "";
				if(!groupValues.TryGetValue(lkfile, out List<ResourceKeyRef> keyRefArr)) {
					groupValues[lkfile] = keyRefArr = new List<ResourceKeyRef>(1);
				}

				keyRefArr.Add(keyRef);
			}

			return cc_groups;
		}

		/// <summary>
		/// Builds ListViewItems directly, without CCItems, for one file. With several references it
		/// adds a checked header row, and with one it adds a single row for that resource, checked
		/// unless it is a later duplicate. Returns null when the path has no file name. In these
		/// rows sub-item 1 holds the type and sub-item 2 the folder.
		/// </summary>
		private ListViewItem CreateItem(string file, List<ResourceKeyRef> keyRefs, ListViewGroup lvGroup, Dictionary<ResourceKey, List<ResourceKeyRef>> duplicateKeys) {
			string name;
			string dir;

			string size;
			if(!string.IsNullOrWhiteSpace(file)) {
				name = Path.GetFileNameWithoutExtension(file);
				dir = Path.GetDirectoryName(file);

				// Size is read from disk at build time; a missing or unreadable file shows "--".
				try {
					FileInfo fi = new FileInfo(file);
					size = FileSizeConverter.ToString(fi.Length, FileSizeConverter.ByteUnit.Byte, FileSizeConverterOptions.Smallest, sizeFormats);
				} catch {
					size = "--";
				}
			} else {
				name = "";
				dir = "";
				size = "--";
			}

			ListViewItem lvi;

			// add rows
			if(!string.IsNullOrWhiteSpace(name)) {
				if(keyRefs.Count > 1) {
					// The folder text is the file's own folder name followed by that folder's
					// parent path, e.g. "Hair (D:\Mods)" for D:\Mods\Hair\a.package.
					lvi = new ListViewItem(new string[]{
					name,
					"",
					string.IsNullOrWhiteSpace(dir) ? "" : string.Format("{0} ({1})", Path.GetFileName(dir), Path.GetDirectoryName(dir)),
					size
				}, lvGroup) {
						Name = file,
						Checked = true,
						UseItemStyleForSubItems = false,
					};

					lvi.SubItems[1].ForeColor = SystemColors.GrayText;
					lvi.SubItems[2].ForeColor = SystemColors.GrayText;
					lvi.SubItems[3].ForeColor = SystemColors.GrayText;

					// The orange duplicate dot wins unless the reference has a game-side parent;
					// otherwise the dot follows the group name.
					if(keyRefs[0].IsDuplicate && (keyRefs[0].Parent == null || keyRefs[0].Parent.Origin < FolderOrigin.Common)) {
						lvi.ImageIndex = 3;
					} else {
						switch(lvi.Group.Name) {
							case "Mods - Matched": lvi.ImageIndex = 6; break;
							case "Mods - Overrides": lvi.ImageIndex = 4; break;
							case "Mods - Missing": lvi.ImageIndex = 2; break;
							case "Custom Paths": lvi.ImageIndex = 5; break;
							case "Packs - Missing": lvi.ImageIndex = 7; break;
							case "Originals": lvi.ImageIndex = 8; break;
						}
					}

					lvContentList.Items.Add(lvi);

				} else {
					string type;

					ResourceKeyRef keyRef = keyRefs[0];
					// Must run in row order: it records each duplicate key in duplicateKeys, so
					// only the first row built for a key comes out checked.
					bool checkItem = ShouldCheckItem(keyRef, duplicateKeys);

					// CAS parts and catalog objects get short labels, 0xFFFFFFFF shows as "???",
					// and other types use their FileTypes name.
					switch(keyRef.Key.Type) {
						case (uint)CommonFileTypes.CASPART: type = "CAS"; break;
						case (uint)CommonFileTypes.OBJCATALOG: type = "OBJ"; break;
						case 0xFFFFFFFF: type = "???"; break;
						default: type = FileTypes.GetName(keyRef.Key.Type); break;
					}
					// A type name of "INVALID" is shown as a padded " ??? " instead.
					if(type == "INVALID") type = " ??? ";
					// CAS parts found in an outfit get their body type appended with underscores
					// removed, so an enum value named A_B gives "CAS/AB".
					if(keyRef.Key.Type == (uint)CommonFileTypes.CASPART && bodyTypes != null && bodyTypes.TryGetValue(keyRef.Key.Instance, out BodyType bodyType)) {
						type += "/" + bodyType.ToString().Replace("_", "");
					}

					// CAS and OBJ rows show the label alone; other types show the label plus the
					// type id in hex, e.g. "??? (0xFFFFFFFF)".
					lvi = new ListViewItem(new string[]{
						name,
						keyRef.Key.Type == (uint)CommonFileTypes.CASPART || keyRef.Key.Type == (uint)CommonFileTypes.OBJCATALOG ? type : string.Format("{0} (0x{1:X8})", type, keyRef.Key.Type).Trim(),
						string.IsNullOrWhiteSpace(dir) ? "" : string.Format("{0} ({1})", Path.GetFileName(dir), Path.GetDirectoryName(dir)),
						size
					}, lvGroup) {
						Name = keyRef.Location,
						Checked = checkItem,
						Tag = keyRef,
						UseItemStyleForSubItems = false,
					};

					lvi.SubItems[1].ForeColor = SystemColors.GrayText;
					lvi.SubItems[2].ForeColor = SystemColors.GrayText;
					lvi.SubItems[3].ForeColor = SystemColors.GrayText;

					// Called with lvFileCheck false so the row keeps its own dot; the switch below
					// then replaces the ImageIndex that SetItemColors set.
					SetItemColors(lvi, keyRef, null, false);

					if(keyRef.IsDuplicate && (keyRef.Parent == null || keyRef.Parent.Origin < FolderOrigin.Common)) {
						lvi.ImageIndex = 3;
					} else {
						switch(lvi.Group.Name) {
							case "Mods - Matched": lvi.ImageIndex = 6; break;
							case "Mods - Overrides": lvi.ImageIndex = 4; break;
							case "Mods - Missing": lvi.ImageIndex = 2; break;
							case "Custom Paths": lvi.ImageIndex = 5; break;
							case "Packs - Missing": lvi.ImageIndex = 7; break;
							case "Originals": lvi.ImageIndex = 8; break;
						}
					}

					lvContentList.Items.Add(lvi);

					LoadSubItems(keyRef, lvi, lvGroup);
				}
			} else {
				return null;
			}

			return lvi;
		}

		/// <summary>
		/// Adds one row per reference, named by instance id, either as top-level rows (lvFile null,
		/// which then also show the file name and size) or indented under a file row; checks counts
		/// the rows that ShouldCheckItem leaves checked.
		/// </summary>
		private void CreateItems(List<ResourceKeyRef> keyRefs, ListViewItem lvFile, ListViewGroup lvGroup, Dictionary<ResourceKey, List<ResourceKeyRef>> duplicateKeys) {
			int checks = 0;

			foreach(var keyRef in keyRefs) {
				string name;

				string size;
				if(lvFile == null && !string.IsNullOrWhiteSpace(keyRef.Location)) {
					name = Path.GetFileNameWithoutExtension(keyRef.Location);
					string dir = Path.GetDirectoryName(keyRef.Location);

					try {
						FileInfo fi = new FileInfo(keyRef.Location);
						size = FileSizeConverter.ToString(fi.Length, FileSizeConverter.ByteUnit.Byte, FileSizeConverterOptions.Smallest, sizeFormats);
					} catch {
						size = "--";
					}
				} else {
					name = "";
					size = lvFile == null ? "--" : "";
				}

				string type;
				switch(keyRef.Key.Type) {
					case (uint)CommonFileTypes.CASPART: type = "CAS"; break;
					case (uint)CommonFileTypes.OBJCATALOG: type = "OBJ"; break;
					case 0xFFFFFFFF: type = "???"; break;
					default: type = FileTypes.GetName(keyRef.Key.Type); break;
				}
				if(type == "INVALID") type = " ??? ";
				if(keyRef.Key.Type == (uint)CommonFileTypes.CASPART && bodyTypes != null && bodyTypes.TryGetValue(keyRef.Key.Instance, out BodyType bodyType)) {
					type += "/" + bodyType.ToString().Replace("_", "");
				}

				// add rows
				bool checkItem = ShouldCheckItem(keyRef, duplicateKeys);
				if(checkItem) checks++;

				var lvi = new ListViewItem(new string[]{
						string.Format("0x{0:X16}", keyRef.Key.Instance),
						keyRef.Key.Type == (uint)CommonFileTypes.CASPART || keyRef.Key.Type == (uint)CommonFileTypes.OBJCATALOG ? type : string.Format("{0} (0x{1:X8})", type, keyRef.Key.Type).Trim(),
						"",
						size
					}, lvGroup) {
					Name = keyRef.Location,
					Checked = checkItem,
					Tag = keyRef,
					UseItemStyleForSubItems = false,
				};

				lvi.SubItems[1].ForeColor = SystemColors.GrayText;
				lvi.SubItems[2].ForeColor = SystemColors.GrayText;
				lvi.SubItems[3].ForeColor = SystemColors.GrayText;

				if(lvFile != null) {
					lvi.IndentCount = 1;
				}

				SetItemColors(lvi, keyRef, lvFile);

				lvContentList.Items.Add(lvi);

				LoadSubItems(keyRef, lvi, lvGroup);
			}

			// if all childs was unckecked, uncheck parent also
			if(lvFile != null && lvFile.Checked && checks == 0) {
				lvFile.Checked = false;
			}
		}

		/// <summary>
		/// Non-duplicates are always checked. For a duplicate, the first call for its key registers
		/// the key and returns true, and every later call appends and returns false, so the result
		/// depends on call order: with three references to one key, only the first is checked.
		/// </summary>
		private bool ShouldCheckItem(ResourceKeyRef keyRef, Dictionary<ResourceKey, List<ResourceKeyRef>> duplicates) {
			if(keyRef.IsDuplicate) {
				if(!duplicates.TryGetValue(keyRef.Key, out List<ResourceKeyRef> keyRefs)) {
					duplicates[keyRef.Key] = keyRefs = new List<ResourceKeyRef>() { keyRef };
					return true;
				} else {
					keyRefs.Add(keyRef);
				}

				return false;
			}

			return true;
		}

		/// <summary>
		/// Colors a row by where its reference lives, and the first matching test wins: no path is
		/// missing (red on pink), Common or Packs is an original (green text, gray dot), Deltas is
		/// a missing pack (red text), and a Custom or None origin or a path outside userModDir is
		/// external (green on honeydew). Otherwise a duplicate gets an orange dot on white smoke,
		/// and a plain matched mod inside the Mods folder keeps the default colors. userModDir must
		/// already be set by LoadContent.
		/// </summary>
		private void SetItemColors(ListViewItem lvi, ResourceKeyRef keyRef, ListViewItem lvFile, bool lvFileCheck = true) {
			lvi.SubItems[1].ForeColor = Color.DimGray;
			lvi.SubItems[2].ForeColor = Color.DimGray;
			lvi.SubItems[3].ForeColor = Color.DimGray;

			string file = keyRef.Location;
			FolderOrigin origin = keyRef.Origin;
			if(file == null) {
				lvi.ImageIndex = 2;
				lvi.BackColor = Color.MistyRose;
				lvi.SubItems[0].ForeColor = Color.Red;
			} else if(origin == FolderOrigin.Common || origin == FolderOrigin.Packs) {
				lvi.ImageIndex = 8;
				lvi.SubItems[0].ForeColor = Color.Green;
			} else if(origin == FolderOrigin.Deltas) {
				lvi.ImageIndex = 2;
				lvi.SubItems[0].ForeColor = Color.Red;
			} else if(keyRef.Origin == FolderOrigin.Custom || !file.StartsWith(userModDir)) {
				lvi.ImageIndex = 5;
				lvi.BackColor = Color.Honeydew;
				lvi.SubItems[0].ForeColor = Color.Green;
			} else if(keyRef.Origin == FolderOrigin.None || !file.StartsWith(userModDir)) {
				lvi.ImageIndex = 5;
				lvi.BackColor = Color.Honeydew;
				lvi.SubItems[0].ForeColor = Color.Green;
			} else if(keyRef.IsDuplicate) {
				lvi.ImageIndex = 3;
				lvi.BackColor = Color.WhiteSmoke;
				lvi.SubItems[0].ForeColor = Color.DimGray;
			}

			// With a parent file row, the parent takes this row's name color, so the last child
			// colored decides it; with lvFileCheck true, the child's dot is forced to the gray
			// index 8.
			if(lvFile != null) {
				if(lvFile.SubItems[0].ForeColor != lvi.SubItems[0].ForeColor) {
					lvFile.SubItems[0].ForeColor = lvi.SubItems[0].ForeColor;
				}

				// highlight always in file
				if(lvFileCheck) {
					lvi.ImageIndex = 8;
				}
			}
		}

		private void LoadSubItems(ResourceKeyRef keyRef, ListViewItem lvi, ListViewGroup lvg) {
		}

		/// <summary>
		/// Used both for the first load and for every reload after custom folder settings change;
		/// it rebuilds everything from dlg.TrayItem.
		/// </summary>
		void LoadFiles() {
			LoadContent(dlg.TrayItem);
		}

		/// <summary>
		/// A null tray item leaves the list as it is.
		/// </summary>
		void LoadContent(TrayItem trayItem) {
			if(trayItem != null) {
				sizeFormats = StringsLocale.SizeFormats.Split('|');

				userModDir = GameInstallation.UserDataModsDir;
				// The trailing separator keeps StartsWith from matching a sibling folder that only
				// shares the prefix, e.g. "...\Mods" against "...\ModsBackup\x.package".
				if(!userModDir.EndsWith("\\") && !userModDir.EndsWith("/")) {
					userModDir += Path.DirectorySeparatorChar;
				}

				FormatLink(true);

				LoadContentFiles(trayItem, lvContentList);
			}
		}

		/// <summary>
		/// Rebuilds the whole list. References come from CCTracker2 sorted by instance then type,
		/// body types are read only for households or items with mannequins, and GroupItems buckets
		/// them. CCItems are made only for categories up to Externals, skipping None and
		/// ModsNotFound. The list is then cleared and refilled from each group's ListViewGroup, and
		/// each header shows its content count.
		/// </summary>
		void LoadContentFiles(TrayItem trayItem, ListView listView) {
			CCTracker2 cct = new CCTracker2(true, true);
			// Custom search options come from the saved settings; if reading them throws, the
			// tracker keeps its own defaults.
			try {
				cct.AllowCustomSearch = Properties.Settings.Default.CustomSearchEnabled;
				cct.CustomSearchFolders = (Properties.Settings.Default.CustomSearchFolders ?? new StringCollection()).Cast<string>().ToArray();
			} catch { }

			var _cc_items = cct.FindCC(trayItem);
			var cc_files = new HashSet<string>();
			cc_files.UnionWith(_cc_items.Select(k => k.Location));

			var cc_items = _cc_items.OrderBy(k => k.Key.Instance).ThenBy(k => k.Key.Type).ToList();

			if(trayItem.Metadata.Type == DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.Household || trayItem.Metadata.MannequinCount > 0) {
				ReadBodyTypes(trayItem);
			}

			cc_list = new CCList() { View = listView };
			cc_list.Groups.AddRange(CCList.CreateDefaultGroups());

			// Any exception while building the model ends the build silently; whatever groups were
			// built so far are still shown below.
			try {
				var groups = GroupItems(cc_items);

				foreach(var group in groups) {
					if(group.Value.Count == 0) continue;

					// Bucket names from GroupItems index cc_list.Groups directly.
					CCGroup g = cc_list.Groups[group.Key];

					if(g.Category == CCGroupCategory.None) continue;
					if(g.Category == CCGroupCategory.ModsNotFound) continue;
					if(g.Category > CCGroupCategory.Externals) continue;

					// The ListViewGroup is created once per CCGroup and tagged with it.
					if(g.View == null) g.View = new ListViewGroup(g.Name, g.DisplayName) { Tag = g };

					foreach(var fileEntries in group.Value) {
						// An existing CCItem for this path is reused; otherwise CreateItem makes
						// one, which for a single reference is already the content row.
						var file = g.Items[fileEntries.Key];

						if(file == null) {
							file = CreateItem(fileEntries.Key, fileEntries.Value, g);
						}

						// Files with several references get child CCItems without rows of their
						// own (createView false). A single reference is already the file's own
						// row, so children are only made when no file item exists, as when the
						// path had no file name; they then become top-level rows flagged NotFound.
						if(fileEntries.Value.Count > 1) {
							CreateItems(fileEntries.Value, file, g, false);
						} else {
							if(file == null) {
								CreateItems(fileEntries.Value, file, g, true);
							}
						}
					}
				}
			} catch { }

			// Rows are swapped inside one BeginUpdate/EndUpdate block, so the list repaints once.
			listView.BeginUpdate();

			listView.Items.Clear();
			listView.Groups.Clear();

			foreach(var group in cc_list.Groups) {
				// Counts content nodes: a content file counts 1, and a non-content file counts
				// each content child. Example: one single-resource file plus one file with three
				// resources gives "  (4)" on the header.
				int contentCount = 0;

				foreach(var item in group.Items) {
					if(item.IsContent) contentCount++;

					if(!item.IsFile || item.IsContent) continue;

					if(item.Items == null) continue;

					foreach(var subItem in item.Items) {
						if(subItem.IsContent) contentCount++;
					}
				}

				group.DisplayName += "  (" + contentCount + ")";

				if(group.View != null) {
					group.View.Header = group.DisplayName;

					listView.Groups.Add(group.View);
					// Rows are taken from the ListViewGroup's own Items, which hold each
					// ListViewItem constructed with that group; only those rows are shown.
					listView.Items.AddRange(group.View.Items);
				}
			}

			listView.ListViewGroup_SetGroupCollapsible();
			listView.EndUpdate();
		}

		/// <summary>
		/// Builds a row for a CCItem: content nodes get the gray dot 8 and others the green dot 5,
		/// and content nodes that are not files are indented by iconPadding.
		/// </summary>
		ListViewItem CreateView(CCItem file, params string[] items_text) {
			var item = new ListViewItem(items_text, file.Group.View) {
				Name = file.Name,
				ImageIndex = file.IsContent ? 8 : 5,
				Tag = file,
				UseItemStyleForSubItems = false
			};

			item.SubItems[1].ForeColor = Color.DimGray;
			item.SubItems[2].ForeColor = Color.DimGray;
			item.SubItems[3].ForeColor = Color.DimGray;

			if(file.IsContent && !file.IsFile) {
				item.IndentCount = iconPadding;
			}

			return item;
		}

		/// <summary>
		/// Creates the CCItem for one file path, adds it to the group and builds its row through
		/// CreateNodeView. With exactly one reference the file itself becomes the content node and
		/// its Name gets the key appended, e.g. "D:\Mods\a.package|0x0000000000000001.0x00000002"
		/// for instance 1 and type 2. With several references it stays a plain file node whose
		/// children CreateItems adds. Returns null for an empty path or one without a file name.
		/// </summary>
		CCItem CreateItem(string name, List<ResourceKeyRef> resources, CCGroup group) {
			if(!string.IsNullOrWhiteSpace(name)) {
				string fileName = Path.GetFileNameWithoutExtension(name);
				string filePath = Path.GetDirectoryName(name);

				if(!string.IsNullOrWhiteSpace(fileName)) {
					CCItem file = new CCItem(group) {
						IsFile = true,
						DisplayName = fileName,
					};

					// Only the first reference's duplicate flag marks the file.
					if(resources[0].IsDuplicate) {
						file.Flags |= CCItemFlags.Duplicate;
					}

					file.FileInfo = new CCItem.CCItemFileInfo(name);

					// file attributes
					try {
						FileInfo fi = new FileInfo(name);
						file.FileInfo.Length = fi.Length;
						file.FileInfo.LastWriteTime = fi.LastWriteTime;
						FileSizeConverter.ToString(fi.Length, FileSizeConverter.ByteUnit.Byte, FileSizeConverterOptions.Smallest, sizeFormats);
					} catch { }


					// The appended key makes Name unique per resource, and CreateNodeView cuts it
					// back at '|' to get the path.
					if(resources.Count == 1) {
						// full name
						name = (name ?? "").Trim() + "|" + string.Format("0x{0:X16}.0x{1:X8}", resources[0].Key.Instance, resources[0].Key.Type);

						file.IsContent = true;

						file.Reference = resources[0];
					}

					file.Name = name;
					// OriginalIndex records the insertion position within the group before the
					// item is added.
					file.OriginalIndex = group.Items.Count;
					group.Items.Add(file);

					// Name and IsContent must be set before this call, which reads both.
					CreateNodeView(file);

					if(file.IsContent) {
						// A content node with linked references gets container sub-items grouped
						// by source file.
						if(resources[0].ResourceKeyRefs?.Count > 0) {
							file.SubItems = CreateSubItems(resources[0].ResourceKeyRefs, file, group);
						}
					}

					return file;
				}
			}

			return null;
		}

		/// <summary>
		/// Adds one content CCItem per reference, named path|instance.type, under parent or, with
		/// no parent, directly in the group and flagged NotFound. A reference is checked when it is
		/// not a duplicate or has no DuplicateMaster, which makes it the first of its key. When
		/// createView is false no rows are built and file.View stays null.
		/// </summary>
		List<CCItem> CreateItems(List<ResourceKeyRef> resources, CCItem parent, CCGroup group, bool createView = true) {
			var items = new List<CCItem>(resources.Count);
			int checks = 0;

			if(parent != null && parent.Items == null) {
				parent.Items = new List<CCItem>();
			}

			foreach(var resource in resources) {
				var key = resource.Key;

				CCItem file = new CCItem(group, parent);

				file.DisplayName = string.Format("0x{0:X16}.0x{1:X8}", key.Instance, key.Type);
				file.Name = resource.Location + "|" + file.DisplayName;
				file.Reference = resource;

				file.IsContent = true;
				if(parent == null) {
					file.Flags |= CCItemFlags.NotFound;
				}

				string type = FileTypes.GetName(key.Type);
				if(type == "INVALID") {
					type = " ??? ";
				}
				if(key.Type == (uint)CommonFileTypes.CASPART && bodyTypes != null && bodyTypes.TryGetValue(key.Instance, out BodyType bodyType)) {
					type += "/" + bodyType.ToString().Replace("_", "");
				}

				bool check = !resource.IsDuplicate || resource.DuplicateMaster == null;
				if(check) checks++;

				if(createView) {
					// Name, FileLocation, Type, Size
					var lvi = new ListViewItem(new string[]{
					string.Format("0x{0:X16}", key.Instance),
					"",
					string.Format("{0} (0x{1:X8})", type, key.Type).Trim(),
					""
				}, group.View) {
						Tag = file,
						UseItemStyleForSubItems = false,
						Checked = check,
					};

					// Children of a file row are indented; parentless rows stay at the left edge.
					if(parent != null) {
						lvi.IndentCount = iconPadding;
					}

					// parent?.View lets a parent file row take this row's name color.
					SetItemColors(lvi, resource, parent?.View);

					file.View = lvi;
				}

				if(resource.ResourceKeyRefs?.Count > 0) {
					file.SubItems = CreateSubItems(resource.ResourceKeyRefs, file, group);
				}

				if(parent == null) {
					file.OriginalIndex = group.Items.Count;
					group.Items.Add(file);
				} else {
					file.OriginalIndex = parent.Items.Count;
					parent.Items.Add(file);
				}

				items.Add(file);
			}

			// Matches the parent's check box to its children: a checked parent with no checked
			// child is unchecked, and an unchecked parent whose children are all checked is
			// checked. Example: three children, one of them a later duplicate, leave checks at 2,
			// so the parent keeps its state. parent.View is read here, which CreateItem provides
			// through CreateNodeView.
			if(parent != null) {
				if(parent.View.Checked) {
					if(checks == 0) {
						parent.View.Checked = false;
					}
				} else if(parent.Items?.Count == checks) {
					parent.View.Checked = true;
				}
			}

			return items;
		}

		/// <summary>
		/// Groups linked references by FileSource and makes one container CCItem per source file,
		/// with a child CCItem for each reference that has a location. Container rows get the gray
		/// dot, a white smoke background and an indent one step deeper than the parent's row, and
		/// child nodes get no row. A container is returned only if it received at least one child,
		/// and null sources are skipped.
		/// </summary>
		List<CCItem> CreateSubItems(List<ResourceKeyRef> resources, CCItem parent, CCGroup group) {
			List<CCItem> list = new List<CCItem>();

			if(sizeFormats == null) {
				sizeFormats = StringsLocale.SizeFormats.Split('|');
			}

			foreach(var src_group in resources.GroupBy(k => k.FileSource)) {
				var src = src_group.Key;

				if(src == null) continue;

				CCItem containerFile = null;
				try {
					containerFile = new CCItem(group, parent) {
						DisplayName = Path.GetFileNameWithoutExtension(src.Name),
						Name = src.FullName,

						Reference = null,

						IsFile = true,
						IsContent = false,
						IsAdditional = true
					};

					if(parent == null) {
						containerFile.Flags |= CCItemFlags.NotFound;
					}

					// A container starts checked when the parent row is; without a parent row it
					// falls back to the duplicate rule, checked unless the parent's reference is a
					// later duplicate.
					var item = new ListViewItem(GetFileInfos(src.FullName, containerFile), group.View) {
						Name = containerFile.Name,
						Tag = containerFile,
						UseItemStyleForSubItems = false,
						BackColor = Color.WhiteSmoke,
						ImageIndex = 8,
						IndentCount = iconPadding + (parent?.View?.IndentCount ?? 0),
						Checked = parent?.View?.Checked ?? (parent?.Reference == null || !parent.Reference.IsDuplicate || parent.Reference.DuplicateMaster == null),
					};

					item.SubItems[0].ForeColor = Color.DimGray;
					item.SubItems[1].ForeColor = Color.Gray;
					item.SubItems[2].ForeColor = Color.Gray;
					item.SubItems[3].ForeColor = Color.Gray;

					containerFile.View = item;

					// Children are ordered by instance then group, and their display name uses the
					// key's group rather than its type.
					foreach(var keyRef1 in src_group.OrderBy(k => k.Key.Instance).ThenBy(k => k.Key.Group)) {
						try {
							string loc = keyRef1.Location;
							// References without a location are skipped and add no child.
							if(loc == null) continue;

							var key = keyRef1.Key;

							CCItem file = new CCItem(group, containerFile) {
								DisplayName = string.Format("0x{0:X16}.0x{1:X8}", key.Instance, key.Group),
							};
							file.Name = loc + "|" + file.DisplayName;
							file.Reference = keyRef1;

							file.IsFile = false;
							file.IsContent = false;
							file.IsAdditional = true;

							if(containerFile == null) {
								file.Flags |= CCItemFlags.NotFound;
							}

							string name = Path.GetFileNameWithoutExtension(loc);
							string dir = Path.GetDirectoryName(loc);

							string type;
							switch(key.Type) {
								case 0x015A1849: type = "MESH"; break;
								case 0xAC16FBEC: type = "RMAP"; break;
								case 0x3453CF95: type = "TXTR"; break;
								case 0xBA856C78: type = "TXTM"; break;
								case 0xFFFFFFFF: type = "???"; break;
								default: type = FileTypes.GetName(key.Type); break;
							}
							if(type == "INVALID") {
								type = " ??? ";
							}

							if(containerFile.Items == null) {
								containerFile.Items = new List<CCItem>();
							}

							containerFile.Items.Add(file);
						} catch(Exception) {
						}
					}

				} catch { }

				if(containerFile.Items?.Count > 0) {
					list.Add(containerFile);
				}
			}

			return list;
		}

		/// <summary>
		/// Builds the ListViewItem for a file node made by CreateItem. The folder column shows the
		/// file's folder with its parent shortened by GetShortDocumentsPath. Non-content file rows
		/// start checked and show no type. Content rows show type and body type, are checked unless
		/// the reference is a later duplicate, and are colored by SetItemColors. The dot is orange
		/// for duplicates without a game-side parent and otherwise follows the group category.
		/// </summary>
		void CreateNodeView(CCItem node) {
			ListViewItem lvi;

			string file;
			string fileDir;
			string fileLocation;
			string shortDir;
			string size;

			if(node.IsFile) {
				// Content file nodes always carry '|' in Name, added by CreateItem, and the path
				// is the part before it; other file nodes use Name itself as the path.
				file = node.IsContent ? node.Name.Substring(0, node.Name.IndexOf('|')) : null;
				fileDir = Path.GetDirectoryName(file ?? node.Name);
				fileLocation = Path.GetFileName(fileDir);


				string dir = Path.GetDirectoryName(fileDir);
				shortDir = GetShortDocumentsPath(dir);

				try {
					FileInfo fi = new FileInfo(file ?? node.Name);
					size = FileSizeConverter.ToString(fi.Length, FileSizeConverter.ByteUnit.Byte, FileSizeConverterOptions.Smallest, sizeFormats);
				} catch {
					size = "--";
				}
			} else {
				file = null;
				fileDir = null;
				fileLocation = null;
				shortDir = null;
				size = "";
			}


			if(node.IsFile && !node.IsContent) {
				bool check = true;

				lvi = new ListViewItem(new string[]{
				node.DisplayName,
				fileDir == null ? "" : string.Format("{0} ({1})", fileLocation, shortDir),
				"",
				"",
				size
			}, node.Group.View) {
					Name = node.Name,
					Tag = node,
					UseItemStyleForSubItems = false,
					Checked = check
				};

				lvi.SubItems[1].ForeColor = Color.DimGray;
				lvi.SubItems[2].ForeColor = Color.DimGray;
				lvi.SubItems[3].ForeColor = Color.DimGray;
			} else {
				var key = node.Reference?.Key;

				string type = FileTypes.GetName(key.Type);
				if(type == "INVALID") {
					type = " ??? ";
				}
				if(key.Type == (uint)CommonFileTypes.CASPART && bodyTypes != null && bodyTypes.TryGetValue(key.Instance, out BodyType bodyType)) {
					type += "/" + bodyType.ToString().Replace("_", "");
				}

				bool check = !node.Reference.IsDuplicate || node.Reference.DuplicateMaster == null;

				lvi = new ListViewItem(new string[]{
				node.DisplayName,
				fileDir == null ? "" : string.Format("{0} ({1})", fileLocation, shortDir),
				string.Format("{0} (0x{1:X8})", type, key.Type).Trim(),
				size
			}, node.Group.View) {
					Name = node.Name,
					Tag = node,
					UseItemStyleForSubItems = false,
					Checked = check
				};

				SetItemColors(lvi, node.Reference, null, false);
			}


			if(node.Reference != null && node.Reference.IsDuplicate && (node.Reference.Parent == null || node.Reference.Parent.Origin < FolderOrigin.Common)) {
				lvi.ImageIndex = 3;
			} else {
				switch(node.Group.Category) {
					case CCGroupCategory.ModsMatched: lvi.ImageIndex = 6; break;
					case CCGroupCategory.ModsOverrides: lvi.ImageIndex = 4; break;
					case CCGroupCategory.ModsNotFound: lvi.ImageIndex = 2; break;
					case CCGroupCategory.Externals: lvi.ImageIndex = 5; break;
					case CCGroupCategory.DLCsNotFound: lvi.ImageIndex = 7; break;
					case CCGroupCategory.Originals: lvi.ImageIndex = 8; break;
				}
			}

			node.View = lvi;
		}






		/// <summary>
		/// Shortens a path inside the Documents folder so it starts at that folder's own name.
		/// Example: with Documents at C:\Home\Documents (17 characters, last part 9),
		/// C:\Home\Documents\Game\Mods is cut at index 8 and becomes Documents\Game\Mods. The
		/// Documents folder itself, paths outside it and null come back unchanged, and the
		/// comparison ignores case.
		/// </summary>
		string GetShortDocumentsPath(string path) {
			if(path != null) {
				if(docPath == null) {
					docPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal).TrimEnd('\\', '/');
				}

				if(path.StartsWith(docPath, StringComparison.InvariantCultureIgnoreCase) && !path.TrimEnd('\\', '/').Equals(docPath, StringComparison.InvariantCultureIgnoreCase)) {
					string lr = path.Substring((docPath.Length - Path.GetFileName(docPath).Length)).TrimStart('\\', '/');
					if(!string.IsNullOrWhiteSpace(lr)) {
						return lr;
					}
				}
			}

			return path;
		}

		/// <summary>
		/// Returns the four column texts for a container file: name, folder (its folder name with
		/// the shortened parent path), upper-case extension without the dot, and size. It also
		/// stores a CCItemFileInfo with length and write time on item; an unreadable file keeps the
		/// default info and shows "--".
		/// </summary>
		string[] GetFileInfos(string filename, CCItem item) {
			CCItem.CCItemFileInfo fileInfo = new CCItem.CCItemFileInfo(filename);

			string size;
			try {
				FileInfo fi = new FileInfo(filename);
				fileInfo.LastWriteTime = fi.LastWriteTime;
				fileInfo.Length = fi.Length;

				size = FileSizeConverter.ToString(fi.Length, FileSizeConverter.ByteUnit.Byte, FileSizeConverterOptions.Smallest, sizeFormats);
			} catch {
				size = "--";
			}

			string name = Path.GetFileNameWithoutExtension(filename);
			string dir = Path.GetDirectoryName(filename);

			string[] items = {
				name,
				string.Format("{0} ({1})", Path.GetFileName(dir), GetShortDocumentsPath(Path.GetDirectoryName(dir))),
				Path.GetExtension(filename).Trim('.').ToUpper(),
				size
			};

			item.FileInfo = fileInfo;

			return items;
		}




		/// <summary>
		/// Selects (highlights) every row; check boxes are left as they are.
		/// </summary>
		void btnSelectAll_Click(object sender, EventArgs e) {
			lvContentList.BeginUpdate();

			SelectAllFiles();

			lvContentList.EndUpdate();
		}

		void SelectAllFiles() {
			var itemsCnt = lvContentList.VirtualMode ? lvContentList.VirtualListSize : lvContentList.Items.Count;

			if(lvContentList.VirtualMode) {
				for(int i = 0; i < itemsCnt; i++) {
					lvContentList.SelectedIndices.Add(i);
				}
			} else {
				for(int i = 0; i < itemsCnt; i++) {
					lvContentList.SelectedIndices.Add(i);
				}
			}
		}

		/// <summary>
		/// Handles only an OK close that nothing cancelled. Each checked row adds its file path to
		/// a sorted set without repeats; content rows also add their own reference's key, and file
		/// rows add the keys of their child nodes. After the duplicate prompt, the paths, the
		/// archive and look book options and the custom search flag are written back. In AutoSave
		/// mode keys are not collected, so there is no prompt and no References.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e) {
			if(DialogResult == DialogResult.OK && !e.Cancel) {
				int iTotal = lvContentList.CheckedIndices.Count;
				SortedSet<string> filenames = new SortedSet<string>();
				Dictionary<ResourceKey, HashSet<ResourceKeyRef>> keyRefs = new Dictionary<ResourceKey, HashSet<ResourceKeyRef>>();
				bool autoSave = dlg.AutoSave;

				for(int i = 0; i < iTotal; i++) {
					// CheckedIndices is read by position, and each row is then looked up in Items.
					ListViewItem lvi = lvContentList.Items[lvContentList.CheckedIndices[i]];

					if(!lvi.Checked) continue;

					// Every row is expected to carry a CCItem in its Tag.
					var item = lvi.Tag as CCItem;
					if(item.IsContent) {
						ResourceKeyRef cc = item.Reference;
						string ccLocation = cc.Location;

						filenames.Add(ccLocation);

						if(!autoSave && cc != null) {
							if(!keyRefs.TryGetValue(cc.Key, out HashSet<ResourceKeyRef> existingKeys)) {
								keyRefs[cc.Key] = existingKeys = new HashSet<ResourceKeyRef>();
							}
							existingKeys.Add(cc);
						}
					} else if(item.IsAdditional) {
						if(item.IsFile) {
							filenames.Add(item.FileInfo.Name);

							if(!autoSave && item.Items != null) {
								foreach(var subitem in item.Items) {
									if(!keyRefs.TryGetValue(subitem.Reference.Key, out HashSet<ResourceKeyRef> existingKeys)) {
										keyRefs[subitem.Reference.Key] = existingKeys = new HashSet<ResourceKeyRef>();
									}
									existingKeys.Add(subitem.Reference);
								}
							}
						}
					} else if(item.IsFile) {
						filenames.Add(item.FileInfo.Name);

						if(!autoSave && !item.IsAdditional && item.Items != null) {
							foreach(var subitem in item.Items) {
								if(!keyRefs.TryGetValue(subitem.Reference.Key, out HashSet<ResourceKeyRef> existingKeys)) {
									keyRefs[subitem.Reference.Key] = existingKeys = new HashSet<ResourceKeyRef>();
								}
								existingKeys.Add(subitem.Reference);
							}
						}
					}
				}

				if(!autoSave) {
					try {
						if(keyRefs.Count > 0) {
							// get duplicated keys
							var duplicates = keyRefs.Where(k => k.Value.Count > 1);

							if(duplicates.Count() > 0) {
								var duplicateNames = duplicates.SelectMany(k => k.Value.Skip(1)).Select(k => Path.GetFileName(k.Location));

								string itList = "";

								// The message lists at most 15 file names, each quoted on its own
								// line, then "..." if more remain, and the trailing comma is
								// trimmed.
								int _iTotal = 0;
								foreach(var name in duplicateNames) {
									if(_iTotal < 15) {
										itList += "'" + name + "',\r\n";
										_iTotal++;
									} else {
										itList += "...";
										break;
									}
								}
								itList = itList.TrimEnd().TrimEnd(',');

								DialogResult dr = MessageBox.Show(this,
									StringsLocale.DupMsg1 + "\r\n" + itList + "\r\n\r\n" + StringsLocale.DupMsg2 + "\r\n",
									StringsLocale.Warning, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
								// Yes keeps everything, No drops the paths of the extra
								// references, and Cancel sets e.Cancel so the form stays open.
								// Removing by path drops the whole file, including any other
								// resources it holds.
								switch(dr) {
									case DialogResult.Yes: break;
									case DialogResult.No:
										foreach(var key in duplicates) {
											foreach(var keyRef in key.Value.Skip(1)) {
												// remove from list
												filenames.Remove(keyRef.Location);
											}
										}
										break;
									default:
										e.Cancel = true;
										break;
								}
							}

							// With Append checked, one reference per collected key is handed over.
							if(menuLookbookAppend.IsChecked) {
								dlg.References = keyRefs.Select(k => k.Value.FirstOrDefault()).ToArray();
							}
						}
					} catch { }
				}

				// These assignments also run when the prompt was cancelled; a later OK writes them
				// again.
				dlg.Filenames = filenames.ToArray();

				dlg.CreateSeparateArchive = menuArchiveSeparate.IsChecked;
				dlg.CreateLookBook = menuLookbookAppend.IsChecked;
				if(menuLookbookImages.IsChecked) dlg.LookBookOptions |= LookbookOptions.Images;
				if(menuLookbookOptimized.IsChecked) dlg.LookBookOptions |= LookbookOptions.Optimized;

				// Stores the custom search flag in the settings object; Save is not called here.
				Properties.Settings.Default.CustomSearchEnabled = menuCCFoldersEnabled.IsChecked;
			}

			base.OnClosing(e);
		}

		protected override void OnClosed(EventArgs e) {
			// Removes the settings panel's message filter if one was ever installed.
			if(this.messageFilter != null) {
				Application.RemoveMessageFilter(messageFilter);
			}

			base.OnClosed(e);
		}

		/// <summary>
		/// Show containing folder is enabled only when a row is selected.
		/// </summary>
		private void contextMenu1_Popup(object sender, EventArgs e) {
			miShowFile.Enabled = lvContentList.SelectedIndices.Count > 0;
		}

		private void miShowFile_Click(object sender, EventArgs e) {
			BrowseFiles();
		}

		/// <summary>
		/// Groups the selected rows by folder, taking the row Name as the path or else the Location
		/// of a ResourceKeyRef tag, and opens each folder with its files selected.
		/// </summary>
		void BrowseFilesOLD(bool checkexist) {
			var lookupList = new Dictionary<string, List<string>>();

			for(int i = 0; i < lvContentList.SelectedItems.Count; i++) {
				try {
					var lvi = lvContentList.SelectedItems[i];
					List<string> filenames;
					string filename;

					filename = lvi.Name;
					if(!string.IsNullOrWhiteSpace(filename)) {
						string path = Path.GetDirectoryName(filename);
						if(!lookupList.TryGetValue(path, out filenames)) {
							lookupList[path] = filenames = new List<string>(1);
						}

						filenames.Add(filename);

						continue;
					}

					var item = lvi.Tag as ResourceKeyRef;
					if(item != null) {
						filename = item.Location;
						if(String.IsNullOrWhiteSpace(filename)) continue;

						string path = Path.GetDirectoryName(filename);
						if(!lookupList.TryGetValue(path, out filenames)) {
							lookupList[path] = filenames = new List<string>(1);
						}

						filenames.Add(filename);

						continue;
					}
				}
				catch(Exception) {
					continue;
				}
			}

			foreach(var lookup in lookupList) {
				Browse.OpenFolderAndSelectFiles(lookup.Key, lookup.Value.ToArray());
			}
		}

		/// <summary>
		/// Groups the selected CCItems' files by folder and opens each folder in the shell with its
		/// files selected. Folders that no longer exist are skipped. Missing files are left out of
		/// the selection unless skipFilesExist is true, but their folder is still opened. With no
		/// usable selection it opens the Mods folder instead.
		/// </summary>
		void BrowseFiles(bool skipFilesExist = false) {
			var lookupList = new Dictionary<string, Tuple<HashSet<string>, int[]>>();

			var items = lvContentList.SelectedItems;
			for(int i = items.Count, j = 0; j < i; j++) {
				try {
					CCItem item = items[j].Tag as CCItem;
					if(item == null) continue;

					string location = item.FileInfo.Name;
					if(String.IsNullOrWhiteSpace(location)) continue;

					string dir = Path.GetDirectoryName(location);
					if(!Directory.Exists(dir)) continue;

					if(!lookupList.TryGetValue(dir, out var lookup)) {
						// The one-element int array serves as a counter that can change inside the
						// immutable Tuple.
						lookupList[dir] = lookup = new Tuple<HashSet<string>, int[]>(new HashSet<string>(), new int[1]);
					}
					if(skipFilesExist || File.Exists(location)) {
						lookup.Item2[0]++;
						lookup.Item1.Add(location);
					}
				} catch(Exception) {
					continue;
				}
			}

			if(lookupList.Count > 0) {
				foreach(var lookup in lookupList) {
					Browse.OpenFolderAndSelectFiles(lookup.Key, lookup.Value.Item1.ToArray());
				}
			} else {
				Browse.OpenFolder(GameInstallation.UserDataModsDir);
			}
		}


		/// <summary>
		/// A right-click on a row opens the context menu and keeps the row in its Tag; a click on
		/// empty space does nothing.
		/// </summary>
		void lvContentList_MouseClick(object sender, MouseEventArgs e) {
			if(e.Button == MouseButtons.Right) {
				var info = lvContentList.HitTest(e.Location);
				if(info != null && info.Item != null) {
					contextMenu1.Tag = info.Item;
					contextMenu1.Show(lvContentList, e.Location);
				}
			}
		}

		private void FormatLink(bool dolayout = false) {
			Utility.FormatLink(lbDescription, StringsLocale.DlgExportWithCC_Desc, null, dolayout);
		}


		/// <summary>
		/// Any link in the description opens the Mods folder.
		/// </summary>
		private void label1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			Browse.OpenFolder(GameInstallation.UserDataModsDir);
		}



		/// <summary>
		/// Shows or hides the preview strip and, only in the normal window state, grows or shrinks
		/// the window by its height. The frame is measured with Dwm.DwmGetWindowRect when
		/// composition is on, else Bounds, and compared with the screen's working area. If the
		/// window already fills it, nothing is added; if the extra height would overflow, the
		/// window is moved up and stretched to the whole working area; otherwise it grows by the
		/// strip's height. STATE_ExpandHeight records what was added.
		/// </summary>
		void expandPreview_CheckedChanged(object sender, EventArgs e) {
			STATE_IsExpanding = true;

			var mode = expandPreview.Checked;

			SuspendLayout();
			rootLayout.SuspendLayout();
			try {
				// Painting stays frozen during the resize and is released after layout resumes,
				// even when an exception was swallowed.
				User32.LockWindowUpdate(Handle);

				var layoutHeight = previewLayout.Height + previewLayout.Margin.Vertical;

				Rectangle bounds = Bounds, rect;
				if(Dwm.DwmIsCompositionEnabled()) {
					Dwm.DwmGetWindowRect(this, out rect);
				} else {
					rect = Bounds;
				}

				Screen screen = Screen.FromControl(this);

				if(mode) {
					if(WindowState == FormWindowState.Normal) {
						Rectangle workingArea;

						workingArea = screen.WorkingArea;
						if(rect.Height + layoutHeight >= workingArea.Height) {
							if(rect.Height < workingArea.Height) {
								STATE_ExpandHeight = (workingArea.Height + (bounds.Height - rect.Height));
								bounds.Y = workingArea.Y;
								bounds.Height = STATE_ExpandHeight;
							} else {
								STATE_ExpandHeight = 0;
							}
						} else {
							// Example: working area 0 to 1040, rect 500 tall with its bottom at
							// 980, strip 96: 980 + 96 passes 1040, so bounds.Y becomes 1040 - 96 -
							// 500 = 444 and the height grows by 96.
							if(rect.Bottom + layoutHeight > workingArea.Bottom) {
								bounds.Y = workingArea.Bottom - layoutHeight - rect.Height;
							}
							bounds.Height += layoutHeight;
							STATE_ExpandHeight = layoutHeight;
						}

						SetBounds(bounds.X, bounds.Y, bounds.Width, bounds.Height, BoundsSpecified.Y | BoundsSpecified.Height);

						ControlExtensions.GetNonCachedBounds(this);
					}

					previewLayout.Visible = true;
				} else {
					previewLayout.Visible = false;

					if(WindowState == FormWindowState.Normal) {
						// Collapsing takes back the recorded height, or the strip's height when
						// none was recorded, but only while the window is shorter than the working
						// area.
						if(STATE_ExpandHeight != 0) {
							Rectangle workingArea = screen.WorkingArea;
							if(bounds.Height < workingArea.Height) {
								bounds.Height -= STATE_ExpandHeight;
								SetBounds(bounds.X, bounds.Y, bounds.Width, bounds.Height, BoundsSpecified.Height);
							}
						} else {
							Rectangle workingArea = screen.WorkingArea;
							if(bounds.Height < workingArea.Height) {
								bounds.Height -= layoutHeight;
								SetBounds(bounds.X, bounds.Y, bounds.Width, bounds.Height, BoundsSpecified.Height);
							}
						}

						STATE_ExpandHeight = 0;
					}
				}
			} catch { }

			rootLayout.ResumeLayout();
			ResumeLayout();

			User32.LockWindowUpdate(IntPtr.Zero);

			STATE_IsExpanded = mode;
			STATE_IsExpanding = false;
		}

		/// <summary>
		/// A size change made while expanded, but not by expandPreview_CheckedChanged itself,
		/// clears the recorded height, so a later collapse subtracts just the strip's height.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e) {
			if(WindowState == FormWindowState.Normal && !STATE_IsExpanding && STATE_IsExpanded && STATE_ExpandHeight != 0) {
				STATE_ExpandHeight = 0;
			}

			base.OnSizeChanged(e);
		}

		/// <summary>
		/// Showing the panel triggers menuSettings_VisibleChanged, which syncs it and installs the
		/// message filter.
		/// </summary>
		void linkSettings_Click(object sender, EventArgs e) {
			menuSettings.Visible = true;
		}

		void linkSettings_MouseEnter(object sender, EventArgs e) {
			linkSettings.BackColor = SystemColors.Control;
		}

		void linkSettings_MouseLeave(object sender, EventArgs e) {
			linkSettings.BackColor = Color.White;
		}


		/// <summary>
		/// Toggles custom folder search in the settings and rebuilds the list with the new value.
		/// </summary>
		void miEnableCCFolders_Click(object sender, EventArgs e) {
			var newVal = !miEnableCCFolders.Checked;
			miEnableCCFolders.Checked = newVal;
			Properties.Settings.Default.CustomSearchEnabled = newVal;
			LoadFiles(); // reload files
		}

		/// <summary>
		/// Reloads only when the folder dialog returns true and custom search is enabled.
		/// </summary>
		void miAddCCFolders_Click(object sender, EventArgs e) {
			SelectCCFolderDialog folderDialog = new SelectCCFolderDialog();

			if(folderDialog.ShowDialog(this) && Properties.Settings.Default.CustomSearchEnabled) {
				LoadFiles();
			}
		}

		/// <summary>
		/// Clears the custom folders, restores recursive search, turns custom search off, saves the
		/// settings and reloads the list.
		/// </summary>
		void miResetCCFolders_Click(object sender, EventArgs e) {
			Properties.Settings.Default.CustomSearchFolders = null;
			Properties.Settings.Default.CustomSearchRecursive = true;
			Properties.Settings.Default.CustomSearchEnabled = false;
			miEnableCCFolders.Checked = false;
			Properties.Settings.Default.Save();

			LoadFiles();
		}

		void contextMenuSettings_Popup(object sender, EventArgs e) {
			miEnableCCFolders.Checked = Properties.Settings.Default.CustomSearchEnabled;
		}

		void missingModsNotification_VisibleChanged(object sender, EventArgs e) {
			FixColumnWidths();
		}

		/// <summary>
		/// Column 2 of headerLayout holds the missing-mods link: it sizes to fit while the link is
		/// visible and shrinks to zero width when it is hidden.
		/// </summary>
		void FixColumnWidths() {
			if(missingModsNotification.Visible) {
				headerLayout.ColumnStyles[2].Width = 0;
				headerLayout.ColumnStyles[2].SizeType = SizeType.AutoSize;
			} else {
				headerLayout.ColumnStyles[2].Width = 0;
				headerLayout.ColumnStyles[2].SizeType = SizeType.Absolute;
			}
		}

		/// <summary>
		/// Each time the panel opens, a new MenuMessageFilter for it is installed; it is removed
		/// when the panel hides and again in OnClosed.
		/// </summary>
		void menuSettings_VisibleChanged(object sender, EventArgs e) {
			if(menuSettings.Visible) {
				// init CC Folders menu -- otherwise looklike the checkbox was hidden when form was shown
				menuCCFoldersEnabled.IsChecked = Properties.Settings.Default.CustomSearchEnabled;

				messageFilter = new MenuMessageFilter(this.menuSettings);

				// ensure activation after Show()
				Application.RemoveMessageFilter(messageFilter);
				Application.AddMessageFilter(messageFilter);
				menuScrollLayout.Select();
			} else {
				Application.RemoveMessageFilter(messageFilter);
			}
		}

		void menuClose_Click(object sender, EventArgs e) {
			menuSettings.Visible = false;
		}

		/// <summary>
		/// Dispatches on the Tag strings set in InitializeComponent. The look book sub-options are
		/// enabled only while Append is checked. The custom folder toggle flips the stored setting
		/// from the context menu item's state, which keeps the two in step, and reloads the list.
		/// </summary>
		void menuSettings_IsCheckedChanged(object sender, EventArgs e) {
			string tagName = (sender as ButtonBase).Tag as string;
			switch(tagName) {
				case "Archive_Separate":
					// nothing to do here
					break;
				case "Lookbook_Create":
					menuLookbookImages.Enabled =
					menuLookbookOptimized.Enabled = menuLookbookAppend.IsChecked;
					break;
				case "Lookbook_Images": break;
				case "Lookbook_Optimized": break;
				case "CCFolders_Enabled":
					// Enable Custom Folders
					var newVal = !miEnableCCFolders.Checked;
					miEnableCCFolders.Checked = newVal;
					Properties.Settings.Default.CustomSearchEnabled = newVal;
					LoadFiles(); // reload files
					break;
			}
		}

		/// <summary>
		/// Link-style buttons also dispatch on Tag; the message filter is removed while a modal
		/// dialog or message box is open and added back afterwards.
		/// </summary>
		void menuSettings_Click(object sender, EventArgs e) {
			string tagName = (sender as ButtonBase).Tag as string;
			switch(tagName) {
				case "CCFolders_Manage":
					// Add Custom Folders
					Application.RemoveMessageFilter(messageFilter);
					SelectCCFolderDialog folderDialog = new SelectCCFolderDialog();
					if(folderDialog.ShowDialog(this) && Properties.Settings.Default.CustomSearchEnabled) {
						LoadFiles();
					}
					Application.AddMessageFilter(messageFilter);
					break;
				case "CCFolders_Reset":
					Application.RemoveMessageFilter(messageFilter);
					if(MessageBox.Show(this, "This will remove all custom folders.\r\n\r\nAre you sure?", "Remove custom folders", MessageBoxButtons.YesNo) == DialogResult.Yes) {
						Properties.Settings.Default.CustomSearchFolders = null;
						Properties.Settings.Default.CustomSearchRecursive = true;
						Properties.Settings.Default.CustomSearchEnabled = false;
						miEnableCCFolders.Checked = false;
						Properties.Settings.Default.Save();

						LoadFiles();
					}
					Application.AddMessageFilter(messageFilter);
					break;
				case "Global_Default":
					// special item - reset all previously checked buttons
					foreach(var button in menuScrollLayout.Controls.OfType<SettingButton>()) {
						if(!button.IsChecked || (button.Tag as string) == "CCFolders_Enabled")
							continue;

						button.IsChecked = false;
					}
					break;
			}
		}


		/// <summary>
		/// While the settings panel is open, Escape or Return closes only the panel; modifier bits
		/// are stripped first, so Shift+Escape counts too.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData) {
			if(menuSettings.Visible) {
				Keys lv_keyData = keyData;

				if((keyData & Keys.Shift) != 0) lv_keyData = lv_keyData & ~Keys.Shift;
				if((keyData & Keys.Control) != 0) lv_keyData = lv_keyData & ~Keys.Control;
				if((keyData & Keys.Alt) != 0) lv_keyData = lv_keyData & ~Keys.Alt;

				if(lv_keyData == Keys.Escape) {
					menuSettings.Visible = false;
					return false; // otherwise, the form will be closed
				} else if(lv_keyData == Keys.Return) {
					menuSettings.Visible = false;
					return false; // otherwise, the form will be closed
				}
			}

			return base.ProcessDialogKey(keyData);
		}


		/// <summary>
		/// Filter installed while the settings panel is open; null until the panel is first shown.
		/// </summary>
		IMessageFilter messageFilter;

		/// <summary>
		/// The container disposed here owns the tooltip and the two image lists created in
		/// InitializeComponent.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the form: rootLayout stacks the header, the list filling the middle, and
		/// bottom-docked option, button, preview and footer strips, while menuSettings is docked
		/// right as a hidden panel. btnExport and btnCancel set DialogResult and serve as the
		/// Accept and Cancel buttons, so Export leads to the export path in OnClosing. Several
		/// controls start hidden or disabled, among them the option check boxes, Select All, Add
		/// files, the preview toggle and the look book buttons. Each SettingButton carries the Tag
		/// string the settings handlers switch on.
		/// </summary>
		void InitializeComponent() {
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ExportWithCCForm));
			this.btnSelectAll = new Button();
			this.btnExport = new Button();
			this.btnCancel = new Button();
			this.contentSizeFixer = new ImageList(this.components);
			this.lbDescription = new LinkLabel();
			this.imDots = new ImageList(this.components);
			this.lbFooterNote = new Label();
			this.cbSeparateArchive = new CheckBox();
			this.contextMenu1 = new ContextMenu();
			this.miShowFile = new MenuItem();
			this.btnMoreFiles = new Button();
			this.previewLayout = new TableLayoutPanel();
			this.prevImage = new ImageBox();
			this.prevTitle = new Label();
			this.prevDesc = new Label();
			this.prevPrice = new Label();
			this.tableLayoutPanel2 = new TableLayoutPanel();
			this.expandPreview = new ExpandButton();
			this.missingModsNotification = new LinkLabel();
			this.flowLayoutPanel1 = new FlowLayoutPanel();
			this.cbLookbook = new CheckBox();
			this.checkBox2 = new CheckBox();
			this.checkBox3 = new CheckBox();
			this.toolTip1 = new ToolTip(this.components);
			this.linkSettings = new LinkLabelv3();
			this.menuCCFoldersEnabled = new SettingButton();
			this.menuLookbookOptimized = new SettingButton();
			this.menuLookbookImages = new SettingButton();
			this.menuLookbookAppend = new SettingButton();
			this.menuArchiveSeparate = new SettingButton();
			this.contextMenuSettings = new ContextMenu();
			this.miEnableCCFolders = new MenuItem();
			this.miAddCCFolders = new MenuItem();
			this.menuItem5 = new MenuItem();
			this.miResetCCFolders = new MenuItem();
			this.rootLayout = new Panel();
			this.lvContentList = new ListViewAeroNew();
			this.colFileName = new ColumnHeader();
			this.colFileLocation = new ColumnHeader();
			this.colResType = new ColumnHeader();
			this.colFileSize = new ColumnHeader();
			this.headerLayout = new TableLayoutPanel();
			this.checkBox1 = new CheckBox();
			this.menuSettings = new Panel();
			this.panel2 = new Panel();
			this.menuScrollLayout = new Panel();
			this.menuCCFoldersReset = new SettingButton();
			this.menuCCFoldersManage = new SettingButton();
			this.groupCCFolders = new SettingButton();
			this.groupLookbook = new SettingButton();
			this.groupArchive = new SettingButton();
			this.menuDefaultValues = new SettingButton();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.menuBack = new Button();
			this.menuTitle = new Label();
			this.panel1 = new Panel();
			this.previewLayout.SuspendLayout();
			((ISupportInitialize)(this.prevImage)).BeginInit();
			this.tableLayoutPanel2.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.rootLayout.SuspendLayout();
			this.headerLayout.SuspendLayout();
			this.menuSettings.SuspendLayout();
			this.menuScrollLayout.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnSelectAll.AutoSize = true;
			this.btnSelectAll.ImeMode = ImeMode.NoControl;
			this.btnSelectAll.Location = new Point(73, 6);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Padding = new Padding(10, 0, 10, 0);
			this.btnSelectAll.Size = new Size(110, 23);
			this.btnSelectAll.TabIndex = 3;
			this.btnSelectAll.Text = "Select All";
			this.btnSelectAll.UseVisualStyleBackColor = true;
			this.btnSelectAll.Visible = false;
			this.btnSelectAll.Click += new EventHandler(this.btnSelectAll_Click);
			// 
			// btnExport
			// 
			this.btnExport.Anchor = AnchorStyles.Right;
			this.btnExport.DialogResult = DialogResult.OK;
			this.btnExport.ImeMode = ImeMode.NoControl;
			this.btnExport.Location = new Point(524, 6);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new Size(75, 23);
			this.btnExport.TabIndex = 1;
			this.btnExport.Text = "Export";
			this.btnExport.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.ImeMode = ImeMode.NoControl;
			this.btnCancel.Location = new Point(605, 6);
			this.btnCancel.Margin = new Padding(3, 3, 0, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// contentSizeFixer
			// 
			this.contentSizeFixer.ColorDepth = ColorDepth.Depth32Bit;
			this.contentSizeFixer.ImageSize = new Size(1, 20);
			this.contentSizeFixer.TransparentColor = Color.Transparent;
			// 
			// lbDescription
			// 
			this.lbDescription.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.lbDescription.AutoSize = true;
			this.lbDescription.ImeMode = ImeMode.NoControl;
			this.lbDescription.LinkArea = new LinkArea(0, 0);
			this.lbDescription.Location = new Point(76, 5);
			this.lbDescription.Margin = new Padding(0, 2, 3, 3);
			this.lbDescription.Name = "lbDescription";
			this.lbDescription.Size = new Size(494, 13);
			this.lbDescription.TabIndex = 2;
			this.lbDescription.Text = "Select custom content to include.";
			this.lbDescription.TextAlign = ContentAlignment.MiddleLeft;
			this.lbDescription.LinkClicked += new LinkLabelLinkClickedEventHandler(this.label1_LinkClicked);
			// 
			// imDots
			// 
			this.imDots.ColorDepth = ColorDepth.Depth32Bit;
			this.imDots.ImageSize = new Size(1, 20);
			this.imDots.TransparentColor = Color.Transparent;
			// 
			// lbFooterNote
			// 
			this.lbFooterNote.AutoSize = true;
			this.lbFooterNote.Dock = DockStyle.Bottom;
			this.lbFooterNote.ForeColor = Color.DimGray;
			this.lbFooterNote.ImeMode = ImeMode.NoControl;
			this.lbFooterNote.Location = new Point(0, 437);
			this.lbFooterNote.Name = "lbFooterNote";
			this.lbFooterNote.Padding = new Padding(0, 3, 0, 0);
			this.lbFooterNote.Size = new Size(363, 16);
			this.lbFooterNote.TabIndex = 5;
			this.lbFooterNote.Text = "Note: Make sure that you are allowed to share contents from other creators.";
			this.lbFooterNote.TextAlign = ContentAlignment.BottomLeft;
			// 
			// cbSeparateArchive
			// 
			this.cbSeparateArchive.Anchor = AnchorStyles.Left;
			this.cbSeparateArchive.AutoSize = true;
			this.cbSeparateArchive.Enabled = false;
			this.cbSeparateArchive.Location = new Point(3, 6);
			this.cbSeparateArchive.Margin = new Padding(3, 3, 6, 3);
			this.cbSeparateArchive.Name = "cbSeparateArchive";
			this.cbSeparateArchive.Size = new Size(120, 17);
			this.cbSeparateArchive.TabIndex = 4;
			this.cbSeparateArchive.Text = "As separate archive";
			this.cbSeparateArchive.UseVisualStyleBackColor = true;
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new MenuItem[] { this.miShowFile });
			this.contextMenu1.Popup += new EventHandler(this.contextMenu1_Popup);
			// 
			// miShowFile
			// 
			this.miShowFile.Index = 0;
			this.miShowFile.Text = "Show containing folder ...";
			this.miShowFile.Click += new EventHandler(this.miShowFile_Click);
			// 
			// btnMoreFiles
			// 
			this.btnMoreFiles.Anchor = AnchorStyles.Left;
			this.btnMoreFiles.AutoSize = true;
			this.btnMoreFiles.Enabled = false;
			this.btnMoreFiles.Location = new Point(189, 6);
			this.btnMoreFiles.Name = "btnMoreFiles";
			this.btnMoreFiles.Padding = new Padding(20, 0, 20, 0);
			this.btnMoreFiles.Size = new Size(106, 23);
			this.btnMoreFiles.TabIndex = 2;
			this.btnMoreFiles.Text = "Add files...";
			this.btnMoreFiles.UseVisualStyleBackColor = true;
			// 
			// previewLayout
			// 
			this.previewLayout.ColumnCount = 2;
			this.previewLayout.ColumnStyles.Add(new ColumnStyle());
			this.previewLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.previewLayout.Controls.Add(this.prevImage, 0, 0);
			this.previewLayout.Controls.Add(this.prevTitle, 1, 0);
			this.previewLayout.Controls.Add(this.prevDesc, 1, 1);
			this.previewLayout.Controls.Add(this.prevPrice, 1, 2);
			this.previewLayout.Dock = DockStyle.Bottom;
			this.previewLayout.Location = new Point(0, 347);
			this.previewLayout.Name = "previewLayout";
			this.previewLayout.Padding = new Padding(0, 3, 0, 3);
			this.previewLayout.RowCount = 2;
			this.previewLayout.RowStyles.Add(new RowStyle());
			this.previewLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			this.previewLayout.RowStyles.Add(new RowStyle());
			this.previewLayout.Size = new Size(680, 90);
			this.previewLayout.TabIndex = 14;
			this.previewLayout.Visible = false;
			// 
			// prevImage
			// 
			this.prevImage.Location = new Point(0, 3);
			this.prevImage.Margin = new Padding(0, 0, 3, 0);
			this.prevImage.Name = "prevImage";
			this.previewLayout.SetRowSpan(this.prevImage, 3);
			this.prevImage.Size = new Size(80, 84);
			this.prevImage.TabIndex = 0;
			this.prevImage.Visible = false;
			// 
			// prevTitle
			// 
			this.prevTitle.AutoSize = true;
			this.prevTitle.Location = new Point(86, 3);
			this.prevTitle.Margin = new Padding(3, 0, 3, 3);
			this.prevTitle.Name = "prevTitle";
			this.prevTitle.Size = new Size(32, 13);
			this.prevTitle.TabIndex = 0;
			this.prevTitle.Text = "{titre}";
			this.prevTitle.Visible = false;
			// 
			// prevDesc
			// 
			this.prevDesc.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.prevDesc.AutoSize = true;
			this.prevDesc.FlatStyle = FlatStyle.System;
			this.prevDesc.Location = new Point(86, 19);
			this.prevDesc.Name = "prevDesc";
			this.prevDesc.Size = new Size(591, 13);
			this.prevDesc.TabIndex = 1;
			this.prevDesc.Text = "{desc}";
			this.prevDesc.Visible = false;
			// 
			// prevPrice
			// 
			this.prevPrice.AutoSize = true;
			this.prevPrice.Location = new Point(86, 74);
			this.prevPrice.Margin = new Padding(3, 3, 3, 0);
			this.prevPrice.Name = "prevPrice";
			this.prevPrice.Size = new Size(38, 13);
			this.prevPrice.TabIndex = 2;
			this.prevPrice.Text = "{price}";
			this.prevPrice.Visible = false;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.AutoSize = true;
			this.tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel2.ColumnCount = 7;
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel2.Controls.Add(this.btnSelectAll, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.expandPreview, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.btnCancel, 6, 0);
			this.tableLayoutPanel2.Controls.Add(this.btnExport, 5, 0);
			this.tableLayoutPanel2.Controls.Add(this.btnMoreFiles, 3, 0);
			this.tableLayoutPanel2.Dock = DockStyle.Bottom;
			this.tableLayoutPanel2.Location = new Point(0, 312);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.Padding = new Padding(0, 3, 0, 3);
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel2.Size = new Size(680, 35);
			this.tableLayoutPanel2.TabIndex = 1;
			// 
			// expandPreview
			// 
			this.expandPreview.Anchor = AnchorStyles.Left;
			this.expandPreview.AutoSize = true;
			this.expandPreview.Location = new Point(0, 8);
			this.expandPreview.Margin = new Padding(0, 2, 6, 3);
			this.expandPreview.Name = "expandPreview";
			this.expandPreview.Size = new Size(71, 20);
			this.expandPreview.TabIndex = 5;
			this.expandPreview.Text = "Preview";
			this.expandPreview.UseVisualStyleBackColor = true;
			this.expandPreview.Visible = false;
			this.expandPreview.CheckedChanged += new EventHandler(this.expandPreview_CheckedChanged);
			// 
			// missingModsNotification
			// 
			this.missingModsNotification.Anchor = AnchorStyles.Right;
			this.missingModsNotification.AutoSize = true;
			this.missingModsNotification.Location = new Point(576, 5);
			this.missingModsNotification.Margin = new Padding(3, 2, 0, 3);
			this.missingModsNotification.Name = "missingModsNotification";
			this.missingModsNotification.Size = new Size(74, 13);
			this.missingModsNotification.TabIndex = 3;
			this.missingModsNotification.TabStop = true;
			this.missingModsNotification.Text = "Missing Mods!";
			this.toolTip1.SetToolTip(this.missingModsNotification, resources.GetString("missingModsNotification.ToolTip"));
			this.missingModsNotification.Visible = false;
			this.missingModsNotification.VisibleChanged += new EventHandler(this.missingModsNotification_VisibleChanged);
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.Controls.Add(this.cbSeparateArchive);
			this.flowLayoutPanel1.Controls.Add(this.cbLookbook);
			this.flowLayoutPanel1.Controls.Add(this.checkBox2);
			this.flowLayoutPanel1.Controls.Add(this.checkBox3);
			this.flowLayoutPanel1.Dock = DockStyle.Bottom;
			this.flowLayoutPanel1.Location = new Point(0, 283);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Padding = new Padding(0, 3, 0, 3);
			this.flowLayoutPanel1.Size = new Size(680, 29);
			this.flowLayoutPanel1.TabIndex = 16;
			this.flowLayoutPanel1.Visible = false;
			// 
			// cbLookbook
			// 
			this.cbLookbook.AutoSize = true;
			this.cbLookbook.Enabled = false;
			this.cbLookbook.Location = new Point(132, 6);
			this.cbLookbook.Margin = new Padding(3, 3, 6, 3);
			this.cbLookbook.Name = "cbLookbook";
			this.cbLookbook.Size = new Size(117, 17);
			this.cbLookbook.TabIndex = 5;
			this.cbLookbook.Text = "Append Look book";
			this.cbLookbook.UseVisualStyleBackColor = true;
			// 
			// checkBox2
			// 
			this.checkBox2.AutoSize = true;
			this.checkBox2.Enabled = false;
			this.checkBox2.Location = new Point(258, 6);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new Size(98, 17);
			this.checkBox2.TabIndex = 6;
			this.checkBox2.Text = "Include Images";
			this.checkBox2.UseVisualStyleBackColor = true;
			// 
			// checkBox3
			// 
			this.checkBox3.AutoSize = true;
			this.checkBox3.Enabled = false;
			this.checkBox3.Location = new Point(362, 6);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new Size(72, 17);
			this.checkBox3.TabIndex = 7;
			this.checkBox3.Text = "Optimized";
			this.checkBox3.UseVisualStyleBackColor = true;
			// 
			// linkSettings
			// 
			this.linkSettings.Anchor = AnchorStyles.Right;
			this.linkSettings.AutoSize = true;
			this.linkSettings.Image = Properties.Resources.settings;
			this.linkSettings.Location = new Point(656, 0);
			this.linkSettings.Margin = new Padding(6, 0, 0, 0);
			this.linkSettings.Name = "linkSettings";
			this.linkSettings.Padding = new Padding(3, 5, 3, 5);
			this.linkSettings.Size = new Size(24, 24);
			this.linkSettings.TabIndex = 15;
			this.toolTip1.SetToolTip(this.linkSettings, "Add Custom Folders");
			this.linkSettings.Click += new EventHandler(this.linkSettings_Click);
			this.linkSettings.MouseEnter += new EventHandler(this.linkSettings_MouseEnter);
			this.linkSettings.MouseLeave += new EventHandler(this.linkSettings_MouseLeave);
			// 
			// menuCCFoldersEnabled
			// 
			this.menuCCFoldersEnabled.AutoSize = true;
			this.menuCCFoldersEnabled.Dock = DockStyle.Top;
			this.menuCCFoldersEnabled.FlatAppearance.BorderSize = 0;
			this.menuCCFoldersEnabled.Location = new Point(0, 240);
			this.menuCCFoldersEnabled.Margin = new Padding(0);
			this.menuCCFoldersEnabled.Name = "menuCCFoldersEnabled";
			this.menuCCFoldersEnabled.ShowCheckBox = true;
			this.menuCCFoldersEnabled.Size = new Size(219, 33);
			this.menuCCFoldersEnabled.TabIndex = 7;
			this.menuCCFoldersEnabled.Tag = "CCFolders_Enabled";
			this.menuCCFoldersEnabled.Text = "Enable Custom Folders";
			this.menuCCFoldersEnabled.UseVisualStyleBackColor = true;
			this.menuCCFoldersEnabled.IsCheckedChanged += new EventHandler(this.menuSettings_IsCheckedChanged);
			// 
			// menuLookbookOptimized
			// 
			this.menuLookbookOptimized.AutoSize = true;
			this.menuLookbookOptimized.Dock = DockStyle.Top;
			this.menuLookbookOptimized.Enabled = false;
			this.menuLookbookOptimized.FlatAppearance.BorderSize = 0;
			this.menuLookbookOptimized.Location = new Point(0, 171);
			this.menuLookbookOptimized.Margin = new Padding(0);
			this.menuLookbookOptimized.Name = "menuLookbookOptimized";
			this.menuLookbookOptimized.ShowCheckBox = true;
			this.menuLookbookOptimized.Size = new Size(219, 33);
			this.menuLookbookOptimized.TabIndex = 5;
			this.menuLookbookOptimized.Tag = "Lookbook_Optimized";
			this.menuLookbookOptimized.Text = "Optimized";
			this.menuLookbookOptimized.UseVisualStyleBackColor = true;
			this.menuLookbookOptimized.Visible = false;
			this.menuLookbookOptimized.IsCheckedChanged += new EventHandler(this.menuSettings_IsCheckedChanged);
			// 
			// menuLookbookImages
			// 
			this.menuLookbookImages.AutoSize = true;
			this.menuLookbookImages.Dock = DockStyle.Top;
			this.menuLookbookImages.Enabled = false;
			this.menuLookbookImages.FlatAppearance.BorderSize = 0;
			this.menuLookbookImages.Location = new Point(0, 138);
			this.menuLookbookImages.Margin = new Padding(0);
			this.menuLookbookImages.Name = "menuLookbookImages";
			this.menuLookbookImages.ShowCheckBox = true;
			this.menuLookbookImages.Size = new Size(219, 33);
			this.menuLookbookImages.TabIndex = 4;
			this.menuLookbookImages.Tag = "Lookbook_Images";
			this.menuLookbookImages.Text = "Include Images";
			this.menuLookbookImages.UseVisualStyleBackColor = true;
			this.menuLookbookImages.Visible = false;
			this.menuLookbookImages.IsCheckedChanged += new EventHandler(this.menuSettings_IsCheckedChanged);
			// 
			// menuLookbookAppend
			// 
			this.menuLookbookAppend.AutoSize = true;
			this.menuLookbookAppend.Dock = DockStyle.Top;
			this.menuLookbookAppend.FlatAppearance.BorderSize = 0;
			this.menuLookbookAppend.Location = new Point(0, 105);
			this.menuLookbookAppend.Margin = new Padding(0);
			this.menuLookbookAppend.Name = "menuLookbookAppend";
			this.menuLookbookAppend.ShowCheckBox = true;
			this.menuLookbookAppend.Size = new Size(219, 33);
			this.menuLookbookAppend.TabIndex = 3;
			this.menuLookbookAppend.Tag = "Lookbook_Create";
			this.menuLookbookAppend.Text = "Append to archive";
			this.menuLookbookAppend.UseVisualStyleBackColor = true;
			this.menuLookbookAppend.Visible = false;
			this.menuLookbookAppend.IsCheckedChanged += new EventHandler(this.menuSettings_IsCheckedChanged);
			// 
			// menuArchiveSeparate
			// 
			this.menuArchiveSeparate.AutoSize = true;
			this.menuArchiveSeparate.Dock = DockStyle.Top;
			this.menuArchiveSeparate.FlatAppearance.BorderColor = Color.DarkGray;
			this.menuArchiveSeparate.FlatAppearance.BorderSize = 0;
			this.menuArchiveSeparate.Location = new Point(0, 36);
			this.menuArchiveSeparate.Margin = new Padding(0);
			this.menuArchiveSeparate.Name = "menuArchiveSeparate";
			this.menuArchiveSeparate.ShowCheckBox = true;
			this.menuArchiveSeparate.Size = new Size(219, 33);
			this.menuArchiveSeparate.TabIndex = 1;
			this.menuArchiveSeparate.Tag = "Archive_Separate";
			this.menuArchiveSeparate.Text = "Create Separate Archive";
			this.menuArchiveSeparate.UseVisualStyleBackColor = true;
			this.menuArchiveSeparate.IsCheckedChanged += new EventHandler(this.menuSettings_IsCheckedChanged);
			// 
			// contextMenuSettings
			// 
			this.contextMenuSettings.MenuItems.AddRange(new MenuItem[] {
				this.miEnableCCFolders,
				this.miAddCCFolders,
				this.menuItem5,
				this.miResetCCFolders});
			this.contextMenuSettings.Popup += new EventHandler(this.contextMenuSettings_Popup);
			// 
			// miEnableCCFolders
			// 
			this.miEnableCCFolders.Index = 0;
			this.miEnableCCFolders.Text = "Enable Custom Folders";
			this.miEnableCCFolders.Click += new EventHandler(this.miEnableCCFolders_Click);
			// 
			// miAddCCFolders
			// 
			this.miAddCCFolders.Index = 1;
			this.miAddCCFolders.Text = "Add Custom Folders";
			this.miAddCCFolders.Click += new EventHandler(this.miAddCCFolders_Click);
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
			this.miResetCCFolders.Click += new EventHandler(this.miResetCCFolders_Click);
			// 
			// rootLayout
			// 
			this.rootLayout.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.rootLayout.Controls.Add(this.lvContentList);
			this.rootLayout.Controls.Add(this.headerLayout);
			this.rootLayout.Controls.Add(this.flowLayoutPanel1);
			this.rootLayout.Controls.Add(this.tableLayoutPanel2);
			this.rootLayout.Controls.Add(this.previewLayout);
			this.rootLayout.Controls.Add(this.lbFooterNote);
			this.rootLayout.Location = new Point(12, 12);
			this.rootLayout.Name = "rootLayout";
			this.rootLayout.Size = new Size(680, 453);
			this.rootLayout.TabIndex = 0;
			// 
			// lvContentList
			// 
			this.lvContentList.AutoCheck = true;
			this.lvContentList.CheckBoxes = true;
			this.lvContentList.Columns.AddRange(new ColumnHeader[] {
				this.colFileName,
				this.colFileLocation,
				this.colResType,
				this.colFileSize});
			this.lvContentList.Dock = DockStyle.Fill;
			this.lvContentList.Location = new Point(0, 30);
			this.lvContentList.Name = "lvContentList";
			this.lvContentList.Size = new Size(680, 253);
			this.lvContentList.SmallImageList = this.imDots;
			this.lvContentList.TabIndex = 0;
			this.lvContentList.View = View.Details;
			this.lvContentList.MouseClick += new MouseEventHandler(this.lvContentList_MouseClick);
			// 
			// colFileName
			// 
			this.colFileName.Text = "Name";
			this.colFileName.Width = 270;
			// 
			// colFileLocation
			// 
			this.colFileLocation.DisplayIndex = 2;
			this.colFileLocation.Text = "Folder";
			this.colFileLocation.Width = 200;
			// 
			// colResType
			// 
			this.colResType.DisplayIndex = 1;
			this.colResType.Text = "Type";
			this.colResType.Width = 100;
			// 
			// colFileSize
			// 
			this.colFileSize.Text = "Size";
			this.colFileSize.TextAlign = HorizontalAlignment.Right;
			this.colFileSize.Width = 63;
			// 
			// headerLayout
			// 
			this.headerLayout.AutoSize = true;
			this.headerLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.headerLayout.ColumnCount = 4;
			this.headerLayout.ColumnStyles.Add(new ColumnStyle());
			this.headerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.headerLayout.ColumnStyles.Add(new ColumnStyle());
			this.headerLayout.ColumnStyles.Add(new ColumnStyle());
			this.headerLayout.Controls.Add(this.linkSettings, 3, 0);
			this.headerLayout.Controls.Add(this.lbDescription, 1, 0);
			this.headerLayout.Controls.Add(this.missingModsNotification, 2, 0);
			this.headerLayout.Controls.Add(this.checkBox1, 0, 0);
			this.headerLayout.Dock = DockStyle.Top;
			this.headerLayout.Location = new Point(0, 0);
			this.headerLayout.Name = "headerLayout";
			this.headerLayout.Padding = new Padding(0, 0, 0, 6);
			this.headerLayout.RowCount = 1;
			this.headerLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.headerLayout.Size = new Size(680, 30);
			this.headerLayout.TabIndex = 0;
			// 
			// checkBox1
			// 
			this.checkBox1.Anchor = AnchorStyles.Left;
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new Point(3, 3);
			this.checkBox1.Margin = new Padding(3, 2, 3, 3);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new Size(70, 17);
			this.checkBox1.TabIndex = 16;
			this.checkBox1.Text = "Selection";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.Visible = false;
			// 
			// menuSettings
			// 
			this.menuSettings.BackColor = Color.WhiteSmoke;
			this.menuSettings.Controls.Add(this.panel2);
			this.menuSettings.Controls.Add(this.menuScrollLayout);
			this.menuSettings.Controls.Add(this.menuDefaultValues);
			this.menuSettings.Controls.Add(this.tableLayoutPanel1);
			this.menuSettings.Controls.Add(this.panel1);
			this.menuSettings.Dock = DockStyle.Right;
			this.menuSettings.Location = new Point(484, 0);
			this.menuSettings.Name = "menuSettings";
			this.menuSettings.Size = new Size(220, 477);
			this.menuSettings.TabIndex = 0;
			this.menuSettings.Visible = false;
			this.menuSettings.VisibleChanged += new EventHandler(this.menuSettings_VisibleChanged);
			// 
			// panel2
			// 
			this.panel2.BackColor = Color.LightGray;
			this.panel2.Dock = DockStyle.Top;
			this.panel2.Location = new Point(1, 33);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(219, 1);
			this.panel2.TabIndex = 0;
			// 
			// menuScrollLayout
			// 
			this.menuScrollLayout.AutoScroll = true;
			this.menuScrollLayout.Controls.Add(this.menuCCFoldersReset);
			this.menuScrollLayout.Controls.Add(this.menuCCFoldersManage);
			this.menuScrollLayout.Controls.Add(this.menuCCFoldersEnabled);
			this.menuScrollLayout.Controls.Add(this.groupCCFolders);
			this.menuScrollLayout.Controls.Add(this.menuLookbookOptimized);
			this.menuScrollLayout.Controls.Add(this.menuLookbookImages);
			this.menuScrollLayout.Controls.Add(this.menuLookbookAppend);
			this.menuScrollLayout.Controls.Add(this.groupLookbook);
			this.menuScrollLayout.Controls.Add(this.menuArchiveSeparate);
			this.menuScrollLayout.Controls.Add(this.groupArchive);
			this.menuScrollLayout.Dock = DockStyle.Fill;
			this.menuScrollLayout.Location = new Point(1, 33);
			this.menuScrollLayout.Name = "menuScrollLayout";
			this.menuScrollLayout.Size = new Size(219, 411);
			this.menuScrollLayout.TabIndex = 0;
			// 
			// menuCCFoldersReset
			// 
			this.menuCCFoldersReset.AutoSize = true;
			this.menuCCFoldersReset.Dock = DockStyle.Top;
			this.menuCCFoldersReset.FlatAppearance.BorderSize = 0;
			this.menuCCFoldersReset.ForeColor = SystemColors.HotTrack;
			this.menuCCFoldersReset.Location = new Point(0, 306);
			this.menuCCFoldersReset.Margin = new Padding(0);
			this.menuCCFoldersReset.Name = "menuCCFoldersReset";
			this.menuCCFoldersReset.Size = new Size(219, 33);
			this.menuCCFoldersReset.TabIndex = 9;
			this.menuCCFoldersReset.Tag = "CCFolders_Reset";
			this.menuCCFoldersReset.Text = "Reset";
			this.menuCCFoldersReset.UseVisualStyleBackColor = true;
			this.menuCCFoldersReset.Click += new EventHandler(this.menuSettings_Click);
			// 
			// menuCCFoldersManage
			// 
			this.menuCCFoldersManage.AutoSize = true;
			this.menuCCFoldersManage.Dock = DockStyle.Top;
			this.menuCCFoldersManage.FlatAppearance.BorderSize = 0;
			this.menuCCFoldersManage.ForeColor = SystemColors.HotTrack;
			this.menuCCFoldersManage.Location = new Point(0, 273);
			this.menuCCFoldersManage.Margin = new Padding(0);
			this.menuCCFoldersManage.Name = "menuCCFoldersManage";
			this.menuCCFoldersManage.Size = new Size(219, 33);
			this.menuCCFoldersManage.TabIndex = 8;
			this.menuCCFoldersManage.Tag = "CCFolders_Manage";
			this.menuCCFoldersManage.Text = "Manage";
			this.menuCCFoldersManage.UseVisualStyleBackColor = true;
			this.menuCCFoldersManage.Click += new EventHandler(this.menuSettings_Click);
			// 
			// groupCCFolders
			// 
			this.groupCCFolders.AutoSize = true;
			this.groupCCFolders.Dock = DockStyle.Top;
			this.groupCCFolders.FlatAppearance.BorderSize = 0;
			this.groupCCFolders.ForeColor = Color.DimGray;
			this.groupCCFolders.Location = new Point(0, 204);
			this.groupCCFolders.Margin = new Padding(0);
			this.groupCCFolders.Name = "groupCCFolders";
			this.groupCCFolders.Padding = new Padding(9, 5, 8, 5);
			this.groupCCFolders.Size = new Size(219, 36);
			this.groupCCFolders.TabIndex = 6;
			this.groupCCFolders.Tag = "CCFolders";
			this.groupCCFolders.Text = "Custom Folders";
			this.groupCCFolders.UseVisualStyleBackColor = true;
			// 
			// groupLookbook
			// 
			this.groupLookbook.AutoSize = true;
			this.groupLookbook.Dock = DockStyle.Top;
			this.groupLookbook.FlatAppearance.BorderSize = 0;
			this.groupLookbook.ForeColor = Color.DimGray;
			this.groupLookbook.Location = new Point(0, 69);
			this.groupLookbook.Margin = new Padding(0);
			this.groupLookbook.Name = "groupLookbook";
			this.groupLookbook.Padding = new Padding(9, 5, 8, 5);
			this.groupLookbook.Size = new Size(219, 36);
			this.groupLookbook.TabIndex = 2;
			this.groupLookbook.Tag = "Lookbook";
			this.groupLookbook.Text = "Look book";
			this.groupLookbook.UseVisualStyleBackColor = true;
			this.groupLookbook.Visible = false;
			// 
			// groupArchive
			// 
			this.groupArchive.AutoSize = true;
			this.groupArchive.Dock = DockStyle.Top;
			this.groupArchive.FlatAppearance.BorderSize = 0;
			this.groupArchive.ForeColor = Color.DimGray;
			this.groupArchive.Location = new Point(0, 0);
			this.groupArchive.Margin = new Padding(0);
			this.groupArchive.Name = "groupArchive";
			this.groupArchive.Padding = new Padding(9, 5, 8, 5);
			this.groupArchive.Size = new Size(219, 36);
			this.groupArchive.TabIndex = 0;
			this.groupArchive.Tag = "Archive";
			this.groupArchive.Text = "Archive";
			this.groupArchive.UseVisualStyleBackColor = true;
			// 
			// menuDefaultValues
			// 
			this.menuDefaultValues.AutoSize = true;
			this.menuDefaultValues.Dock = DockStyle.Bottom;
			this.menuDefaultValues.FlatAppearance.BorderSize = 0;
			this.menuDefaultValues.ForeColor = SystemColors.HotTrack;
			this.menuDefaultValues.Location = new Point(1, 444);
			this.menuDefaultValues.Margin = new Padding(0);
			this.menuDefaultValues.Name = "menuDefaultValues";
			this.menuDefaultValues.Size = new Size(219, 33);
			this.menuDefaultValues.TabIndex = 0;
			this.menuDefaultValues.Tag = "Global_Default";
			this.menuDefaultValues.Text = "Restore default settings";
			this.menuDefaultValues.UseVisualStyleBackColor = true;
			this.menuDefaultValues.Click += new EventHandler(this.menuSettings_Click);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.menuBack, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.menuTitle, 1, 0);
			this.tableLayoutPanel1.Dock = DockStyle.Top;
			this.tableLayoutPanel1.Location = new Point(1, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel1.Size = new Size(219, 33);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// menuBack
			// 
			this.menuBack.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.menuBack.AutoSize = true;
			this.menuBack.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.menuBack.FlatAppearance.BorderSize = 0;
			this.menuBack.FlatStyle = FlatStyle.Flat;
			this.menuBack.Location = new Point(0, 0);
			this.menuBack.Margin = new Padding(0);
			this.menuBack.Name = "menuBack";
			this.menuBack.Padding = new Padding(10, 5, 10, 5);
			this.menuBack.Size = new Size(43, 33);
			this.menuBack.TabIndex = 0;
			this.menuBack.Text = "\u009A<";
			this.menuBack.UseVisualStyleBackColor = true;
			this.menuBack.Click += new EventHandler(this.menuClose_Click);
			// 
			// menuTitle
			// 
			this.menuTitle.AutoSize = true;
			this.menuTitle.Dock = DockStyle.Top;
			this.menuTitle.Location = new Point(43, 0);
			this.menuTitle.Margin = new Padding(0);
			this.menuTitle.Name = "menuTitle";
			this.menuTitle.Padding = new Padding(5, 10, 10, 10);
			this.menuTitle.Size = new Size(176, 33);
			this.menuTitle.TabIndex = 1;
			this.menuTitle.Text = "SETTINGS";
			// 
			// panel1
			// 
			this.panel1.BackColor = Color.LightGray;
			this.panel1.Dock = DockStyle.Left;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(1, 477);
			this.panel1.TabIndex = 0;
			// 
			// ExportWithCCForm
			// 
			this.AcceptButton = this.btnExport;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(704, 477);
			this.Controls.Add(this.menuSettings);
			this.Controls.Add(this.rootLayout);
			this.DoubleBuffered = true;
			this.MinimumSize = new Size(590, 400);
			this.Name = "ExportWithCCForm";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Export with Custom Content";
			this.previewLayout.ResumeLayout(false);
			this.previewLayout.PerformLayout();
			((ISupportInitialize)(this.prevImage)).EndInit();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.rootLayout.ResumeLayout(false);
			this.rootLayout.PerformLayout();
			this.headerLayout.ResumeLayout(false);
			this.headerLayout.PerformLayout();
			this.menuSettings.ResumeLayout(false);
			this.menuSettings.PerformLayout();
			this.menuScrollLayout.ResumeLayout(false);
			this.menuScrollLayout.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
