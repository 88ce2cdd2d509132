/*
 * Tests for the tray user-data library, built on helpers that write tray items to a temporary
 * directory. Each item is a .trayitem file with an 8-byte header and serialized TrayMetadata, plus
 * empty companion files named from its type and id. The tests open those items and check that
 * their companion files are listed, with a missing one flagged. They also save changes, follow the
 * modifier/creator chain, and parse household, lot and room content files. Snappy decompression,
 * thumbnail encoding with an alpha mask, and every TrayItemSorter mode are covered as well.
 * Content and image files are written by hand with the same header layout, so the byte sequences
 * built here define the formats being checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using DRASANEX.Sims4.Network.Consts;
using DRASANEX.Sims4.Network.Exchange;
using DRASANEX.Sims4.Network.LotTemplatePB;
using DRASANEX.Sims4.Network.ResourceKeys;
using DRASANEX.Sims4.Network.Sims;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using Sims4.UserData;
using Xunit;

namespace Sims4TrayImporter.Tests
{
    using Utility = Sims4.UserData.Utility; // 008 has a Utility of its own

    public class UserDataTests
    {
        /// <summary>
        /// CreateStream's result is cast to MemoryStream to take the serialized bytes.
        /// </summary>
        internal static byte[] Proto(IProtoSupportSerialization m) { return ((MemoryStream)ProtoFactory.CreateStream(m)).ToArray(); }

        /// <summary>
        /// Concatenates the parts in argument order, so several byte blocks become one file body.
        /// </summary>
        internal static byte[] Cat(params byte[][] parts) { return parts.SelectMany(p => p).ToArray(); }

        /// <summary>
        /// The long is cast to uint before conversion, so each value becomes exactly four bytes in
        /// the machine's byte order, which is little-endian on the usual platforms.
        /// </summary>
        internal static byte[] U32(long v) { return BitConverter.GetBytes((uint)v); }

        /// <summary>Header (u32 type, u32 size) and body, as tray items and content files have it.</summary>
        internal static void Write(string path, uint type, byte[] body) { File.WriteAllBytes(path, Cat(U32(type), U32(body.Length), body)); }

        /// <summary>Seconds counted from year 1, less one day (Utility.TimestampToDateTime).</summary>
        internal static ulong Stamp(int year) { return (ulong)(new DateTime(year, 1, 1).Ticks / 10000000) + 86400; }

        /// <summary>Writes a tray item of the given kind with its companion files; returns the .trayitem path.</summary>
        internal static string MakeItem(string dir, ExchangeItemTypes type, ulong id, Action<TrayMetadata> change = null)
        {
            var data = new TrayMetadata.SpecificData();
            var meta = new TrayMetadata { Id = id, Type = type, Name = "Item " + id, CreatorName = "maker", ItemTimestamp = Stamp(2020), Metadata = data };
            // Households use .hhi, lots .bpi, and every other type, rooms here, .rmi for their
            // image files.
            string ext = type == ExchangeItemTypes.Household ? "hhi" : type == ExchangeItemTypes.Blueprint ? "bpi" : "rmi";
            // Every kind gets the 0x00000002 and 0x00000003 images; {0:x16} is the item id as 16
            // hex digits.
            string[] names = { "0x00000002!0x{0:x16}." + ext, "0x00000003!0x{0:x16}." + ext };
            if (type == ExchangeItemTypes.Household)
            {
                data.HhMetadata = new TrayHouseholdMetadata { FamilySize = 1, SimData = new[] { new TraySimMetadata { Id = id + 1, FirstName = "Ann" } } };
                // The .sgi name uses {1:x16}, which is id + 1, the id given to the household's
                // only sim.
                names = names.Concat(new[] { "0x00000000!0x{0:x16}.householdbinary", "0x00000013!0x{1:x16}.sgi" }).ToArray();
            }
            else if (type == ExchangeItemTypes.Blueprint)
            {
                data.BpMetadata = new TrayBlueprintMetadata { NumThumbnails = 2 };
                // A lot also gets a second .bpi image under type 0x00000103, next to its blueprint
                // content file.
                names = names.Concat(new[] { "0x00000000!0x{0:x16}.blueprint", "0x00000103!0x{0:x16}.bpi" }).ToArray();
            }
            else
            {
                data.RoMetadata = new TrayRoomBlueprintMetadata();
                names = names.Concat(new[] { "0x00000000!0x{0:x16}.room" }).ToArray();
            }
            // The caller's change runs before the metadata is serialized, so any tweak it makes is
            // what the .trayitem holds.
            change?.Invoke(meta);
            foreach (string name in names)
                File.WriteAllBytes(Path.Combine(dir, string.Format(name, id, id + 1)), new byte[0]);
            // The .trayitem name embeds the item type as eight hex digits and the id as sixteen.
            string path = Path.Combine(dir, string.Format("0x{0:x8}!0x{1:x16}.trayitem", (int)type, id));
            // Header type 0 is written here, which is why every opened item reports Type 0.
            Write(path, 0, Proto(meta));
            return path;
        }

        [Fact]
        public void OpensTrayItemsAndListsTheirFiles()
        {
            foreach (var type in new[] { ExchangeItemTypes.Household, ExchangeItemTypes.Blueprint, ExchangeItemTypes.Room })
            {
                string dir = TestGame.NewTempDir();
                var item = TrayItem.Open(MakeItem(dir, type, 0x1234));
                Assert.Equal(0u, item.Type);
                // 0x1234 is 4660 in decimal, the number MakeItem puts in the name.
                Assert.Equal("Item 4660", item.Metadata.Name);
                Assert.Equal(new DateTime(2020, 1, 1), Utility.TimestampToDateTime(item.Metadata.ItemTimestamp));

                string[] onDisk = Directory.GetFiles(dir).OrderBy(f => f).ToArray();
                // onDisk includes the .trayitem itself, so GetFiles must list it along with every
                // companion file.
                Assert.Equal(onDisk, item.GetFiles(out bool errors, out var failed).OrderBy(f => f));
                Assert.False(errors);
                Assert.Empty(failed);
                // Names without a path carry "??????" where the disk names have "000000"; the
                // replacement makes the two sets comparable.
                Assert.Equal(onDisk.Select(Path.GetFileName), item.GetFilesWithoutPath().Select(n => n.Replace("??????", "000000")).OrderBy(f => f));
            }

            // A missing image is still listed (its partner's prefix gives its name) and flagged.
            string hh = TestGame.NewTempDir();
            var household = TrayItem.Open(MakeItem(hh, ExchangeItemTypes.Household, 0x99));
            string missing = Path.Combine(hh, "0x00000003!0x0000000000000099.hhi");
            File.Delete(missing);
            string[] files = household.GetFiles(out bool hasErrors, out var failedIndices);
            Assert.True(hasErrors);
            // failedIndices indexes into the returned array, and its single entry points at the
            // deleted image's full path.
            Assert.Equal(missing, files[Assert.Single(failedIndices)]);
            // An item opened from a MemoryStream has no file path to search beside, so listing its
            // files throws.
            Assert.Throws<InvalidOperationException>(() => TrayItem.Open(new MemoryStream(File.ReadAllBytes(Directory.GetFiles(hh, "*.trayitem")[0]))).GetFiles());
        }

        [Fact]
        public void SavesAChangedTrayItem()
        {
            string path = MakeItem(TestGame.NewTempDir(), ExchangeItemTypes.Household, 7);
            var item = TrayItem.Open(path);
            item.Metadata.Name = "Renamed";
            item.Save(path);

            var again = TrayItem.Open(path);
            Assert.Equal("Renamed", again.Metadata.Name);
            Assert.Equal(0u, again.Type);
            // DataSize excludes the 8-byte header (type and size), hence the file length minus 8.
            Assert.Equal((uint)new FileInfo(path).Length - 8, again.DataSize);
            // The sim id 8 is MakeItem's id + 1 for item 7, so untouched nested data survives the
            // save.
            Assert.Equal(8UL, again.Metadata.Metadata.HhMetadata.SimData[0].Id);

            // A lot's fields whose declared default isn't zero keep a zero.
            path = MakeItem(TestGame.NewTempDir(), ExchangeItemTypes.Blueprint, 9, m => m.Metadata.BpMetadata.SizeX = 30);
            item = TrayItem.Open(path);
            item.Metadata.Metadata.BpMetadata.GroundFloorIndex = 0;
            item.Metadata.Metadata.BpMetadata.NumThumbnails = 0;
            item.Save(path);
            again = TrayItem.Open(path);
            // Zeros are written here because an absent ground floor index reads back as 2, as the
            // message tests show.
            Assert.Equal(0u, again.Metadata.Metadata.BpMetadata.GroundFloorIndex);
            Assert.Equal(0u, again.Metadata.Metadata.BpMetadata.NumThumbnails);
            Assert.Equal(30u, again.Metadata.Metadata.BpMetadata.SizeX);
            Assert.Equal("Item 9", again.Metadata.Name);

            // A stream that can't seek back to the size field fails the save, and the caller hears of it.
            Assert.Throws<NotSupportedException>(() => item.Save(new System.IO.Compression.DeflateStream(new MemoryStream(), System.IO.Compression.CompressionMode.Compress)));
        }

        [Fact]
        public void CreatorInfoNamesTheModifierThenTheCreator()
        {
            // Setting a modifier name makes the modifier the head of the chain, ahead of the
            // original creator "maker".
            var item = TrayItem.Open(MakeItem(TestGame.NewTempDir(), ExchangeItemTypes.Room, 0x61, m => { m.ModifierName = "cat"; m.ModifierId = 5; m.CreatorId = 6; }));
            var info = TrayItemUtility.GetCreatorInfo(item);
            Assert.Equal("cat", info.OriginId);
            Assert.True(info.IsModifier);
            // The second link is the creator, carrying CreatorId 6 as its remote id and marked
            // original; nothing follows it.
            Assert.Equal(("maker", 6UL, true), (info.Other.OriginId, info.Other.RemoteId, info.Other.IsOriginal));
            Assert.Null(info.Other.Other);
        }

        [Fact]
        public void ReadsHouseholdLotAndRoomContent()
        {
            string dir = TestGame.NewTempDir();
            var objects = new LotObjectList { LotObjects = new[] { new LotObject { Id = 42, ObjectDefGuid = 5 } } };
            var keys = new ResourceKeyList { ResourceKeys = new[] { new ResourceKey { Type = 1, Group = 2, Instance = 3 } } };
            // A raw 16-byte resource key: type 0x319E4F1D, group 0 and instance 77.
            byte[] key = Cat(U32(0x319E4F1D), U32(0), BitConverter.GetBytes(77UL));

            var hh = TrayItem.Open(MakeItem(dir, ExchangeItemTypes.Household, 1));
            // The household content file uses header type 0 with a plain protobuf body.
            Write(Path.Combine(dir, "0x00000000!0x0000000000000001.householdbinary"), 0,
                Proto(new FamilyData { FamilyAccount = new AccountFamilyData { Accountid = 9, Familyname = "Doe" } }));
            Assert.Equal("Doe", TrayContentFile.FromTrayItem(hh)[0].HhMetadata.FamilyAccount.Familyname);

            // Lot: marker and version, object list, then architecture (catalog ids, one image, LDNB, keys).
            byte[] list = Proto(objects);
            // Index block with fallback id 11, one embedded 3-byte image, the LDNB section with
            // one key, then trailing bytes that yield one unk17 entry.
            byte[] arch = Cat(U32(1), U32(1), BitConverter.GetBytes(10UL), BitConverter.GetBytes(11UL),
                U32(1), BitConverter.GetBytes(12UL), U32(3), new byte[] { 1, 2, 3 },
                System.Text.Encoding.ASCII.GetBytes("LDNB"), new byte[36], U32(1), key, U32(6), new byte[] { 1 }, new byte[92]);
            byte[] bp = Cat(U32(0xFEA1BAAD), U32(2), U32(list.Length), list, arch);
            var lot = TrayItem.Open(MakeItem(dir, ExchangeItemTypes.Blueprint, 2));
            // Header type 1 with a Snappy body is the same framing that Utility.Uncompress accepts
            // in the Snappy test.
            Write(Path.Combine(dir, "0x00000000!0x0000000000000002.blueprint"), 1, IronSnappy.Snappy.Encode(bp));
            var bpContent = TrayContentFileAll.FromTrayItem(lot).BpContent.BpMetadata;
            Assert.Equal(42UL, bpContent.LotObjectList.LotObjects[0].Id);
            var architecture = new BPArchitecture();
            // Parsing needs both the Unknown value and the raw architecture bytes from the
            // content.
            architecture.Parse(bpContent.Unknown, bpContent.Architecture);
            Assert.Equal(11UL, architecture.ObjectIDList.Indices[0].FallbackId);
            Assert.Equal(new byte[] { 1, 2, 3 }, architecture.EmbeddedImageList.Images[0].ImageData);
            Assert.Equal(77UL, architecture.ResourceKeys2.ResourceKeys[0].Instance);
            Assert.Single(architecture.unk17);

            // Room, version 13: unlock list, unk2, object list, no id list, then architecture.
            byte[] unlock = Proto(keys);
            // The room header: version 13, then the length-prefixed unlock list, the value 4, the
            // length-prefixed object list, and 0 for the absent id list.
            byte[] room = Cat(U32(13), U32(unlock.Length), unlock, U32(4), U32(list.Length), list, U32(0),
                U32(0), U32(5), Enumerable.Range(0, 3).SelectMany(i => Cat(U32(0), key, U32(0))).ToArray());
            var ro = TrayItem.Open(MakeItem(dir, ExchangeItemTypes.Room, 3));
            Write(Path.Combine(dir, "0x00000000!0x0000000000000003.room"), 1, IronSnappy.Snappy.Encode(room));
            var roContent = TrayContentFileAll.FromTrayItem(ro).RoContent.RoMetadata;
            Assert.Equal(3UL, roContent.BuildBuyUnlockList.ResourceKeys[0].Instance);
            Assert.Equal(42UL, roContent.LotObjectList.LotObjects[0].Id);
            var roomArchitecture = new RoomArchitecture();
            roomArchitecture.Parse(roContent.Architecture);
            Assert.Equal(5u, roomArchitecture.unknown2);
            // The blueprint reads 77 from these same key bytes as an Instance, but the room's
            // third entry reports it as Type, so the room key fields are laid out differently.
            Assert.Equal(77u, roomArchitecture.section4[2].resourceKey.Type);
        }

        [Fact]
        public void SnappyDecodesWhatAServedCompressorWrote()
        {
            // A fixed seed keeps the mixed input identical on every run.
            var rnd = new Random(1);
            // The inputs are empty, a short repeating cycle of 7, and 5000 bytes mixing random
            // runs with a cycle of 13.
            foreach (byte[] data in new[] { new byte[0], Enumerable.Range(0, 300).Select(i => (byte)(i % 7)).ToArray(),
                Enumerable.Range(0, 5000).Select(i => (byte)(i % 97 < 50 ? rnd.Next(4) : i % 13)).ToArray() })
            {
                byte[] packed = IronSnappy.Snappy.Encode(data);
                var output = new MemoryStream();
                // The input is framed as type 1, packed length, then the Snappy bytes.
                Assert.True(Utility.Uncompress(new MemoryStream(Cat(U32(1), U32(packed.Length), packed)), output));
                Assert.Equal(data, output.ToArray());
                // The decompressor's own two-argument call, which reads the length prefix itself.
                var snappy = Activator.CreateInstance(typeof(Utility).Assembly.GetType("Sims4.UserData.Compression.SnappyDecompressor"));
                // args[1] starts null and receives the out byte array after Invoke.
                var args = new object[] { packed, null };
                Assert.True((bool)snappy.GetType().GetMethod("Decompress", new[] { typeof(byte[]), typeof(byte[]).MakeByRefType() }).Invoke(snappy, args));
                Assert.Equal(data, args[1]);
            }
        }

        static MemoryStream Encode(Image image, ImageFormat format)
        {
            var stream = new MemoryStream();
            image.Save(stream, format);
            // The stream is rewound so readers start from the first encoded byte.
            stream.Position = 0;
            return stream;
        }

        [Fact]
        public void ReadsAndWritesThumbnails()
        {
            string dir = TestGame.NewTempDir();
            var bitmap = new Bitmap(16, 16, PixelFormat.Format32bppArgb);
            for (int x = 0; x < 16; x++)
                for (int y = 0; y < 16; y++)
                    bitmap.SetPixel(x, y, Color.FromArgb(x < 8 ? 255 : 0, 200, 30, 30));

            // A plain JPEG, and the same with the 24-byte header.
            string plain = Path.Combine(dir, "plain.hhi"), headed = Path.Combine(dir, "headed.hhi");
            File.WriteAllBytes(plain, Encode(bitmap, ImageFormat.Jpeg).ToArray());
            TrayImageUtility.WriteImageFromStream(headed, File.OpenRead(plain));
            // Writing from a plain JPEG adds exactly the 24-byte header.
            Assert.Equal(new FileInfo(plain).Length + 24, new FileInfo(headed).Length);
            Assert.Equal(16, TrayImageUtility.ReadImage(plain).Width);
            Assert.Equal(16, Utility.LoadImageWithAlpha(headed).Height);
            // The two-stream encoder writes what the decoder reads back.
            var encoded = new MemoryStream();
            Utility.EncodeStream(new MemoryStream(File.ReadAllBytes(plain)), encoded);
            // Encoding the plain JPEG and decoding the result gives back the original bytes.
            Assert.Equal(File.ReadAllBytes(plain), Utility.DecodeData(encoded.ToArray()));

            // A PNG with alpha is written as a JPEG with an ALFA mask; every reader gives the alpha back.
            string masked = Path.Combine(dir, "masked.bpi");
            TrayImageUtility.WriteImageFromStream(masked, Encode(bitmap, ImageFormat.Png));
            var png = new MemoryStream();
            Assert.True(Utility.LoadImageWithAlphaAsPngStream(File.OpenRead(masked), png));
            // So is an image written from memory at a quality.
            string written = Path.Combine(dir, "written.rmi");
            TrayImageUtility.WriteImage(written, bitmap, 80);
            foreach (var image in new[] { TrayImageUtility.ReadImage(masked), Utility.LoadImageWithAlpha(masked), Image.FromStream(png), TrayImageUtility.ReadImage(written) })
            {
                // Pixel (2,5) lies in the opaque half and (12,5) in the transparent half, for each
                // of the four reads.
                Assert.Equal(255, ((Bitmap)image).GetPixel(2, 5).A);
                Assert.Equal(0, ((Bitmap)image).GetPixel(12, 5).A);
            }
            // Forty zero bytes form no readable image, and the reader throws InvalidDataException.
            Assert.Throws<InvalidDataException>(() => TrayImageUtility.ReadImage(new MemoryStream(new byte[40])));
        }

        [Fact]
        public void SortsTrayItemsByEachMode()
        {
            string dir = TestGame.NewTempDir();
            // id: name, creator, year, type, downloads, favorites, payload
            var rows = new (string, string, int, ExchangeItemTypes, ulong, ulong, uint)[] {
                ("b 10", "Zed", 2003, ExchangeItemTypes.Household, 5, 1, 7),
                ("B 9", "amy", 2001, ExchangeItemTypes.Room, 9, 3, 1),
                ("a", "Amy", 2002, ExchangeItemTypes.Blueprint, 1, 2, 4) };
            // Items get ids 1, 2 and 3 from their row index, so each sorted order reads as a
            // three-digit string.
            var items = rows.Select((r, i) => TrayItem.Open(MakeItem(dir, r.Item4, (ulong)i + 1, m => {
                m.Name = r.Item1; m.CreatorName = r.Item2; m.ItemTimestamp = Stamp(r.Item3);
                m.Downloads = r.Item5; m.Favorites = r.Item6; m.Metadata.Payloadsize = r.Item7; }))).ToList();

            foreach (var (mode, order) in new[] {
                (TrayItemSortMode.Id, "123"), (TrayItemSortMode.Name, "321"), (TrayItemSortMode.Owner, "231"),
                (TrayItemSortMode.Date, "231"), (TrayItemSortMode.Type, "132"), (TrayItemSortMode.Downloads, "312"),
                (TrayItemSortMode.Favorites, "132"), (TrayItemSortMode.Payload, "231"), (TrayItemSortMode.FileName, "132") })
            {
                var sorted = items.ToList();
                sorted.Sort(new TrayItemSorter(mode));
                Assert.Equal(order, string.Concat(sorted.Select(t => t.Metadata.Id)));
            }

            var withNull = items.Concat(new TrayItem[] { null }).ToList();
            // Descending by name, the null item comes first and the rest reverse the ascending
            // name order, giving 1,2,3.
            withNull.Sort(new TrayItemSorter(TrayItemSortMode.Name, ListSortDirection.Descending));
            Assert.Null(withNull[0]);
            Assert.Equal("123", string.Concat(withNull.Skip(1).Select(t => t.Metadata.Id)));
        }
    }
}
