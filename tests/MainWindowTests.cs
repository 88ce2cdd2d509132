/*
 * These tests drive the Eto.Forms main window over a game and tray that Start builds. Start writes
 * a strings package and a catalog package into a new install, and clears the catalog and resource
 * caches so nothing from an earlier install is reused. It then adds CC to Mods and fills the
 * emptied Tray with a household, a lot, a room and an unreadable item before showing a MainForm.
 * Tests reach controls by name and read Platform.Screen, a text dump of the window, checking lines
 * such as "Label name: text". Rows reads the grid's item names in display order, and Select picks
 * a row by name and returns the screen after the selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using DRASANEX.Sims4.Network.Consts;
using DRASANEX.Sims4.Network.Exchange;
using DRASANEX.Sims4.Network.Sims;
using DRASANEX.Sims4.Persistence.FileSerialization;
using DRASANEX.Sims4.Persistence.Outfits;
using DRASANEX.Sims4.S4Common;
using Eto.Forms;
using Sims4.GameData;
using Sims4.GameData.PackageHelper;
using Sims4.GameInfos;
using Sims4TrayImporter.Helpers;
using Xunit;
using Platform = Eto.GtkSharp.Platform;

namespace Sims4TrayImporter.Tests
{
    /// <summary>The main window on the headless Eto stand-in, over a Tray folder the tests make.</summary>
    public class MainWindowTests
    {
        /// <summary>
        /// These are the instance ids of the three items. The household's hand-written file names
        /// below spell Hh as 0x0000000000000011.
        /// </summary>
        const ulong Hh = 0x11, Lot = 0x22, Room = 0x33;

        /// <summary>
        /// A household (2023), a lot (2022) and a room (2024) with their files, a tray item that can't
        /// be read, a game whose strings name the lot's and room's kinds; then the main window, shown.
        /// </summary>
        internal static MainForm Start()
        {
            // The game: strings, and a catalog whose item 0xCF01 belongs to pack GP01 (with its 2x2 icon).
            byte[] mtx = ResourcesTests.Proto(w => { w.WriteMessage(1, 1000u); w.WriteMessage(9, new uint[] { 0xCF01 }, false, true); w.WriteMessage(25, (int)GamePackID.GP01); });
            // This builds the 2x2 icon that the lot's view later shows as "ImageView: image 2x2".
            var dds = ResourcesTests.Bin("DDS ", 124u, 0x100Fu, 2u, 2u, 8u, 0u, 0u, new string('\0', 44),
                32u, 0x41u, 0u, 32u, 0xFF0000u, 0xFF00u, 0xFFu, 0xFF000000u, 0x1000u, 0u, 0u, 0u, 0u, new string('\x7f', 16));
            TestGame.Use(TestGame.MakeInstall(dir =>
            {
                var writer = new PackageWriter(1);
                // Keys 1 and 2 are the lot's and room's kind keys, shown as "Residential" and
                // "Kitchen". The third string is the pack name the tooltip shows as "Outdoor
                // Retreat (GP01)".
                writer.AddEntry(0x220557DA, 0, 1, ResourcesTests.Stbl((1, "Residential"), (2, "Kitchen"), (1303312102, "Outdoor Retreat")));
                writer.Save(Path.Combine(dir, "Data", "Client", "Strings_ENG_US.package"));
                writer = new PackageWriter(2);
                // The catalog message built above is wrapped as field 2 of this entry's proto.
                writer.AddEntry(0x6DFF1A66, 0, 0xB28998B2432C8CB0, new MemoryStream(ResourcesTests.Proto(w => { w.WriteMessage(1, 1u); w.WriteMessage(2, mtx); })));
                writer.AddEntry(0x00B2D882, 0, 3846646131428645667UL, dds);
                writer.Save(Path.Combine(dir, "Data", "Client", "ClientDeltaBuild0.package"));
            }));
            // Both caches are per process, so they are cleared here; otherwise lookups could reuse
            // data from another test's install.
            MtxCatalogHelper.Reset();
            ResourceFinder.Default.ResetCache(true, true);
            // The CC: a CAS part the household's sim wears, with its name, description and thumbnails (the
            // full-body render and the female one, which a "yf" part shows), and the sim's skin tone.
            CCTests.ModsPackage(w =>
            {
                // The name and description keys match the string table entry below, and the
                // thumbnails share instance 0xCE03. The part's instance 0xCE01 is the one the
                // household's sim wears.
                w.AddEntry(0x034AEECB, 0, 0xCE01, CCTests.CasPart("yfTop_Nice", 0xCE11, 0xCE12, 0xCE03));
                w.AddEntry(0x3C1AF1F2, 0xFFFFFFFF, 0xCE03, CCTests.Jpeg(3));
                w.AddEntry(0x3C1AF1F2, 0xFFFFFF00, 0xCE03, CCTests.Jpeg(4));
                // The C# literal "A\\ntop" holds a real backslash and n, which the preview shows
                // as "A / top".
                w.AddEntry(0x220557DA, 0, 0xCE04, ResourcesTests.Stbl((0xCE11, "Nice Top"), (0xCE12, "A\\ntop")));
            });
            var tone = new PackageWriter(1);
            // Instance 0xCE02 is the sim's SkinTone, so this file is listed as the household's CC
            // under the name "tone".
            tone.AddEntry(0x0354796A, 0, 0xCE02, ResourcesTests.Bin(6u, 0UL, 0u, (ushort)0, (ushort)0, 0u, 0u, 0u, (byte)1, 0xFF336699u));
            tone.Save(Path.Combine(GameInstallation.UserDataModsDir, "CC", "tone.package"));
            string tray = GameInstallation.UserDataTrayDir;
            // The Tray is emptied first so that only the items made below are listed.
            foreach (string file in Directory.GetFiles(tray))
                File.Delete(file);

            UserDataTests.MakeItem(tray, ExchangeItemTypes.Household, Hh, m =>
            {
                // The details show this stamp as new DateTime(2023, 1, 1), and the other stamps
                // order the list by year.
                m.Name = "Brightwater"; m.Description = "Two who love the sea."; m.CreatorName = "ann"; m.ItemTimestamp = UserDataTests.Stamp(2023);
            });
            // The family has one sim and Money 20500, shown as household size 1 and "20,500". The
            // sim's skin tone and outfit part tie the household to both CC files.
            UserDataTests.Write(Path.Combine(tray, "0x00000000!0x0000000000000011.householdbinary"), 0,
                UserDataTests.Proto(new FamilyData { FamilyAccount = new AccountFamilyData { Money = 20500, Sim = new[] { new SimData { SkinTone = 0xCE02,
                    Outfits = new OutfitList { Outfits = new[] { new OutfitData { Parts = new IdList { Ids = new ulong[] { 0xCE01 } } } } } } } } }));
            // The details show this 64x48 thumbnail at its own size, while the item list shows it
            // as "[image 133x100]".
            using (var thumb = ReplaceImageTests.Solid(64, 48, System.Drawing.Color.Black))
                thumb.Save(Path.Combine(tray, "0x00000003!0x0000000000000011.hhi"), ImageFormat.Jpeg);
            UserDataTests.MakeItem(tray, ExchangeItemTypes.Blueprint, Lot, m =>
            {
                // 0xCF01 is in the catalog under GP01 and 0xCF02 is not, which gives the two pack
                // entries: one with icon and tooltip, one with no image.
                m.Name = "Seaside Villa"; m.CreatorName = "ben"; m.ItemTimestamp = UserDataTests.Stamp(2022); m.MtxIds = new ulong[] { 0xCF02, 0xCF01 };
                m.Metadata.BpMetadata = new TrayBlueprintMetadata { NumThumbnails = 2, SizeX = 30, SizeZ = 20, NumBedrooms = 3, NumBathrooms = 2, PriceValue = 85000, VenueTypeStringkey = 1 };
            });
            UserDataTests.MakeItem(tray, ExchangeItemTypes.Room, Room, m =>
            {
                m.Name = "Sunny Kitchen"; m.CreatorName = "ann"; m.ItemTimestamp = UserDataTests.Stamp(2024);
                m.Metadata.RoMetadata = new TrayRoomBlueprintMetadata { SizeX = 8, SizeZ = 6, RoomTypeStringkey = 2 };
            });
            // This file has an item's name but not its content, so it is skipped and the count
            // stays at 3.
            File.WriteAllText(Path.Combine(tray, "0x00000001!0x0000000000000044.trayitem"), "not a tray item");

            // The Application is created only once per process and reused by every later Start.
            if (Application.Instance == null)
                new Application(Eto.Platform.Detect);
            var form = new MainForm();
            form.Show();
            return form;
        }

        internal static List<string> Rows(MainForm form)
        {
            // The data store holds the rows in display order, so sorting and filtering can be
            // checked through it.
            return form.FindChild<GridView>("lvContent2").DataStore.Cast<TrayItemModelView>().Select(i => i.Name).ToList();
        }

        internal static string Select(MainForm form, string name)
        {
            form.FindChild<GridView>("lvContent2").SelectRow(Rows(form).IndexOf(name));
            return Platform.Screen(form);
        }

        [Fact]
        public void StartShowsTheTrayItemsNewestFirst()
        {
            var form = Start();
            string screen = Platform.Screen(form);
            // Newest first: the 2024 room, the 2023 household, then the 2022 lot. The unreadable
            // item is left out.
            Assert.Equal(new[] { "Sunny Kitchen", "Brightwater", "Seaside Villa" }, Rows(form));
            // Carriage returns are stripped so the check holds with either line ending.
            Assert.Contains("Label trayItemCount: 3\nLabel: items found", screen.Replace("\r", ""));
            Assert.Contains("[image 133x100] | Brightwater / ann / " + new DateTime(2023, 1, 1), screen);
            Assert.Contains("  > All", screen);
            form.Close();
        }

        [Fact]
        public void FiltersByKindAndText()
        {
            var form = Start();
            var kinds = form.FindChild<ListBox>("filterChoices");
            var text = form.FindChild<SearchBox>("filterText");
            Select(form, "Sunny Kitchen");

            // Kind 1 leaves only the household. The room that was selected disappears from the
            // list with it.
            kinds.SelectedIndex = 1;
            Assert.Equal(new[] { "Brightwater" }, Rows(form));
            // The selected room is no longer shown: nothing is selected and the details are hidden.
            Assert.False(form.FindChild<TableLayout>("trayItemView").Visible);

            kinds.SelectedIndex = 0;
            // The match ignores case and includes the creator, so "ANN" keeps both of ann's items,
            // still newest first.
            text.Text = "ANN";
            Assert.Equal(new[] { "Sunny Kitchen", "Brightwater" }, Rows(form));
            text.Text = "villa";
            Assert.Equal(new[] { "Seaside Villa" }, Rows(form));
            // Kind and text filters combine: kind 3 with "villa" leaves nothing, and the count
            // label follows at 0.
            kinds.SelectedIndex = 3;
            Assert.Empty(Rows(form));
            Assert.Contains("Label trayItemCount: 0", Platform.Screen(form));
            form.Close();
        }

        [Fact]
        public void SelectingAnItemShowsItsDetails()
        {
            var form = Start();
            string screen = Select(form, "Brightwater");
            foreach (string line in new[] { "Label dataTitle: Brightwater", "Label dataType: Household", "Label dataCreator: ann",
                "Label dataDate: " + new DateTime(2023, 1, 1), "TextArea dataDesc: Two who love the sea.", "PictureBox dataImage: image 64x48",
                "Label dataTypeValueDesc: Household size", "Label dataTypeValue: 1", "Label dataValue: 20,500" })
                Assert.Contains(line, screen);
            // Bed and bath labels appear only for lots.
            Assert.DoesNotContain("dataBeds", screen);

            screen = Select(form, "Seaside Villa");
            foreach (string line in new[] { "Label dataType: Lot", "Label dataTypeValue: Residential", "Label dataSize: 30 x 20",
                "Label dataBeds: 3", "Label dataBathes: 2", "Label dataValue: 85,000", "GridView dataImageList", "ImageView: image 2x2" })
                Assert.Contains(line, screen);
            // Its pack's icon and name, then one entry for the id no catalog item has.
            var packs = form.FindChild<PixelLayout>("gamePacks").Controls.OfType<ImageView>().ToList();
            // There is one entry for each of the lot's two MtxIds.
            Assert.Equal(2, packs.Count);
            Assert.Equal("Outdoor Retreat (GP01)", packs[0].ToolTip);
            Assert.Null(packs[1].Image);

            screen = Select(form, "Sunny Kitchen");
            Assert.Contains("Label dataTypeValue: Kitchen", screen);
            Assert.Contains("Label dataSize: 8 x 6", screen);
            Assert.DoesNotContain("dataBeds", screen);
            // The lot's pack icon goes: the room needs no pack.
            Assert.DoesNotContain("ImageView", screen);
            form.Close();
        }

        [Fact]
        public void FilesTabListsTheFilesAndMarksAMissingOne()
        {
            var form = Start();
            // The lot was loaded with this file, and it is deleted only now, so the Files tab must
            // mark it missing. The 2048-byte bpi shows as "2 KB".
            File.Delete(Path.Combine(GameInstallation.UserDataTrayDir, "0x00000000!0x0000000000000022.blueprint"));
            File.WriteAllBytes(Path.Combine(GameInstallation.UserDataTrayDir, "0x00000002!0x0000000000000022.bpi"), new byte[2048]);
            // The room is selected before switching to the Files tab, so choosing the lot
            // afterwards updates the General tab while it is hidden.
            Select(form, "Sunny Kitchen");
            var tabs = form.FindChild<TabControl>("tabControl");
            tabs.SelectedIndex = 1;
            Select(form, "Seaside Villa");
            // These are the five rows after the dataFileList header line, all of them the lot's
            // files.
            var rows = Platform.Screen(form).Split('\n').SkipWhile(l => !l.StartsWith("GridView dataFileList")).Skip(1).Take(5).ToList();
            Assert.Equal(5, rows.Count(l => l.Contains("!0x0000000000000022")));
            Assert.Contains(rows, l => l.StartsWith("    0x00000000!0x0000000000000022 (red) | -- | BLUEPRINT file | --"));
            Assert.Contains(rows, l => l.StartsWith("    0x00000002!0x0000000000000022 | ") && l.Contains("| BPI file | 2 KB"));
            // Back on the General tab, the pack icons are the lot's, chosen while the tab was hidden.
            tabs.SelectedIndex = 0;
            Assert.Equal(2, form.FindChild<PixelLayout>("gamePacks").Controls.OfType<ImageView>().Count());
            form.Close();
        }

        [Fact]
        public void CCFilesTabListsTheCCAndPreviewsTheSelectedOne()
        {
            var form = Start();
            Select(form, "Brightwater");
            form.FindChild<TabControl>("tabControl").SelectedIndex = 2;
            var grid = form.FindChild<GridView>("dataCCFileList");
            // The names are the package file names without extension: the CC package and
            // tone.package.
            Assert.Equal(new[] { "cc", "tone" }, grid.DataStore.Cast<TrayItemModelView.CCFileItem>().Select(f => f.Name));
            grid.SelectRow(0);
            string screen = Platform.Screen(form);
            Assert.Contains("  > cc | ", screen);
            // The part's instance is shown as 16-digit lowercase hex.
            Assert.Contains(" | 0x000000000000ce01", screen);
            Assert.Contains("PictureBox ccItemPreviewImage: image 4x2\nLabel ccItemPreviewName: Nice Top\nLabel ccItemPreviewDesc: A / top", screen.Replace("\r", ""));
            // The skin tone has no name; its preview is a swatch of its colour.
            grid.UnselectAll();
            grid.SelectRow(1);
            screen = Platform.Screen(form);
            // Only the swatch's width of 96 is checked.
            Assert.Contains("PictureBox ccItemPreviewImage: image 96x", screen);
            Assert.DoesNotContain("ccItemPreviewName", screen);
            form.Close();
        }

        [Fact]
        public void ReloadKeepsTheSelectedItem()
        {
            var form = Start();
            Select(form, "Brightwater");
            // The new room has no name and a 2025 stamp. It shows as "Item 85" because 0x55 is 85,
            // and it goes to the top.
            UserDataTests.MakeItem(GameInstallation.UserDataTrayDir, ExchangeItemTypes.Room, 0x55, m => m.ItemTimestamp = UserDataTests.Stamp(2025));
            ((TrayModelView)form.DataContext).LoadContent(true);
            Assert.Equal(new[] { "Item 85", "Sunny Kitchen", "Brightwater", "Seaside Villa" }, Rows(form));
            Assert.Contains("  > [image 133x100] | Brightwater", Platform.Screen(form));
            Assert.Contains("Label dataTitle: Brightwater", Platform.Screen(form));
            form.Close();
        }
    }
}
