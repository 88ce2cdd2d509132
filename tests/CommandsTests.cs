/*
 * Drives the main window's toolbar, menus and drag-and-drop handlers and checks what they leave in
 * Tray, Mods, the settings file, the list and the shown picture. Eto dialogs are answered through
 * Platform.Answer, a callback that receives each modal Eto window or dialog and returns its
 * result, while modal WinForms forms are reached by OnForm, which acts on them from
 * Application.Idle. Each path that sets Platform.Answer or CustomMessageBox.Answer sets it back to
 * null afterwards so later tests do not inherit a stale answer.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DRASANEX.Sims4.Network.Consts;
using Eto.Forms;
using SeldaZa.Windows.Forms;
using SharpCompress.Archives.Zip;
using Sims4.GameInfos;
using Sims4TrayImporter.Dialogs;
using Sims4TrayImporter.Forms;
using Xunit;
using Platform = Eto.GtkSharp.Platform;
using WF = System.Windows.Forms;

namespace Sims4TrayImporter.Tests
{
    /// <summary>The main window's commands, reached from its menu and toolbar on the headless Eto stand-in.</summary>
    public class CommandsTests
    {
        /// <summary>
        /// Searches only the direct items of the application and help menus; First throws
        /// InvalidOperationException when no button item has that text.
        /// </summary>
        static void Menu(MainForm form, string text) =>
            form.Menu.ApplicationMenu.Items.Concat(form.Menu.HelpMenu.Items).OfType<ButtonMenuItem>().First(m => m.Text == text).PerformClick();

        /// <summary>Clicks the toolbar item as a platform does (ToolItem has no PerformClick).</summary>
        static void Tool(MainForm form, string id) => form.ToolBar.Items.First(t => t.ID == id).OnClick(EventArgs.Empty);

        /// <summary>Runs click; when the modal WinForms form T shows, act works on it, then it closes.</summary>
        internal static void OnForm<T>(Action click, Action<T> act) where T : WF.Form
        {
            // Declared as null first so the lambda can refer to itself to unsubscribe.
            EventHandler idle = null;
            idle = (s, e) =>
            {
                // Idle fires from the message loop that the modal ShowDialog runs inside click, so
                // this runs while click is still blocked; until a visible T is open it returns
                // without doing anything.
                var form = WF.Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                // Removed before act runs, so dialogs that act opens in turn cannot re-enter this
                // handler and act runs once.
                WF.Application.Idle -= idle;
                act(form);
                // Closing a form that act left open ends its modal loop, which lets click return.
                if (form.Visible)
                    form.Close();
            };
            WF.Application.Idle += idle;
            // The finally also drops the handler when no T was ever shown, and clears
            // Platform.Answer for the next call.
            try { click(); }
            finally { WF.Application.Idle -= idle; Platform.Answer = null; }
        }

        [Fact]
        public void ImportAddsALooseItemAndAZipToTheList()
        {
            var form = MainWindowTests.Start();
            string roomDir = TestGame.NewTempDir(), tray = GameInstallation.UserDataTrayDir;
            string room = UserDataTests.MakeItem(roomDir, ExchangeItemTypes.Room, 0x66);
            // Imports a loose room (id 0x66), then a zipped household (id 0x77) that carries a
            // script under Mods/S77.
            foreach (string file in new[] { room, ImportTests.ZipHousehold(TestGame.NewTempDir(), 0x77, "Mods/S77/cc.ts4script") })
            {
                int left = -1;
                // The open-file dialog is answered with this round's file, so each import picks
                // one item.
                Platform.Answer = o => { (o as OpenFileDialog).FileName = file; return DialogResult.Ok; };
                OnForm<ImportItemsForm>(() => Tool(form, "importCommand"), f =>
                {
                    ImportTests.Install(f);
                    left = GameFolderTests.Find<WF.ListView>(f, "lvContentList").VirtualListSize;
                });
                // Installed items leave the list (Hide installed contents is on).
                Assert.Equal(0, left);
            }
            // Every file of the loose room must be copied byte for byte, under the same name, into
            // Tray.
            foreach (string file in Directory.GetFiles(roomDir))
                Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(tray, Path.GetFileName(file))));
            Assert.True(File.Exists(Path.Combine(tray, "0x00000001!0x0000000000000077.trayitem")));
            Assert.False(Directory.Exists(Path.Combine(tray, "Tray")));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(GameInstallation.UserDataModsDir, "S77", "cc.ts4script")));
            Assert.Contains("0000000000000077", File.ReadAllText(Path.Combine(ApplicationHelper.CommonAppDataPath, "installContent_log.txt")));
            // 0x66 and 0x77 are 102 and 119 in decimal, the numbers in the row names; with 5 rows
            // in all, 3 rows are not from these imports.
            Assert.Equal(new[] { "Item 102", "Item 119" }, MainWindowTests.Rows(form).Where(n => n.StartsWith("Item")).OrderBy(n => n));
            Assert.Equal(5, MainWindowTests.Rows(form).Count);

            // Chosen again, the room already in Tray is hidden.
            int listed = -1;
            Platform.Answer = o => { (o as OpenFileDialog).FileName = room; return DialogResult.Ok; };
            OnForm<ImportItemsForm>(() => Tool(form, "importCommand"), f => listed = GameFolderTests.Find<WF.ListView>(f, "lvContentList").VirtualListSize);
            Assert.Equal(0, listed);
        }

        [Fact]
        public void DroppedFilesAreImported()
        {
            var form = MainWindowTests.Start();
            string room = UserDataTests.MakeItem(TestGame.NewTempDir(), ExchangeItemTypes.Room, 0x66);
            // The drop carries the room file as a URI and is handed to the window's Eto callback,
            // as a platform would on a real drag.
            var drop = new DragEventArgs(form, new DataObject { Uris = new[] { new Uri(room) } }, DragEffects.All, Eto.Drawing.PointF.Empty, Keys.None, MouseButtons.Primary);
            var window = (Control.ICallback)((Eto.ICallbackSource)form).Callback;
            window.OnDragOver(form, drop);
            // Hovering with the file must set the effect to Copy.
            Assert.Equal(DragEffects.Copy, drop.Effects);
            OnForm<ImportItemsForm>(() => window.OnDragDrop(form, drop), ImportTests.Install);
            Assert.True(File.Exists(Path.Combine(GameInstallation.UserDataTrayDir, Path.GetFileName(room))));
            Assert.Contains("Item 102", MainWindowTests.Rows(form));
            Assert.Equal(4, MainWindowTests.Rows(form).Count);
        }

        [Fact]
        public void ExportWritesTheSelectedItemWithOrWithoutItsCC()
        {
            var form = MainWindowTests.Start();
            string zip = Path.Combine(TestGame.NewTempDir(), "out.zip"), message = null;
            bool cc = false;
            Platform.Answer = o =>
            {
                // Message boxes keep only the first text seen, the save dialog is pointed at zip,
                // and the export form ticks or clears checkAddCCs from cc and presses Save; the
                // export form itself then gets Cancel.
                switch (o)
                {
                    case MessageBox.IHandler box: message = message ?? box.Text; return DialogResult.Ok;
                    case SaveFileDialog save: save.FileName = zip; return DialogResult.Ok;
                    case ExportForm export:
                        export.FindChild<CheckBox>("checkAddCCs").Checked = cc;
                        export.FindChild<Button>("saveBtn").PerformClick();
                        break;
                }
                return DialogResult.Cancel;
            };
            // With no row selected, export only reports NoItemSelected_Message and writes no zip.
            Tool(form, "exportCommand");
            Assert.Equal(Strings.NoItemSelected_Message, message);
            Assert.False(File.Exists(zip));

            MainWindowTests.Select(form, "Brightwater");
            var entries = new List<string[]>();
            // The same zip path is written twice, without and then with CC, and its sorted entry
            // names are read after each run.
            foreach (bool withCC in new[] { false, true })
            {
                cc = withCC;
                Tool(form, "exportCommand");
                using (var archive = ZipArchive.Open(zip))
                    entries.Add(archive.Entries.Select(e => e.Key).OrderBy(k => k).ToArray());
            }
            Platform.Answer = null;
            var files = new[] { "0x00000000!0x0000000000000011.householdbinary", "0x00000001!0x0000000000000011.trayitem",
                "0x00000002!0x0000000000000011.hhi", "0x00000003!0x0000000000000011.hhi", "0x00000013!0x0000000000000012.sgi" };
            Assert.Equal(files, entries[0]);
            // Both runs carry the five tray files; with CC on, the two Mods packages are added
            // under Mods/CC.
            Assert.Equal(files.Concat(new[] { "Mods/CC/cc.package", "Mods/CC/tone.package" }).OrderBy(k => k), entries[1]);
        }

        [Fact]
        public void ReplaceImageReplacesTheShownThumbnailOfTheSelectedLot()
        {
            var form = MainWindowTests.Start();
            // Three 591 by 394 JPEG thumbnails of lot 0x22 with type prefixes 3, 0x103 and 2; a
            // red 800 by 600 PNG is the replacement.
            string first = Path.Combine(GameInstallation.UserDataTrayDir, "0x00000003!0x0000000000000022.bpi");
            string second = Path.Combine(GameInstallation.UserDataTrayDir, "0x00000103!0x0000000000000022.bpi");
            string picture = Path.Combine(TestGame.NewTempDir(), "new.png");
            string small = Path.Combine(GameInstallation.UserDataTrayDir, "0x00000002!0x0000000000000022.bpi");
            foreach (string file in new[] { first, second, small })
                ReplaceImageTests.Solid(591, 394, System.Drawing.Color.Blue).Save(file, ImageFormat.Jpeg);
            ReplaceImageTests.Solid(800, 600, System.Drawing.Color.Red).Save(picture, ImageFormat.Png);
            byte[] before = File.ReadAllBytes(first);
            MainWindowTests.Select(form, "Seaside Villa");
            // Row 1 is the second image, so the replacement must land in the 0x103 file and leave
            // the first file untouched.
            form.FindChild<GridView>("dataImageList").SelectRow(1);

            CustomMessageBox.Answer = text => WF.DialogResult.OK;   // the welcome message
            OnForm<AddImageForm>(() => Tool(form, "replaceImageCommand"), f =>
            {
                ReplaceImageTests.ReplaceWith(f, picture);
                GameFolderTests.Find<WF.Button>(f, "btnApply").PerformClick();
            });
            CustomMessageBox.Answer = null;

            Assert.Equal(before, File.ReadAllBytes(first));
            Assert.True(File.Exists(second + ".bak"));
            // The replaced thumbnail keeps the 591 by 394 size of the file it replaces, though the
            // picture was 800 by 600.
            Assert.Equal(new System.Drawing.Size(591, 394), Sims4.UserData.TrayImageUtility.ReadImage(second).Size);
            var shown = (Eto.Drawing.Bitmap)form.FindChild<PictureBox>("dataImage").Image;
            // 295, 197 is the middle of 591 by 394; Eto colour channels run from 0 to 1, so the
            // test expects near-full red, little blue and full opacity.
            var pixel = shown.GetPixel(295, 197);
            Assert.True(pixel.R > 0.8 && pixel.B < 0.2 && pixel.A == 1, pixel.ToString());
        }

        [Fact]
        public void SelectGameFolderSavesTheChosenFolderAndUsesIt()
        {
            var form = MainWindowTests.Start();
            string install = GameFolderTests.MakeInstall(), before = GameInstallation.InstallDir;
            string xml = Path.Combine(ApplicationHelper.CommonAppDataPath, GameInstallation.XmlSettings.FileName);
            // Deleted first so its presence after each round shows whether that round saved.
            File.Delete(xml);
            try
            {
                // Cancel runs before OK, so the first round must leave no settings file and the
                // old install folder in place.
                foreach (string button in new[] { "buttonCancel", "buttonOk" })
                {
                    int locales = 0;
                    string english = null;
                    OnForm<ConfigPathForm2>(() => Menu(form, Strings.SelectGameFolder), f =>
                    {
                        var box = GameFolderTests.Find<WF.TextBox>(f, "textGameInstallDir");
                        box.Focus();
                        box.Text = install;
                        var combo = GameFolderTests.Find<WF.ComboBox>(f, "choicesLocale");
                        // Focusing the combo after typing leaves the box, which is when the dialog
                        // takes the folder.
                        combo.Focus();
                        locales = combo.Items.Count;
                        english = combo.GetItemText(combo.Items[0]);
                        GameFolderTests.Find<WF.Button>(f, button).PerformClick();
                    });
                    Assert.Equal(17, locales);
                    Assert.Contains("**", english);   // its strings package is in the install
                    Assert.Equal(button == "buttonOk", File.Exists(xml));
                    Assert.Equal(button == "buttonOk" ? install : before, GameInstallation.InstallDir);
                }
                // Only the OK round wrote the file; it must name the chosen folder, the game and
                // the en_US locale.
                var saved = XElement.Load(xml).Element("GameInstallation");
                Assert.Equal(install, saved.Element("InstallDir").Value);
                Assert.Equal("The Sims 4", saved.Element("Name").Value);
                Assert.Equal("en_US", saved.Element("Locale").Value);
                Assert.Equal(3, MainWindowTests.Rows(form).Count);
            }
            finally
            {
                // Removed even on failure so later tests do not read it.
                File.Delete(xml);
            }
        }

        [Fact]
        public void DebugAndAboutOpenAndQuitCloses()
        {
            var form = MainWindowTests.Start();
            var screens = new List<string>();
            // Each Eto window shown is rendered to text by Platform.Screen and dismissed with
            // Cancel.
            Platform.Answer = o => { screens.Add(Platform.Screen((Window)o)); return DialogResult.Cancel; };
            Menu(form, Strings.Debug);
            Menu(form, Strings.Command_About);
            Platform.Answer = null;
            Assert.Equal(2, screens.Count);
            // screens[0] is the Debug window and screens[1] About, in the order the menus were
            // clicked.
            Assert.Contains("OSName    :  ", screens[0]);
            Assert.Contains("InstallDir        :  " + GameInstallation.InstallDir + " / ", screens[0]);
            Assert.Contains("FileCount         :  4", screens[0]);
            Assert.Contains("Label: " + string.Format(Strings.About_VersionFmt, AppInfo.Version), screens[1]);
            Assert.Contains("LinkButtonEx: trayimporter.example", screens[1]);
            Assert.Contains("PictureBox: image ", screens[1]);

            bool closed = false;
            form.Closed += (s, e) => closed = true;
            // Quit runs with the form set as the application's main form, which is cleared
            // afterwards so it is not left set for later tests.
            Application.Instance.MainForm = form;
            Menu(form, Strings.Command_Quit);
            Application.Instance.MainForm = null;
            Assert.True(closed);
        }
    }
}
