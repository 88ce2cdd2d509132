/*
 * Builds the application's main window, which lists tray items on the left and shows the selected
 * item's details in three tabs on the right: general info, its files, and its custom-content
 * files. The constructor builds the whole control tree in code and sets the window's DataContext
 * to one TrayModelView. InitMenu then adds the commands, and InitBindings wires controls that it
 * finds again by ID to that view model and to the selected TrayItemModelView. Choosing a row in
 * the list sets the view model's SelectedItem, which becomes the detail panel's DataContext, and
 * the tab handlers fill the file tabs only when they are shown. Most menu actions turn off
 * focus-triggered reloading while their dialogs are open.
 */
using Eto;
using Eto.Drawing;
using Eto.Forms;
using Sims4TrayImporter.Forms;
using Sims4.UserData;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UIStyle;
using System.Collections.ObjectModel;
using System.Text;
using Sims4.GameInfos;

namespace Sims4TrayImporter
{
	public class MainForm : Form
	{
		/// <summary>
		/// Gates OnGotFocus reloading. It starts false so nothing reloads before OnShown turns it
		/// on. Dialog actions set it false while they run.
		/// </summary>
		bool _isFileMonitorEnabled = false;
		/// <summary>
		/// Time of the last focus check or first showing. OnGotFocus compares against it to
		/// throttle reloads.
		/// </summary>
		DateTime _lastActivateCheck;
		/// <summary>
		/// The single view model for the window. It is both the form's DataContext and the object
		/// that event handlers read and write directly.
		/// </summary>
		TrayModelView trayView;
		WebLoader webLoader;
		Image[] toolBarImages;

