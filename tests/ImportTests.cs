/*
 * These are WinForms tests of the import dialog. Each test points a fresh test game install at
 * temporary folders with TestGame.Use, then builds tray items and zip archives there. It passes
 * their paths to an ImportItemsDialog and opens the resulting ImportItemsForm through Show. Show
 * sets the SkipMods setting and pumps the message loop once. Install clicks the Install button
 * while a timer closes every other open form. The tests then check the content list, which
 * controls are enabled, and which files land in the Tray and Mods folders.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DRASANEX.Sims4.Network.Consts;
using SeldaZa.Windows.Forms;
using SharpCompress.Archives;
using SharpCompress.Archives.Zip;
using SharpCompress.Common;
using Sims4.GameInfos;
using Sims4TrayImporter.Dialogs;
using Xunit;

namespace Sims4TrayImporter.Tests
{
    public class ImportTests
    {
        /// <summary>
        /// The first 8 bytes of a new GUID, shifted right by 8, give a random id below 2^56. Its
        /// top byte is therefore zero, and id + 1 can never wrap around.
        /// </summary>
        static ulong NewId() { return BitConverter.ToUInt64(Guid.NewGuid().ToByteArray(), 0) >> 8; }

        /// <summary>Writes a zip of the given entries (key, file path or null for 3 bytes of CC).</summary>
        static string Zip(params (string key, string file)[] entries)
        {
            // Each call gets its own new folder, so the fixed name items.zip never clashes.
            string path = Path.Combine(TestGame.NewTempDir(), "items.zip");
            using (var zip = ZipArchive.Create())
            {
                foreach (var e in entries)
                    zip.AddEntry(e.key, new MemoryStream(e.file == null ? new byte[] { 1, 2, 3 } : File.ReadAllBytes(e.file)), true);
                // The entry streams are read when the archive is saved, so they must stay open
                // until this call.
                zip.SaveTo(path, CompressionType.Deflate);
            }
            return path;
        }

        /// <summary>A zip of a household item's files under Tray/, plus the given CC entries.</summary>
        internal static string ZipHousehold(string dir, ulong id, params string[] ccKeys)
        {
            // Every file in dir goes under Tray/, not only this item's, so callers pass a fresh
            // folder.
            UserDataTests.MakeItem(dir, ExchangeItemTypes.Household, id);
            return Zip(Directory.GetFiles(dir).Select(f => ("Tray/" + Path.GetFileName(f), f)).Concat(ccKeys.Select(k => (k, (string)null))).ToArray());
        }

        /// <summary>
        /// The setting is global and is set before the form is built, so it also carries over to
        /// any later form in the process.
        /// </summary>
        static ImportItemsForm Show(ImportItemsDialog dialog, bool skipMods, params string[] files)
        {
            Properties.Settings.Default.SkipMods = skipMods;
            dialog.AddFileNames(files);
            var form = new ImportItemsForm(dialog);
            form.Show();
            // This handles the messages queued by Show before the caller inspects the form.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// The search covers all descendants and takes the first match; a missing name throws.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control { return (T)form.Controls.Find(name, true)[0]; }

        /// <summary>Clicks Install; the "done" message box that follows is closed by a timer.</summary>
        internal static void Install(ImportItemsForm form)
        {
            // PerformClick blocks while the done message box is open. The timer ticks on the UI
            // thread inside that modal loop every 200 ms and closes every form except the import
            // form, so the click can return and the timer can be disposed.
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) => { foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList()) f.Close(); };
                timer.Start();
                Find<Button>(form, "btnInstall").PerformClick();
            }
        }

        [Fact]
        public void ListsNothingFromFilesWithoutATrayItem()
        {
            // None of the four inputs can be listed. They are a zip with only a CC entry, a room
            // item file moved to a name without its id, a text file named .zip, and a notes.txt
            // that was never created.
            TestGame.Use(TestGame.MakeInstall());
            string dir = TestGame.NewTempDir();
            string misnamed = Path.Combine(dir, "room.trayitem");
            File.Move(UserDataTests.MakeItem(dir, ExchangeItemTypes.Room, NewId()), misnamed);
            string broken = Path.Combine(dir, "broken.zip");
            File.WriteAllText(broken, "not a zip");
            var form = Show(new ImportItemsDialog(), false, Zip(("Mods/cc.package", null)), misnamed, broken, Path.Combine(dir, "notes.txt"));

            Assert.Equal(0, Find<ListView>(form, "lvContentList").VirtualListSize);
            Assert.False(Find<Button>(form, "btnInstall").Enabled);
            Assert.False(Find<CheckBox>(form, "cbSkipMods").Enabled);
            form.Close();
        }

        [Fact]
        public void ShowingInstalledItemsAgainListsEachOnce()
        {
            TestGame.Use(TestGame.MakeInstall());
            string dir = TestGame.NewTempDir();
            ulong id = NewId();
            string installed = UserDataTests.MakeItem(dir, ExchangeItemTypes.Room, id), other = UserDataTests.MakeItem(dir, ExchangeItemTypes.Room, id + 1);
            // Only the files whose names contain the 16-digit hex of id are copied, so id + 1
            // stays uninstalled.
            foreach (string file in Directory.GetFiles(dir, "*" + id.ToString("x16") + "*"))
                File.Copy(file, Path.Combine(GameInstallation.UserDataTrayDir, Path.GetFileName(file)));
            var form = Show(new ImportItemsDialog(), false, installed, other);
            var list = Find<ListView>(form, "lvContentList");
            // With contents hidden, the item already in the Tray is left out and only the other
            // one shows.
            Assert.Equal(Path.GetFileName(other), list.Items[0].Name);

            Find<CheckBox>(form, "chHideContents").Checked = false;
            // The names are sorted before comparing. Both carry fixed-width hex ids and id < id +
            // 1, so installed sorts first and each name appears once.
            Assert.Equal(new[] { installed, other }.Select(Path.GetFileName), Enumerable.Range(0, list.VirtualListSize).Select(i => list.Items[i].Name).OrderBy(n => n));
            form.Close();
        }

        [Fact]
        public void SkipsCCWhenAskedAndNeverWritesOutsideMods()
        {
            TestGame.Use(TestGame.MakeInstall());
            ulong id = NewId(), id2 = NewId();
            // With SkipMods on, the script entry under Mods/ must not be installed, while the
            // household's Tray files still are.
            var form = Show(new ImportItemsDialog(), true, ZipHousehold(TestGame.NewTempDir(), id, "Mods/S" + id + ".ts4script"));
            Install(form);
            form.Close();
            Assert.True(File.Exists(Path.Combine(GameInstallation.UserDataTrayDir, string.Format("0x00000001!0x{0:x16}.trayitem", id))));
            Assert.False(File.Exists(Path.Combine(GameInstallation.UserDataModsDir, "S" + id + ".ts4script")));

            string name = "S" + id2 + ".ts4script";
            // The same script sits at the zip's root and again one folder up through "../". The
            // first goes to Mods, and the second must not land in the user data folder above it.
            form = Show(new ImportItemsDialog(), false, ZipHousehold(TestGame.NewTempDir(), id2, name, "../" + name));
            Install(form);
            form.Close();
            Assert.True(File.Exists(Path.Combine(GameInstallation.UserDataModsDir, name)));
            Assert.False(File.Exists(Path.Combine(GameInstallation.UserDataDir, name)));
        }
    }
}
