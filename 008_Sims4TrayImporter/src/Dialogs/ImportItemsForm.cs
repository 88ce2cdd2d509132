/*
 * Builds a dialog that reads tray items from the files its ImportItemsDialog lists, either loose
 * .trayitem files or .zip, .sims4gal, .7z and .rar archives, and copies the checked items into the
 * game's user-data Tray folder, and mod files into Mods unless the user skips them. OnLoad
 * localizes the controls and calls LoadContent, which parses every file into loadedItemCache,
 * sorts it newest first and shows it in a virtual, owner-drawn list. displayedItemCache is what
 * the list indexes; it is the same object as loadedItemCache until installed items are hidden, and
 * then it becomes a filtered copy. The Install button groups the selected rows by source, copies
 * loose items directly and streams or opens archives, then records the installed ids in
 * installedContents and recentItems and passes them to the dialog. Dropped files are merged into
 * the dialog's file list and trigger a full reload.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using DRASANEX.Sims4.Network.Consts;

using Sims4.UserData;
using Sims4TrayImporter.Drawing;
using SharpCompress.Archives;
using SharpCompress.Common;
using SharpCompress.Readers;
using SeldaZa.Drawing;
using SeldaZa.IO;
using SeldaZa.Windows.Forms;

namespace Sims4TrayImporter.Dialogs
{
	/// <summary>
	/// The form expects to be built through the ImportItemsDialog constructor, because FileNames,
	/// AddFileNames and InstalledItems all go through that dialog and OnLoad reads FileNames at
	/// once.
	/// </summary>
	internal class ImportItemsForm : Form
	{
		/// <summary>
		/// Holds one parsed tray item and the place it came from; Id, Name, Description,
		/// CreatorName, LastModified and Type all read through TrayItem.Metadata, so TrayItem must
		/// be set before any of them is read.
		/// </summary>
		class ImportItem
		{
			public ImportItem(TrayItem trayItem, FileLink fileLink)
			{
				this.TrayItem = trayItem;
				this.FileSource = fileLink;
			}

			public ImportItem(TrayItem trayItem)
			{
				this.TrayItem = trayItem;
			}
			public ImportItem()
			{
			}

			/// <summary>
			/// Data of a trayitem with its metadata and data bundle.
			/// </summary>
			public TrayItem TrayItem
			{
				get;
				set;
			}

			/// <summary>
			/// For a loose file this is its path on disk; for an archive entry it is built from the
			/// entry key and the archive path, which is why GetImage and the install code read
			/// source as the archive and filename as the path inside it.
			/// </summary>
			public FileLink FileSource
			{
				get;
				set;
			}

			public ulong Id
			{
				get { return this.TrayItem.Metadata.Id; }
			}

			public string Name
			{
				get { return this.TrayItem.Metadata.Name; }
			}

			public string Description
			{
				get { return this.TrayItem.Metadata.Description; }
			}

			public string CreatorName
			{
				get { return this.TrayItem.Metadata.CreatorName; }
			}

			public DateTime LastModified
			{
				// Converted on every read; the sorter uses it as its own key and as the
				// tie-breaker for every other mode.
				get { return Sims4.UserData.Utility.TimestampToDateTime(this.TrayItem.Metadata.ItemTimestamp); }
			}

			public ExchangeItemTypes Type
			{
				get { return this.TrayItem.Metadata.Type; }
			}

			/// <summary>
			/// Filled lazily by GetImage the first time the row is drawn; while it stays null, each
			/// later paint tries to load it again.
			/// </summary>
			public Image Image
			{
				get;
				set;
			}

			/// <summary>
			/// Copied into the Checked state of the ListViewItem built for the row.
			/// </summary>
			public bool IsSelected
			{
				get;
				set;
			}

			/// <summary>
			/// Is true if contents use mods.
			/// </summary>
			public bool HasMods
			{
				get;
				set;
			}

			/// <summary>
			/// Controls whether the file is using a caching.
			/// </summary>
			public bool UseCaching { get; set; }
		}

		/// <summary>
		/// Compares items by one mode and direction; a descending sort just swaps the operands. The
		/// parameterless constructor leaves sortDirection at Ascending, the zero value of
		/// ListSortDirection.
		/// </summary>
		class ImportItemSorter : Comparer<ImportItem>
		{
			TrayItemSortMode sortmode;
			ListSortDirection sortDirection;

			public ImportItemSorter()
			{
			}

			public ImportItemSorter(TrayItemSortMode sortmode)
			{
				this.sortmode = sortmode;
			}

			public ImportItemSorter(TrayItemSortMode sortmode, ListSortDirection sortDirection)
			{
				this.sortmode = sortmode;
				this.sortDirection = sortDirection;
			}

			public override int Compare(ImportItem x, ImportItem y)
			{
				// Swapping the arguments reverses the whole order, including where null items
				// land.
				if (this.sortDirection == ListSortDirection.Ascending)
					return CompareCore(x, y, this.sortmode);
				else
					return CompareCore(y, x, this.sortmode);
			}

			private static int CompareCore(ImportItem x, ImportItem y, TrayItemSortMode sortmode)
			{
				// In CompareCore terms null items sort after every non-null item: a null x against
				// a real y gives 1.
				if (x == null)
				{
					if (y != null)
						return 1;
					else
						return 0;
				}
				else if (y == null)
					return -1;

				int diff;

				switch (sortmode)
				{
					case TrayItemSortMode.Name:
						diff = FilenameComparer.Comparer.Compare(x.Name, y.Name);
						break;
					case TrayItemSortMode.Owner:
						diff = FilenameComparer.Comparer.Compare(x.CreatorName, y.CreatorName);
						break;
					case TrayItemSortMode.Id:
						diff = x.Id.CompareTo(y.Id);
						break;
					case TrayItemSortMode.Date:
						// Date returns straight away, because falling through to the tie-break
						// would compare the same key twice.
						return CompareByDateCore(x, y);
					case TrayItemSortMode.Type:
						diff = CompareByTypeCore(x, y);
						break;
					default:
						// Any mode not listed falls back to the full source path, compared with
						// FilenameComparer.
						diff = FilenameComparer.Comparer.Compare(x.FileSource.FullPath, y.FileSource.FullPath);
						break;
				}

				// Equal keys are ordered by date. For example, two items both named "House" with
				// dates D1 earlier than D2 come out D1 then D2 ascending, and D2 then D1
				// descending, because of the swap in Compare.
				if (diff == 0)
					return CompareByDateCore(x, y);
				return diff;
			}

			private static int CompareByDateCore(ImportItem x, ImportItem y)
			{
				return x.LastModified.CompareTo(y.LastModified);
			}

			private static int CompareByTypeCore(ImportItem x, ImportItem y)
			{
				return x.Type.CompareTo(y.Type);
			}
		}

		/// <summary>
		/// Pairs an opened archive with the FileLink of its path, so the solid and standard install
		/// routines receive both in one argument.
		/// </summary>
		class ArchiveFile
		{
			public ArchiveFile(IArchive archive, String archiveName)
			{
				this.Archive = archive;
				this.FileSource = new FileLink(archiveName);
			}

			public ArchiveFile(IArchive archive, FileLink fileSource)
			{
				this.Archive = archive;
				this.FileSource = fileSource;
			}

			public IArchive Archive
			{
				get;
			}

			public FileLink FileSource
			{
				get;
			}
		}

		/// <summary>
		/// Source of the file list; it also receives newly dropped files and, after each install,
		/// the installed ids.
		/// </summary>
		private ImportItemsDialog dialog;
		private DragFileHelper dragHelper;
		/// <summary>
		/// The list the virtual ListView indexes. It is either the same object as loadedItemCache
		/// or a copy made by HideInstalledContents, and the code compares the two references to
		/// tell which.
		/// </summary>
		private List<ImportItem> displayedItemCache = new List<ImportItem>();
		/// <summary>
		/// Every item parsed from all files, sorted by date, newest first; it is cleared and
		/// rebuilt on reload.
		/// </summary>
		private readonly List<ImportItem> loadedItemCache = new List<ImportItem>();
		/// <summary>
		/// Thumbnails read while a solid archive is streamed during loading, keyed by FileLink;
		/// GetImage looks here for items marked UseCaching instead of reopening the archive.
		/// </summary>
		readonly Dictionary<FileLink, Image> thumbnailCache = new Dictionary<FileLink, Image>();
		/// <summary>
		/// Ids installed through this form; the distinct ids are added to dialog.InstalledItems at
		/// the end of each install.
		/// </summary>
		List<ulong> recentItems;
		/// <summary>
		/// Ids of items already in the game tray folder, plus ids added by installs in this form;
		/// HideInstalledContents removes rows whose id appears here.
		/// </summary>
		List<ulong> installedContents;
		/// <summary>
		/// A window of ready ListViewItems starting at index firstItem; it is set to null whenever
		/// displayedItemCache changes, so no row from an older list is served.
		/// </summary>
		ListViewItem[] lvcontentCache;

		int firstItem;

		Font lv_titlefont;
		/// <summary>
		/// A value of -1 means not measured yet; the first DrawItem call fills both heights from
		/// the item font.
		/// </summary>
		int lv_titlefont_height = -1;
		int lv_itemfont_height = -1;
		Image image_featuredstuffs_cached;
		Image[] image_cc_cached;
		/// <summary>
		/// Indexed by (int)ExchangeItemTypes; OnLoad creates five slots and fills the Household,
		/// Blueprint, Room and AllTypes entries.
		/// </summary>
		Image[] itemTypeImageCache;

		Image imageBroken;

		private System.ComponentModel.IContainer components;
		private SeldaZa.Windows.Forms.ListViewAeroNew lvContentList;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnInstall;
		private System.Windows.Forms.ImageList contentSizeFixer;
		private System.Windows.Forms.CheckBox chHideContents;
		private System.Windows.Forms.Button btnSelectAll;
		private System.Windows.Forms.CheckBox cbSkipMods;
		private System.Windows.Forms.LinkLabel linkShowInstallLog;
		private System.Windows.Forms.TableLayoutPanel layoutHeader;
		private System.Windows.Forms.ComboBox cbSortBy;
		private System.Windows.Forms.Label lbSortBy;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;

		/// <summary>
		/// Sets up the drag-and-drop helper, takes the icon of the first open form if there is one,
		/// and restores the skip-mods choice from settings before any content is loaded.
		/// </summary>
		public ImportItemsForm()
		{
			InitializeComponent();
			// Index 0 is the "Date" entry of the sort combo.
			this.cbSortBy.SelectedIndex = 0;
			if (Application.OpenForms.Count > 0)
			{
				this.Icon = Application.OpenForms[0].Icon;
			}
			// Drag and drop is given .trayitem, .zip, .7z and .rar; .sims4gal is handled only when
			// it already arrives through FileNames.
			this.dragHelper = new DragFileHelper(this, ".trayitem", ".zip", ".7z", ".rar");
			this.dragHelper.Drop += DragHelper_Drop;
			// Leaving the checkbox enabled here makes the flag temp in LoadContent false on the
			// first load.
			this.SkipModsEnabled = true;
			this.SkipModsActivated = Properties.Settings.Default.SkipMods;
			this.recentItems = new List<ulong>();
			Themes.ControlColors.ReplaceAllControlsColors(this, true);
		}

		/// <summary>
		/// Dropped paths go through AppendNewFile, which removes names already listed and reloads
		/// everything.
		/// </summary>
		private void DragHelper_Drop(object sender, DragFileHelperDropEventArgs e)
		{
			this.AppendNewFile(e.Files);
		}

		public ImportItemsForm(ImportItemsDialog dialog)
			: this()
		{
			this.dialog = dialog;
		}

		/// <summary>
		/// Layout is suspended while texts change, so the table panels resize once; the sort items
		/// are replaced in place by index and must stay in the Date, Name, Creator order set in
		/// InitializeComponent.
		/// </summary>
		private void Localize()
		{
			this.SuspendLayout();
			this.layoutHeader.SuspendLayout();

			this.Text = StringsLocale.DlgImport_Caption;
			this.chHideContents.Text = StringsLocale.DlgImport_HideContents;
			this.linkShowInstallLog.Text = StringsLocale.DlgImport_ShowLog;
			this.btnCancel.Text = StringsLocale.Dlg_BtnCancel;
			this.btnInstall.Text = StringsLocale.DlgImport_Install;
			this.btnSelectAll.Text = StringsLocale.Dlg_BtnSelectAll;

			this.cbSkipMods.Text = StringsLocale.DlgImport_SkipMods;

			this.columnHeader1.Text = StringsLocale.Column_FileName;
			this.lbSortBy.Text = StringsLocale.SortBy;
			this.cbSortBy.Items[0] = StringsLocale.Date;
			this.cbSortBy.Items[1] = StringsLocale.Name;
			this.cbSortBy.Items[2] = StringsLocale.Creator;

			this.layoutHeader.ResumeLayout();
			this.ResumeLayout();
		}

		/// <summary>
		/// Reads straight through the dialog, so it needs a non-null dialog.
		/// </summary>
		public ReadOnlyCollection<String> FileNames
		{
			get { return this.dialog.FileNames; }
		}

		public bool SkipModsEnabled
		{
			get { return this.cbSkipMods.Enabled; }
			set
			{
				// Writes only when the value differs from the current one.
				if (this.cbSkipMods.Enabled != value)
					this.cbSkipMods.Enabled = value;
			}
		}

		public bool SkipModsActivated
		{
			get { return this.cbSkipMods.Checked; }
			set
			{
				if (this.cbSkipMods.Checked != value)
					this.cbSkipMods.Checked = value;
			}
		}

		#region Event Handler

		/// <summary>
		/// Localize and LoadContent run before base.OnLoad, so Load subscribers already see a
		/// filled list. The type icons load afterwards, and DrawItem skips them while
		/// itemTypeImageCache is null.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			this.Localize();
			this.LoadContent();
			base.OnLoad(e);
			try
			{
				itemTypeImageCache = new Image[5];
				Stream[] elementArr = Utility.GetManifestResources("Images", "icons3_household_gray.png", "icons3_blueprint2_gray.png",
					"icons3_room4_gray.png", "icons3_all_gray.png");
				// The four resource streams are used in the order given above; any failure is
				// swallowed and leaves the remaining slots null.
				itemTypeImageCache[(int)DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.Household] = Image.FromStream(elementArr[0]);
				itemTypeImageCache[(int)DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.Blueprint] = Image.FromStream(elementArr[1]);
				itemTypeImageCache[(int)DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.Room] = Image.FromStream(elementArr[2]);
				itemTypeImageCache[(int)DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.AllTypes] = Image.FromStream(elementArr[3]);
			}
			catch { }
		}

		/// <summary>
		/// Parses every file in FileNames into items. With reload true, it first empties the lists
		/// and the row cache and remembers the selected row's path so that row can be selected
		/// again. Errors in one file are logged to the console and the next file is tried.
		/// </summary>
		private void LoadContent(bool reload = false)
		{
			if (installedContents == null)
				installedContents = new List<ulong>();
			this.lvContentList.BeginUpdate();
			string selectedfilename;
			// The path of the first selected row is kept so that a reload can select the same item
			// again.
			if (lvContentList.SelectedIndices.Count > 0 && loadedItemCache != null && loadedItemCache.Count > 0)
				selectedfilename = loadedItemCache[lvContentList.SelectedIndices[0]].FileSource.FullPath;
			else
				selectedfilename = null;
			// Zip entry names are decoded as code page 437, and other archives as UTF-8.
			var enc437Encoding = Encoding.GetEncoding(437);
			var utf8Encoding = Encoding.UTF8;
			// One ReaderOptions object is shared by the whole loop; its Default encoding is
			// switched per file and put back in the finally block.
			var sharpCompressEncoding = new ReaderOptions { ArchiveEncoding = new ArchiveEncoding { Default = utf8Encoding } };
			try
			{
				if (reload)
				{
					// VirtualListSize drops to 0 before the lists are cleared, so the ListView
					// asks for no rows while they are empty.
					this.lvContentList.VirtualListSize = 0;
					this.loadedItemCache.Clear();
					// When both fields point to the same list, the Clear above has already emptied
					// it.
					if (this.loadedItemCache != this.displayedItemCache)
						this.displayedItemCache.Clear();
					this.lvContentList.Items.Clear();
					this.lvcontentCache = null;
				}

				var filenames = this.FileNames;

				// Accepts loose names such as "0x00000002!0x00000000000000ab.trayitem":
				// "0x0000000", one digit from 1 to 4, "!0x", 16 hex digits, in any letter case. A
				// name that does not match is skipped without a message.
				var regexPattern = new Regex("^(?i)0x0000000[1-4]!0x[\\da-f]{16}\\.trayitem$", RegexOptions.IgnoreCase);
				// Becomes true once mod content is found while temp holds; at the end it decides
				// whether the skip-mods box is unchecked or stays disabled.
				bool hasModsCount;
				{
					// temp is true only when the skip-mods checkbox was disabled as the load
					// began.
					bool temp = !this.SkipModsEnabled;
					hasModsCount = false;
					foreach (var filename in filenames)
					{
						bool hasMods = false;
						try
						{
							string ext = Path.GetExtension(filename).ToLower();
							switch (ext)
							{
								case ".trayitem":
									if (regexPattern.IsMatch(Path.GetFileName(filename)))
									{
										// TrayItem.Open reads the file from disk; an exception
										// here is caught by the per-file catch and skips only this
										// file.
										ImportItem importItem = new ImportItem(Sims4.UserData.TrayItem.Open(filename), new FileLink(filename));
										this.loadedItemCache.Add(importItem);
									}
									break;
								case ".zip":
								case ".sims4gal":
								case ".7z":
								case ".rar":
									// Zip files switch to code page 437 before they are opened.
									if (ext == ".zip")
										sharpCompressEncoding.ArchiveEncoding.Default = enc437Encoding;
									IArchive archive;
									using (archive = ArchiveFactory.Open(filename, sharpCompressEncoding))
									{
										if (ext == ".zip" && sharpCompressEncoding.ArchiveEncoding.Default == Encoding.UTF8)
										{
											if (archive.Entries.FirstOrDefault(k => !k.IsDirectory && k.Key.Contains('\uFFFD')) != null)
											{
												archive.Dispose();
												sharpCompressEncoding.ArchiveEncoding.Default = enc437Encoding;
												archive = ArchiveFactory.Open(filename, sharpCompressEncoding);
											}
										}
										// Items and thumbnails from this archive collect here
										// first and are merged into the form's caches only if at
										// least one tray item was parsed.
										List<ImportItem> loadItemCache = new List<ImportItem>();
										Dictionary<FileLink, Image> tempthumbnailCache = new Dictionary<FileLink, Image>(8);
										#region reading archive
										// Both maps are keyed by the full entry key, so that while
										// a solid archive is streamed each entry can be looked up
										// as it passes.
										Dictionary<string, IArchiveEntry> packages = new Dictionary<string, IArchiveEntry>();
										Dictionary<string, IArchiveEntry> images = new Dictionary<string, IArchiveEntry>(8);
										// The query is deferred, so each foreach over it reads
										// archive.Entries again.
										IEnumerable<IArchiveEntry> filteredCollection = archive.Entries.Where(k => !k.IsDirectory &&
											(k.Key.EndsWith(".trayitem", StringComparison.InvariantCultureIgnoreCase) ||
											k.Key.EndsWith(".hhi", StringComparison.InvariantCultureIgnoreCase) ||
											k.Key.EndsWith(".bpi", StringComparison.InvariantCultureIgnoreCase) ||
											k.Key.EndsWith(".rmi", StringComparison.InvariantCultureIgnoreCase)));

										// An archive counts as having mods when any file entry
										// ends in .package or .ts4script, wherever it sits in the
										// archive.
										hasMods = archive.Entries.FirstOrDefault(k => !k.IsDirectory && (k.Key.EndsWith(".package", StringComparison.InvariantCultureIgnoreCase) || k.Key.EndsWith(".ts4script", StringComparison.InvariantCultureIgnoreCase))) != null;
										if (hasMods)
										{
											if (temp && !hasModsCount)
												hasModsCount = true;
										}

										foreach (IArchiveEntry entry in filteredCollection)
										{
											string fileName = Path.GetFileName(entry.Key);
											string extension = Path.GetExtension(fileName).ToLowerInvariant();
											switch (extension)
											{
												case ".trayitem":
													// Index 9 is the character the "?" in "0x0000000?"
													// stands for, and it must be '1' to '4'. For
													// example, in "0x00000003!0x…trayitem" index 9 is
													// '3', which is accepted.
													if (IsValidFilename(fileName, "0x0000000?!0x????????????????.trayitem") && fileName[9] > '0' && fileName[9] < '5')
														packages[entry.Key] = entry;
													break;
												case ".hhi":
													// The six wildcard digits after "0x" must not all be
													// zero: "0x12345602!0x….hhi" is kept, and
													// "0x00000002!0x….hhi" is rejected.
													if (IsValidFilename(fileName, "0x??????02!0x????????????????.hhi") && fileName.Substring(2, 6) != "000000")
														images[entry.Key] = entry;
													break;
												case ".bpi":
													if (IsValidFilename(fileName, "0x00000002!0x????????????????.bpi"))
														images[entry.Key] = entry;
													break;
												case ".rmi":
													if (IsValidFilename(fileName, "0x00000002!0x????????????????.rmi"))
														images[entry.Key] = entry;
													break;
												default:
													continue;
											}
										}
										#endregion
										// A solid archive can only be read in order, so every
										// entry is streamed once and matched against the two maps.
										if (archive.IsSolid)
										{
											#region reading solid archive
											// Reading stops once every wanted entry has been seen.
											// For example, 2 tray items and 3 images give 5, and
											// after the fifth match the loop breaks and skips the
											// rest of the archive.
											int expectedaccumulator = packages.Count + images.Count;
											int accumulator = 0;
											using (IReader reader = archive.ExtractAllEntries())
											{
												try
												{
													while (reader.MoveToNextEntry())
													{
														using (MemoryStream stream = new MemoryStream())
														{
															// Every entry, wanted or not, is decompressed into
															// memory before the key lookup.
															reader.WriteEntryTo(stream);

															IArchiveEntry entry;
															if (packages.TryGetValue(reader.Entry.Key, out entry))
															{
																accumulator++;
																// WriteEntryTo leaves the position at the end, so
																// the stream is rewound before parsing.
																stream.Seek(0, SeekOrigin.Begin);
																try
																{
																	// UseCaching makes GetImage take this item's
																	// thumbnail from thumbnailCache rather than reopen
																	// the solid archive.
																	ImportItem importItem = new ImportItem(Sims4.UserData.TrayItem.Open(stream), new FileLink(reader.Entry.Key, filename)) { UseCaching = true };
																	loadItemCache.Add(importItem);
																}
																catch
																{

																}
															}
															else if (images.TryGetValue(reader.Entry.Key, out entry))
															{
																accumulator++;
																stream.Seek(0, SeekOrigin.Begin);
																try
																{
																	// A thumbnail that fails to decode is skipped, and
																	// the item then draws without a picture.
																	Image thumbnail = Sims4.UserData.Utility.LoadImageWithAlpha(stream);
																	tempthumbnailCache[new FileLink(reader.Entry.Key, filename)] = thumbnail;
																}
																catch
																{
																}
															}
															if (accumulator == expectedaccumulator)
																break;
														}
													}
												}
												catch
												{
												}
											#endregion
											}
										}
										else
										{
											#region reading archive
											// A non-solid archive allows random access, so each
											// matching entry is opened and parsed directly.
											foreach (IArchiveEntry entry in filteredCollection)
											{
												if (entry.IsDirectory)
													continue;

												string fileName = Path.GetFileName(entry.Key);
												string extension = Path.GetExtension(fileName).ToLowerInvariant();
												switch (extension)
												{
													case ".trayitem":
														if (IsValidFilename(fileName, "0x0000000?!0x????????????????.trayitem") && fileName[9] > '0' && fileName[9] < '5')
														{
															// Unlike the solid path, a parse failure here is not
															// caught locally: it reaches the per-file catch, and
															// none of this archive's items are added.
															ImportItem importItem = new ImportItem(Sims4.UserData.TrayItem.Open(SharpCompressHelper.Open(entry)), new FileLink(entry.Key, filename));
															loadItemCache.Add(importItem);
														}
														break;
													case ".package":
													case ".ts4script":
														if (!hasMods)
															hasMods = true;
														if (!temp || hasModsCount)
															continue;
														hasModsCount = true;
														continue;
													case ".zip":
														if (!hasMods)
															hasMods = true;
														if (temp && !hasModsCount)
														{
															try
															{
																using (IArchive archiveTemp = ArchiveFactory.Open(SharpCompressHelper.Open(entry)))
																{
																	foreach (IArchiveEntry entryTemp in archiveTemp.Entries)
																	{
																		if (!entryTemp.IsDirectory && Path.GetExtension(entryTemp.Key).Equals(".py", StringComparison.OrdinalIgnoreCase))
																		{
																			hasModsCount = true;
																			break;
																		}
																	}
																}
															}
															catch
															{
															}
														}
														break;
												}
											}
										}
										#endregion
										if (loadItemCache.Count > 0)
										{
											// Every item from an archive that contains mod entries
											// is marked, not only the items that use them.
											if (hasMods)
											{
												foreach (var item in loadItemCache)
													item.HasMods = true;
											}
											this.loadedItemCache.AddRange(loadItemCache);
											foreach (var item in tempthumbnailCache)
											{
												// Later archives overwrite earlier thumbnails that
												// have an equal FileLink key.
												this.thumbnailCache[item.Key] = item.Value;
											}
										}
									}
									break;
								default:
									// Unsupported extensions are only reported on the console.
									Console.WriteLine("File '" + filename + "' is not supported.");
									break;
							}
							continue;
						}
						catch (Exception ext)
						{
							Console.WriteLine(ext.Message);
							continue;
						}
						finally
						{
							// The archive encoding is put back to UTF-8 after every file, whether
							// the file loaded or failed, so that an encoding chosen for one zip
							// never carries over to the next archive.
							if(utf8Encoding != sharpCompressEncoding.ArchiveEncoding.Default)
								sharpCompressEncoding.ArchiveEncoding.Default = utf8Encoding;
						}
					}
					// When the checkbox started disabled, finding mods unchecks it, and otherwise
					// it stays disabled; HideInstalledContents sets Enabled again afterwards.
					if (temp)
					{
						if (hasModsCount)
							this.cbSkipMods.Checked = false;
						else
							this.cbSkipMods.Enabled = false;
					}
				}

				// Newest first, with ties broken by date in the same direction.
				this.loadedItemCache.Sort(new ImportItemSorter(TrayItemSortMode.Date, ListSortDirection.Descending));
				// From here both fields point to one list; HideInstalledContents copies it before
				// it removes anything.
				this.displayedItemCache = this.loadedItemCache;

				this.lvContentList.VirtualListSize = this.displayedItemCache.Count;

				// Paths are compared case-insensitively, and only the first match is selected.
				if (reload && selectedfilename != null)
				{
					for (int i = 0; i < this.loadedItemCache.Count; i++)
					{
						if (this.loadedItemCache[i].FileSource.FullPath.Equals(selectedfilename, StringComparison.OrdinalIgnoreCase))
						{
							this.lvContentList.SelectedIndices.Clear();
							this.lvContentList.SelectedIndices.Add(i);
							break;
						}
					}
				}
				// false makes HideInstalledContents re-read the tray folder before filtering;
				// every remaining row is then selected.
				this.HideInstalledContents(false);
				this.SelectAllFiles();
			}
			finally
			{
				// EndUpdate runs in finally, so the list redraws even if loading throws.
				this.lvContentList.EndUpdate();
			}
		}

		/// <summary>
		/// Adds only names not already listed, case-insensitively, then reloads everything.
		/// intRemove stops one existing name from absorbing two new ones: with ["a.zip"] listed and
		/// ["A.zip", "a.zip"] dropped, the first matches index 0 and the second is added.
		/// </summary>
		private void AppendNewFile(params string[] filenames)
		{
			if (filenames == null || filenames.Length == 0)
				return;
			if (this.dialog.FileNames.Count > 0)
			{
				List<string> collectionNew = new List<string>(filenames.Length);
				List<int> intRemove = new List<int>(filenames.Length / 2);
				for (int index = 0; index < filenames.Length; index++)
				{
					// Blank names are dropped only in this branch; when the dialog has no names
					// yet, the array is passed on unchanged.
					if (!String.IsNullOrWhiteSpace(filenames[index]))
					{
						string itemNew = filenames[index];
						for (int j = 0; j < this.dialog.FileNames.Count; j++)
						{
							if (intRemove.IndexOf(j) == -1 && this.dialog.FileNames[j].Equals(itemNew, StringComparison.InvariantCultureIgnoreCase))
							{
								intRemove.Add(j);
								itemNew = null;
								break;
							}
						}
						if (itemNew != null)
							collectionNew.Add(itemNew);
					}
				}
				this.dialog.AddFileNames(collectionNew.ToArray());
			}
			else
			{
				this.dialog.AddFileNames(filenames);
			}
			this.LoadContent(true);
		}

		/// <summary>
		/// Matches a name against a pattern of the same length, where each '?' accepts one hex
		/// digit of either case and every other character must be equal ignoring case. For example,
		/// "0X00000002!0xABCDEF0123456789.bpi" matches "0x00000002!0x????????????????.bpi".
		/// </summary>
		private bool IsValidFilename(string filename, string pattern = "0x????????!0x????????????????")
		{
			if (filename.Length != pattern.Length)
				return false;

			// After the length check both lengths are equal, so this is simply that length.
			int patternLenghth = Math.Max(filename.Length, pattern.Length);

			for (int i = 0; i < patternLenghth; i++)
			{
				if (pattern[i] == '?')
				{
					switch (filename[i])
					{
						case '0':
						case '1':
						case '2':
						case '3':
						case '4':
						case '5':
						case '6':
						case '7':
						case '8':
						case '9':
						case 'A':
						case 'B':
						case 'C':
						case 'D':
						case 'E':
						case 'F':
						case 'a':
						case 'b':
						case 'c':
						case 'd':
						case 'e':
						case 'f':
							continue;
						default:
							return false;
					}
				}

				if (filename[i] != pattern[i] && char.ToLowerInvariant(filename[i]) != char.ToLowerInvariant(pattern[i]))
					return false;
			}

			return true;
		}

		/// <summary>
		/// Collects the ids of items already in the tray folder. installedContents is replaced by a
		/// new list, so ids added by earlier installs are kept only if their files are on disk.
		/// </summary>
		private void LoadInstalledContent()
		{
			var gameDir = Sims4.GameInfos.GameInstallation.UserDataTrayDir;
			if (Directory.Exists(gameDir))
			{
				var filenames = Directory.EnumerateFiles(gameDir, "0x????????!0x????????????????.trayitem");
				this.installedContents = new List<ulong>(100);

				foreach (var filename in filenames)
				{
					try
					{
						using (FileStream stream = File.OpenRead(filename))
						using (var reader = new ProtoBuffer.Serialization.ProtoReader(stream, true))
						{
							byte[] data = new byte[8];
							stream.Read(data, 0, 8);
							// A file is read only when its first four bytes form a zero Int32 and
							// the next four a positive one; other files are passed over.
							if (BitConverter.ToInt32(data, 0) == 0 && BitConverter.ToInt32(data, 4) > 0)
							{
								while (true)
								{
									var result = reader.ReadNextMessage();
									if (result.error == ProtoBuffer.Serialization.ProtoResultError.EndOfStream)
										break;

									if (result.number != 1)
										continue;

									// The first message with field number 1 supplies the id; its
									// boxed value must be a long to unbox, and otherwise the cast
									// throws and the catch below skips the file.
									this.installedContents.Add((ulong)(long)(object)result.value);
									break;
								}
							}
						}
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// With hiding on, removes rows whose id is in installedContents; refresh false reloads
		/// those ids from disk first. With hiding off, displayedItemCache is left as it is, so
		/// callers reset it first. Both paths drop the row cache and resize the list.
		/// </summary>
		private void HideInstalledContents(bool refresh)
		{
			if (this.chHideContents.Checked)
			{
				if (!refresh)
				{
					this.LoadInstalledContent();
				}
				if (this.installedContents?.Count > 0)
				{
					for (int i = 0; i < this.displayedItemCache.Count; i++)
					{
						if (this.installedContents.Contains(this.displayedItemCache[i].Id))
						{
							// The first removal copies the list, so loadedItemCache keeps every
							// item.
							if (this.displayedItemCache == this.loadedItemCache)
								this.displayedItemCache = new List<ImportItem>(this.loadedItemCache);
							// i-- makes the next pass look at the item that moved into slot i.
							this.displayedItemCache.RemoveAt(i--);
						}
					}
				}
				else
				{
					// With no installed ids known, every loaded item is shown.
					this.displayedItemCache = this.loadedItemCache;
				}
			}

			this.lvcontentCache = null;
			this.lvContentList.VirtualListSize = this.displayedItemCache.Count;
			// The skip-mods box is enabled only while rows are shown.
			this.cbSkipMods.Enabled = this.displayedItemCache.Count > 0;
		}

		/// <summary>
		/// Selects every index the virtual list currently reports.
		/// </summary>
		private void SelectAllFiles()
		{
			for (int i = 0; i < this.lvContentList.VirtualListSize; i++)
				this.lvContentList.SelectedIndices.Add(i);
		}

		/// <summary>
		/// Serves the row from the cached window when the index falls inside it, and otherwise
		/// builds it on the spot. Its text stays empty because DrawItem paints everything from the
		/// ImportItem in Tag.
		/// </summary>
		private void lvContentList_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
		{
			if (this.lvcontentCache != null && e.ItemIndex >= this.firstItem && e.ItemIndex < this.firstItem + this.lvcontentCache.Length)
			{
				e.Item = this.lvcontentCache[e.ItemIndex - this.firstItem];
			}
			else
			{
				int indexitem = e.ItemIndex;
				e.Item = new ListViewItem("")
				{
					Name = Path.GetFileName(this.displayedItemCache[indexitem].FileSource.filename),
					Checked = this.displayedItemCache[indexitem].IsSelected,
					Tag = this.displayedItemCache[indexitem]
				};
			}
		}

		private void lvContentList_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs e)
		{
			// If the cached window is 10..29 (firstItem 10, length 20), a request for 12..20 keeps
			// it; a request for 25..40 rebuilds it from 25 with length 16.
			if (this.lvcontentCache != null && e.StartIndex >= this.firstItem && e.EndIndex <= this.firstItem + this.lvcontentCache.Length)
			{
				//If the newly requested cache is a subset of the old cache,
				//no need to rebuild everything, so do nothing.
				return;
			}

			//Now we need to rebuild the cache.
			this.firstItem = e.StartIndex;
			int length = e.EndIndex - e.StartIndex + 1; //indexes are inclusive
			this.lvcontentCache = new ListViewItem[length];

			int position = 0;
			//Fill the cache with the appropriate ListViewItems.
			for (int i = 0; i < length; i++)
			{
				position = i + this.firstItem;
				ImportItem fileTarget = this.displayedItemCache[position];
				this.lvcontentCache[i] = new ListViewItem("")
				{
					Name = Path.GetFileName(fileTarget.FileSource.filename),
					Checked = this.displayedItemCache[position].IsSelected,
					Tag = fileTarget
				};
			}
		}

		private void lvContentList_SearchForVirtualItem(object sender, SearchForVirtualItemEventArgs e)
		{
		}

		private void lvContentList_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
		{
		}

		/// <summary>
		/// Paints each row by hand. Inside a 4-pixel margin it leaves room for the checkbox glyph,
		/// draws a 60-pixel thumbnail, then a title line with a type icon at its right, a grey
		/// description line with any mod and featured icons, and a line with the date and the
		/// creator.
		/// </summary>
		private void lvContentList_DrawItem(object sender, DrawListViewItemEventArgs e)
		{
			ImportItem item = e.Item.Tag as ImportItem;
			const int Margin = 4;
			Rectangle r = e.Bounds;
			r.Inflate(-Margin, -Margin);
			int diff = 0;
			if (this.lvContentList.CheckBoxes)
			{
				Size itemsize = CheckBoxRenderer.GetGlyphSize(e.Graphics, CheckBoxState.UncheckedNormal);
				r.X += itemsize.Width + 2;
				r.Width -= itemsize.Width + 2;
			}
			// Heights are measured once from the first drawn item and then reused for every row.
			if(lv_itemfont_height == -1)
			{
				lv_itemfont_height = e.Item.Font.Height;
				lv_titlefont_height = lv_itemfont_height;
			}
			#region load thumbnail
			try
			{
				// The fallback image loads once from the resource "<assembly
				// name>.Images.stop.png"; a failure leaves it null.
				if (this.imageBroken == null)
				{
					try
					{
						Assembly asm = Assembly.GetExecutingAssembly();
						string appName = asm.GetName().Name;
						Stream elementArr = asm.GetManifestResourceStream(appName + ".Images.stop.png");
						this.imageBroken = Image.FromStream(elementArr);
					}
					catch
					{ }
				}

				Image image;
				if (item != null)
				{
					// GetImage stores the picture in item.Image itself, so its return value is not
					// needed here.
					if (item.Image == null)
						this.GetImage(item, r);
					image = item.Image;
				}
				else
					image = this.imageBroken;

				if (image != null)
				{
					Rectangle imageRect = r;
					// The thumbnail is 60 pixels wide and as tall as the inset row, and
					// UniformToFill crops it to fill that box.
					imageRect.Width = 60;

					ImageStretcher.DrawImageStretched(e.Graphics, image, imageRect, ImageStretchMode.UniformToFill, ImageStretchDirection.Both);
				}
			}
			catch
			{ }
			#endregion
			// 62 pixels step past the 60-pixel thumbnail plus a 2-pixel gap.
			r.X += 62;
			r.Width -= 62;
			#region descripton
			if (this.lv_titlefont == null)
			{
				// The title font is 1.2 times the item font and is built once; its height plus 1
				// becomes the title line height.
				this.lv_titlefont = new Font(e.Item.Font.Name, e.Item.Font.Size * 1.2f, e.Item.Font.Style);
				lv_titlefont_height = this.lv_titlefont.Height + 1;
			}
			r.Y = r.Y;
			r.Height = lv_titlefont_height;
			// Splits the spare height into three gaps. For example, a 68-pixel row with a 13-pixel
			// item font and a 17-pixel title gives (68 - 2 - (17 + 26)) / 3 = 7.
			diff = (e.Item.Bounds.Height - (Margin / 2) - (lv_titlefont_height + (lv_itemfont_height * 2))) / 3;
			// Narrowing by one title height plus 2 keeps the title from running under the type
			// icon; the width is restored afterwards.
			r.Width -= lv_titlefont_height + 2;

			if ((lv_titlefont.Style & FontStyle.Bold) == 0)
				using (Brush brush = new SolidBrush(Color.FromArgb(96, (int)e.Item.ForeColor.R, (int)e.Item.ForeColor.G, (int)e.Item.ForeColor.B)))
					e.Graphics.DrawString(item.Name, this.lv_titlefont, brush, r, new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter });
			using (Brush brush = new SolidBrush(e.Item.ForeColor))
				e.Graphics.DrawString(item.Name, this.lv_titlefont, brush, r, new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter });
			#endregion
			#region type
			r.Width += lv_titlefont_height + 2;
			e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
			e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
			if (item != null)
			{
				if (this.itemTypeImageCache != null)
				{
					// The type icon is a square with the side of the title line, set at the right
					// edge of that line.
					Rectangle ImageArea = new Rectangle(r.Right - r.Height, r.Y, r.Height, r.Height);
					e.Graphics.DrawImage(this.itemTypeImageCache[(int)item.Type], ImageArea);
				}
			}
			else
			{
				Rectangle ImageArea = new Rectangle(r.Right - r.Height, r.Y, r.Height, r.Height);
				e.Graphics.DrawImage(this.imageBroken, ImageArea);
			}
			#endregion
			#region load additional content
			Size isizeAdditional = new Size(14, 14);
			bool iconCC;
			bool iconMXT;
			if (item != null)
			{
				if (item.TrayItem.Metadata.Metadata.IsModdedContent || item.TrayItem.Metadata.Metadata.IsImageModdedContent)
				{
					if (this.image_cc_cached == null)
						this.image_cc_cached = new Image[] { Properties.Resources.icon4_gray_cc, Properties.Resources.icon4_gray_ccpic };
					// Slot 0 is used for modded content and slot 1 when only the image is modded.
					int t = item.TrayItem.Metadata.Metadata.IsModdedContent ? 0 : 1;
					// The CC icon sits two icon widths from the right edge on the description
					// line, and the featured icon one width from the right.
					Rectangle drawRect = new Rectangle(r.Right - (isizeAdditional.Width << 1), r.Y + lv_titlefont_height + diff,
						isizeAdditional.Width, isizeAdditional.Height);
					e.Graphics.DrawImage(this.image_cc_cached[t], drawRect);
					iconCC = true;
				}
				else
					iconCC = false;
				if (item.TrayItem.Metadata.MtxIds != null && item.TrayItem.Metadata.MtxIds.Length > 0)
				{
					if (this.image_featuredstuffs_cached == null)
						this.image_featuredstuffs_cached = Properties.Resources.icon4_green_featured;
					Rectangle drawRect = new Rectangle(r.Right - isizeAdditional.Width, r.Y + lv_titlefont_height + diff,
						isizeAdditional.Width, isizeAdditional.Height);
					e.Graphics.DrawImage(this.image_featuredstuffs_cached, drawRect);
					iconMXT = true;
				}
				else
					iconMXT = false;
			}
			else
			{
				iconCC = false;
				iconMXT = false;
			}
			#endregion

			e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;

			e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Default;

			if (item != null)
			{
				r.Y += lv_titlefont_height + diff;
				// Each icon shown takes 14 pixels off the description width, so the text ends
				// before the icons; the width is put back afterwards.
				if (iconCC)
					r.Width -= isizeAdditional.Width;
				if (iconMXT)
					r.Width -= isizeAdditional.Width;
				e.Graphics.DrawString(item.TrayItem.Metadata.Description, e.Item.Font, SystemBrushes.GrayText, r, new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter });

				if (iconCC)
					r.Width += isizeAdditional.Width;
				if (iconMXT)
					r.Width += isizeAdditional.Width;
				// The last line has the date on the left and, right-aligned, ModifierName, or
				// CreatorName when ModifierName is null.
				r.Y += lv_itemfont_height + diff;
				e.Graphics.DrawString(Sims4.UserData.Utility.TimestampToDateTime(item.TrayItem.Metadata.ItemTimestamp).ToShortDateString(), e.Item.Font, SystemBrushes.GrayText, r);
				e.Graphics.DrawString(item.TrayItem.Metadata.ModifierName ?? item.TrayItem.Metadata.CreatorName, e.Item.Font, Themes.ControlBrushes.CommandNormal, r, new StringFormat(StringFormatFlags.NoWrap) { Alignment = StringAlignment.Far });
			}
			// Tells the ListView not to draw anything of its own for this row.
			e.DrawDefault = false;
		}

		private void lvContentList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.lvContentList.SelectedIndices.Count > 0)
			{
				this.btnInstall.Enabled = true;
			}
			else
			{
				this.btnInstall.Enabled = false;
			}
		}

		private void lvContentList_SizeChanged(object sender, EventArgs e)
		{
			Rectangle rectClient = SeldaZa.Windows.Forms.UnsafeNativeMethods.FormUtility.GetClientRect(this.lvContentList);
			int scrollBarWidth = SeldaZa.Windows.Forms.UnsafeNativeMethods.FormUtility.GetWindowRect(this.lvContentList).Width - rectClient.Width;
			int realWidth = rectClient.Width;
			BorderStyle borderStyle = this.lvContentList.BorderStyle;

			// The single column is kept 10 pixels narrower than the client area, so it spans the
			// visible width.
			this.lvContentList.Columns[0].Width = (rectClient.Width - 10);
		}

		private Image GetImage(ImportItem trayItem, Rectangle bounds)
		{
			// Only types from InvalidType through Room, inclusive, get a thumbnail. Any other
			// type returns null, and the row draws without a picture.
			if ((int)trayItem.Type >= (int)ExchangeItemTypes.InvalidType && (int)trayItem.Type <= (int)ExchangeItemTypes.Room)
			{
				Image image;
				FileLink filelink = trayItem.FileSource;
				if (trayItem.UseCaching)
				{
					// Takes the first cached thumbnail whose name, without extension, ends with
					// this item's name without extension minus its first 14 characters, ignoring
					// case. With names shaped like "0x00000002!0x<16 hex digits>", that tail is
					// the last 15 id digits.
					var temp = this.thumbnailCache.FirstOrDefault(k => Path.GetFileNameWithoutExtension(k.Key.filename).EndsWith(Path.GetFileNameWithoutExtension(filelink.filename).Substring(14), StringComparison.InvariantCultureIgnoreCase));
					image = ImageTools.GetScaledImage(temp.Value, new Size(60, bounds.Height), ImageScaleMode.BottomLeft, System.Drawing.Drawing2D.InterpolationMode.High);
					trayItem.Image = image;
					return image;
				}
				else
				{
					// Household uses .hhi, Blueprint uses .bpi, and any other type in range uses
					// .rmi.
					string ext = trayItem.Type == ExchangeItemTypes.Household ? ".hhi" :
						trayItem.Type == ExchangeItemTypes.Blueprint ? ".bpi" : ".rmi";
					if (filelink.IsFromArchive)
					{
						string extarchive = Path.GetExtension(filelink.source).ToLower();
						if (extarchive == ".zip" || extarchive == ".sims4gal" || extarchive == ".7z" || extarchive == ".rar")
						{
							// The archive is reopened for each thumbnail; items from solid
							// archives took the cached path above instead.
							using (var archive = ArchiveFactory.Open(filelink.source))
							{
								// Searches the folder inside the archive that holds the tray item
								// for any 8-hex-digit prefix followed by the id as 16 lowercase
								// hex digits; FindFileInArchive ignores case.
								var files = this.FindFileInArchive(archive, Path.GetDirectoryName(filelink.filename), "0x????????!0x" + trayItem.Id.ToString("x16") + ext);
								if (files.Length != 0)
								{
									// Extract the file
									using (MemoryStream ms = new MemoryStream())
									{
										var entry = SharpCompressHelper.GetEntry(archive, files[0], true);
										using (var stream = SharpCompressHelper.Open(entry))
										{
											stream.CopyTo(ms);
											ms.Seek(0, SeekOrigin.Begin);
											image = ImageTools.GetScaledImage(Sims4.UserData.Utility.LoadImageWithAlpha(ms, (int)entry.Size), new Size(60, bounds.Height),
												ImageScaleMode.BottomLeft, System.Drawing.Drawing2D.InterpolationMode.High);
											trayItem.Image = image;
											return image;
										}
									}
								}
							}
						}
					}
					else
					{
						// For a loose file, the thumbnail is searched in the same folder on disk
						// with the same wildcard name.
						var fileInFolder = Directory.EnumerateFiles(Path.GetDirectoryName(trayItem.FileSource.filename),
							"0x????????!0x" + trayItem.Id.ToString("x16") + ext).FirstOrDefault();
						if (fileInFolder != null)
						{
							image = ImageTools.GetScaledImage(Sims4.UserData.Utility.LoadImageWithAlpha(fileInFolder), new Size(60, bounds.Height), ImageScaleMode.BottomLeft, System.Drawing.Drawing2D.InterpolationMode.High);
							trayItem.Image = image;
							return image;
						}
					}
				}
			}

			// null leaves the row without a picture, and the next paint tries again.
			return null;
		}

		/// <summary>
		/// Lists entry keys whose file name matches the pattern. Unless patternIsRegEx is set, "."
		/// is escaped, "?" becomes one character and "*" any run; the regex is not anchored, so it
		/// can match inside a longer name. A blank path searches every folder, and any other path
		/// must equal the entry's folder, ignoring case.
		/// </summary>
		private string[] FindFileInArchive(IArchive archive, String path, String pattern, bool patternIsRegEx = false)
		{
			bool patternPath = !String.IsNullOrWhiteSpace(path);
			var regex = new Regex(patternIsRegEx ?
					pattern : pattern.Replace(".", "\\.").Replace("?", ".").Replace("*", ".*"), RegexOptions.IgnoreCase);

			List<String> files = new List<String>();
			foreach (var entry in archive.Entries)
			{
				if (entry.IsDirectory)
					continue;
				if (!patternPath || Path.GetDirectoryName(entry.Key).Equals(path, StringComparison.OrdinalIgnoreCase))
					if (regex.IsMatch(SharpCompressHelper.GetName(entry)))
						files.Add(entry.Key);
			}

			return files.ToArray();
		}

		/// <summary>
		/// Starts again from the full list and filters with the ids already in memory, without
		/// rereading the tray folder.
		/// </summary>
		private void chHideContents_CheckedChanged(object sender, EventArgs e)
		{
			this.lvContentList.BeginUpdate();
			this.displayedItemCache = this.loadedItemCache;
			this.HideInstalledContents(true);
			this.lvContentList.EndUpdate();
		}

		private void btnSelectAll_Click(object sender, EventArgs e)
		{
			this.lvContentList.BeginUpdate();
			this.SelectAllFiles();
			this.lvContentList.EndUpdate();
		}

		/// <summary>
		/// Installs the selected rows: loose items first, then one pass per archive. Afterwards it
		/// clears the temporary folder, filters the list again and reports the ids to the dialog.
		/// Dropping is turned off while this runs.
		/// </summary>
		private void btnInstall_Click(object sender, EventArgs e)
		{
			// The skip-mods choice is stored in the settings object before the install reads it
			// through SkipModsActivated.
			Properties.Settings.Default.SkipMods = this.SkipModsActivated;
			this.AllowDrop = false;
			// gameDir is the root under which the install methods create their Tray and Mods
			// folders.
			string gameDir = Sims4.GameInfos.GameInstallation.UserDataDir;
			string trayTargetPath = Sims4.GameInfos.GameInstallation.UserDataTrayDir;
			string pathPackageImageCache = Sims4.GameInfos.GameInstallation.UserDataModsDir;
			LogWriter log = new LogWriter("installContent_log.txt", false);
			log.LogWrite(StringsLocale.InstLog_Start);
			log.LogWrite(string.Format(StringsLocale.InstLog_DestFolder, gameDir));
			int totalcount = 0;

			List<ImportItem> listNotInArchive = new List<ImportItem>(4);
			Dictionary<string, List<ImportItem>> archiveList = new Dictionary<string, List<ImportItem>>(4);

			// Selected indices point into displayedItemCache, the list the rows are drawn from.
			int count = this.lvContentList.SelectedIndices.Count;
			#region search archives and filename
			for (int index = 0; index < count; index++)
			{
				ImportItem importItem = this.displayedItemCache[this.lvContentList.SelectedIndices[index]];
				if (importItem.FileSource.IsFromArchive)
				{
					List<ImportItem> importItems;
					// Items are grouped by archive path, so each archive is opened once however
					// many of its items are chosen.
					if (!archiveList.TryGetValue(importItem.FileSource.source, out importItems))
					{
						archiveList[importItem.FileSource.source] = importItems = new List<ImportItem>(4);
					}
					importItems.Add(importItem);
				}
				else
				{
					listNotInArchive.Add(importItem);
				}
			}
			#endregion
			#region install from files
			foreach (var importItem in listNotInArchive)
			{
				this.InstallFromFiles(importItem, gameDir, log, ref totalcount);
			}
			#endregion
			#region install from archives
			foreach (var archive in archiveList)
			{
				//Archive
				this.InstallFromArchives(archive.Key, archive.Value, gameDir, log, ref totalcount);
			}
			#endregion
			#region delete cache
			// Cleans the temporary folders the solid install uses. Only tray-related extensions
			// are deleted, then directories are removed deepest first, because descending order
			// puts "_tmp\Tray" before "_tmp". Directory.Delete needs an empty folder, so any file
			// left behind makes it throw, and the catch ends the cleanup.
			string pathTemp = Path.Combine(Path.GetTempPath(), "_S4TI");
			try
			{
				if (Directory.Exists(pathTemp))
				{
					string pathTempSub = Path.Combine(pathTemp, "_tmp");
					try
					{
						if (Directory.Exists(pathTempSub))
						{
							foreach (string file in Directory.EnumerateFiles(pathTemp, "*.*", SearchOption.AllDirectories))
							{
								string extension = Path.GetExtension(file).ToLowerInvariant();
								switch (extension)
								{
									case ".trayitem":
									case ".householdbinary":
									case ".blueprint":
									case ".room":
									case ".hhi":
									case ".sgi":
									case ".bpi":
									case ".rmi":
										File.Delete(file);
										break;
								}
							}

							foreach (string directory in Directory.EnumerateDirectories(pathTemp, "*.*", SearchOption.AllDirectories).OrderByDescending(k => k))
							{
								Directory.Delete(directory);
							}

							Directory.Delete(pathTempSub);
						}
					}
					catch (Exception)
					{

					}
					Directory.Delete(pathTemp);
				}
			}
			catch (Exception)
			{

			}
			#endregion
			log.LogWrite("");

			this.lvContentList.BeginUpdate();
			// Refilters with the ids just added, so newly installed rows disappear while hiding is
			// on.
			this.HideInstalledContents(true);
			this.lvContentList.EndUpdate();

			this.btnInstall.Enabled = this.lvContentList.VirtualListSize > 0;

			if (totalcount > 0)
			{
				MessageBox.Show(this, StringsLocale.DlgImport_MsgInstallDone_Text, StringsLocale.DlgImport_MsgInstallDone_Title);
			}

			// Distinct drops ids added more than once during the installs.
			this.dialog.InstalledItems.AddRange(this.recentItems.Distinct());
			this.AllowDrop = true;
		}

		/// <summary>
		/// Copies every file the tray item lists into destpath\Tray and copies over the source's
		/// access and write times. File.Copy does not overwrite, so an existing target ends up in
		/// the copy-failed log line.
		/// </summary>
		private void InstallFromFiles(ImportItem importItem, string destpath, LogWriter log, ref int totalcount)
		{
			log.LogWrite(string.Format(StringsLocale.InstLog_Install2, "0x" + importItem.Id.ToString("X16"), importItem.TrayItem.Metadata.Name));
			int count = 0;

			string pathDest = Path.Combine(destpath, "Tray");

			if (!Directory.Exists(pathDest))
				Directory.CreateDirectory(pathDest);

			foreach (var sourcePath in importItem.TrayItem.GetFiles())
			{
				string dest = Path.Combine(pathDest, Path.GetFileName(sourcePath));
				try
				{
					log.LogWrite(string.Format(StringsLocale.InstLog_From, sourcePath));

					// Both counters rise before the copy, so they count attempted files.
					count++;
					totalcount++;
					File.Copy(sourcePath, dest);
					log.LogWrite(string.Format(StringsLocale.InstLog_To, dest));
					try
					{
						FileInfo fileInfoFrom = new FileInfo(sourcePath);
						FileInfo fileInfoTo = new FileInfo(dest);
						fileInfoTo.LastAccessTimeUtc = fileInfoFrom.LastAccessTimeUtc;
						fileInfoTo.LastWriteTimeUtc = fileInfoFrom.LastWriteTimeUtc;
						log.LogWrite(StringsLocale.InstLog_FileAttrDone);
					}
					catch
					{
						log.LogWrite(StringsLocale.InstLog_Error_FileAttr);
					}
				}
				catch
				{
					log.LogWrite(string.Format(StringsLocale.InstLog_Error_CopyFileFailed, sourcePath));
				}
				if (count > 0)
				{
					this.installedContents.Add(importItem.TrayItem.Metadata.Id);
					this.recentItems.Add(importItem.TrayItem.Metadata.Id);
				}
			}
			log.LogWrite(string.Format(StringsLocale.InstLog_Count, count));
		}

		/// <summary>
		/// Only the four archive extensions are handled; solid archives must be streamed in order,
		/// while others allow direct entry access.
		/// </summary>
		private void InstallFromArchives(string archiveName, List<ImportItem> importItems, string destpath, LogWriter log, ref int totalcount)
		{
			string extension = Path.GetExtension(archiveName).ToLowerInvariant();
			if (extension == ".zip" || extension == ".sims4gal" || extension == ".7z" || extension == ".rar")
			{
				using (var archive = ArchiveFactory.Open(archiveName))
				{
					ArchiveFile archiveFile = new ArchiveFile(archive, archiveName);
					if (archive.IsSolid)
					{
						this.InstallFromSolidArchive(archiveFile, importItems, destpath, log, ref totalcount);
					}
					else
					{
						this.InstallFromStandardArchive(archiveFile, importItems, destpath, log, ref totalcount);
					}
				}
			}
		}

		/// <summary>
		/// Maps each item to the entry keys of its files and gathers those keys, plus every mod
		/// entry unless mods are skipped, into one list. The capacity guess is 5 per item: 3 items
		/// reserve 15.
		/// </summary>
		private void GetFilesToExtract(IArchive archive, List<ImportItem> importItems, out Dictionary<ImportItem, string[]> itemFiles, out string[] modFiles, out List<string> allFiles)
		{
			itemFiles = new Dictionary<ImportItem, string[]>(importItems.Count /*utilize that each item has at least one item file */);
			allFiles = new List<string>(importItems.Count * (sizeof(uint) + 1/*one at least*/));
			foreach (var importItem in importItems)
			{
				string[] files = this.GetItemFiles(importItem, archive);
				itemFiles[importItem] = files;
				if (files.Length > 0)
					allFiles.AddRange(files);
			}
			if (!this.SkipModsActivated)
			{
				modFiles = this.GetModFiles(archive);
				if (modFiles.Length > 0)
					allFiles.AddRange(modFiles);
			}
			else
			{
				modFiles = new string[] { };
			}
		}

		/// <summary>
		/// Runs in two phases: one streaming pass copies every wanted entry into
		/// %TEMP%\_S4TI\_tmp\Tray or \Mods under its bare file name, then the extracted files are
		/// moved to their destinations. extractedFiles links each entry key to its temporary path.
		/// </summary>
		private void InstallFromSolidArchive(ArchiveFile archiveFile, List<ImportItem> importItems, String destpath, LogWriter log, ref int totalcount)
		{
			List<string> allFiles;
			Dictionary<ImportItem, string[]> itemFiles;
			string[] modFiles;

			this.GetFilesToExtract(archiveFile.Archive, importItems, out itemFiles, out modFiles, out allFiles);

			Dictionary<string, string> extractedFiles = new Dictionary<string, string>(allFiles.Count);
			string pathtemp = Path.Combine(Path.GetTempPath(), "_S4TI", "_tmp");

			#region extract files to cache
			using (var reader = archiveFile.Archive.ExtractAllEntries())
			{
				int allFilesCount = allFiles.Count;
				int found = 0;
				while (reader.MoveToNextEntry())
				{
					IEntry entry = reader.Entry;
					if (entry.IsDirectory)
						continue;
					try
					{
						if (allFiles.Contains(entry.Key))
						{
							found++;

							string filename = Path.GetFileName(entry.Key);
							string extension = Path.GetExtension(filename);
							bool isMod = extension.EndsWith(".package", StringComparison.InvariantCultureIgnoreCase) || extension.EndsWith(".ts4script", StringComparison.InvariantCultureIgnoreCase);
							// The extension decides the subfolder: .package and .ts4script go
							// under Mods, and everything else under Tray.
							string pathfile = Path.Combine(pathtemp, isMod ? "Mods" : "Tray", filename);

							extractedFiles[entry.Key] = pathfile;
							string pathdir = Path.GetDirectoryName(pathfile);
							if (!Directory.Exists(pathdir))
								Directory.CreateDirectory(pathdir);

							using (FileStream stream = File.Create(pathfile))
							{
								reader.WriteEntryTo(stream);
							}

							// The archive's modification time is copied onto the extracted file.
							if (entry.LastModifiedTime != null)
							{
								var info = new FileInfo(pathfile);
								info.LastWriteTime = entry.LastModifiedTime.Value;
							}
						}
						else
						{
							// Entries that are not wanted are still decompressed, into a throwaway
							// stream.
							using (MemoryStream stream = new MemoryStream())
							{
								reader.WriteEntryTo(stream);
							}
						}
					}
					catch
					{
					}
					// The pass ends once as many wanted entries have been found as there are keys.
					if (found >= allFilesCount)
						break;
				}
			}
			#endregion
			FileLink archiveStrategy = archiveFile.FileSource;
			#region move items to tray

			string pathDest = Path.Combine(destpath, "Tray");

			if (!Directory.Exists(pathDest))
				Directory.CreateDirectory(pathDest);
			foreach (var itemInfo in itemFiles)
			{
				ImportItem importItem = itemInfo.Key;

				int count = 0;
				log.LogWrite(string.Format(StringsLocale.InstLog_Install2, "0x" + importItem.Id.ToString("X16"), importItem.TrayItem.Metadata.Name));
				try
				{
					foreach (var fileFullPath in itemInfo.Value)
					{
						try
						{
							totalcount++;
							log.LogWrite(string.Format(StringsLocale.InstLog_From, (archiveStrategy.source ?? archiveStrategy.filename) + "|" + fileFullPath));
							// A key that was never extracted makes this lookup throw; the catch
							// below logs it as a missing file.
							string sourcePath = extractedFiles[fileFullPath];
							string dest = Path.Combine(pathDest, Path.GetFileName(fileFullPath));
							if (File.Exists(sourcePath))
							{
								log.LogWrite(string.Format(StringsLocale.InstLog_To, dest));
								try
								{
									// An existing tray file is replaced: it is deleted, then the
									// temporary copy is moved in.
									if (File.Exists(dest))
										File.Delete(dest);
									File.Move(sourcePath, dest);
								}
								catch
								{
									// If the move fails, the temporary copy is removed and the
									// failure is logged.
									File.Delete(sourcePath);
									log.LogWrite(string.Format(StringsLocale.InstLog_Error_CopyFileFailed, fileFullPath));
								}
								count++;
							}
						}
						catch
						{
							log.LogWrite(string.Format(StringsLocale.InstLog_Error_FileNotFound, Path.GetFileName(fileFullPath)));
						}
					}
					if (count > 0)
					{
						this.installedContents.Add(importItem.TrayItem.Metadata.Id);
						this.recentItems.Add(importItem.TrayItem.Metadata.Id);
					}
				}
				catch { }
				log.LogWrite(string.Format(StringsLocale.InstLog_Count, count));
			}
			#endregion
			#region copy Mods
			if (modFiles.Length > 0)
			{
				int count = 0;
				string pathTracDest = Path.Combine(destpath, "Mods");
				if (!Directory.Exists(pathTracDest))
					Directory.CreateDirectory(pathTracDest);
				foreach (string fileFullPath in modFiles)
				{
					try
					{
						string sourcePath = extractedFiles[fileFullPath];
						// GetModDestination throws for keys that resolve outside Mods; the catch
						// logs that as a missing file.
						string dest = GetModDestination(pathTracDest, fileFullPath);

						log.LogWrite(string.Format(StringsLocale.InstLog_From, (archiveStrategy.source ?? archiveStrategy.filename) + "|" + fileFullPath));
						// Existing mod files are never overwritten; the skip is logged.
						if (!File.Exists(dest))
						{
							if (!Directory.Exists(Path.GetDirectoryName(dest)))
								Directory.CreateDirectory(Path.GetDirectoryName(dest));
							try
							{
								File.Move(sourcePath, dest);
							}
							catch
							{
								File.Delete(sourcePath);
							}
							count++;
							log.LogWrite(string.Format(StringsLocale.InstLog_To, dest));
						}
						else
						{
							log.LogWrite(string.Format(StringsLocale.InstLog_FileExists, dest));
						}
					}
					catch
					{
						log.LogWrite(string.Format(StringsLocale.InstLog_Error_FileNotFound, Path.GetFileName(fileFullPath)));
					}
				}
			}
			#endregion
		}

		/// <summary>
		/// Copies each wanted entry straight from the archive to its destination, tray files into
		/// destpath\Tray and mod files into destpath\Mods, and copies over the entry's modification
		/// time.
		/// </summary>
		private void InstallFromStandardArchive(ArchiveFile archiveFile, List<ImportItem> importItems, String destpath, LogWriter log, ref int totalcount)
		{
			List<string> allFiles;
			Dictionary<ImportItem, string[]> itemFiles;
			string[] modFiles;

			this.GetFilesToExtract(archiveFile.Archive, importItems, out itemFiles, out modFiles, out allFiles);
			FileLink archiveFilename = archiveFile.FileSource;
			#region copy items to tray
			string pathDest = Path.Combine(destpath, "Tray");

			if (!Directory.Exists(pathDest))
				Directory.CreateDirectory(pathDest);
			foreach (var itemInfo in itemFiles)
			{
				ImportItem importItem = itemInfo.Key;

				int count = 0;
				log.LogWrite(string.Format(StringsLocale.InstLog_Install2, "0x" + importItem.Id.ToString("X16"), importItem.TrayItem.Metadata.Name));
				foreach (var fileFullPath in itemInfo.Value)
				{
					string dest = Path.Combine(pathDest, Path.GetFileName(fileFullPath));

					try
					{
						log.LogWrite(string.Format(StringsLocale.InstLog_From, (archiveFilename.source ?? archiveFilename.filename) + "|" + fileFullPath));
						var entry = SharpCompressHelper.GetEntry(archiveFile.Archive, fileFullPath, true);

						// When a key with '/' finds no entry, the lookup is tried again with '\'
						// ("A/0x….trayitem" becomes "A\0x….trayitem"). The object cast makes this
						// a plain reference check.
						if ((object)entry == null && fileFullPath.Contains('/'))
						{
							entry = SharpCompressHelper.GetEntry(archiveFile.Archive, fileFullPath.Replace('/', '\\'), true);
						}

						if (entry != null)
						{
							count++;
							totalcount++;
							// File.Create writes over a tray file that already exists.
							bool keephandle = File.Exists(dest);
							using (FileStream stream = File.Create(dest))
							{
								using (var streamsource = SharpCompressHelper.Open(entry))
									streamsource.CopyTo(stream);

								// if file exists, resize flle
								if (keephandle)
									stream.SetLength(stream.Position);
							}
							log.LogWrite(string.Format(StringsLocale.InstLog_To, dest));
							try
							{
								if (entry.LastModifiedTime != null)
								{
									var info = new FileInfo(dest);
									info.LastWriteTime = entry.LastModifiedTime.Value;
								}
								log.LogWrite(StringsLocale.InstLog_FileAttrDone);
							}
							catch
							{
								log.LogWrite(StringsLocale.InstLog_Error_FileAttr);
							}

							// continue skips the not-found log line below, which is reached only
							// when no entry was found.
							continue;
						}
						log.LogWrite(string.Format(StringsLocale.InstLog_Error_FileNotFound, fileFullPath));
					}
					catch
					{
						log.LogWrite(string.Format(StringsLocale.InstLog_Error_CopyFileFailed, fileFullPath));
					}
				}
				if (count > 0)
				{
					this.installedContents.Add(importItem.TrayItem.Metadata.Id);
					this.recentItems.Add(importItem.TrayItem.Metadata.Id);
				}
				log.LogWrite(string.Format(StringsLocale.InstLog_Count, count));
			}
			#endregion
			#region copy Mods
			if (modFiles.Length > 0)
			{
				int count = 0;
				string pathTracDest = Path.Combine(destpath, "Mods");
				if (!Directory.Exists(pathTracDest))
					Directory.CreateDirectory(pathTracDest);
				foreach (string fileFullPath in modFiles)
				{
					try
					{
						var entry = SharpCompressHelper.GetEntry(archiveFile.Archive, fileFullPath, true);
						string dest = GetModDestination(pathTracDest, fileFullPath);
						log.LogWrite(string.Format(StringsLocale.InstLog_From, (archiveFilename.source ?? archiveFilename.filename) + "|" + fileFullPath));
						try
						{
							// As in the solid path, an existing mod file is left alone and only
							// logged.
							if (!File.Exists(dest))
							{
								if (!Directory.Exists(Path.GetDirectoryName(dest)))
									Directory.CreateDirectory(Path.GetDirectoryName(dest));
								count++;
								using (FileStream stream = File.Create(dest))
								{
									using (var streamsource = SharpCompressHelper.Open(entry))
										streamsource.CopyTo(stream);
									stream.Flush();
								}
								log.LogWrite(string.Format(StringsLocale.InstLog_To, dest));
								try
								{
									var info = new FileInfo(dest);
									if (entry.LastModifiedTime != null)
										info.LastWriteTime = entry.LastModifiedTime.Value;
									log.LogWrite(StringsLocale.InstLog_FileAttrDone);
								}
								catch
								{
									log.LogWrite(StringsLocale.InstLog_Error_FileAttr);
								}
							}
							else
							{
								log.LogWrite(string.Format(StringsLocale.InstLog_FileExists, dest));
							}
						}
						catch
						{
							log.LogWrite(string.Format(StringsLocale.InstLog_Error_CopyFileFailed, fileFullPath));
						}
					}
					catch
					{
					}
				}
			}
			#endregion
		}

		/// <summary>
		/// Turns the bare file names the tray item lists into full entry keys in the folder of its
		/// .trayitem entry. The separator is the character right after that folder in the original
		/// key: for "Tray/0x….trayitem" the folder has length 4 and index 4 holds '/'. Replace
		/// turns any backslashes in the folder back into that separator.
		/// </summary>
		private string[] GetItemFiles(ImportItem importItem, IArchive archive)
		{
			string path = Path.GetDirectoryName(importItem.FileSource.filename);
			char delimiter = path.Length > 0 ? importItem.FileSource.filename[path.Length] : Path.DirectorySeparatorChar;
			string keyPath = path.Replace('\\', delimiter);
			bool patternPath = !String.IsNullOrWhiteSpace(path);
			var fileFullPaths = importItem.TrayItem.GetFilesWithoutPath();
			int fileFullPathsLength = fileFullPaths.Length;

			if (importItem.TrayItem.Metadata.Type == ExchangeItemTypes.Household ||
				(importItem.TrayItem.Metadata.Type == ExchangeItemTypes.AllTypes && importItem.TrayItem.Metadata.Metadata.HhMetadata != null))
			{
				// Household files are also found by regex: six hex digits, then "02" or "03", then
				// this item's id in lowercase hex.
				string regexPattern = @"0x[0-9a-fA-F]{6}0[2-3]!0x" + importItem.TrayItem.Metadata.Id.ToString("x16") + @"\.hhi";
				List<string> files = new List<string>(this.FindFileInArchive(archive, path, regexPattern, true));
				for (int i = 0; i < fileFullPathsLength; i++)
				{
					bool found = false;
					for (int j = 0; j < files.Count; j++)
					{
						if (fileFullPaths[i].EndsWith(".hhi", StringComparison.InvariantCultureIgnoreCase))
						{
							// A listed .hhi name is replaced by the first found key whose last 25
							// characters end its last 33, unless that 33-character tail has
							// "00000" at positions 2 to 6. A matched key is removed so it is used
							// once.
							string sub1 = fileFullPaths[i].Substring(fileFullPaths[i].Length - 33);
							string sub2 = files[j].Substring(files[j].Length - 25);
							if (sub1.Substring(2, 5) != "00000" && sub1.EndsWith(sub2, StringComparison.InvariantCultureIgnoreCase))
							{
								fileFullPaths[i] = files[j];
								files.RemoveAt(j);
								if (j > 0)
									j--;
								found = true;
								break;
							}
						}
					}
					if (!found)
					{
						// A listed name left unmatched gets the folder and separator put in front,
						// the same as for other item types.
						if (patternPath)
							fileFullPaths[i] = keyPath + delimiter + fileFullPaths[i];
					}
				}
			}
			else if (patternPath)
			{
				for (int u = 0; u < fileFullPathsLength; u++)
					fileFullPaths[u] = keyPath + delimiter + fileFullPaths[u];
			}
			return fileFullPaths;
		}

		/// <summary>
		/// Maps a mod entry key onto modsPath. A leading "Mods/" or "Mods\" is dropped, so
		/// "Mods/CC/hair.package" lands in modsPath\CC\hair.package and "CC/hair.package" does too.
		/// The resolved path must start with modsPath plus a separator, so "../x.package" throws,
		/// and so does a sibling folder such as "Mods2".
		/// </summary>
		private static string GetModDestination(string modsPath, string entryKey)
		{
			string dest = entryKey.StartsWith("Mods", StringComparison.InvariantCultureIgnoreCase) && entryKey.Length > "Mods".Length &&
				(entryKey["Mods".Length] == '/' || entryKey["Mods".Length] == '\\') ?
				Path.Combine(modsPath, entryKey.Substring("Mods".Length + 1).TrimStart(new char[] { '/', '\\' }).Replace('/', '\\')) :
				Path.Combine(modsPath, entryKey.Replace('/', '\\'));
			string basePath = Path.GetFullPath(modsPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			if (!Path.GetFullPath(dest).StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
				throw new InvalidDataException("Entry path '" + entryKey + "' lies outside the Mods folder.");
			return dest;
		}

		/// <summary>
		/// Returns every .package and .ts4script entry in the archive, whichever tray items were
		/// selected.
		/// </summary>
		private string[] GetModFiles(IArchive archive)
		{
			return (from k in archive.Entries
					where !k.IsDirectory && (".package".Equals(Path.GetExtension(k.Key), StringComparison.InvariantCultureIgnoreCase) ||
					 ".ts4script".Equals(Path.GetExtension(k.Key), StringComparison.InvariantCultureIgnoreCase))
					select k.Key).ToArray();
		}

		/// <summary>
		/// Opens the install log from the common application data folder with the shell, only if
		/// the file exists.
		/// </summary>
		private void linkShowInstallLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			string pathFile = Path.Combine(ApplicationHelper.CommonAppDataPath, "installContent_log.txt");
			if (File.Exists(pathFile))
				Process.Start(new ProcessStartInfo(pathFile) { UseShellExecute = true });
		}

		private void cbSortBy_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Components
		/// <summary>
		/// Hide-installed starts checked, so the first load filters installed items. The sort label
		/// and combo are hidden. The 1×60 image list is assigned as SmallImageList so that rows are
		/// tall enough for the 60-pixel thumbnail layout DrawItem paints. Enter and Escape both
		/// trigger the Cancel button.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.contentSizeFixer = new System.Windows.Forms.ImageList(this.components);
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnInstall = new System.Windows.Forms.Button();
			this.chHideContents = new System.Windows.Forms.CheckBox();
			this.btnSelectAll = new System.Windows.Forms.Button();
			this.lvContentList = new SeldaZa.Windows.Forms.ListViewAeroNew();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.cbSkipMods = new System.Windows.Forms.CheckBox();
			this.linkShowInstallLog = new System.Windows.Forms.LinkLabel();
			this.layoutHeader = new System.Windows.Forms.TableLayoutPanel();
			this.cbSortBy = new System.Windows.Forms.ComboBox();
			this.lbSortBy = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.layoutHeader.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// contentSizeFixer
			// 
			this.contentSizeFixer.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.contentSizeFixer.ImageSize = new System.Drawing.Size(1, 60);
			this.contentSizeFixer.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(433, 4);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnInstall
			// 
			this.btnInstall.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnInstall.Enabled = false;
			this.btnInstall.Location = new System.Drawing.Point(352, 4);
			this.btnInstall.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.btnInstall.Name = "btnInstall";
			this.btnInstall.Size = new System.Drawing.Size(75, 23);
			this.btnInstall.TabIndex = 2;
			this.btnInstall.Text = "Install";
			this.btnInstall.UseVisualStyleBackColor = true;
			this.btnInstall.Click += new System.EventHandler(this.btnInstall_Click);
			// 
			// chHideContents
			// 
			this.chHideContents.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chHideContents.AutoSize = true;
			this.chHideContents.Checked = true;
			this.chHideContents.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chHideContents.Location = new System.Drawing.Point(6, 7);
			this.chHideContents.Margin = new System.Windows.Forms.Padding(6, 5, 3, 3);
			this.chHideContents.Name = "chHideContents";
			this.chHideContents.Size = new System.Drawing.Size(133, 17);
			this.chHideContents.TabIndex = 0;
			this.chHideContents.Text = "Hide installed contents";
			this.chHideContents.UseVisualStyleBackColor = true;
			this.chHideContents.CheckedChanged += new System.EventHandler(this.chHideContents_CheckedChanged);
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.btnSelectAll.Location = new System.Drawing.Point(0, 4);
			this.btnSelectAll.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new System.Drawing.Size(115, 23);
			this.btnSelectAll.TabIndex = 4;
			this.btnSelectAll.Text = "Select All";
			this.btnSelectAll.UseVisualStyleBackColor = true;
			this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
			// 
			// lvContentList
			// 
			this.lvContentList.AutoCheck = true;
			this.lvContentList.CheckBoxes = true;
			this.lvContentList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
			this.lvContentList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvContentList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvContentList.HideHorizontalScrollBar = true;
			this.lvContentList.Location = new System.Drawing.Point(0, 33);
			this.lvContentList.Margin = new System.Windows.Forms.Padding(0, 4, 0, 8);
			this.lvContentList.Name = "lvContentList";
			this.lvContentList.OwnerDrawMode = SeldaZa.Windows.Forms.ListViewAeroOwnerDrawMode.All;
			this.lvContentList.Size = new System.Drawing.Size(508, 324);
			this.lvContentList.SmallImageList = this.contentSizeFixer;
			this.lvContentList.TabIndex = 0;
			this.lvContentList.View = System.Windows.Forms.View.Details;
			this.lvContentList.VirtualMode = true;
			this.lvContentList.CacheVirtualItems += new System.Windows.Forms.CacheVirtualItemsEventHandler(this.lvContentList_CacheVirtualItems);
			this.lvContentList.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lvContentList_DrawItem);
			this.lvContentList.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvContentList_RetrieveVirtualItem);
			this.lvContentList.SearchForVirtualItem += new System.Windows.Forms.SearchForVirtualItemEventHandler(this.lvContentList_SearchForVirtualItem);
			this.lvContentList.SelectedIndexChanged += new System.EventHandler(this.lvContentList_SelectedIndexChanged);
			this.lvContentList.VirtualItemsSelectionRangeChanged += new System.Windows.Forms.ListViewVirtualItemsSelectionRangeChangedEventHandler(this.lvContentList_VirtualItemsSelectionRangeChanged);
			this.lvContentList.SizeChanged += new System.EventHandler(this.lvContentList_SizeChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Name";
			this.columnHeader1.Width = 546;
			// 
			// cbSkipMods
			// 
			this.cbSkipMods.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbSkipMods.AutoSize = true;
			this.cbSkipMods.Enabled = false;
			this.cbSkipMods.Location = new System.Drawing.Point(267, 2);
			this.cbSkipMods.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
			this.cbSkipMods.Name = "cbSkipMods";
			this.cbSkipMods.Size = new System.Drawing.Size(79, 30);
			this.cbSkipMods.TabIndex = 5;
			this.cbSkipMods.Text = "Skip Mods \r\ninstallation";
			this.cbSkipMods.UseVisualStyleBackColor = false;
			// 
			// linkShowInstallLog
			// 
			this.linkShowInstallLog.ActiveLinkColor = System.Drawing.SystemColors.HotTrack;
			this.linkShowInstallLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.linkShowInstallLog.AutoEllipsis = true;
			this.linkShowInstallLog.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.linkShowInstallLog.LinkColor = System.Drawing.SystemColors.HotTrack;
			this.linkShowInstallLog.Location = new System.Drawing.Point(0, 406);
			this.linkShowInstallLog.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.linkShowInstallLog.Name = "linkShowInstallLog";
			this.linkShowInstallLog.Size = new System.Drawing.Size(505, 13);
			this.linkShowInstallLog.TabIndex = 1;
			this.linkShowInstallLog.TabStop = true;
			this.linkShowInstallLog.Text = "Show install log";
			this.linkShowInstallLog.VisitedLinkColor = System.Drawing.SystemColors.HotTrack;
			this.linkShowInstallLog.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkShowInstallLog_LinkClicked);
			// 
			// layoutHeader
			// 
			this.layoutHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.layoutHeader.ColumnCount = 5;
			this.layoutHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.layoutHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.layoutHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.layoutHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.layoutHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.layoutHeader.Controls.Add(this.cbSortBy, 4, 0);
			this.layoutHeader.Controls.Add(this.lbSortBy, 3, 0);
			this.layoutHeader.Controls.Add(this.chHideContents, 1, 0);
			this.layoutHeader.Location = new System.Drawing.Point(0, 0);
			this.layoutHeader.Margin = new System.Windows.Forms.Padding(0);
			this.layoutHeader.Name = "layoutHeader";
			this.layoutHeader.RowCount = 1;
			this.layoutHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.layoutHeader.Size = new System.Drawing.Size(508, 29);
			this.layoutHeader.TabIndex = 3;
			// 
			// cbSortBy
			// 
			this.cbSortBy.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbSortBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSortBy.FormattingEnabled = true;
			this.cbSortBy.Items.AddRange(new object[] {
            "Date",
            "Name",
            "Creator"});
			this.cbSortBy.Location = new System.Drawing.Point(436, 4);
			this.cbSortBy.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.cbSortBy.Name = "cbSortBy";
			this.cbSortBy.Size = new System.Drawing.Size(72, 21);
			this.cbSortBy.TabIndex = 2;
			this.cbSortBy.Visible = false;
			this.cbSortBy.SelectedIndexChanged += new System.EventHandler(this.cbSortBy_SelectedIndexChanged);
			// 
			// lbSortBy
			// 
			this.lbSortBy.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lbSortBy.AutoSize = true;
			this.lbSortBy.Location = new System.Drawing.Point(393, 8);
			this.lbSortBy.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.lbSortBy.Name = "lbSortBy";
			this.lbSortBy.Size = new System.Drawing.Size(43, 13);
			this.lbSortBy.TabIndex = 3;
			this.lbSortBy.Text = "Sort by:";
			this.lbSortBy.Visible = false;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.cbSkipMods, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnCancel, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnInstall, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnSelectAll, 0, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 365);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(508, 32);
			this.tableLayoutPanel1.TabIndex = 6;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel2.ColumnCount = 1;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Controls.Add(this.linkShowInstallLog, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.layoutHeader, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.lvContentList, 0, 1);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(13, 12);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 4;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(508, 423);
			this.tableLayoutPanel2.TabIndex = 7;
			// 
			// ImportItemsForm
			// 
			this.AcceptButton = this.btnCancel;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(534, 442);
			this.Controls.Add(this.tableLayoutPanel2);
			this.MinimumSize = new System.Drawing.Size(400, 400);
			this.Name = "ImportItemsForm";
			this.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Install Contents";
			this.layoutHeader.ResumeLayout(false);
			this.layoutHeader.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