		public MainForm()
		{
			// Switches game-installation lookup to XML settings before any GameInstallation value
			// is read here, including IsInstalled in InitMenu.
			Sims4.GameInfos.GameInstallation.SetUseXmlSetting(true);
			// The game-folder dialog saves its settings there, so that folder is read first.
			GameInstallation.XmlSettings.SearchLocations.Insert(0, SeldaZa.Windows.Forms.ApplicationHelper.CommonAppDataPath);
			// Created before any control so the filter list below can take its FilterChoices as a
			// data store.
			trayView = new TrayModelView();

			// MainForm
			Title = Strings.AppName;
			// Starting client size. MinimumSize below stops the user from shrinking the window
			// until the fixed-width detail columns overlap.
			ClientSize = new Size(800, 600);
			MinimumSize = new Size(770, 560);

			// Base font for the derived fonts below: the larger bold title font and the smaller
			// language font.
			Font objDefaultFont = SystemFonts.Label();

			#region Style 
			// Styles are registered globally by name and run when a control's Style is set to that
			// name. The two grids below use "grid-hideHScroll" in this way.
			Eto.Style.Add<ListBox>("list-rowHeight", delegate (ListBox handler)
			{
				UIStyle.Styles.ListBoxStyles.SetItemHeight(handler, 56f);
			});

			Eto.Style.Add<GridView>("grid-hideHScroll", delegate (GridView handler)
			{
				UIStyle.Styles.GridViewStyles.SetHScrollBarVisible(handler, false);
			});

			Eto.Style.Add<Button>("btn-padding", delegate (Button handler)
			{
				UIStyle.Styles.ButtonStyles.SetPadding(handler, 10f, 5f, 10f, 5f);
			});
			#endregion

			DrawableCell dwcCustomControl = new DrawableCell();
			dwcCustomControl.Paint += new EventHandler<DrawableCellPaintEventArgs>(DrawableCell_Paint);

			// On WinForms the list starts with no data store and InitBindings skips its bindings,
			// so there it stays empty. Other platforms show the view model's filter choices.
			ListBox lboxFilter = new ListBox { ID = "filterChoices", DataStore = !Platform.IsWinForms ? trayView.FilterChoices : null };
			// Sizes the filter list to exactly four rows plus the border and padding on both
			// sides, so four choices show without scrolling.
			lboxFilter.Height = (int)UIStyle.Styles.ListBoxStyles.GetItemHeight(lboxFilter) * 4 + UIStyle.Styles.ListBoxStyles.GetBorderAndPadding() * 2;
			// Main item list. Each row is drawn by hand: a thumbnail cell, then DrawableCell_Paint
			// writes three text lines into the second cell. RowHeight 56 leaves room for those
			// lines.
			GridView lvContent2 = new GridView
			{
				ID = "lvContent2",
				BackgroundColor = Colors.White,
				ShowHeader = false,
				RowHeight = 56,
				GridLines = GridLines.None,
				AllowColumnReordering = false,
				AllowMultipleSelection = false,
				Style = "grid-hideHScroll",
				Columns =
				{
					new GridColumn
					{
						// Column 0 shows the item image from the row object. No binding is given
						// here, so the cell takes its value from the row item itself.
						DataCell = new CustomDrawCell(),
						HeaderText = "Image",
						AutoSize = false,
						Resizable = false,
						Editable = false,
						Sortable = false,
						Width = 80
					},
					new GridColumn
					{
						DataCell = dwcCustomControl,
						HeaderText = "Name",
						AutoSize = false,
						Resizable = false,
						Editable = false,
						Sortable = false,
						Width = 0
					}
				}
			};

			// Left pane, from top to bottom: search box, filter choices, and item list. Only the
			// list row scales, so extra height goes to it.
			TableLayout listLayout = new TableLayout
			{
				ID = "listLayout",
				Spacing = new Size(8, 5),
				Rows =
				{
					new TableRow(new TableCell(new SearchBox { ID = "filterText", PlaceholderText = Strings.Search })),
					new TableRow(new TableCell(lboxFilter)),
					new TableRow{ ScaleHeight = true, Cells={lvContent2}},
				}
			};
			// On Mac a right padding keeps the list clear of the splitter.
			if (EtoEnvironment.Platform.IsMac)
			{
				listLayout.Padding = new Padding(0, 0, 5, 0);
			}

			#region Data Source Panel
			// Title font is the label font enlarged by a third, using integer division: a 9-point
			// label gives 9 + 3 = 12, and a 10-point label gives 10 + 3 = 13.
			Font FontDataLabel = new Font(objDefaultFont.Family, objDefaultFont.Size + (int)objDefaultFont.Size / 3, FontStyle.Bold);
			// Title Name
			TableLayout titleSection = new TableLayout
			{
				Rows =
				{
					new TableRow
					{
						// Title takes the spare width. The item type label sits on the right,
						// aligned to the bottom, so it lines up with the title's baseline area.
						Cells =
						{
							new TableCell(new Label { ID="dataTitle", Text="$TITLE", Font=FontDataLabel, VerticalAlignment=VerticalAlignment.Center, Wrap=WrapMode.None }, true),
							new TableCell(new Label { ID="dataType", Text="$type", TextColor=Colors.Gray, VerticalAlignment=VerticalAlignment.Bottom, TextAlignment=TextAlignment.Right })
						}
					}
				}
			};

			// Detail panel for the selected item. Its second row starts empty. The tab layout is
			// added to it after the tabs are built, and InitBindings shows it only while an item
			// is selected.
			TableLayout trayItemView = new TableLayout
			{
				ID = "trayItemView",
				Spacing = new Size(5, 5),
				Rows =
				{
					titleSection,
					new TableRow { ScaleHeight = true }
				}
			};
			// Mac gets no vertical spacing between title and type.
			if (EtoEnvironment.Platform.IsMac)
			{
				titleSection.Spacing = new Size(5, 0);
			}

			// Type
			TableLayout typeSection = new TableLayout
			{
				Spacing = new Size(0, 5),
				Rows =
				{
					new TableRow
					{
						// A nested row inside the cells holds the description label and the ": "
						// separator together, so the value label follows them directly.
						Cells =
						{
							new TableRow
							{
								Cells =
								{
									new TableCell { Control = new Label { ID="dataTypeValueDesc", Text="Type", VerticalAlignment = VerticalAlignment.Center } },
									new TableCell { Control = new Label { Text=": "  } }
								}
							},
							new TableCell { Control = new Label { ID="dataTypeValue", Text="$type", VerticalAlignment = VerticalAlignment.Center  } },
						}
					},
				}
			};

			// Details
			TableLayout detailSection = new TableLayout
			{
				Spacing = new Size(6, 5),
				Rows =
				{
					new TableRow
					{
						// A three-row grid of icon and value pairs. The DataContextChanged handler
						// in InitBindings hides some pairs depending on the kind of info view.
						Cells =
						{
							new TableCell { Control = new PictureBox { ID="dataSizeDesc", Size = new Size(22, 22), Image = BitmapFromResource.Get("icons2_grid_gray.png", this.GetType()) } },
							new TableCell { Control = new Label { ID="dataSize", Text="$w + $d", VerticalAlignment = VerticalAlignment.Center}, ScaleWidth = true },
							new TableCell { Control = new PictureBox { ID="dataFloorsDesc", Size = new Size(22, 22), Image = BitmapFromResource.Get("floor1_gray.png", this.GetType()) } },
							new TableCell { Control = new Label { ID="dataFloors", Text="$floors", VerticalAlignment = VerticalAlignment.Center}, ScaleWidth = true },
						}
					},
					new TableRow
					{
						Cells =
						{
							new TableCell { Control = new PictureBox { ID="dataValueDesc", Size = new Size(22, 22), Image = BitmapFromResource.Get("icons2_simolean_gray.png", this.GetType()) } },
							new TableCell { Control = new Label { ID="dataValue", Text="$value", VerticalAlignment = VerticalAlignment.Center }, ScaleWidth = true },
							new TableCell { Control = new PictureBox { ID="dataSubValueDesc", Size = new Size(22, 22), Image = BitmapFromResource.Get("icons2_scie_gray.png", this.GetType()) } },
							new TableCell { Control = new Label { ID="dataSubValue", Text="$subvalue", VerticalAlignment = VerticalAlignment.Center}, ScaleWidth = true },
						}
					},
					new TableRow
					{
						Cells =
						{
							new TableCell { Control = new PictureBox { ID="dataBedsDesc", Size = new Size(22, 22), Image = BitmapFromResource.Get("icons2_oreiller_gray.png", this.GetType()) } },
							new TableCell { Control = new Label { ID="dataBeds", Text="$bedrooms", VerticalAlignment = VerticalAlignment.Center}, ScaleWidth = true },
							new TableCell { Control = new PictureBox { ID="dataBathesDesc", Size = new Size(22, 22), Image = BitmapFromResource.Get("icons2_toilet_gray.png", this.GetType()) } },
							new TableCell { Control = new Label { ID="dataBathes", Text="$bathrooms", VerticalAlignment = VerticalAlignment.Center}, ScaleWidth = true },
						}
					},
				}
			};

			// Fixed-width info column. Its trailing null row absorbs extra height, which keeps the
			// sections packed at the top.
			TableLayout dataPanel = new TableLayout
			{
				ID = "dataInfoPanel",
				Spacing = new Size(5, 5),
				Width = 200,
				Padding = new Padding(5, 0, 0, 0),
				Rows =
				{
					new TableRow
					{
						Cells =
						{
							new TableCell { Control = typeSection }
						}
					},
					new TableRow
					{
						Cells =
						{
							new TableCell { Control = detailSection, ScaleWidth = true }
						}
					},
					null,
				}
			};

			// Holds the game-pack icons, laid out by hand in content_SelectionChanged. Width 0
			// keeps it invisible until icons are placed.
			PixelLayout gamepackIcons = new PixelLayout
			{
				ID = "gamePacks",
				Width = 0,
				Height = 125
			};

			// Smaller font for the creator, modifier and date lines: one point below the label
			// font, or two on GTK.
			Font fontLanguageXP = new Font(objDefaultFont.Family, objDefaultFont.Size - (Platform.Instance.IsGtk ? 2 : 1), FontStyle.None);
			// The large picture takes the spare width. The thumbnail strip beside it stays hidden
			// until the bound IsThumbnailListVisible turns it on.
			TableLayout dataThumbView = new TableLayout
			{
				ID = "dataThumbView",
				Spacing = new Size(5, 5),
				Rows =
				{
					new TableRow
					{
						Cells =
						{
							new TableCell { ScaleWidth = true, Control = new PictureBox { ID="dataImage", Height = 300, BackgroundColor = Colors.Silver}},
							new GridView
							{
								ID = "dataImageList",
								Width = Platform.IsMac ? 102 : 120,
								Height = 300,
								BackgroundColor = Colors.White,
								ShowHeader = false,
								RowHeight = 68,
								GridLines = GridLines.None,
								AllowColumnReordering = false,
								AllowMultipleSelection = false,
								Visible = false,
								Style = "grid-hideHScroll",
								Columns =
								{
									new GridColumn
									{
										// Thumbnail rows bind SmallImage. The large picture
										// instead takes the item's full Image in the selection
										// handler.
										DataCell = new CustomDrawCell { Binding = Binding.Property<TrayItemModelView.ThumbnailItem, Image>(r => r.SmallImage) },
										HeaderText = "Image",
										AutoSize = false,
										Resizable = false,
										Editable = false,
										Sortable = false,
										Width = 98
									}
								}
							}
						}
					}
				}
			};

			// Horizontal rule: the null rows above and below centre a one-pixel dark panel
			// vertically in its row.
			TableLayout separatorLayout = new TableLayout
			{
				Spacing = new Size(0, 0),
				Rows =
				{
					new TableRow
					{
						Cells =
						{
							 new Label(),
							 new TableLayout
							 {
								Rows =
								{
									null,
									new Panel { Height = 1, BackgroundColor = Colors.DarkGray },
									null,
								}
							 },
						},
					},
				}
			};

			// Bottom section of the General tab: description and author lines on the left, then
			// the info column, then the game-pack icons on the right.
			TableLayout dataFiles = new TableLayout
			{
				Spacing = new Size(5, 5),
				Rows =
				{
					new TableRow
					{
						Cells =
						{
							new TableCell
							{
								// Left cell takes all spare width, so the info column and icons
								// keep their own widths.
								ScaleWidth = true, Control = new TableLayout
								{
									Rows =
									{
										new TableLayout
										{
											// Read-only description area placed under its caption.
											Spacing = new Size(5, 5),
											Rows =
											{
												new TableRow
												{
													Cells =
													{
														new Label { Text = Strings.Description },
													}
												},
												new TableRow
												{
													Cells =
													{
														new TableCell { Control = new TextArea { ID="dataDesc", Text = "{$Description}", ReadOnly = true, SpellCheck = false } },
													}
												}
											}
										},
										new TableLayout
										{
											Spacing = new Size(5, 5),
											Padding = new Padding(0, 5, 0, 0),
											Rows =
											{
												new TableRow
												{
													// The creator and modifier groups share one row.
													// Both cells scale, so each gets half of the spare
													// width.
													Cells =
													{
														new TableLayout()
														{
															// Creator line. Word wrap lets long names wrap
															// inside its half.
															Spacing = new Size(5, 0),
															Rows =
															{
																new TableRow
																{
																	// Modifier group. Its visibility is bound to
																	// IsEditedByModifier, so it only shows for items
																	// edited by someone other than the creator.
																	Cells =
																	{
																		new TableCell(new TableRow
																		{
																			Cells =
																			{
																				new Label { Text = Strings.CreatedBy, Font =  fontLanguageXP },
																				new Label { Text = ": ", Font =  fontLanguageXP },
																				new TableCell(new Label { ID="dataCreator", Text = "{$CreatorName}", TextColor = Color.FromRgb(0x66cc), Font =  fontLanguageXP, Wrap = WrapMode.Word }, false) { ScaleWidth = true },
																			}
																		}, false) { ScaleWidth = true },
																		new TableCell(new TableLayout
																		{
																			ID="dataModifierGroup",
																			Rows =
																			{
																				new TableRow
																				{
																					// Same caption, separator and value pattern as the
																					// creator line.
																					Cells =
																					{
																						new Label { Text = Strings.ModifiedBy, Font =  fontLanguageXP },
																						new Label { Text = ": ", Font =  fontLanguageXP },
																						new TableCell(new Label { ID="dataModifier", Text = "{$ModifierName}", TextColor = Color.FromRgb(0x66cc), Font =  fontLanguageXP, Wrap = WrapMode.Word }, false) { ScaleWidth = true },
																					}
																				}
																			}
																		}, false) { ScaleWidth = true },
																	}
																}
															}
														},
													}
												},
												new TableRow
												{
													Cells =
													{
														new TableLayout
														{
															// Last-modified line. Character wrap breaks the date
															// anywhere if the column is narrow.
															Rows =
															{
																new TableRow
																{
																	Cells =
																	{
																		new Label { Text = Strings.LastModified, Font =  fontLanguageXP },
																		new Label { Text = ": ", Font =  fontLanguageXP },
																		new TableCell(new Label { ID="dataDate", Text = "{$LastModified}", TextColor = Color.FromRgb(0x66cc), Font =  fontLanguageXP, Wrap = WrapMode.Character }, false) { ScaleWidth = true },
																	}
																}
															}
														},
													}
												},
											}
										}
									}
								}
							},
							dataPanel,
							new TableCell { Control = gamepackIcons, ScaleWidth = false },
						}
					}
				}
			};

			// General tab body: the thumbnail area scales with the window, and the rule and the
			// details keep their natural height.
			TableLayout generalLayout = new TableLayout
			{
				Padding = new Padding(10),
				Spacing = new Size(5, 5),
				Rows =
				{
					new TableRow { Cells = { dataThumbView }, ScaleHeight = true },
					new TableRow { Cells = { separatorLayout } },
					new TableRow { Cells = { dataFiles } },
				}
			};

			// Tab order matters. Index 0 is General, 1 is Files and 2 is CC files, and
			// tabControl_SelectedIndexChanged and content_SelectionChanged switch on these
			// numbers.
			TabControl tabControl = new TabControl
			{
				ID = "tabControl",
				Pages =
				{
					new TabPage { Content = new Scrollable { Content = generalLayout, Border = BorderType.None }, Text = Strings.General },
					new TabPage { ID = "dataFilesView", Text = Strings.Files, Content =
						new TableLayout
						{
							Spacing = new Size(0, 5),
							Rows =
							{
								new TableLayout
								{
									// Message with a link. LinkBrowse_Click opens the item's tray
									// folder for this tab.
									Rows =
									{
										new TableRow
										{
											// The link's ID "linkBrowseTray" is what
											// LinkBrowse_Click uses to tell it from the mods link.
											Cells =
											{
												new Label { Text = Strings.FileView_Message },
												new LinkButton { ID="linkBrowseTray", Text = Strings.OpenFolder }
											}
										}
									}
								},
								new GridView
								{
									ID = "dataFileList",
									BackgroundColor = Colors.White,
									RowHeight = 21,
									GridLines = GridLines.None,
									AllowColumnReordering = false,
									AllowMultipleSelection = true,
									Height = 200,
									Columns =
									{
										new GridColumn
										{
											// Each column binds one string property of FileItem.
											// dataFileList_CellFormatting colours column 0 red for
											// broken files.
											DataCell = new TextBoxCell { Binding = Binding.Property<TrayItemModelView.FileItem, string>(r => r.Name) },
											HeaderText = Strings.Filename,
											Editable = false,
											Sortable = false,
											Width = 200
										},
										new GridColumn
										{
											DataCell = new TextBoxCell { Binding = Binding.Property<TrayItemModelView.FileItem, string>(r => r.LastModified) },
											HeaderText = Strings.LastModified,
											Editable = false,
											Sortable = false,
											Width = 130
										},
										new GridColumn
										{
											DataCell = new TextBoxCell { Binding = Binding.Property<TrayItemModelView.FileItem, string>(r => r.Type) },
											HeaderText = Strings.Type,
											Editable = false,
											Sortable = false,
											Width = 80
										},
										new GridColumn
										{
											DataCell = new TextBoxCell { Binding = Binding.Property<TrayItemModelView.FileItem, string>(r => r.FileSize) },
											HeaderText = Strings.Size,
											Editable = false,
											Sortable = false,
											Width = 60
										},
									}
								},
								new TableRow { ScaleHeight = true }
							}
						}
					},
					new TabPage { ID = "dataCCFilesView", Text = Strings.CCFiles, Content =
						new TableLayout
						{
							Spacing = new Size(0, 5),
							Rows =
							{
								new TableLayout
								{
									// Same layout as the Files tab, with a CC message and a
									// mods-folder link.
									Rows =
									{
										new TableRow
										{
											// Word wrap lets the longer CC message wrap next to
											// the link.
											Cells =
											{
												new Label { Text = Strings.FileCCView_Message, Wrap = WrapMode.Word },
												new LinkButton { ID="linkBrowseMods", Text = Strings.OpenModsFolder }
											}
										}
									}
								},
								new TableRow
								{
									Cells =
									{
										new GridView
										{
											// Multiple selection is allowed.
											// DataFileList_SelectedItemsChanged copies the
											// selection into each item's IsSelected flag.
											ID = "dataCCFileList",
											BackgroundColor = Colors.White,
											RowHeight = 21,
											GridLines = GridLines.None,
											AllowColumnReordering = false,
											AllowMultipleSelection = true,
											Height = 200,
											Columns =
											{
												new GridColumn
												{
													// Columns bind CCFileItem's name, type, display
													// folder and instance strings.
													DataCell = new TextBoxCell { Binding = Binding.Property<TrayItemModelView.CCFileItem, string>(r => r.Name) },
													HeaderText = Strings.Filename,
													Editable = false,
													Sortable = false,
													Width = 200
												},
												new GridColumn
												{
													DataCell = new TextBoxCell { Binding = Binding.Property<TrayItemModelView.CCFileItem, string>(r => r.Type) },
													HeaderText = Strings.Type,
													Editable = false,
													Sortable = false,
													Width = 95
												},
												new GridColumn
												{
													DataCell = new TextBoxCell { Binding = Binding.Property<TrayItemModelView.CCFileItem, string>(r => r.DisplayDirectoryName) },
													HeaderText = Strings.Location,
													Editable = false,
													Sortable = false,
													Width = 80
												},
												new GridColumn
												{
													DataCell = new TextBoxCell { Binding = Binding.Property<TrayItemModelView.CCFileItem, string>(r => r.Instance) },
													HeaderText = Strings.Instance,
													Editable = false,
													Sortable = false,
													Width = 125
												},
											}
										},
									},
									ScaleHeight = true
								},
								new TableRow
								{
									Cells =
									{
										new TableLayout
										{
											// Fixed-height preview strip under the CC list.
											// DataCCFileList_SelectionChanged fills its image,
											// name and description.
											Height = 120,
											Rows =
											{
												new TableRow
												{
													// The preview image is 96 pixels square, and the
													// text column takes the remaining width.
													Cells =
													{
														new PictureBox { ID="ccItemPreviewImage", Width = 96, Height = 96 },
														new TableCell(new TableLayout()
														{
															Padding = new Padding(8, 0, 0, 0),
															Rows =
															{
																new Label { ID="ccItemPreviewName", Text = "--" },
																new Label { ID="ccItemPreviewDesc", Text = "--" },
															}
														}, false) { ScaleWidth = true },
													}
												}
											}
										}
									}
								},
							}
						}
					},
				}
			};

			// Wraps the tab control so it can fill the empty scaling second row of trayItemView.
			TableLayout tabLayout = new TableLayout
			{
				Spacing = new Size(5, 5),
				Rows =
				{
					new TableRow { Cells = { tabControl }, ScaleHeight = true }
				}
			};
			// Fills the placeholder row of the detail panel now that the tabs exist. The true flag
			// makes the cell scale horizontally.
			trayItemView.Rows[1].Cells.Add(new TableCell(tabLayout, true));
			// Lets a tab's data context be filled only when the user switches to that tab.
			tabControl.SelectedIndexChanged += new EventHandler<EventArgs>(tabControl_SelectedIndexChanged);
			#endregion

			// Left pane starts 225 pixels wide and stays fixed while the window resizes. The right
			// pane takes the change.
			Splitter splitterPanel = new Splitter
			{
				Position = 225,
				Panel1 = listLayout,
				FixedPanel = SplitterFixedPanel.Panel1,
				Panel2 = trayItemView
			};
			// Outside Mac, resizing the left pane clamps the splitter and re-stretches the list's
			// last column.
			if (!Platform.IsMac)
			{
				// Clamps the left pane to 100..350 pixels. For example, a drag to 80 snaps back to
				// 100, and a drag to 400 snaps to 350.
				listLayout.SizeChanged += (s, e) => {
					// A width of -1 means the splitter has not been laid out yet, so there is
					// nothing to clamp.
					if (splitterPanel.Width == -1)
					{
						return;
					}
					int panelWidth = splitterPanel.Panel1.Width;
					// Only out-of-range widths move the splitter, so normal drags inside the range
					// don't trigger another position change.
					if ((panelWidth < 100) || (panelWidth > 350))
					{

						panelWidth = Math.Max(100, Math.Min(panelWidth, 350));
						splitterPanel.Position = panelWidth;
					}
					// The name column is the last column, and it must be refitted whenever the
					// pane width changes.
					GridViewStretchLastColumn(lvContent2);
				};
			}

			// Status row: drop hint on the left, item count in the middle, and a hidden download
			// notice on the right, with scaling spacers between them.
			TableRow inforRow = new TableRow
			{
				ScaleHeight = false,
				Cells =
				{
					new Label { Text = Strings.DropFilesHere, TextAlignment = TextAlignment.Center, VerticalAlignment = VerticalAlignment.Center, Enabled = false },
					new TableCell { ScaleWidth = true },
					new TableCell { Control = new TableLayout {
						Enabled = false,
						Rows =
						{
							new TableRow
							{
								// Count label bound to ItemCount and followed by the "items found"
								// text.
								Cells =
								{
									new Label { ID = "trayItemCount", Text = "{$count}", TextAlignment = TextAlignment.Right, VerticalAlignment = VerticalAlignment.Center},
									new Label { Text= Strings.ItemsFound, TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center}
								}
							}
						}
					} },
					new TableCell { ScaleWidth = true },
					new TableCell
					{
						Control = new TableLayout
						{
							BackgroundColor = Color.FromRgb(0xD5D6D9),
							Visible = false,
							Spacing = new Size(Platform.Instance.IsWinForms ? 0 : 4, 3),
							Rows =
							{
								new TableRow
								{
									// Notice content: icon, message and "click here" link. The
									// table holding them starts hidden.
									Cells =
									{
										new ImageView { Width = 16, Height = 16, Image = BitmapFromResource.Get("download.png", this.GetType()) },
										new Label { Text="{$Message}", Enabled = false, VerticalAlignment = VerticalAlignment.Center },
										new LinkButton { Text = Strings.ClickHere }
									}
								}
							}
						}
					},
				}
			};

			// Holds the status row under the splitter.
			TableLayout summaryView = new TableLayout
			{
				Spacing = new Size(5, 5),
				Rows =
				{
					inforRow
				}
			};

			// Outer padding. Only the splitter row scales vertically, so the status row keeps its
			// natural height.
			Panel topPanel = new Panel { Padding = new Padding(10) };
			topPanel.Content = new TableLayout
			{
				Spacing = new Size(10, 10),
				Rows =
				{
					new TableRow { Cells = { splitterPanel }, ScaleHeight = true },
					new TableRow { Cells = { summaryView }, ScaleHeight = false },
				}
			};

			// add content to the form
			this.Content = topPanel;

			// Files dropped on the window are imported as the Import command's chosen files are.
			AllowDrop = true;
			// Accepts a drag as a copy only when it carries URIs. Otherwise the drop is refused.
			DragOver += (s, e) => e.Effects = e.Data.ContainsUris ? DragEffects.Copy : DragEffects.None;
			// Non-file URIs are dropped, and the rest are turned into local paths.
			DragDrop += (s, e) => OpenFiles(e.Data.Uris.Where(u => u.IsFile).Select(u => u.LocalPath).ToArray());

			// Must be set before InitBindings, whose BindDataContext calls resolve against this
			// inherited context.
			DataContext = trayView;
			InitMenu();
			InitBindings();
		}

