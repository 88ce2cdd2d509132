/*
 * Shows one tray item's thumbnail, name, type and creator, lists its required files and its
 * custom-content files in two grids, and writes those files into a zip archive at a path the user
 * picks. The dialog's DataContext is expected to be a TrayItemModelView. When it is set, the
 * picture box swaps its inherited context for the item's default thumbnail, and the two tab pages
 * receive the item's FileCollection and CCFileCollection, whose FileList each grid shows. Save is
 * enabled only while that context is a TrayItemModelView. Clicking it runs ExportToArchive, which
 * adds every required file, adds the custom-content files only when the include check box is
 * ticked, and reports any files that failed in a single message box at the end.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.IO;

using Eto.Forms;
using ProtoBuffer;

using Sims4.GameInfos;
using Image = Eto.Drawing.Image;
using Color = Eto.Drawing.Color;
using Colors = Eto.Drawing.Colors;
using Font = Eto.Drawing.Font;
using MouseButtons = Eto.Forms.MouseButtons;
using SharpCompress.Writers;
using SharpCompress.Common;



namespace Sims4TrayImporter.Forms {
	/// <summary>
	/// Exports the files of a tray item to a zip archive
	/// </summary>
	internal class ExportForm : Dialog
    {
        #region Contructor
        /// <summary>
        /// Builds the whole control tree up front. The IDs given to controls here are the only link
        /// to InitBindings and ExportToArchive, which look the controls up with FindChild, so
        /// renaming an ID means changing the matching lookup as well.
        /// </summary>
        public ExportForm()
        {
            this.Title = Strings.DlgExport_Title;
            this.ClientSize = new Eto.Drawing.Size(500, 400);

            // Save starts disabled; OnDataContextChanged turns it on once a TrayItemModelView is
            // assigned.
            var btnSave = new Button { ID = "saveBtn", Text = Strings.Save, Enabled = false };
            var btnCancel = new Button { ID = "cancelBtn", Text = Strings.Btn_Cancel };
            var fontLable = Eto.Drawing.SystemFonts.Label();

            // Header row: a 96x64 thumbnail next to three labels; their brace placeholder texts
            // show only until InitBindings binds them to the item's Name, Type and CurrentCreator.
            var layoutLoadPanel = TableLayout.Horizontal(
                new PictureBox { ID = "dataThumb", Size = new Eto.Drawing.Size(96, 64), StretchMode = PictureBoxStretchMode.UniformToFill},
                new TableLayout
                {
                    Rows = {
                        new Label {ID = "dataName", Text = "{$Name}", Font = new Font (fontLable.Family, fontLable.Size + 1, fontLable.FontStyle | Eto.Drawing.FontStyle.Bold)},
                        new Label {ID = "dataType", Text = "{$type}", Font = new Font (fontLable.Family, fontLable.Size - 1), TextColor = Colors.DarkSlateGray},
                        new Label {ID = "dataLastCreator", Text = "{$Creator}", TextColor = Colors.DarkSlateGray}
                    }
                }
            );
            layoutLoadPanel.Spacing = new Eto.Drawing.Size(5, 5);

            var layoutLoaded = new TableLayout
            {
                Spacing = new Eto.Drawing.Size(5, 5),//horizontal & vertical spacing;
                Padding = new Eto.Drawing.Padding(10, 10),
                Rows = {
                        layoutLoadPanel,
                        new Label {Text = Strings.Export_Instruction},
                        new TableRow {
                            ScaleHeight = true,
                            Cells = {
                                new TabControl {
                                    // Three tabs in order: required files, custom-content files
                                    // with their own include check box, and a third tab whose
                                    // check box and buttons are all created disabled.
                                    Pages = {
                                        new TabPage
                                        {
                                            // This page's DataContext is replaced by
                                            // FileCollection when the dialog's context changes,
                                            // and its grid binds DataStore to that collection's
                                            // FileList. The CC page below works the same way with
                                            // CCFileCollection; there the check-box column is
                                            // index 0 and the file name is index 1, which
                                            // dataCCFileList_CellFormatting relies on.
                                            ID = "dataFilesView", //Bind FileCollection
                                            Text = Strings.Export_RequiredFiles,
                                            Content = new TableLayout
                                            {
                                                Spacing = new Eto.Drawing.Size(5, 5),
                                                Rows = 
                                                {
                                                    new Label { Text = Strings.FileView_Message},
                                                    new GridView { ID = "dataFileList", AllowColumnReordering = false, AllowMultipleSelection =false, BackgroundColor = Colors.White, RowHeight = 21, GridLines = GridLines.None,
                                                        Columns = {
                                                            new GridColumn{ DataCell = new TextBoxCell { Binding = Binding.Property((TrayItemModelView.FileItem r) => r.Name) }, HeaderText = Strings.Filename, Editable = false, Sortable = false, Width = 200 },
                                                            new GridColumn{ DataCell = new TextBoxCell { Binding = Binding.Property((TrayItemModelView.FileItem r) => r.LastModified) }, HeaderText = Strings.LastModified, Editable = false, Sortable = false, Width = 130 },
                                                            new GridColumn{ DataCell = new TextBoxCell { Binding = Binding.Property((TrayItemModelView.FileItem r) => r.Type) }, HeaderText = Strings.Type, Editable = false, Sortable = false, Width = 80 },
                                                            new GridColumn{ DataCell = new TextBoxCell { Binding = Binding.Property((TrayItemModelView.FileItem r) => r.FileSize) }, HeaderText = Strings.Size, Editable = false, Sortable = false, Width = 60 }
                                                        }
                                                    }
                                                }
                                            }
                                        },
                                        new TabPage
                                        {
                                            ID = "dataCCFilesView", //Bind CCFileCollection
                                            Text = Strings.Export_ModsFiles,
                                            Content = new TableLayout {
                                                Spacing = new Eto.Drawing.Size(5, 5),
                                                Rows = {
                                                    new CheckBox { ID = "checkAddCCs", Text = Strings.Export_IncludeCC},
                                                    new TableRow { ScaleHeight = true, 
                                                        Cells = { new TableCell { Control = new GridView
                                                            { ID = "dataCCFileList", AllowColumnReordering = false, AllowMultipleSelection =true, BackgroundColor = Colors.White, RowHeight = 21, GridLines = GridLines.None,
                                                                Columns = {
                                                                    new GridColumn{ DataCell = new CheckBoxCell { Binding = Binding.Property((TrayItemModelView.CCFileItem r) => r.IsChecked) }, Editable = true, Sortable = false, Width = 20},
                                                                    new GridColumn{ DataCell = new TextBoxCell { Binding = Binding.Property((TrayItemModelView.CCFileItem r) => r.Name) }, HeaderText = Strings.Filename, Editable = false, Sortable = false, Width = 160 },
                                                                    new GridColumn{ DataCell = new TextBoxCell { Binding = Binding.Property((TrayItemModelView.CCFileItem r) => r.Type) }, HeaderText = Strings.Type, Editable = false, Sortable = false, Width = 95 },
                                                                    new GridColumn{ DataCell = new TextBoxCell { Binding = Binding.Property((TrayItemModelView.CCFileItem r) => r.DisplayDirectoryName) }, HeaderText = Strings.Location, Editable = false, Sortable = false, Width = 80 },
                                                                    new GridColumn{ DataCell = new TextBoxCell { Binding = Binding.Property((TrayItemModelView.CCFileItem r) => r.Instance) }, HeaderText = Strings.Instance, Editable = false, Sortable = false, Width = 125 }
                                                                }
                                                            }
                                                        }}
                                                    },
                                                    new TableRow { Cells =
                                                        {
                                                            new TableRow { Cells =
                                                                {   new Button { Text = "+", Enabled = false},
                                                                    new Button { Text = "-", Enabled = false},
                                                                    null,
                                                                    new Button { Text = "...", Enabled = false, Visible = false },//browse (for not as CC resource)
                                                                    new Button { Text = "auto", Enabled = false}
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        },
                                        new TabPage
                                        {
                                            Text = Strings.Export_MoreFiles,
                                            Content = new TableLayout {
                                                Spacing = new Eto.Drawing.Size(5, 5),
                                                Rows = {
                                                    new CheckBox { ID = "checkAddOthers", Text = Strings.Export_IncludeOther, Enabled = false},
                                                    new TableRow {ScaleHeight = true},
                                                    new TableRow { Cells =
                                                        {
                                                            new TableRow { Cells =
                                                                {   new Button { Text = "+", Enabled = false},
                                                                    new Button { Text = "-", Enabled = false},
                                                                    null,
                                                                    new Button { Text = "...", Enabled = false, Visible = false },//browse (for not as Other resource)
                                                                    new Button { Text = "auto", Enabled = false}
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        },
                        new TableLayout //Save/Cancel
                        {
                            Spacing = new Eto.Drawing.Size(6, 5),
                            Padding = new Eto.Drawing.Padding(0, 3, 0, 0),
                            Rows = {
                                new TableRow { Cells = {
                                        null,
                                        new TableCell(btnSave, false),
                                        new TableCell(btnCancel, false),
                                        null	//behind Save/Cancel
                                    }
                                }
                            }
                        }
                     }
            };

            // On GTK only, the outer layout gets a fixed 600x400 size and no bottom padding; other
            // platforms size it from the 500x400 ClientSize set above.
            if (Eto.Platform.Instance.IsGtk)
            {
                layoutLoaded.Padding = new Eto.Drawing.Padding(10, 10, 10, 0);
                layoutLoaded.Height = 400;
                layoutLoaded.Width = 600;
            }

            Content = layoutLoaded; //outer-most layout
            // Escape triggers Cancel. Because DefaultButton is also Cancel, pressing Enter closes
            // the dialog instead of exporting.
            AbortButton = btnCancel;
            DefaultButton = btnCancel;
            if (this.Platform.IsGtk || this.Platform.IsMac)
            {
                //some platform do not automatically get close even clicked; so need to close manually.
                btnCancel.Click += (s, e) => { this.Close(); };
            }

            // Must run after Content is assigned, because FindChild searches the control tree
            // under Content; called earlier, the lookups would find nothing and the calls on their
            // results would throw.
            InitBindings();
        }

        #endregion

        #region Bindable Data Context

        /// <summary>
        /// Wires bindings and button handlers. Each binding reads from its control's DataContext,
        /// which is inherited from the parent unless set explicitly, so the handlers below reassign
        /// DataContext to narrow what each control sees.
        /// </summary>
        private void InitBindings()
        {
            PictureBox dataThumb = FindChild<PictureBox>("dataThumb");
            dataThumb.BindDataContext<Image>("Image", "Image", DualBindingMode.OneWay);
            // The picture box first inherits the whole TrayItemModelView; this handler swaps in
            // the default thumbnail so the "Image" binding resolves against it. That assignment
            // raises the event again, but the new value is not a TrayItemModelView, so it stops
            // there. Any exception while reading the thumbnail is swallowed, leaving the tray item
            // itself as the context.
            dataThumb.DataContextChanged += (s, e) =>
            {
                if (dataThumb.DataContext is TrayItemModelView)
                {
                    try
                    {
                        dataThumb.DataContext = (dataThumb.DataContext as TrayItemModelView).ThumbnailCollection.DefaultThumbnail;
                    }
                    catch { }
                }
            };

            // These labels keep the inherited TrayItemModelView as their context and bind straight
            // to its Name, Type and CurrentCreator properties.
            Label label4 = FindChild<Label>("dataName");
            label4.TextBinding.BindDataContext("Name", DualBindingMode.OneWay);
            label4 = FindChild<Label>("dataType");
            label4.TextBinding.BindDataContext("Type", DualBindingMode.OneWay);
            label4 = FindChild<Label>("dataLastCreator");
            label4.TextBinding.BindDataContext("CurrentCreator", DualBindingMode.OneWay);

            TabPage tabFileView = FindChild<TabPage>("dataFilesView");
            TabPage tabCCFilesView = FindChild<TabPage>("dataCCFilesView");

            // Runs on each assignment of the dialog's context; each tab page receives its own
            // collection, so the grids inside resolve "FileList" against that collection rather
            // than against the tray item. A context that is not a TrayItemModelView leaves the
            // pages as they were.
            DataContextChanged += (s, e) =>
            {        //Outer-most View DataContext Change <- Update Navigation DataContext
                if (this.DataContext is TrayItemModelView)
                {
                    try
                    {
                        tabFileView.DataContext = (this.DataContext as TrayItemModelView).FileCollection;
                        tabCCFilesView.DataContext = (this.DataContext as TrayItemModelView).CCFileCollection;
                    }
                    catch { }
                }
            };

            GridView gvFiles = FindChild<GridView>("dataFileList");
            // Both grids bind DataStore to a property named FileList, but it resolves to different
            // lists because their tab pages hold different collections.
            gvFiles.BindDataContext<ObservableCollection<TrayItemModelView.FileItem>>("DataStore", "FileList", DualBindingMode.OneWay);
            GridView gvCCFiles = FindChild<GridView>("dataCCFileList");
            gvCCFiles.BindDataContext<ObservableCollection<TrayItemModelView.CCFileItem>>("DataStore", "FileList", DualBindingMode.OneWay);

            // Formatting is attached per grid because the column positions differ: the CC grid has
            // an extra check-box column at index 0.
            gvFiles.CellFormatting += dataFileList_CellFormatting;
            gvCCFiles.CellFormatting += dataCCFileList_CellFormatting;


            Button btnSave = FindChild<Button>("saveBtn");
            // Save only starts the export; the dialog stays open afterwards.
            btnSave.Click += (s, e) => {
                ExportToArchive();
            };

            Button btnCancel = FindChild<Button>("cancelBtn");
            btnCancel.Click += (s, e) => {
                this.Close();
            };
        }

        /// <summary>
        /// Colours cells of the required-files grid. Column 0, the file name, turns red when the
        /// item is broken; on GTK a non-broken name is set to black, and elsewhere its default
        /// colour is kept. If the item is not a FileItem, the as-cast gives null, and the resulting
        /// exception is swallowed, so the cell is left unformatted.
        /// </summary>
        void dataFileList_CellFormatting(object sender, GridCellFormatEventArgs e)
        {
            if (e.Item != null)
            {
                try
                {
                    if (((sender as GridView).Columns).IndexOf(e.Column) == 0)
                    {
                        if ((e.Item as TrayItemModelView.FileItem).IsBroken)
                        {
                            e.ForegroundColor = Colors.Red;
                        }
                        else if (this.Platform.IsGtk)
                        {
                            e.ForegroundColor = Colors.Black;
                        }
                    }
                    else
                    {
                        // Every column after the name gets the same fixed colour, built from a
                        // packed RGB integer.
                        e.ForegroundColor = Color.FromRgb(7171437);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Same scheme for the CC grid, shifted by one column: index 0 (the check box) is left
        /// alone, index 1 (the name) is red when broken, and any index from 2 up, for example the
        /// Type column at 2, gets the fixed colour.
        /// </summary>
        void dataCCFileList_CellFormatting(object sender, GridCellFormatEventArgs e)
        {
            if (e.Item != null)
            {
                try
                {
                    // IndexOf returns -1 for a column not in the grid, which falls through the
                    // index > 0 test and leaves the cell untouched.
                    int index = ((sender as GridView).Columns).IndexOf(e.Column);
                    if (index > 0)
                    {
                        if (index == 1)
                        {
                            if ((e.Item as TrayItemModelView.CCFileItem).IsBroken)
                            {
                                e.ForegroundColor = Colors.Red;
                            }
                            else if (this.Platform.IsGtk)
                            {
                                e.ForegroundColor = Colors.Black;
                            }
                        }
                        else
                        {
                            e.ForegroundColor = Color.FromRgb(7171437);
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// True only when the dialog's own context is a TrayItemModelView; a null context fails the
        /// is test.
        /// </summary>
        private bool CanExport
        {
            get => DataContext != null && DataContext is TrayItemModelView;
        }

        private List<string> ModFiles { get; set; }

        private List<string> OtherFiles { get; set; }

        #endregion

        #region Events Handler
        /// <summary>
        /// Re-evaluates Save on every context assignment. FindChild returns null when no control
        /// has that ID, and the null check skips the update in that case.
        /// </summary>
        protected override void OnDataContextChanged(EventArgs e)
        {
            base.OnDataContextChanged(e);

            Button btnSave = FindChild<Button>("saveBtn");
            if (btnSave != null)
            {
                btnSave.Enabled = CanExport;
            }
        }
        #endregion

        #region Export Archive
        /// <summary>
        /// Casts DataContext without a null check, so it relies on Save being clickable only while
        /// CanExport holds.
        /// </summary>
        void ExportToArchive()
        {
            TrayItemModelView tray = DataContext as TrayItemModelView;
            CheckBox checkCCs = FindChild<CheckBox>("checkAddCCs");
            CheckBox checkOthers = FindChild<CheckBox>("checkAddOthers");

            // Default archive name from creator, type and id, with the id as 16 lower-case hex
            // digits padded with zeros: creator "Builder", type "Household" and id 255 give
            // "Builder_Household_0x00000000000000ff".
            string archiveFilename = string.Format("{0}_{1}_0x{2:x16}", tray.CurrentCreator, tray.Type, tray.Id);

            SaveFileDialog dlgSave = new SaveFileDialog
            {
                Directory = new Uri(Environment.GetFolderPath(Environment.SpecialFolder.Desktop)),
                FileName = archiveFilename,
            };

            // The single zip filter is index 0, so setting the index selects it.
            dlgSave.Filters.Add(new FileDialogFilter(Strings.Filter_CompressedFolderDesc, ".zip"));
            dlgSave.CurrentFilterIndex = 0;

            // Cancelling the save dialog creates no file and shows no message.
            if (dlgSave.ShowDialog(this) == DialogResult.Ok)
            {
                ObservableCollection<TrayItemModelView.FileItem> files = tray.FileCollection.FileList;
                List<TrayItemModelView.FileItem> missingFiles = new List<TrayItemModelView.FileItem>();
                List<TrayItemModelView.CCFileItem> missingCCFiles = new List<TrayItemModelView.CCFileItem>();
                bool allFilesAdded = true;

                // CheckBox.Checked is a nullable bool; a check box that is not found, or one in
                // the indeterminate state, counts as unchecked.
                bool addCCs = false;
                if (checkCCs != null)
                {
                    if (checkCCs.Checked != null)
                    {
                        addCCs = (bool)checkCCs.Checked;
                    }
                }
                bool addOthers = false;
                if (checkOthers != null)
                {
                    if (checkOthers.Checked != null)
                    {
                        addOthers = (bool)checkOthers.Checked;
                    }
                }
                bool result;

                try
                {
                    // File.Create replaces any existing file at the chosen path. The writer is
                    // disposed inside the stream's using block, so the zip is finished while the
                    // stream is still open.
                    using (var stream = File.Create(dlgSave.FileName))
                    {
                        // Every entry is compressed with Deflate.
                        using (var archive = WriterFactory.Open(stream, ArchiveType.Zip, new WriterOptions(CompressionType.Deflate)))
                        {
                            foreach (TrayItemModelView.FileItem file in files)
                            {
                                DateTime? fileTime;
                                // The timestamp is read in its own try so that a failure here only
                                // drops the entry's time; the file is still written with a null
                                // time.
                                try
                                {
                                    fileTime = File.GetLastWriteTime(file.FullName);
                                }
                                catch
                                {
                                    fileTime = null;
                                    Console.WriteLine(string.Format("Error:  Can't set FileTime on entry '{0}'.", (file?.FileName ?? "")));
                                }

                                try
                                {
                                    // A failure to open, read or write one file skips only that
                                    // file: it is recorded in missingFiles, allFilesAdded is
                                    // cleared, and the loop moves on to the next file.
                                    using (var fileStream = File.OpenRead(file.FullName))
                                    {
                                        archive.Write(file.FileName, fileStream, fileTime);
                                    }
                                }
                                catch
                                {
                                    allFilesAdded = false;
                                    missingFiles.Add(file);
                                    Console.WriteLine(string.Format("Error:  File '{0}' was not added to archive '{1}'.", (file?.FullName ?? ""), dlgSave.FileName));
                                }
                            }

                            // Custom-content files are added only when the include check box was
                            // ticked at the moment of saving.
                            if (addCCs)
                            {
                                ObservableCollection<TrayItemModelView.CCFileItem> ccFiles = tray.CCFileCollection.FileList;
                                // Trailing separators are trimmed so that Substring below keeps
                                // the leading one: a user data dir of "D:\Game\" becomes
                                // "D:\Game", and "D:\Game\Mods\a.package" then yields the entry
                                // "\Mods\a.package".
                                string userDataDir = GameInstallation.UserDataDir.TrimEnd('\\', '/');

                                foreach (TrayItemModelView.CCFileItem file in ccFiles)
                                {
                                    DateTime? fileTime;
                                    try
                                    {
                                        fileTime = File.GetLastWriteTime(file.FullName);
                                    }
                                    catch
                                    {
                                        fileTime = null;
                                        Console.WriteLine(string.Format("Error:  Can't set FileTime on entry '{0}'.", (file?.FileName ?? "")));
                                    }

                                    try
                                    {
                                        using (var fileStream = File.OpenRead(file.FullName))
                                        {
                                            // Files under the user data dir keep their path
                                            // relative to it; any other file is placed under
                                            // "Mods/" by its bare file name, so its own folder
                                            // structure is not kept. StartsWith here is a
                                            // case-sensitive comparison.
                                            if (file.FullName.StartsWith(userDataDir))
                                            {
                                                archive.Write(file.FullName.Substring(userDataDir.Length), fileStream, fileTime);
                                            }
                                            else
                                            {
                                                archive.Write("Mods/" + file.FileName, fileStream, fileTime);
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        // Same handling as for required files: the CC file is
                                        // skipped, recorded in missingCCFiles, and the export goes
                                        // on.
                                        allFilesAdded = false;
                                        missingCCFiles.Add(file);
                                        Console.WriteLine(string.Format("Error:  File '{0}' was not added to archive '{1}'.", (file?.FullName ?? ""), dlgSave.FileName));
                                    }
                                }
                            }
                        }
                    }
                    // Reached only when the archive was fully written and closed; individual files
                    // that failed are tracked by allFilesAdded, not by result.
                    result = true;
                }
                catch
                {
                    // Any exception that escapes the writer, including one while creating the file
                    // or finishing the zip, lands here; allFilesAdded is cleared too so the error box
                    // below is shown.
                    result = allFilesAdded = false;
                    Console.WriteLine(string.Format("Error:  Archive creation failed '{0}'.", dlgSave.FileName));
                }

                // allFilesAdded is false if any single file failed or the whole archive failed;
                // result tells the two apart so a partial archive gets a warning and a failed one
                // an error.
                if (!allFilesAdded)
                {
                    if (!result)
                    {
                        MessageBox.Show(this, "Oops! There was some problems creating Archive.", Strings.Error, MessageBoxType.Error);
                    }
                    else
                    {
                        // In both cases the file created at the chosen path is left on disk; on
                        // full success no box appears and the dialog stays open.
                        MessageBox.Show(this, "Oops! Some file were not copied to archive.", Strings.Warning, MessageBoxType.Information);
                    }
                }
            }
        }
        #endregion

    }

}
