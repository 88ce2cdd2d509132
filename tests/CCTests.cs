/*
 * Builds test data in code: CAS part streams, small JPEGs, a CC package written into an emptied
 * Mods folder, and household and blueprint tray items whose sims or lots refer to resource ids.
 * CCTracker.FindCC then reads each item and must report exactly the package entries it uses, with
 * their file and origin. The tests pick the referenced ids so that some entries are left unused.
 * Each test that touches Mods first puts a fresh test game in use with TestGame.Use, because
 * ModsPackage works inside GameInstallation.UserDataModsDir. A last test checks how FolderSource
 * matches paths and how CCList groups are looked up by name.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using DRASANEX.Sims4.Network.Consts;
using DRASANEX.Sims4.Network.LotTemplatePB;
using DRASANEX.Sims4.Network.Sims;
using DRASANEX.Sims4.Persistence.FileSerialization;
using DRASANEX.Sims4.Persistence.Outfits;
using DRASANEX.Sims4.S4Common;
using Sims4.GameData;
using Sims4.GameInfos;
using Sims4.UserData;
using Xunit;
using static Sims4TrayImporter.Tests.UserDataTests;

namespace Sims4TrayImporter.Tests
{
    /// <summary>The jobs of the main window's CC files tab and pack icons.</summary>
    public class CCTests
    {
        const uint Casp = 0x034AEECB, Tone = 0x0354796A, Cobj = 0x319E4F1D;

        /// <summary>A CAS part (version 46, one tag) whose variant thumbnail is key 1 of its table.</summary>
        internal static MemoryStream CasPart(string name, uint title, uint desc, ulong thumb)
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            byte[] text = Encoding.BigEndianUnicode.GetBytes(name);
            // The uint at position 4 stays zero until the table offset is known. The name is
            // written as a byte count, not a char count, followed by its big-endian UTF-16 bytes,
            // so "yfTop" writes 10 and then 10 bytes.
            w.Write(46u); w.Write(0u); w.Write(0u); w.Write((byte)text.Length); w.Write(text);
            w.Write(0f); w.Write((ushort)0); w.Write(7u); w.Write(0u); w.Write((ushort)0);
            w.Write(0UL); w.Write(0UL); w.Write(0UL); w.Write(1u); w.Write((ushort)1); w.Write(2u);
            // The title and desc values go into this fixed run exactly as given; every test here
            // passes 0 for both.
            w.Write(0u); w.Write(title); w.Write(desc); w.Write(0u); w.Write((byte)0); w.Write(0); w.Write(0); w.Write(0u); w.Write(1u);
            w.Write((short)GamePackID.GP01); w.Write((byte)0); w.Write(new byte[9]);
            w.Write((byte)0); w.Write((byte)0); w.Write((byte)1);
            long table = ms.Position;
            // The end of the fixed part is where the table starts. The placeholder at position 4
            // gets that position minus 8, and the stream then returns to the end to append the
            // table.
            ms.Position = 4; w.Write((uint)(table - 8)); ms.Position = table;
            // A table of two keys: key 0 is all zeros and key 1 carries thumb as its instance.
            w.Write((byte)2); w.Write(0UL); w.Write(0u); w.Write(0u); w.Write(thumb); w.Write(0u); w.Write(0x3C1AF1F2u);
            // Rewound so that the reader starts at the version.
            ms.Position = 0;
            return ms;
        }

        internal static MemoryStream Jpeg(int width)
        {
            var ms = new MemoryStream();
            // A bitmap of the given width and 2 pixels high, saved as JPEG, so callers can tell
            // images apart by their width.
            using (var image = new Bitmap(width, 2))
                image.Save(ms, ImageFormat.Jpeg);
            ms.Position = 0;
            return ms;
        }

        /// <summary>Empties Mods and writes one CC package in a folder under it; returns its path.</summary>
        internal static string ModsPackage(Action<PackageWriter> add)
        {
            // Deletes the whole Mods tree so that FindCC can find only this package.
            // Directory.Delete throws if the folder does not exist.
            Directory.Delete(GameInstallation.UserDataModsDir, true);
            string dir = Path.Combine(GameInstallation.UserDataModsDir, "CC");
            Directory.CreateDirectory(dir);
            var writer = new PackageWriter(4);
            add(writer);
            writer.Save(Path.Combine(dir, "cc.package"));
            return Path.Combine(dir, "cc.package");
        }

        /// <summary>A household whose sim wears part id + 1 and skin tone id + 2.</summary>
        static TrayItem Household(ulong id)
        {
            string dir = TestGame.NewTempDir();
            var item = TrayItem.Open(MakeItem(dir, ExchangeItemTypes.Household, id));
            // With id 0xCC00 the sim wears part 0xCC01 and has skin tone 0xCC02.
            var outfit = new OutfitData { Parts = new IdList { Ids = new ulong[] { id + 1 } } };
            var sim = new SimData { SkinTone = id + 2, Outfits = new OutfitList { Outfits = new[] { outfit } } };
            // The id is written as 16 hex digits, so 0xCC00 gives
            // 0x00000000!0x000000000000cc00.householdbinary beside the item.
            Write(Path.Combine(dir, "0x00000000!0x" + id.ToString("x16") + ".householdbinary"), 0,
                Proto(new FamilyData { FamilyAccount = new AccountFamilyData { Sim = new[] { sim } } }));
            return item;
        }

        [Fact]
        public void FindsTheCCPackagesAHouseholdUses()
        {
            TestGame.Use(TestGame.MakeInstall());
            string cc = ModsPackage(w =>
            {
                w.AddEntry(Casp, 0, 0xCC01, CasPart("yfTop", 0, 0, 0));
                w.AddEntry(Tone, 0, 0xCC02, new MemoryStream(new byte[4]));
                // No sim wears 0xCC03, so it must be missing from the result even though it sits
                // in the same package.
                w.AddEntry(Casp, 0, 0xCC03, CasPart("yfOther", 0, 0, 0));
            });

            var refs = new CCTracker().FindCC(Household(0xCC00));
            Assert.Equal(new[] { Casp + "/" + 0xCC01, Tone + "/" + 0xCC02 }, refs.Select(r => r.Key.Type + "/" + r.Key.Instance).OrderBy(s => s));
            // Every reference must point at the one written file and carry the user Mods origin.
            Assert.All(refs, r => { Assert.Equal(cc, r.Location); Assert.Equal(FolderOrigin.UserMods, r.Origin); });
        }

        [Fact]
        public void FindsTheCCPackagesALotUses()
        {
            TestGame.Use(TestGame.MakeInstall());
            string cc = ModsPackage(w =>
            {
                // The package holds four objects, but the lot refers only to the first three, so
                // 0xCD04 must be left out.
                foreach (ulong id in new ulong[] { 0xCD01, 0xCD02, 0xCD03, 0xCD04 })
                    w.AddEntry(Cobj, 0, id, new MemoryStream(new byte[4]));
            });
            // A lot object (0xCD01), then architecture with a catalog id (0xCD02) and a key (0xCD03).
            byte[] list = Proto(new LotObjectList { LotObjects = new[] { new LotObject { Id = 1, ObjectDefGuid64 = 0xCD01 } } });
            // The key is written as type, group, instance: Cobj, 0, 0xCD03.
            byte[] key = Cat(U32(Cobj), U32(0), BitConverter.GetBytes(0xCD03UL));
            byte[] arch = Cat(U32(1), U32(1), BitConverter.GetBytes(0xCD02UL), BitConverter.GetBytes(0UL),
                U32(0), Encoding.ASCII.GetBytes("LDNB"), new byte[36], U32(1), key, U32(6), new byte[] { 1 }, new byte[92]);
            string dir = TestGame.NewTempDir();
            var lot = TrayItem.Open(MakeItem(dir, ExchangeItemTypes.Blueprint, 0xCD00));
            // The blueprint data is Snappy-compressed: a fixed marker uint, then 2, then the
            // object list's byte length, then the list, then the architecture bytes.
            Write(Path.Combine(dir, "0x00000000!0x000000000000cd00.blueprint"), 1,
                IronSnappy.Snappy.Encode(Cat(U32(0xFEA1BAAD), U32(2), U32(list.Length), list, arch)));

            var refs = new CCTracker().FindCC(lot);
            Assert.Equal(new ulong[] { 0xCD01, 0xCD02, 0xCD03 }, refs.Select(r => r.Key.Instance).OrderBy(i => i));
            Assert.All(refs, r => Assert.Equal(cc, r.Location));
        }

        [Fact]
        public void FolderNodesAndGroupsMatchWholeNames()
        {
            string mods = TestGame.NewTempDir();
            var root = new FolderSource(mods, FolderOrigin.UserMods);
            var hair = root.Intersect(Path.Combine(mods, "Hair"));
            Assert.Equal("Hair", hair.Name);
            Assert.Equal(Path.Combine(mods, "Hair"), hair.FullName);
            Assert.Equal(FolderOrigin.UserMods, hair.Origin);
            // mods + "2" is a sibling folder that shares the prefix, so only whole-name matching
            // gives it no origin.
            Assert.Equal(FolderOrigin.None, root.Intersect(mods + "2").Origin);

            // A group set by index is then found by its own name, and the one it replaced is not.
            var groups = new CCList().Groups;
            groups.AddRange(CCList.CreateDefaultGroups());
            var internals = new CCGroup(CCGroupCategory.Internals);
            // The default group at index 0 is replaced in place.
            groups[0] = internals;
            Assert.Same(internals, groups[CCGroup.InternalsName]);
            Assert.Null(groups["Mods - Matched"]);
        }
    }
}