		/// <summary>
		/// Creates the commands, menu bar and toolbar. Import, export and replace-image have IDs so
		/// handlers elsewhere can find their tool items.
		/// </summary>
		void InitMenu()
		{
			// create a few commands that can be used for the menu and toolbar
			Command quitCommand = new Command
			{
				MenuText = Strings.Command_Quit,
				Shortcut = Application.Instance.CommonModifier | Keys.Q
			};
			// Quit ends the whole application, not just this window.
			quitCommand.Executed += delegate
			{
				Application.Instance.Quit();
			};

			// One handler is shared by the About menu item and the About toolbar button.
			EventHandler<EventArgs> aboutExecute = delegate (object sender, EventArgs e) { AboutExecute(); };
			Command aboutCommand = new Command { MenuText = Strings.Command_About, Shortcut = Keys.F1 };
			aboutCommand.Executed += aboutExecute;

			// Each command forwards to its Execute method below, which turns the focus-reload flag
			// off and on around its dialog.
			EventHandler<EventArgs> importExecute = delegate (object sender, EventArgs e) { ImportExecute(); };
			EventHandler<EventArgs> exportExecute = delegate (object sender, EventArgs e) { ExportExecute(); };
			EventHandler<EventArgs> replaceExecute = delegate (object sender, EventArgs e) { ReplaceImageExecute(); };
			// Ctrl/Cmd+O imports and Ctrl/Cmd+S exports, using the platform's common modifier.
			Command importCommand = new Command(importExecute) { ID = "importCommand", MenuText = Strings.Command_Import, ToolBarText = Strings.Command_Import, Shortcut = Application.Instance.CommonModifier | Keys.O };
			Command exportCommand = new Command(exportExecute) { ID = "exportCommand", MenuText = Strings.Command_Export, ToolBarText = Strings.Command_Export, Shortcut = Application.Instance.CommonModifier | Keys.S };
			Command replaceImageCommand = new Command(replaceExecute) { ID = "replaceImageCommand", MenuText = Strings.ReplaceImage, ToolBarText = Strings.ReplaceImage };

			// These two are plain menu items with no command, so they have no toolbar counterpart.
			EventHandler<EventArgs> selectExecute = delegate (object sender, EventArgs e) { SelectGameFolderExecute(); };
			ButtonMenuItem selectGameMenu = new ButtonMenuItem { Text = Strings.SelectGameFolder };
			selectGameMenu.Click += selectExecute;

			EventHandler<EventArgs> debugExecute = delegate (object sender, EventArgs e) { DebugGameFolderExecute(); };
			ButtonMenuItem debugMenu = new ButtonMenuItem { Text = Strings.Debug };
			debugMenu.Click += debugExecute;

			// ApplicationItems is the application menu on Mac and the file menu elsewhere.
			this.Menu = new MenuBar
			{
				ApplicationItems =
				{
					new ButtonMenuItem(importCommand),
					new ButtonMenuItem(exportCommand),
					new SeparatorMenuItem(),
					new ButtonMenuItem(replaceImageCommand),
					new SeparatorMenuItem(),
					selectGameMenu,
					debugMenu,
					new ButtonMenuItem { Text = Strings.Command_Preferences }
				},
				// application (OS X) or file menu (others)
				QuitItem = quitCommand,
				AboutItem = aboutCommand
			};
			// Windows gets an explicit File caption for the application menu.
			if (Eto.EtoEnvironment.Platform.IsWindows)
			{
				this.Menu.ApplicationMenu.Text = Strings.Command_File;
			}
			this.Menu.HelpMenu.Text = Strings.Command_HelpShort;
			// View and Options menus are placeholders with disabled entries.
			this.Menu.Items.Add(new ButtonMenuItem
			{
				Text = Strings.Command_View,
				Items =
				{
					new ButtonMenuItem { Text=Strings.WhatsNew, Enabled=false }
				}
			});
			this.Menu.Items.Add(new ButtonMenuItem { Text = Strings.Command_Options, Enabled = false });

			// Toolbar images are kept in a field.
			Image appIcon = BitmapFromResource.Get("Sims4ImporterIcon.png", this.GetType());
			Image importIcon = BitmapFromResource.Get("icon_download_mac.png", this.GetType());
			Image exportIcon = BitmapFromResource.Get("icon_upload_mac.png", this.GetType());
			this.toolBarImages = new Image[] { appIcon, importIcon, exportIcon };

			// Spaces pad the About text so the button is wider under the underneath text
			// alignment.
			ButtonToolItem aboutToolBarItem = new ButtonToolItem { Text = " "+Strings.Command_About+" ", Image = appIcon };
			aboutToolBarItem.Click += aboutExecute;

			// create toolbar			
			this.ToolBar = new ToolBar
			{ 
				Items =
				{
					new ButtonToolItem(importCommand) { Image=BitmapFromResource.Get("icon_download_mac.png", this.GetType())},
					new ButtonToolItem(exportCommand) { Image=BitmapFromResource.Get("icon_upload_mac.png", this.GetType()) },
					new SeparatorToolItem { Type=SeparatorToolItemType.Divider },
					new ButtonToolItem(replaceImageCommand),
					new SeparatorToolItem { Type=SeparatorToolItemType.Divider },
					new SeparatorToolItem { Type=SeparatorToolItemType.FlexibleSpace },
					aboutToolBarItem
				}
			,
				TextAlign = ToolBarTextAlign.Underneath
			};

			// Import needs a detected game installation. SelectGameFolderExecute updates the
			// installation but does not re-enable this command.
			bool isGameInstalled = GameInstallation.IsInstalled;
			importCommand.Enabled = isGameInstalled;
			// Export stays disabled until the list selection handler in InitBindings enables it.
			exportCommand.Enabled = false;
		}

		/// <summary>
		/// Connects controls found by ID to the view model and to the selected item, and hooks the
		/// selection, formatting and click events. It relies on the constructor having built every
		/// control with the IDs it looks up.
		/// </summary>
		void InitBindings()
		{
			SearchBox txtFilter = FindChild<SearchBox>("filterText");
			// Placeholder follows FilterTextPlaceHolder one way, falling back to Strings.Search.
			txtFilter.BindDataContext<string>("PlaceHolder", "FilterTextPlaceHolder", DualBindingMode.OneWay, Strings.Search, Strings.Search);
			// Two-way, so typing updates FilterText and a change from the model updates the box.
			txtFilter.TextBinding.BindDataContext<TrayModelView>(m => m.FilterText, DualBindingMode.TwoWay);
			txtFilter.BindDataContext(c => c.Enabled, (TrayModelView m) => m.IsFilterEnabled, DualBindingMode.TwoWay, false, false);

			ListBox filterChoices = FindChild<ListBox>("filterChoices");
			if (!Platform.IsWinForms)
			{
				// Binds the selected index two-way to FilterChoiceIndex, with -1 for no selection.
				filterChoices.SelectedIndexBinding.BindDataContext(new PropertyBinding<int>("FilterChoiceIndex", true), DualBindingMode.TwoWay, -1, -1);
				filterChoices.BindDataContext(c => c.Enabled, (TrayModelView m) => m.IsFilterEnabled, DualBindingMode.TwoWay, false, false);
				// Filter choices come from the model. An empty collection stands in when the
				// context is missing.
				filterChoices.BindDataContext(c => c.DataStore, (TrayModelView m) => m.FilterChoices, DualBindingMode.TwoWay, new ObservableCollection<String>(), new ObservableCollection<String>());
			}

			GridView lvContent2 = FindChild<GridView>("lvContent2");
			// The list shows DisplayedItems, which is the filtered set rather than every item.
			lvContent2.BindDataContext(c => c.DataStore, (TrayModelView m) => m.DisplayedItems, DualBindingMode.OneWay, new ObservableCollection<TrayItemModelView>(), new ObservableCollection<TrayItemModelView>());
			// Copies the list selection into the view model, enables export while an index is
			// selected, and shows the detail panel only when an item is selected.
			lvContent2.SelectionChanged += (s, e) =>
			{
				trayView.SelectedItem = lvContent2.SelectedItem as TrayItemModelView;

				// Finds the export tool item by ID. If none matches, the enable step is skipped.
				ToolItem setExportState = ToolBar.Items.FirstOrDefault(k => k.ID == "exportCommand");
				if (setExportState != null)
				{
					(setExportState.Command as Command).Enabled = (trayView.SelectedIndex != -1);
				}

				// Selecting nothing hides the whole detail panel.
				FindChild<TableLayout>("trayItemView").Visible = trayView.SelectedItem != null;
			};
			lvContent2.BindDataContext(c => c.Enabled, (TrayModelView m) => m.IsFilterEnabled, DualBindingMode.TwoWay, false, false);

			// Outside Mac, resizing the list also refits its name column.
			if (!Platform.IsMac)
			{
				lvContent2.SizeChanged += (s, e) =>
				{
					GridViewStretchLastColumn(s as GridView);
				};
				// Changing the filter changes the row count and therefore whether a scrollbar
				// appears, so the name column is refitted.
				filterChoices.SelectedValueChanged += (s, e) =>
				{
					GridViewStretchLastColumn(lvContent2);
				};
			}
			else
			{
				// On Mac only filter changes refit the column, because size changes are not hooked
				// there.
				filterChoices.SelectedValueChanged += (s, e) =>
				{
					GridViewStretchLastColumn(lvContent2);
				};
			}

			TableLayout trayItemView = FindChild<TableLayout>("trayItemView");
			// The detail panel's context follows SelectedItem, and each change runs the
			// DataContextChanged handler below.
			trayItemView.Bind<TrayItemModelView>("DataContext", trayView, nameof(TrayModelView.SelectedItem), DualBindingMode.OneWay);

			// Item count shows "0" when there is no value.
			FindChild<Label>("trayItemCount").TextBinding.BindDataContext(new PropertyBinding<string>("ItemCount", true), DualBindingMode.OneWay, "0", "0");

			// populate general table binding
			trayItemView.FindChild<Label>("dataTitle").TextBinding.BindDataContext(new PropertyBinding<string>("Name", true), DualBindingMode.OneWay, Strings.Library, "");
			trayItemView.FindChild<Label>("dataType").TextBinding.BindDataContext("Type", DualBindingMode.TwoWay);
			trayItemView.FindChild<TextArea>("dataDesc").TextBinding.BindDataContext(new PropertyBinding<string>("Description", true), DualBindingMode.OneWay, "", "");
			trayItemView.FindChild<Label>("dataCreator").TextBinding.BindDataContext("CreatorName", DualBindingMode.TwoWay);
			trayItemView.FindChild<Label>("dataModifier").TextBinding.BindDataContext("ModifierName", DualBindingMode.TwoWay);
			trayItemView.FindChild<TableLayout>("dataModifierGroup").BindDataContext<bool>("Visible", "IsEditedByModifier", DualBindingMode.TwoWay, false, false);
			trayItemView.FindChild<Label>("dataDate").TextBinding.BindDataContext("LastModifiedText", DualBindingMode.TwoWay);

			trayItemView.FindChild<Label>("dataTypeValue").TextBinding.BindDataContext("TypeValue", DualBindingMode.TwoWay);

			Label dataSize = trayItemView.FindChild<Label>("dataSize");
			dataSize.TextBinding.BindDataContext("DisplaySize", DualBindingMode.TwoWay);
			Label dataFloors = trayItemView.FindChild<Label>("dataFloors");
			dataFloors.TextBinding.BindDataContext("FloorCount", DualBindingMode.TwoWay);

			trayItemView.FindChild<Label>("dataValue").TextBinding.BindDataContext("DisplayValue", DualBindingMode.TwoWay);
			trayItemView.FindChild<Label>("dataSubValue").TextBinding.BindDataContext("DisplaySubValue", DualBindingMode.TwoWay);
			Label dataBeds = trayItemView.FindChild<Label>("dataBeds");
			dataBeds.TextBinding.BindDataContext("BedroomCount", DualBindingMode.TwoWay);
			Label dataBathes = trayItemView.FindChild<Label>("dataBathes");
			dataBathes.TextBinding.BindDataContext("BathroomCount", DualBindingMode.TwoWay);

			// The type caption falls back to "Type".
			trayItemView.FindChild<Label>("dataTypeValueDesc").TextBinding.BindDataContext(new PropertyBinding<string>("TypeValueDescription", true), DualBindingMode.OneWay, "Type");

			PictureBox dataSizeDesc = trayItemView.FindChild<PictureBox>("dataSizeDesc");
			PictureBox dataFloorsDesc = trayItemView.FindChild<PictureBox>("dataFloorsDesc");
			PictureBox dataValueDesc = trayItemView.FindChild<PictureBox>("dataValueDesc");
			PictureBox dataSubValueDesc = trayItemView.FindChild<PictureBox>("dataSubValueDesc");
			PictureBox dataBedsDesc = trayItemView.FindChild<PictureBox>("dataBedsDesc");
			PictureBox dataBathesDesc = trayItemView.FindChild<PictureBox>("dataBathesDesc");
			// Tooltips for the info icons are bound everywhere except Mac.
			if (!Platform.IsMac)
			{
				dataSizeDesc.BindDataContext<string>("ToolTip", "SizeDescription", DualBindingMode.OneWay, null, null);
				dataFloorsDesc.BindDataContext<string>("ToolTip", "FloorCountDescription", DualBindingMode.OneWay, null, null);
				dataValueDesc.BindDataContext<string>("ToolTip", "ValueDescription", DualBindingMode.OneWay, null, null);
				dataSubValueDesc.BindDataContext<string>("ToolTip", "SubValueDescription", DualBindingMode.OneWay, null, null);
				dataBedsDesc.BindDataContext<string>("ToolTip", "BedroomCountDescription", DualBindingMode.OneWay, null, null);
				dataBathesDesc.BindDataContext<string>("ToolTip", "BathroomCountDescription", DualBindingMode.OneWay, null, null);
			}

			TableLayout dataThumbView = FindChild<TableLayout>("dataThumbView");
			TabPage dataFilesView = FindChild<TabPage>("dataFilesView");
			TabPage dataCCFilesView = FindChild<TabPage>("dataCCFilesView");
			TableLayout dataInfoPanel = FindChild<TableLayout>("dataInfoPanel");
			// Runs when the selected item changes. It points the thumbnail area at the new item's
			// thumbnails, clears both file tabs, and picks which info rows show for the new info
			// view type. Layout is suspended so the many visibility changes cause one relayout.
			trayItemView.DataContextChanged += (s, e) =>
			{
				trayItemView.SuspendLayout();
				if (trayItemView.DataContext is TrayItemModelView)
				{
					dataThumbView.DataContext = (trayItemView.DataContext as TrayItemModelView).ThumbnailCollection;
					// Clearing the file tabs forces the tab handlers to load the new item's files
					// the next time those tabs are shown.
					dataFilesView.DataContext = null;
					dataCCFilesView.DataContext = null;

					dataInfoPanel.DataContext = (trayItemView.DataContext as TrayItemModelView).InfoView;
					// If the item has no info view, the panel keeps its previous visibility.
					if (dataInfoPanel.DataContext != null)
					{
						// One info view type shows only the value and sub-value rows.
						if (dataInfoPanel.DataContext is TrayItemHHInfoView)
						{
							dataSizeDesc.Visible = false;
							dataSize.Visible = false;
							dataFloorsDesc.Visible = false;
							dataFloors.Visible = false;
							dataBedsDesc.Visible = false;
							dataBeds.Visible = false;
							dataBathesDesc.Visible = false;
							dataBathes.Visible = false;

							dataInfoPanel.Visible = true;
						}
						else if (dataInfoPanel.DataContext is TrayItemBPInfoView)
						{
							dataSizeDesc.Visible = true;
							dataSize.Visible = true;
							dataFloorsDesc.Visible = true;
							dataFloors.Visible = true;
							dataBedsDesc.Visible = true;
							dataBeds.Visible = true;
							dataBathesDesc.Visible = true;
							dataBathes.Visible = true;

							dataInfoPanel.Visible = true;
						}
						else if (dataInfoPanel.DataContext is TrayItemROInfoView)
						{
							dataSizeDesc.Visible = true;
							dataSize.Visible = true;
							dataFloorsDesc.Visible = false;
							dataFloors.Visible = false;
							dataBedsDesc.Visible = false;
							dataBeds.Visible = false;
							dataBathesDesc.Visible = false;
							dataBathes.Visible = false;

							dataInfoPanel.Visible = true;
						}
						else if (dataInfoPanel.DataContext is TrayItemAllInfoView)
						{
							dataInfoPanel.Visible = false;
						}
						else
						{
							dataInfoPanel.Visible = false;
						}
					}
				}
				trayItemView.ResumeLayout();

			};
			GridView dataImageList = FindChild<GridView>("dataImageList");
			// The thumbnail strip's rows and visibility come from the ThumbnailView set as
			// dataThumbView's context.
			dataImageList.BindDataContext(c => c.DataStore, (TrayItemModelView.ThumbnailView m) => m.ThumbnailList, DualBindingMode.OneWay, null, null);
			dataImageList.BindDataContext(c => c.Visible, (TrayItemModelView.ThumbnailView m) => m.IsThumbnailListVisible, DualBindingMode.TwoWay, false, false);
			PictureBox dataImage = FindChild<PictureBox>("dataImage");
			// Shows the selected thumbnail's full image. If the selection is cleared, it selects
			// the current thumbnail again instead, so the strip never stays empty while it has
			// data.
			dataImageList.SelectionChanged += (s, e) =>
			{
				// The check is false while the store is null. The picture is then cleared.
				if (dataImageList.DataStore is ObservableCollection<TrayItemModelView.ThumbnailItem>)
				{
					TrayItemModelView.ThumbnailItem viewSource = dataImageList.SelectedItem as TrayItemModelView.ThumbnailItem;
					if (viewSource != null)
					{
						dataImage.Image = viewSource.Image;
						return;
					}
					// This reads trayItemView's context, which holds a TrayItemModelView. The
					// re-select step applies only if that object is a ThumbnailView.
					TrayItemModelView.ThumbnailView itemView = trayItemView.DataContext as TrayItemModelView.ThumbnailView;
					if (itemView != null)
					{
						dataImageList.SelectRow(itemView.CurrentThumbnailIndex);
						return;
					}
				}
				dataImage.Image = null;
			};
			// When the strip gets a new ThumbnailView, this selects its current thumbnail and
			// shows that image. With no view, the picture is cleared.
			dataImageList.DataContextChanged += (s, e) =>
			{
				TrayItemModelView.ThumbnailView itemView = dataThumbView.DataContext as TrayItemModelView.ThumbnailView;
				if (itemView != null)
				{
					dataImageList.SelectRow(itemView.CurrentThumbnailIndex);
					dataImage.Image = itemView.CurrentThumbnail.Image;
					return;
				}
				dataImage.Image = null;
			};

			if (!Platform.IsMac)
			{
				// Refits the single thumbnail column when the strip resizes, outside Mac.
				dataImageList.SizeChanged += (s, e) =>
				{
					GridViewStretchLastColumn(s as GridView);
				};
			}

			// Row changes in the main list also refresh whichever tab is open, through
			// content_SelectionChanged.
			lvContent2.SelectedRowsChanged += new EventHandler<EventArgs>(content_SelectionChanged);

			GridView dataFileList = FindChild<GridView>("dataFileList");
			// Each file grid binds to the FileList of the view set on its tab page.
			dataFileList.BindDataContext(c => c.DataStore, (TrayItemModelView.FilesView m) => m.FileList, DualBindingMode.OneWay, null, null);

			GridView dataCCFileList = FindChild<GridView>("dataCCFileList");
			dataCCFileList.BindDataContext(c => c.DataStore, (TrayItemModelView.CCFilesView m) => m.FileList, DualBindingMode.OneWay, null, null);
			// Both grids share one handler, which tells them apart by ID.
			dataFileList.SelectedItemsChanged += new EventHandler<EventArgs>(DataFileList_SelectedItemsChanged);
			dataCCFileList.SelectedItemsChanged += new EventHandler<EventArgs>(DataFileList_SelectedItemsChanged);
			dataCCFileList.SelectionChanged += new EventHandler<EventArgs>(DataCCFileList_SelectionChanged);
			dataFileList.CellDoubleClick += DataFileList_CellDoubleClick;
			dataCCFileList.CellDoubleClick += DataCCFileList_CellDoubleClick;

			// Double-click moves to the next stretch mode. None counts as Fill first, then the
			// next value is masked with 3, so the cycle stays within enum values 0..3.
			dataImage.MouseDoubleClick += (s, e) =>
			{
				dataImage.StretchMode = (PictureBoxStretchMode)(((int)(dataImage.StretchMode == PictureBoxStretchMode.None ? PictureBoxStretchMode.Fill : dataImage.StretchMode) + 1) & 3);
			};

			// Binds a button with ID "btnExport" only if one is found and visible.
			Button export = FindChild<Button>("btnExport");
			if (export != null && export.Visible)
			{
				export.BindDataContext<bool>("Enabled", "CanExport", DualBindingMode.OneWay, false, false);
				export.Click += delegate (object sender, EventArgs e) { ExportExecute(); };
			}

			dataFileList.CellFormatting += dataFileList_CellFormatting;
			dataCCFileList.CellFormatting += dataCCFileList_CellFormatting;

			// Both links share LinkBrowse_Click, which picks the folder by the sender's ID.
			LinkButton linkBrowseTray = FindChild<LinkButton>("linkBrowseTray");
			linkBrowseTray.Click += LinkBrowse_Click;
			LinkButton linkBrowseMods = FindChild<LinkButton>("linkBrowseMods");
			linkBrowseMods.Click += LinkBrowse_Click;
		}

		#region Events
		/// <summary>
		/// Fills the preview strip from the CC view's PreviewItem after storing the grid's
		/// selection as that view's SelectedItem. When nothing is selected or there is no preview,
		/// all three fields are cleared.
		/// </summary>
		void DataCCFileList_SelectionChanged(object sender, EventArgs e)
		{
			GridView gridView = sender as GridView;
			PictureBox ccItemPreviewImage = FindChild<PictureBox>("ccItemPreviewImage");
			Label ccItemPreviewName = FindChild<Label>("ccItemPreviewName");
			Label ccItemPreviewDesc = FindChild<Label>("ccItemPreviewDesc");
			if (gridView.SelectedItem != null)
			{
				// The grid's context is the tab page's CCFilesView, inherited from its parent.
				TrayItemModelView.CCFilesView filesView = (gridView.DataContext as TrayItemModelView.CCFilesView);
				filesView.SelectedItem = gridView.SelectedItem as TrayItemModelView.CCFileItem;
				if (filesView.PreviewItem != null)
				{
					ccItemPreviewImage.Image = filesView.PreviewItem.Image;
					ccItemPreviewName.Text = filesView.PreviewItem.Name;
					ccItemPreviewDesc.Text = filesView.PreviewItem.Description;
					return;
				}
			}
			ccItemPreviewImage.Image = null;
			ccItemPreviewName.Text = null;
			ccItemPreviewDesc.Text = null;
		}

		/// <summary>
		/// Opens every file flagged IsSelected, which DataFileList_SelectedItemsChanged keeps in
		/// step with the grid selection.
		/// </summary>
		void DataFileList_CellDoubleClick(object sender, GridCellMouseEventArgs e)
		{
			TrayItemModelView.FilesView tray = (sender as Control).DataContext as TrayItemModelView.FilesView;
			tray.BrowseFiles(tray.FileList.Where(f => f.IsSelected));
		}

		/// <summary>
		/// Acts only when the double-clicked row is itself selected, and asks for confirmation
		/// before opening the selected files in the system file browser.
		/// </summary>
		void DataCCFileList_CellDoubleClick(object sender, GridCellMouseEventArgs e)
		{
			GridView gridView = sender as GridView;
			TrayItemModelView.CCFilesView tray = gridView.DataContext as TrayItemModelView.CCFilesView;
			if (gridView.SelectedItems.Count() > 0 &&
				tray.FileList[e.Row].IsSelected)
			{
				// The message names the file browser of the current platform.
				string message = null;
				if (Eto.EtoEnvironment.Platform.IsMac)
				{
					message = "This should open Finder.\r\n\r\nContinue?";
				}
				else
				{
					message = "This should open Explorer.\r\n\r\nContinue?";
				}
				if (MessageBox.Show(this, message, null, MessageBoxButtons.OKCancel, MessageBoxType.Information) == DialogResult.Ok)
				{
					tray.BrowseFiles(tray.FileList.Where(f => f.IsSelected));
				}
			}
		}

		/// <summary>
		/// Copies the grid's selection into each item's IsSelected flag. Both tabs' browse actions
		/// read those flags instead of the grid. With no view attached, nothing changes.
		/// </summary>
		void DataFileList_SelectedItemsChanged(object sender, EventArgs e)
		{
			GridView gridView = sender as GridView;
			if (gridView.ID == "dataCCFileList")
			{
				TrayItemModelView.CCFilesView tray = gridView.DataContext as TrayItemModelView.CCFilesView;
				if (tray != null)
				{
					foreach (var f in tray.FileList)
					{
						f.IsSelected = gridView.SelectedItems.Contains(f);
					}
				}
			}
			else
			{
				TrayItemModelView.FilesView tray = gridView.DataContext as TrayItemModelView.FilesView;
				if (tray != null)
				{
					foreach (var f in tray.FileList)
					{
						f.IsSelected = gridView.SelectedItems.Contains(f);
					}
				}
			}
		}

		/// <summary>
		/// The mods link browses the CC view's path, and any other sender browses the tray files
		/// view's path. Both read the view from the link's inherited DataContext.
		/// </summary>
		void LinkBrowse_Click(object sender, EventArgs e)
		{
			Control control = sender as Control;
			if (control.ID == "linkBrowseMods")
			{
				TrayItemModelView.CCFilesView tray = control.DataContext as TrayItemModelView.CCFilesView;
				tray.BrowsePath();
			}
			else
			{
				TrayItemModelView.FilesView tray = control.DataContext as TrayItemModelView.FilesView;
				tray.BrowsePath();
			}
		}

		/// <summary>
		/// Column 0 turns red for broken files and is forced black on GTK otherwise. Every other
		/// column is gray. Any exception, such as a row of another type, leaves the default
		/// colours.
		/// </summary>
		void dataFileList_CellFormatting(object sender, GridCellFormatEventArgs e)
		{
			if (e.Item != null)
			{
				try
				{
					var col = (sender as GridView).Columns.IndexOf(e.Column);
					if (col == 0)
					{
						if ((e.Item as TrayItemModelView.FileItem).IsBroken)
						{
							e.ForegroundColor = Colors.Red;
						}
						else if (Platform.IsGtk)
						{
							e.ForegroundColor = Colors.Black;
						}
					}
					else
					{
						e.ForegroundColor = Color.FromRgb(0x6D6D6D);
					}
				}
				catch { }
			}
		}
		/// <summary>
		/// Same colouring as the Files grid, applied to CCFileItem rows.
		/// </summary>
		void dataCCFileList_CellFormatting(object sender, GridCellFormatEventArgs e)
		{
			if (e.Item != null)
			{
				try
				{
					var col = (sender as GridView).Columns.IndexOf(e.Column);
					if (col == 0)
					{
						if ((e.Item as TrayItemModelView.CCFileItem).IsBroken)
						{
							e.ForegroundColor = Colors.Red;
						}
						else if (Platform.IsGtk)
						{
							e.ForegroundColor = Colors.Black;
						}
					}
					else
					{
						e.ForegroundColor = Color.FromRgb(0x6D6D6D);
					}
				}
				catch { }
			}
		}

		/// <summary>
		/// Writes diagnostics first, then loads the tray items. The false argument is the
		/// first-load variant, while refreshes elsewhere pass true.
		/// </summary>
		protected override void OnLoadComplete(EventArgs e)
		{
			base.OnLoadComplete(e);
			BuildDebugView();
            trayView.LoadContent(false);
		}

        /// <summary>
        /// Fills the Files or CC tab from the current selection only when the page does not already
        /// hold a files view. Returning to General repaints the picture and refreshes the game-pack
        /// icons.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
			// Index 1 is Files and index 2 is CC files, matching the page order in the
			// constructor.
			int selectedIndex = (sender as TabControl).SelectedIndex;
			switch (selectedIndex)
			{
				case 1: // Files
					{
						TabPage filePage = FindChild<TabPage>("dataFilesView");
						if (!(filePage.DataContext is TrayItemModelView.FilesView))
						{
							if (DataContext != null)
							{
								TrayModelView view = DataContext as TrayModelView;
								// SelectedIndex -1 means no row is selected, so the page gets no
								// data.
								if (view != null && view.SelectedIndex != -1)
								{
									filePage.DataContext = view.SelectedItem.FileCollection;
								}
								else
								{
									filePage.DataContext = null;
								}
							}
							else
							{
								filePage.DataContext = null;
							}
						}
					}
					break;
				case 2: //  CC files
					{
						TabPage filePage = FindChild<TabPage>("dataCCFilesView");
						if (!(filePage.DataContext is TrayItemModelView.FilesView))
						{
							if (DataContext != null)
							{
								TrayModelView view = DataContext as TrayModelView;
								if (view != null && view.SelectedIndex != -1)
								{
									filePage.DataContext = view.SelectedItem.CCFileCollection;
								}
								else
								{
									filePage.DataContext = null;
								}
							}
							else
							{
								filePage.DataContext = null;
							}
						}
					}
					break;
			}

			if (selectedIndex == 0)
			{
				// Hiding and showing the picture forces it to repaint after being off screen.
				// Failures here are ignored.
				try
				{
					Control c = FindChild<PictureBox>("dataImage");
					GridView dataImageList = FindChild<GridView>("dataImageList");

					c.Visible = false;
					c.Visible = true;
					GridViewStretchLastColumn(dataImageList);
					// Reuses the list selection handler to rebuild the game-pack icons for the
					// current item.
					content_SelectionChanged(sender, e);
				}
				catch { }
			}
        }

		/// <summary>
		/// Loads the fetched HTML into a control with ID "webView" once the loader reports a
		/// document. Errors are only written to the console.
		/// </summary>
		void webLoader_DocumentLoaded(object sender, EventArgs e)
		{
			try
			{
				WebView webView = FindChild<WebView>("webView");
				if (webView != null && webLoader.IsDocumentLoaded)
				{
					webView.LoadHtml(webLoader.DocumentText);
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// Selects the first filter choice if none is selected and the list has data, focuses the
		/// list, and starts focus-triggered reloading from this moment.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			ListBox filter = FindChild<ListBox>("filterChoices");
			if (filter.SelectedIndex == -1 && filter.DataStore != null && filter.DataStore.FirstOrDefault() != null)
				filter.SelectedIndex = 0;
			filter.Focus();
			_isFileMonitorEnabled = true;
			this._lastActivateCheck = DateTime.Now;
		}

		/// <summary>
		/// Reloads the tray items when the window regains focus at least 4 seconds after the
		/// previous check. For example, a return after 10 s reloads, while one after 2 s only
		/// resets the timestamp. This picks up files changed while the user was in another
		/// application.
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			if (this._isFileMonitorEnabled)
			{
				var n = (DateTime.Now - this._lastActivateCheck).TotalSeconds;
				if (n >= 4)
				{
					this.trayView.LoadContent(true);
				}
				this._lastActivateCheck = DateTime.Now;
			}
			// Turns reloading back on after every focus event, including one that arrives while
			// the flag is off.
			_isFileMonitorEnabled = true;
		}
		#endregion

		#region MenuExecute
		/// <summary>
		/// Builds a text report of the UI platform flags, a fixed set of file and folder existence
		/// probes, and every GameInstallation value with checks that its paths exist. It appends
		/// the report to a "debugOut" text area if one is found. An exception ends the report with
		/// its message.
		/// </summary>
		private void BuildDebugView()
		{
			StringBuilder sb = new StringBuilder();

			try
			{
				if (Platform.Instance != null)
				{
					sb.AppendLine("Platform.ID         :  " + Platform.Instance.ID);
					sb.AppendLine("Platform.IsMac      :  " + Platform.Instance.IsMac);
					sb.AppendLine("Platform.IsWinForms :  " + Platform.Instance.IsWinForms);
					sb.AppendLine("Platform.IsWpf      :  " + Platform.Instance.IsWpf);
				}
				sb.AppendLine("Is64BitProcess      :  " + EtoEnvironment.Is64BitProcess);
				sb.AppendLine("IsMac               :  " + EtoEnvironment.Platform.IsMac);
				sb.AppendLine("IsMono              :  " + EtoEnvironment.Platform.IsMono);
				sb.AppendLine("IsWindows           :  " + EtoEnvironment.Platform.IsWindows);
				sb.AppendLine();
				sb.AppendLine();

				// Existence probes are wrapped separately, so a failing path check does not stop
				// the installation section.
				try
				{
					bool isAppBundle0 = File.Exists("/Applications/The Sims 4.app");
					bool isAppBundle1 = File.Exists("~/Applications/The Sims 4.app");
					bool isAppBundleFolder0 = Directory.Exists("/Applications/The Sims 4.app/");
					bool isAppBundleFolder1 = Directory.Exists("~/Applications/The Sims 4.app/");
					bool isAppBundleContentsFolder0 = Directory.Exists("/Applications/The Sims 4.app/Contents/");
					bool isAppBundleContentsFolder1 = Directory.Exists("~/Applications/The Sims 4.app/Contents/");
					bool isPreferencesFolderExist0 = Directory.Exists("~/Library/com.ea.mac.thesims4/");
					bool isPreferencesFolderExist1 = Directory.Exists("~/Library/Cache/com.ea.mac.thesims4/");
					bool isPreferencesFolderExist2 = Directory.Exists("~/Library/Application Support/com.ea.mac.thesims4/");
					bool isPreferencesFolderExist3 = Directory.Exists("~/Library/The Sims 4/");
					bool isPreferencesFolderExist4 = Directory.Exists("~/Library/Cache/The Sims 4/");
					bool isPreferencesFolderExist5 = Directory.Exists("~/Library/Application Support/The Sims 4/");
					bool isPreferencesFolderExist6 = File.Exists("~/Library/Preferences/com.ea.mac.thesims4.plist");
					bool isMacIContentsFolderExist0 = Directory.Exists("~/Documents/Electronic Arts/");
					bool isMacIContentsFolderExist1 = Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Documents", "Electronic Arts/"));
					bool isMacIContentsFolderExist2 = Directory.Exists("~/Documents/Electronic Arts/Les Sims 4");
					bool isMacIContentsFolderExist3 = Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Documents", "Electronic Arts", "Les Sims 4"));
					sb.AppendLine("AppBundle FileExists-0 :  " + isAppBundle0);
					sb.AppendLine("AppBundle FileExists-1 :  " + isAppBundle1);
					sb.AppendLine("AppBundle DirExists-0  :  " + isAppBundleFolder0);
					sb.AppendLine("AppBundle DirExists-1  :  " + isAppBundleFolder1);
					sb.AppendLine("Contents DirExists-0   :  " + isAppBundleContentsFolder0);
					sb.AppendLine("Contents DirExists-1   :  " + isAppBundleContentsFolder1);

					sb.AppendLine("Preferences Exists-0   :  " + isPreferencesFolderExist0);
					sb.AppendLine("Preferences Exists-1   :  " + isPreferencesFolderExist1);
					sb.AppendLine("Preferences Exists-2   :  " + isPreferencesFolderExist2);
					sb.AppendLine("Preferences Exists-3   :  " + isPreferencesFolderExist3);
					sb.AppendLine("Preferences Exists-4   :  " + isPreferencesFolderExist4);
					sb.AppendLine("Preferences Exists-5   :  " + isPreferencesFolderExist5);
					sb.AppendLine("Preferences Exists-6   :  " + isPreferencesFolderExist6);

					sb.AppendLine("Documents Exists-0     :  " + isMacIContentsFolderExist0);
					sb.AppendLine("Documents Exists-1     :  " + isMacIContentsFolderExist1);
					sb.AppendLine("Documents Exists-2     :  " + isMacIContentsFolderExist2);
					sb.AppendLine("Documents Exists-3     :  " + isMacIContentsFolderExist3);
				}
				catch { }
				sb.AppendLine();
				sb.AppendLine();

				if (GameInstallation.BaseGame != null)
				{
					sb.AppendLine("BaseGame                :  " + GameInstallation.BaseGame);
				}
				else
				{
					sb.AppendLine("BaseGame                :  is null");
				}
				sb.AppendLine("DisplayName             :  " + GameInstallation.DisplayName);
				sb.AppendLine("ExePath                 :  " + GameInstallation.ExePath);
				// Each "Exists" line is false for a blank path and otherwise reflects File.Exists
				// or Directory.Exists.
				sb.AppendLine("ExePathExists           :  " + (!string.IsNullOrWhiteSpace(GameInstallation.ExePath) && File.Exists(GameInstallation.ExePath)));
				sb.AppendLine("InstallDir              :  " + GameInstallation.InstallDirRoot);
				sb.AppendLine("InstallDirExists        :  " + (!string.IsNullOrWhiteSpace(GameInstallation.InstallDirRoot) && Directory.Exists(GameInstallation.InstallDirRoot)));
				sb.AppendLine("IsInstalled             :  " + GameInstallation.IsInstalled);
				sb.AppendLine("Locale                  :  " + GameInstallation.Locale);
				sb.AppendLine("LocaleStringsPath       :  " + GameInstallation.LocaleStringsPath);
				sb.AppendLine("LocaleStringsPathExists :  " + (!string.IsNullOrWhiteSpace(GameInstallation.LocaleStringsPath) && File.Exists(GameInstallation.LocaleStringsPath)));
				sb.AppendLine("Name                    :  " + GameInstallation.Name);
				sb.AppendLine("UserDataDir             :  " + GameInstallation.UserDataDir);
				sb.AppendLine("UserDataDirExists       :  " + (!string.IsNullOrWhiteSpace(GameInstallation.UserDataDir) && Directory.Exists(GameInstallation.UserDataDir)));
				sb.AppendLine("UserDataModsDir         :  " + GameInstallation.UserDataModsDir);
				sb.AppendLine("UserDataModsDirExists   :  " + (!string.IsNullOrWhiteSpace(GameInstallation.UserDataModsDir) && Directory.Exists(GameInstallation.UserDataModsDir)));
				sb.AppendLine("UserDataTrayDir         :  " + GameInstallation.UserDataTrayDir);
				sb.AppendLine("UserDataTrayDirExists   :  " + (!string.IsNullOrWhiteSpace(GameInstallation.UserDataTrayDir) && Directory.Exists(GameInstallation.UserDataTrayDir)));
				sb.AppendLine("Version                 :  " + GameInstallation.Version);
			}
			catch (Exception ex)
			{
				sb.AppendLine(ex.Message);
			}
			TextArea debugOut = FindChild<TextArea>("debugOut");
			if (debugOut != null)
			{
				// Two blank lines separate this report from earlier text in the area.
				if (!String.IsNullOrEmpty(debugOut.Text))
				{
					sb.Insert(0, "\r\n\r\n");
				}
				debugOut.Text += sb.ToString();
			}
		}

		private void AboutExecute()
		{
			_isFileMonitorEnabled = false;
			Forms.AboutBox.Show(this);
			_isFileMonitorEnabled = true;
		}

		/// <summary>
		/// Lets the user pick several files, then passes them to OpenFiles, the same path used by
		/// drag and drop. The first filter covers every supported extension, including .package,
		/// which has no filter of its own.
		/// </summary>
		private void ImportExecute()
		{
			_isFileMonitorEnabled = false;
			OpenFileDialog openFileDlg = new OpenFileDialog { MultiSelect = true };
			openFileDlg.Filters.Add(new FileDialogFilter(Strings.Filter_AllSupportedFilesDesc,
					".trayitem", ".zip", ".rar", ".7z", ".package"
				)
			);

			openFileDlg.Filters.Add(new FileDialogFilter(Strings.Filter_TrayItemDesc
					, ".trayitem"
					)
			);

			openFileDlg.Filters.Add(new FileDialogFilter(Strings.Filter_CompressedFolderDesc
					, ".zip", ".rar", ".7z"
					)
					);

			if (openFileDlg.ShowDialog(this) == DialogResult.Ok)
			{
				OpenFiles(openFileDlg.Filenames.ToArray());
			}
			_isFileMonitorEnabled = true;
		}

		private void ExportExecute()
		{
			_isFileMonitorEnabled = false;
			// An item removed by a reload may still be referenced by SelectedItem, so it must also
			// be in Items.
			if (trayView.SelectedItem == null || !trayView.Items.Contains(trayView.SelectedItem.TrayItem))
			{
				MessageBox.Show(this, Strings.NoItemSelected_Message, Strings.NoItemSelected_Title, MessageBoxType.Warning);
				return;
			}
			// Export runs as a modal form on the selected item.
			new ExportForm { DataContext = trayView.SelectedItem }.ShowModal(this);
			_isFileMonitorEnabled = true;
		}

		/// <summary>
		/// Opens the image dialog on the selected item's files. Afterwards it reloads the
		/// thumbnails, raises change notifications, and reselects the row so the detail panel
		/// rebinds, then restores the previous thumbnail position. Any failure in the refresh is
		/// ignored.
		/// </summary>
		private void ReplaceImageExecute()
		{
			_isFileMonitorEnabled = false;
			if (trayView.SelectedItem == null || !trayView.Items.Contains(trayView.SelectedItem.TrayItem))
			{
				MessageBox.Show(this, Strings.NoItemSelected_Message, Strings.NoItemSelected_Title, MessageBoxType.Warning);
				return;
			}
			// The item's thumbnails, with the one shown preselected.
			Dialogs.AddImageDialog imageDialog = new Dialogs.AddImageDialog();
			// With no thumbnail selected, null is passed as the file name.
			TrayItemModelView.ThumbnailItem shown = FindChild<GridView>("dataImageList").SelectedItem as TrayItemModelView.ThumbnailItem;
			Sims4TrayImporter.Controls.FileView.AddImages(imageDialog, trayView.SelectedItem.TrayItem.Metadata.Id, trayView.SelectedItem.TrayItem.GetFiles(), shown?.FileName);
			imageDialog.ShowDialog(null);
			try
			{
				GridView lvContent2 = FindChild<GridView>("lvContent2");
				if (lvContent2 != null)
				{
					TrayModelView tray = lvContent2.DataContext as TrayModelView;
					var tItem = lvContent2.SelectedItem as TrayItemModelView;
					GridView dataImageList = FindChild<GridView>("dataImageList");
					// The index is read before the reload, because the reload can replace the
					// ThumbnailItem objects.
					int iSel = tItem.ThumbnailCollection.ThumbnailList.IndexOf(dataImageList.SelectedItem as TrayItemModelView.ThumbnailItem);

					lvContent2.Invalidate();
					// Change notifications for the thumbnail properties follow the reload so bound
					// cells pick up the new images.
					tItem.ThumbnailCollection.ReloadImages();
					tItem.UpdateProperty("ThumbnailImage");
					tItem.UpdateProperty("ThumbnailSmallImage");
					tItem.UpdateProperty("ThumbnailCollection");

					// Unselecting and reselecting makes the detail panel receive the item again
					// and refresh.
					lvContent2.UnselectAll();
					lvContent2.SelectRow(tray.DisplayedItems.IndexOf(tItem));

					if (dataImageList != null)
					{
						dataImageList.SelectRow(iSel);
						dataImageList.Invalidate();
					}
				}
			}
			catch { }
			_isFileMonitorEnabled = true;
		}

		/// <summary>
		/// The dialog returns a WinForms DialogResult. Only an OK that also saves successfully
		/// refreshes the installation data and reloads the tray.
		/// </summary>
		private void SelectGameFolderExecute()
		{
			_isFileMonitorEnabled = false;
			Dialogs.ConfigPathDialog2 configDialog = new Dialogs.ConfigPathDialog2();
			if (configDialog.ShowDialog(null) == System.Windows.Forms.DialogResult.OK && configDialog.SaveChanges())
			{
				GameInstallation.Update();
				trayView.LoadContent(true);
			}
			_isFileMonitorEnabled = true;
		}
		private void DebugGameFolderExecute()
		{
			_isFileMonitorEnabled = false;
			new GameDebugForm().ShowModal(this);
			_isFileMonitorEnabled = true;
		}

		/// <summary>
		/// Hands the files to the import dialog. The tray is reloaded only if at least one item was
		/// installed, so a cancelled or empty import costs no reload.
		/// </summary>
		private void OpenFiles(params string[] files)
		{
			Dialogs.ImportItemsDialog importDialog = new Dialogs.ImportItemsDialog();
			importDialog.AddFileNames(files);
			importDialog.ShowDialog(null);
			if (importDialog.InstalledItems.Count > 0)
			{
				trayView.LoadContent(true);
			}
		}
		#endregion

		#region Custom
		/// <summary>
		/// Draws the name, creator and last-modified lines, centred vertically in the cell. For
		/// example, a 56-pixel clip gives 50 usable pixels, and a line height of 15 gives steps of
		/// 17 and a block of 51. The first line then starts at 2 + (50 − 51) / 2 = 1.5.
		/// </summary>
		private void DrawableCell_Paint(object sender, CellPaintEventArgs e)
		{
			GridView gridView = FindChild<GridView>("lvContent2");

			var f = SystemFonts.Label();
			var vHeight = e.ClipRectangle.Height - 6;
			// A negative LineHeight is taken as its absolute value. Two pixels are added as line
			// spacing.
			float l = f.LineHeight < 0 ? f.LineHeight * -1 + 2 : f.LineHeight + 2;
			float vLines = l * 3;
			float vLeft = 2, vTop = 2 + (vHeight - vLines) / 2;
			bool selected = false;
			try
			{
				// Selected rows are drawn in light colours only while both the grid and its window
				// have focus. If the check throws, the row is drawn unselected.
				selected = (gridView.HasFocus && gridView.ParentWindow.HasFocus);
			}
			catch { }
			Color foreColor, foreColor1;
			if (e.CellState == CellStates.Selected && selected)
			{
				foreColor = Colors.White;
				foreColor1 = new Color(0.9F, 0.9F, 0.9F, 1);
			}
			else
			{
				foreColor = Colors.Black;
				foreColor1 = Colors.DimGray;
			}
			e.Graphics.DrawText(f, foreColor, new PointF(vLeft, vTop), (e.Item as TrayItemModelView).Name);
			e.Graphics.DrawText(f, foreColor1, new PointF(vLeft, vTop += l), (e.Item as TrayItemModelView).CurrentCreator);
			e.Graphics.DrawText(f, foreColor1, new PointF(vLeft, vTop += l), (e.Item as TrayItemModelView).LastModifiedText);
		}
		/// <summary>
		/// Sets the last column to the grid width minus the other columns, with a platform border
		/// allowance and a scrollbar allowance. For example, a 300-pixel grid on a platform that is
		/// neither Mac nor WPF, with a scrollbar, gives 300 − 4 − 20 = 276. With an 80-pixel first
		/// column, the last column becomes 196.
		/// </summary>
		void GridViewStretchLastColumn(GridView gridview)
		{
			int panelWidth = gridview.Width;
			// A width of -1 means the grid has not been laid out. Resizing then would give a
			// negative width.
			if (panelWidth <= -1)
			{
				return;
			}
			int lastCol = gridview.Columns.Count - 1;
			if (lastCol < 0)
			{
				return;
			}

			// Assumes a vertical scrollbar when all rows at RowHeight fill the grid height minus
			// 2. For example, 10 rows at 56 give 560, which is at least 398 for a 400-pixel grid.
			bool isScrollBar = ((gridview.DataStore == null ? 0 : gridview.DataStore.Count()) * gridview.RowHeight) >= gridview.Height - 2;
			// Mac scrollbars are not subtracted. WPF and other platforms subtract 17 and 20
			// pixels.
			if (Platform.IsMac)
			{
				panelWidth = panelWidth - 2;
			}
			else if (Platform.IsWpf)
			{
				panelWidth = panelWidth - 2;
				if (isScrollBar)
				{
					panelWidth = panelWidth - 17;
				}
			}
			else
			{
				panelWidth = panelWidth - 4;
				if (isScrollBar)
				{
					panelWidth = panelWidth - 20;
				}
			}

			int colWidth = 0;
			for (int i = 0; i < lastCol; i++)
			{
				colWidth = colWidth + gridview.Columns[i].Width;
			}
			// Never negative, so a very narrow grid hides the column instead of failing.
			gridview.Columns[lastCol].Width = Math.Max(0, panelWidth - colWidth);
		}

		/// <summary>
		/// Refreshes whatever the open tab shows for the newly selected item. On Files or CC files
		/// it rebinds the page. On General it refits the thumbnail strip and redraws the game-pack
		/// icons. Any other index is reset to General.
		/// </summary>
		private void content_SelectionChanged(object sender, EventArgs e)
		{
            TabControl tabControl = FindChild<TabControl>("tabControl");
			int selectedIndex = tabControl.SelectedIndex;
			
			switch (selectedIndex)
			{
				case 1:
				case 2:
					{
						bool filesViewSelected = false;
						int selectedTabIndex = tabControl.SelectedIndex;
						TabPage filesView = FindChild<TabPage>(selectedTabIndex == 1 ? "dataFilesView" : "dataCCFilesView");
						if (DataContext != null)
						{
							try
							{
								TrayModelView trayView = DataContext as TrayModelView;
								if (trayView.SelectedItem != null)
								{
									// Tab 1 gets the item's files and tab 2 its CC files. Failures
									// leave the page unbound.
									filesView.DataContext = selectedTabIndex == 1 ? trayView.SelectedItem.FileCollection : (object)trayView.SelectedItem.CCFileCollection;
									filesViewSelected = true;
								}
							}
							catch { }
						}
						if (!filesViewSelected)
						{
							filesView.DataContext = null;
						}
					}
					break;
				case 0:
					// nothing
					break;
				default:
                    tabControl.SelectedIndex = 0;
					break;
			}

			if (tabControl.SelectedIndex == 0)
			{
				GridView dataImageList = FindChild<GridView>("dataImageList");
				GridViewStretchLastColumn(dataImageList);

				PixelLayout gamePacks = FindChild<PixelLayout>("gamePacks");
				// The panel's Tag records which item its icons belong to, so the icons are rebuilt
				// only when the selection changes.
				if (gamePacks.Tag != trayView.SelectedItem)
				{
					if (trayView.SelectedItem != null)
					{
						gamePacks.Tag = trayView.SelectedItem;
						var packInfos = GamePacks.GetGamePackInfos(trayView.SelectedItem.TrayItem);
						if (packInfos.Length > 0)
						{
							// Icons go down columns 25 pixels apart in a 125-pixel panel, five per
							// column. For example, 7 packs fill (0,0)…(0,100), then (25,0) and
							// (25,25). The panel width ends at 25 + 25 = 50.
							int height = 125;
							int iconSize = 24;
							int iconGap = 25;
							int x = 0, y = 0;

							gamePacks.SuspendLayout();
							gamePacks.Height = height;
							gamePacks.RemoveAll();
							for (int i = 0; i < packInfos.Length; i++)
							{
								gamePacks.Add(new ImageView { Image = packInfos[i].icon, ToolTip = packInfos[i].title + " (" + packInfos[i].packid + ")", Size = new Size(iconSize, iconSize) }, x, y);
								// The position only advances when another icon follows, so x after
								// the loop is the last column's left edge.
								if (i + 1 < packInfos.Length)
								{
									if (y + iconGap < height)
									{
										y = y + iconGap;
									}
									else
                                    {
										y = 0;
										x = x + iconGap;
									}
								}
							}
							// Adds one column's width to cover the last column of icons.
							x = x + iconGap;
							gamePacks.Width = x;
							gamePacks.ResumeLayout();
							return;
						}
					}
					else
					{
						// With no selection the existing icons and Tag are left as they are.
						return;
					}

					// Reached when the new item has no game packs. It empties the panel and clears
					// its Tag.
					gamePacks.RemoveAll();
					gamePacks.Width = 0;
					gamePacks.Tag = null;
				}
			}
		}
		private void RestoreSelection()
		{
		}

		#endregion
	}
}
