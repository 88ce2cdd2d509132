/*
 * Builds and reads a binary catalog of game items split into three collections: create-a-sim
 * parts, buy objects and build parts. RebuildCatalog scans matching package files and wraps each
 * resource of a listed type in a reader class that yields its pack id, pack flags and catalog
 * group. It turns each resource into an MtxItem, drops entries that share a part id, sorts each
 * list and writes either the binary layout or a text dump. Load reads the binary layout back by
 * following the offsets stored in the header and the offset table. The game version written into
 * each collection header comes from the installation's Default.ini.
 */
using Sims4.GameData;
using Sims4.GameData.PackageHelper;
using Sims4.GameData.Resources;
using Sims4.GameInfos;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Sims4TrayImporter.Helpers
{
    /// <summary>
    /// Holds the nested resource readers, the catalog model, the binary reader and writer, and the
    /// DLC id tables. All entry points on it are static, so it keeps no state between calls.
    /// </summary>
    class MtxCatalogHelper2
    {
        /// <summary>
        /// Part resource reader that adds an IndexSource and exposes PrototypeId as the catalog
        /// group. The pack id and flags used by BuildCatalog2 come from the base class.
        /// </summary>
        [DebuggerDisplay("{Name}")]
        class CASPartEx : PartDataResource
        {
            public CASPartEx(string filename) : base(filename)
            {
            }

            public CASPartEx(Stream stream) : base(stream)
            {
            }

            public IndexSource IndexSource { get; set; }

            /// <summary>
            /// Hides the base member with `new`, so only code that holds the variable as CASPartEx
            /// gets PrototypeId here; BuildCatalog2 does this when it builds the create-a-sim
            /// items.
            /// </summary>
            public new uint CatalogGroup => PrototypeId;
        }

        /// <summary>
        /// Buy-object reader whose pack id, pack flags and catalog group are read from the nested
        /// product data parsed by the base constructor.
        /// </summary>
        class BuyPartEx : CTProductObjectResource
        {
            public BuyPartEx(string filename) : base(filename)
            {
            }

            public BuyPartEx(Stream stream) : base(stream)
            {
            }

            /// <summary>
            /// The pack id and flags come from the inner product record, while CatalogGroup comes
            /// from the outer one.
            /// </summary>
            public GamePackID PackID => product.product.mPackID;
            public PackFlags PackFlags => product.product.mPackFlags;
            public ulong CatalogGroup => product.mCatalogGroup;

            public IndexSource IndexSource { get; set; }
        }

        /// <summary>
        /// Build-part reader that keeps every byte left after the base class has parsed its part of
        /// the stream. The catalog group is then dug out of those bytes at an offset chosen by the
        /// resource type in IndexSource.
        /// </summary>
        class BuildPartEx : CTProductBaseResource
        {
            /// <summary>
            /// Set by ReadExtraData during construction and never null afterwards, because an empty
            /// tail becomes a zero-length array.
            /// </summary>
            byte[] extraData = null;
            /// <summary>
            /// Caches the catalog group once a reader has produced it; it stays null while no
            /// reader applies.
            /// </summary>
            private ulong? swatchGrouping = null;

            /// <summary>
            /// IndexSource must be set before anything reads CatalogGroup, and ReadExtraData must
            /// run right after the base constructor so the stream position still marks the end of
            /// the base data.
            /// </summary>
            public BuildPartEx(Stream stream, IndexSource indexSource) : base(stream)
            {
                IndexSource = indexSource;
                ReadExtraData(stream);
            }

            public byte[] ExtraData => extraData;

            public GamePackID PackID => Product.mPackID;
            public PackFlags PackFlags => Product.mPackFlags;
            /// <summary>
            /// Computed lazily on first access. When no reader applies it returns 0 and does not
            /// cache anything, so every later access tries again.
            /// </summary>
            public ulong CatalogGroup
            {
                get
                {
                    if (!swatchGrouping.HasValue)
                    {
                        // Attempt to figure out the value now.
                        if (!ReadSwatchGrouping())
                            return 0;
                    }

                    return swatchGrouping.Value;
                }
            }

            public IndexSource IndexSource { get; set; }

            /// <summary>
            /// Drains the stream in 512-byte chunks and grows extraData by one reallocation per
            /// chunk. For example, a 1,100-byte tail arrives as 512, 512 and 76 bytes and ends as a
            /// single 1,100-byte array.
            /// </summary>
            void ReadExtraData(Stream stream)
            {
                byte[] tempBuffer = new byte[512];

                int read = 0;
                // Read returns 0 only at the end of the stream, so this collects everything up to
                // the end whatever the chunk sizes are.
                while ((read = stream.Read(tempBuffer, 0, 512)) > 0)
                {
                    if (extraData == null)
                    {
                        extraData = new byte[read];
                        Array.Copy(tempBuffer, extraData, read);
                    }
                    else
                    {
                        byte[] temp = new byte[extraData.Length + read];
                        extraData.CopyTo(temp, 0);
                        Array.Copy(tempBuffer, 0, temp, extraData.Length, read);
                        extraData = temp;
                    }
                }
                // A stream already at its end leaves extraData null after the loop; the empty
                // array lets the readers below run without a null check.
                if (extraData == null)
                    extraData = new byte[0];
            }

            /// <summary>
            /// Picks a reader by resource type and stores its result. Types that match no case go
            /// to FromUnknown, and a result of 0 from FromUnknown counts as "not found" and returns
            /// false.
            /// </summary>
            bool ReadSwatchGrouping()
            {
                // A type of 0 skips the switch and goes straight to FromUnknown. The CAS path
                // creates its IndexSource with type 0, but BuildCatalog2 only builds BuildPartEx
                // with the real type.
                if (IndexSource?.Type != 0)
                {
                    switch (IndexSource.Type)
                    {
                        case (uint)CommonFileTypes.FENCE:
                            swatchGrouping = FromFence();
                            return true;
                        case (uint)CommonFileTypes.MAGAZINECOLLECTION:
                            swatchGrouping = FromStyledRoom();
                            return true;
                        case (uint)CommonFileTypes.FLOOR_PATTERN:
                            swatchGrouping = FromFloor();
                            return true;
                        case (uint)CommonFileTypes.FENCE_PATTERN:
                            swatchGrouping = FromFoundation();
                            return true;
                        case (uint)CommonFileTypes.FLOOR_TRIM:
                            swatchGrouping = FromFloorTrim();
                            return true;
                        case (uint)CommonFileTypes.FRIEZE:
                            swatchGrouping = FromFrieze();
                            return true;
                        case (uint)CommonFileTypes.FENCE_TRIM:
                            swatchGrouping = FromFountainTrim();
                            return true;
                        case (uint)CommonFileTypes.POOL_TRIM:
                            swatchGrouping = FromPoolTrim();
                            return true;
                        case (uint)CommonFileTypes.RAILING:
                            swatchGrouping = FromStairRail();
                            return true;
                        case (uint)CommonFileTypes.ROOF_PATTERN:
                            swatchGrouping = FromRoofPattern();
                            return true;
                        case (uint)CommonFileTypes.ROOF_TRIM:
                            swatchGrouping = FromRoofTrim();
                            return true;
                        case (uint)CommonFileTypes.CEILING_RAILING:
                            swatchGrouping = FromCeilingRail();
                            return true;
                        case (uint)CommonFileTypes.STAIRS:
                            swatchGrouping = FromStair();
                            return true;
                        case (uint)CommonFileTypes.WALL_PATTERN:
                            swatchGrouping = FromWallPattern();
                            return true;
                    }
                }

                // Reached both for type 0 and for any type the switch does not list.
                var resType = FromUnknown(IndexSource.Type);
                if (resType != 0)
                {
                    swatchGrouping = resType;
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Skips four tables, each a one-byte count followed by count entries of 18 bytes, then
            /// a fixed block and a version-dependent gap, and reads the group as a ulong. For
            /// example, counts 2, 0, 1, 0 take 4 + 54 bytes, plus 112 and then 9 for version 10 or
            /// later, which puts the group at offset 179.
            /// </summary>
            ulong FromFence()
            {
                using (MemoryStream ms = new MemoryStream(extraData))
                {
                    using (BinaryReader reader = new BinaryReader(ms))
                    {
                        int count = reader.ReadByte();
                        ms.Seek(count * 18, SeekOrigin.Current);

                        count = reader.ReadByte();
                        ms.Seek(count * 18, SeekOrigin.Current);

                        count = reader.ReadByte();
                        ms.Seek(count * 18, SeekOrigin.Current);

                        count = reader.ReadByte();
                        ms.Seek(count * 18, SeekOrigin.Current);
                        // Skip the next 112 bytes.
                        ms.Seek(112, SeekOrigin.Current);

                        // Version comes from the base resource, so the same layout uses a 4-byte
                        // gap before version 10 and a 9-byte gap from version 10 on.
                        if (Version < 10)
                            ms.Seek(4, SeekOrigin.Current);
                        else
                            ms.Seek(9, SeekOrigin.Current);

                        return reader.ReadUInt64();
                    }
                }
            }

            /// <summary>
            /// Takes the group from the last 8 bytes of the extra data, so it needs at least 8
            /// bytes there. Wall patterns go through the same path.
            /// </summary>
            ulong FromFloor()
            {
                return BitConverter.ToUInt64(extraData, extraData.Length - 8);
            }

            ulong FromFloorTrim()
            {
                return FromTrim();
            }

            /// <summary>
            /// Reads the ulong at a fixed offset of 22. BinaryReader throws EndOfStreamException
            /// when the extra data is shorter than 30 bytes, and the same holds for every
            /// fixed-offset reader below.
            /// </summary>
            ulong FromFoundation()
            {
                using (MemoryStream ms = new MemoryStream(extraData))
                {
                    using (BinaryReader reader = new BinaryReader(ms))
                    {
                        // Skip the 22 byte header
                        ms.Seek(22, SeekOrigin.Current);

                        return reader.ReadUInt64();
                    }
                }
            }

            ulong FromFrieze()
            {
                return FromTrim();
            }

            ulong FromFountainTrim()
            {
                return FromTrim();
            }

            ulong FromPoolTrim()
            {
                return FromTrim();
            }

            /// <summary>
            /// The two skips add up to a fixed offset of 132, so the group is the ulong at bytes
            /// 132 to 139.
            /// </summary>
            ulong FromStairRail()
            {
                using (MemoryStream ms = new MemoryStream(extraData))
                {
                    using (BinaryReader reader = new BinaryReader(ms))
                    {
                        // Skip the first 128 bytes.
                        ms.Seek(128, SeekOrigin.Current);

                        // Skip the next 4 bytes.
                        ms.Seek(4, SeekOrigin.Current);
                        return reader.ReadUInt64();
                    }
                }
            }

            ulong FromRoofPattern()
            {
                return FromPattern();
            }

            ulong FromRoofTrim()
            {
                return FromTrim(true);
            }

            ulong FromCeilingRail()
            {
                return FromFence();
            }

            /// <summary>
            /// The three skips total 16 + 96 + 7 = 119, so the group is read from offset 119.
            /// </summary>
            ulong FromStair()
            {
                using (MemoryStream ms = new MemoryStream(extraData))
                {
                    using (BinaryReader reader = new BinaryReader(ms))
                    {
                        // Skip the first 16 bytes.
                        ms.Seek(16, SeekOrigin.Current);

                        // Skip 96 bytes.
                        ms.Seek(96, SeekOrigin.Current);

                        // Skip 7 bytes.
                        ms.Seek(7, SeekOrigin.Current);

                        return reader.ReadUInt64();
                    }
                }
            }

            ulong FromWallPattern()
            {
                return FromFloor();
            }

            /// <summary>
            /// Reads the ulong at a fixed offset of 20; the magazine-collection type is routed
            /// here.
            /// </summary>
            ulong FromStyledRoom()
            {
                using (MemoryStream ms = new MemoryStream(extraData))
                {
                    using (BinaryReader reader = new BinaryReader(ms))
                    {
                        // Skip the first 20 bytes.
                        ms.Seek(20, SeekOrigin.Current);
                        return reader.ReadUInt64();
                    }
                }
            }

            /// <summary>
            /// Shared by floor trim, frieze, fence trim and pool trim at offset 36. Roof trim
            /// passes true and reads at offset 38.
            /// </summary>
            ulong FromTrim(bool roof = false)
            {
                using (MemoryStream ms = new MemoryStream(extraData))
                {
                    using (BinaryReader reader = new BinaryReader(ms))
                    {
                        if (roof)
                            ms.Seek(38, SeekOrigin.Current);
                        else
                            ms.Seek(36, SeekOrigin.Current);

                        return reader.ReadUInt64();
                    }
                }
            }

            /// <summary>
            /// Roof patterns read the ulong at offset 36, the same offset the non-roof trims use.
            /// </summary>
            ulong FromPattern()
            {
                using (MemoryStream ms = new MemoryStream(extraData))
                {
                    using (BinaryReader reader = new BinaryReader(ms))
                    {
                        ms.Seek(36, SeekOrigin.Current);
                        return reader.ReadUInt64();
                    }
                }
            }

            /// <summary>
            /// Fallback for types with no extra-data reader. The listed types and the plain number
            /// give 0 outright, as does any unlisted type. The one special type takes the instance
            /// of the first style key from the base product data.
            /// </summary>
            ulong FromUnknown(uint type)
            {
                switch (type)
                {
                    case (uint)CommonFileTypes.WALL:
                    case (uint)CommonFileTypes.BLOCK:
                    case (uint)CommonFileTypes.STYLE:
                    case 3955994988u:
                        break;
                    case 2834806039u:
                        // Returns 0 when the style key set is empty, so CatalogGroup then reports
                        // 0 and stays uncached.
                        if (Product.mStyleKeySet.count > 0)
                            return Product.mStyleKeySet.key[0].Instance;
                        break;
                }
                return 0;
            }
        }

        /// <summary>
        /// Orders items by pack id, then catalog group, then part type, then part id, all
        /// ascending. For example, items with equal pack ids and groups 5 and 3 compare as 1, so
        /// the group-3 item sorts first.
        /// </summary>
        class MtxItemComparer : IComparer<MtxItem>
        {
            public int Compare(MtxItem x, MtxItem y)
            {
                // A null item sorts before any non-null item, and two nulls compare as equal.
                if (x == null)
                {
                    if (y == null) return 0;
                    else return -1;
                }
                else
                {
                    if (y == null)
                        return 1;

                    // Each level returns as soon as it finds a difference, so a later field only
                    // matters when every earlier field is equal.
                    if (x.mPackId == y.mPackId)
                    {
                        if (x.mCatalogGroupId == y.mCatalogGroupId)
                        {
                            if (x.mPartType == y.mPartType)
                            {
                                if (x.mPartId == y.mPartId)
                                {
                                    return 0;
                                }
                                else if (x.mPartId > y.mPartId)
                                {
                                    return 1;
                                }
                                return -1;
                            }
                            else if (x.mPartType > y.mPartType)
                            {
                                return 1;
                            }
                            return -1;
                        }
                        else if (x.mCatalogGroupId > y.mCatalogGroupId)
                        {
                            return 1;
                        }
                        return -1;
                    }
                    else if (x.mPackId > y.mPackId)
                    {
                        return 1;
                    }
                    return -1;
                }
            }
        }

        /// <summary>
        /// One catalog entry, immutable after construction. When built from packages, Reserved
        /// holds the pack flags truncated to short.
        /// </summary>
        [DebuggerDisplay("[{PackId}], {CatalogGroupId}, {PartId}")]
        public class MtxItem
        {
            internal readonly GamePackID mPackId;
            internal readonly short mReserved;
            internal readonly ulong mCatalogGroupId;
            internal readonly ulong mPartId;
            internal readonly uint mPartType;

            public MtxItem(GamePackID packId, short reserved, ulong groupId, ulong partId, uint partType)
            {
                this.mPackId = packId;
                this.mReserved = reserved;
                this.mCatalogGroupId = groupId;
                this.mPartId = partId;
                this.mPartType = partType;
            }

            public GamePackID PackId => mPackId;
            public short Reserved => mReserved;
            public ulong CatalogGroupId => mCatalogGroupId;
            public ulong PartId => mPartId;
            public uint PartType => mPartType;
        }

        /// <summary>
        /// One collection as stored in the file. The count passed to the constructor only sets the
        /// list's initial capacity; Load adds the items afterwards.
        /// </summary>
        public class MtxCollection
        {
            internal List<MtxItem> mItems;

            public MtxCollection(short version, int count, string gameVersion)
            {
                Version = version;
                GameVersion = gameVersion;
                mItems = new List<MtxItem>(count);
            }

            public int Version { get; set; }
            public string GameVersion { get; set; }
            public List<MtxItem> Items
            {
                get => mItems;
                set => mItems = value;
            }
        }

        /// <summary>
        /// Header values plus the three collections that Load fills in. Version and the two
        /// reserved ints are the first three ints of the file.
        /// </summary>
        public class MtxCatalog
        {
            public MtxCatalog(int version, int reserved0, int reserved1)
            {
                Version = version;
                Reserved0 = reserved0;
                Reserved1 = reserved1;
            }

            public int Version { get; set; }
            public int Reserved0 { get; set; }
            public int Reserved1 { get; set; }

            public MtxCollection CreateASim { get; set; }
            public MtxCollection BuyMode { get; set; }
            public MtxCollection BuildMode { get; set; }
        }

        /// <summary>
        /// Opens the file and delegates to the stream overload. The using block closes the file
        /// once the catalog is fully read into memory.
        /// </summary>
        public static MtxCatalog Load(string filename)
        {
            using (FileStream fs = File.OpenRead(filename))
            {
                return Load(fs);
            }
        }

        /// <summary>
        /// The stream must support seeking, because every section is reached through an absolute
        /// offset read earlier in the file. All three collection headers have the same 40-byte
        /// layout: a short version, an int count, a 32-byte version string and a short
        /// index-options value.
        /// </summary>
        public static MtxCatalog Load(Stream stream)
        {
            // The reader is created with leaveOpen set to true, so disposing it does not close the
            // caller's stream.
            using (var reader = new BinaryReader(stream, Encoding.UTF8, true))
            {
                // Arguments are evaluated left to right, so the three ints are read in file order:
                // version, then the two reserved values.
                MtxCatalog catalog = new MtxCatalog(reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32());
                uint mtxCatalogs = reader.ReadUInt32();

                // The fourth int is an absolute offset to a table of three (offset, reserved) int
                // pairs, one pair per collection, in the order create-a-sim, buy, build.
                stream.Seek(mtxCatalogs, SeekOrigin.Begin);
                uint createSimOffset = reader.ReadUInt32();
                int createSimReserved0 = reader.ReadInt32();
                uint buymodeOffset = reader.ReadUInt32();
                int buymodeReserved0 = reader.ReadInt32();
                uint buildmodeOffset = reader.ReadUInt32();
                int buildmodeReserved0 = reader.ReadInt32();

                int createSimCount = 0, buyCount = 0, buildCount = 0;

                stream.Seek(createSimOffset, SeekOrigin.Begin);
                // The count is captured in a local for the loop below. The 32-byte version string
                // loses its trailing NUL padding and surrounding whitespace.
                MtxCollection collection = new MtxCollection(reader.ReadInt16(), createSimCount = reader.ReadInt32(),
                    Encoding.ASCII.GetString(reader.ReadBytes(32)).TrimEnd('\0').Trim());
                // Bit 2 selects a 4-byte group id instead of 8 bytes, and bit 1 means a 4-byte
                // part type follows each entry. For example, options 2 gives 16-byte entries, 0
                // gives 20 and 1 gives 24.
                int indicesType = reader.ReadInt16();
                for (int i = 0; i < createSimCount; i++)
                {
                    // The arguments are read left to right in file order. When bit 1 is clear the
                    // part type is not read from the file and a fixed default is used instead; for
                    // create-a-sim that default is the first entry of the type list in
                    // BuildCatalog2.
                    collection.Items.Add(new MtxItem((GamePackID)reader.ReadInt16(), // ushort packId
                        reader.ReadInt16(),                                          // short reserved
                        (indicesType & 2) == 2 ? reader.ReadUInt32() : reader.ReadUInt64(), // ulong CatalogGroupId
                        reader.ReadUInt64(),                                         // ulong PartId
                        (indicesType & 1) == 1 ? reader.ReadUInt32() : 0x034AEECB));       // uint PartType
                }
                catalog.CreateASim = collection;

                stream.Seek(buymodeOffset, SeekOrigin.Begin);
                collection = new MtxCollection(reader.ReadInt16(), buyCount = reader.ReadInt32(),
                    Encoding.ASCII.GetString(reader.ReadBytes(32)).TrimEnd('\0').Trim());
                indicesType = reader.ReadInt16();
                for (int i = 0; i < buyCount; i++)
                {
                    collection.Items.Add(new MtxItem((GamePackID)reader.ReadInt16(), // ushort packId
                        reader.ReadInt16(),                                          // short reserved
                        (indicesType & 2) == 2 ? reader.ReadUInt32() : reader.ReadUInt64(), // ulong CatalogGroupId
                        reader.ReadUInt64(),                                         // ulong PartId
                        (indicesType & 1) == 1 ? reader.ReadUInt32() : 0x319E4F1D));       // uint PartType
                }
                catalog.BuyMode = collection;

                stream.Seek(buildmodeOffset, SeekOrigin.Begin);
                collection = new MtxCollection(reader.ReadInt16(), buildCount = reader.ReadInt32(),
                    Encoding.ASCII.GetString(reader.ReadBytes(32)).TrimEnd('\0').Trim());
                indicesType = reader.ReadInt16();
                for (int i = 0; i < buildCount; i++)
                {
                    collection.Items.Add(new MtxItem((GamePackID)reader.ReadInt16(), // ushort packId
                        reader.ReadInt16(),                                          // short reserved
                        (indicesType & 2) == 2 ? reader.ReadUInt32() : reader.ReadUInt64(), // ulong CatalogGroupId
                        reader.ReadUInt64(),                                         // ulong PartId
                        (indicesType & 1) == 1 ? reader.ReadUInt32() : 0));                // uint PartType
                }
                catalog.BuildMode = collection;

                return catalog;
            }
        }

        /// <summary>
        /// Wraps the path of the package a resource came from, so each IndexSource can refer back
        /// to its file.
        /// </summary>
        [DebuggerDisplay("{Source}")]
        class PackageSource
        {
            public PackageSource(string source)
            {
                Source = source;
            }
            public string Source { get; }
            public override bool Equals(object obj)
            {
                return Source.Equals(obj);
            }

            public override int GetHashCode()
            {
                return Source.GetHashCode();
            }
        }

        /// <summary>
        /// Identifies a resource by type, group and instance id, plus the package it was found in.
        /// </summary>
        [DebuggerDisplay("{Type}-{Group}-{Id}")]
        class IndexSource
        {
            public IndexSource(PackageSource packageSource, ulong id, uint group = 0, uint type = 0)
            {
                PackageSource = packageSource;
                Id = id;
                Group = group;
                Type = type;
            }

            public PackageSource PackageSource { get; }
            public uint Type { get; }
            public uint Group { get; }
            public ulong Id { get; }

            /// <summary>
            /// Two IndexSource objects are equal when type, id and group match, whatever their
            /// packages. Any other object falls back to reference equality.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is IndexSource src)
                {
                    return Type == src.Type && Id == src.Id && Group == src.Group;
                }
                return base.Equals(obj);
            }

            /// <summary>
            /// XORs the three key parts, so objects that are equal under Equals always get the same
            /// hash.
            /// </summary>
            public override int GetHashCode()
            {
                return (Id.GetHashCode() ^ Group.GetHashCode() ^ Type.GetHashCode());
            }
        }

        /// <summary>
        /// The numeric value of each named member also appears in its matching id set below.
        /// </summary>
        public enum DLCType : ushort
        {
            None = 0,
            Sims3Bonus = 63116, // The Sims 3 Bonus Content
            Sims4Prima = 58243, // The Sims 4 Prima
            Sims4Deluxe = 43868,// The Sims 4 Digital Deluxe
            /// <summary>
            /// IsDLC never returns this value; an id that is not recognised gives None.
            /// </summary>
            UnknownDLC = ushort.MaxValue,
        }

        /// <summary>
        /// Tests the id against the deluxe, prima and bonus sets in that order, and the first match
        /// sets dlcType. For example, 31685 is only in the prima set and gives Sims4Prima with
        /// true.
        /// </summary>
        public static bool IsDLC(ulong id,  out DLCType dlcType)
        {
            if (IsSims4Deluxe(id))
            {
                dlcType = DLCType.Sims4Deluxe;
                return true;
            }
            else if (IsSims4Prima(id))
            {
                dlcType = DLCType.Sims4Prima;
                return true;
            }
            else if (IsSims3Bonus(id))
            {
                dlcType = DLCType.Sims3Bonus;
                return true;
            }
            else
            {
                dlcType = DLCType.None;
                return false;
            }
        }

        private static bool IsSims4Deluxe(ulong id)
        {
            switch(id)
            {
                case 31670:
                case 31672:
                case 31675:
                case 31678:
                case 31936:
                case 33367:
                case 33621:
                case 34596:
                case 34816:
                case 34820:
                case 35991:
                case 36006:
                case 36372:
                case 36494:
                case 36499:
                case 37197:
                case 37387:
                case 37516:
                case 37532:
                case 37951:
                case 38065:
                case 38102:
                case 38224:
                case 38233:
                case 38865:
                case 38873:
                case 38887:
                case 39106:
                case 39661:
                case 39827:
                case 41667:
                case 41668:
                case 41670:
                case 41687:
                case 41911:
                case 42118:
                case 42378:
                case 42387:
                case 42390:
                case 42392:
                case 42393:
                case 42399:
                case 42400:
                case 42401:
                case 42584:
                case 42620:
                case 43868:
                    return true;
            }
            return false;
        }

        private static bool IsSims4Prima(ulong id)
        {
            switch(id)
            {
                case 31685:
                case 58243:
                   return true; 
            }
            return false;
        }

        private static bool IsSims3Bonus(ulong id)
        {
            switch(id)
            {
                case 33587:
                case 33589:
                case 33591:
                case 33593:
                case 33596:
                case 33598:
                case 33600:
                case 33602:
                case 33604:
                case 33606:
                case 33608:
                case 33733:
                case 38190:
                case 63116:
                    return true;
            }
            return false;
        }

        public static bool GetGameVersionFromDefaultINI(out string gameVersion)
        {
            gameVersion = "1.0.0.0";

            try
            {
                var defaultIni = Path.Combine(GameInstallation.InstallDir, "Game", "Bin", "Default.ini");
                var content = File.ReadAllText(defaultIni);
                // The key search starts at the section header, so a gameversion key that appears
                // before [Version] is ignored; both searches ignore case.
                var versionIndice = content.IndexOf("[Version]", StringComparison.InvariantCultureIgnoreCase);
                var indiceOfGameVer = content.IndexOf("gameversion", versionIndice, StringComparison.InvariantCultureIgnoreCase);
                if (indiceOfGameVer != -1)
                {
                    int offset = indiceOfGameVer + "gameversion".Length;
                    // Stops at the first CR or LF. On a last line with no line break, the index
                    // runs past the end and the exception goes to the catch.
                    while (content[offset] != '\r' && content[offset] != '\n')
                        offset++;

                    gameVersion = content.Substring(indiceOfGameVer, offset - indiceOfGameVer).Split('=')[1].Trim();
                    return true;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Each flag controls whether its collection gets any items. A collection that is turned
        /// off is still written, with a count of 0.
        /// </summary>
        public static void RebuildCatalog(string filename, bool cas = true, bool buy = true, bool build = true)
        {
            BuildCatalog2(filename, cas, buy, build);
        }

        /// <summary>
        /// Scans packages, turns each resource of a wanted type into an MtxItem, removes duplicate
        /// part ids, sorts, and then writes the file. The catalog groups are read while each
        /// package is still open, because the MtxItem is built right after each resource is read.
        /// </summary>
        private static void BuildCatalog2(string filename, bool cas, bool buy, bool build)
        {
            // Looks only at the top level of the common, delta and game-pack directories, and only
            // at files whose names match Client*Build?.package.
            var packages = ResourceFinder2.GetPackageFiles(ResourceFinder2.GetGameDirectories(ResourceFinder2.GameDirectories.Common | ResourceFinder2.GameDirectories.Deltas | ResourceFinder2.GameDirectories.GamePacks),
                SearchOption.TopDirectoryOnly, @"Client*Build?.package");

            // The whitelist of resource types; an entry of any other type is skipped before the
            // switch.
            var resourceGroups = new List<uint>
            {
                0x034AEECB, 0x0418FE2A, 0xB4F762C9, 0x84C23219, 0x2FAE983E, 0xA057811C, 0xE7ADA79D, 0xA5DFFCF3, 0xA0451CBD, 0x1C1CF1F7,
                0xF1EDBD86, 0x91EDBD3E, 0xB0311D0F, 0x3F0C529A, 0x9F5CFF10, 0x9A20CD1C, 0xEBCBB16C, 0xD5F0F921, 0xA8F7B517, 0x9151E6BC,
                0x74050B1F, 0xAC03A936, 0x1D6DF1CF, 0x319E4F1D, 0x07936CE0, 0x71BDB8A2
            };

            List<MtxItem> casItems = new List<MtxItem>(10240);
            List<MtxItem> buyItems = new List<MtxItem>(10240);
            List<MtxItem> buildItems = new List<MtxItem>(10240);

            foreach (var package in packages)
            {
                using (var subject = Package.Open(package))
                {
                    var source = new PackageSource(package);

                    foreach (var idx in subject.Entries)
                    {
                        // Deleted records are skipped even when their type is on the list.
                        if (idx.mnCompressionType == Package.CompressionType.DeletedRecord || !resourceGroups.Contains(idx.mType)) continue;

                        switch (idx.mType)
                        {
                            case (uint)CommonFileTypes.CASPART: // Cas Part
                                if (cas)
                                {
                                    // The IndexSource here gets no type, so it holds 0. CASPartEx
                                    // never reads it for the group, which comes from PrototypeId.
                                    CASPartEx cas_part = new CASPartEx(subject.GetResource(idx))
                                    {
                                        IndexSource = new IndexSource(source, idx.FullInstance, idx.mGroup)
                                    };
                                    // CatalogGroup is read through the CASPartEx variable, so the
                                    // hiding member supplies PrototypeId.
                                    casItems.Add(new MtxItem((GamePackID)cas_part.PackID, (short)cas_part.PackFlags, cas_part.CatalogGroup, idx.FullInstance, idx.mType));
                                }
                                break;
                            case (uint)CommonFileTypes.OBJCATALOG: // Buy Object
                                if (buy)
                                {
                                    BuyPartEx buy_obj = new BuyPartEx(subject.GetResource(idx))
                                    {
                                        IndexSource = new IndexSource(source, idx.FullInstance, idx.mGroup, idx.mType)
                                    };
                                    buyItems.Add(new MtxItem((GamePackID)buy_obj.PackID, (short)buy_obj.PackFlags, buy_obj.CatalogGroup, idx.FullInstance, idx.mType));
                                }
                                break;
                            // These types are on the whitelist but go into no collection, so they
                            // are dropped on purpose.
                            case (uint)CommonFileTypes.COLUMN_PILLAR:
                            case 0x71BDB8A2:
                            case (uint)CommonFileTypes.ROOF:
                            case 0xA0451CBD:
                            case (uint)CommonFileTypes.GENERIC_MTX:
                                break;
                            // Every remaining whitelisted type becomes a build item, and its group
                            // comes from the type-specific readers in BuildPartEx.
                            default:        // Build only
                                if (build)
                                {
                                    // The IndexSource carries the real type, and
                                    // ReadSwatchGrouping uses it when CatalogGroup is read on the
                                    // next line.
                                    BuildPartEx build_obj = new BuildPartEx(subject.GetResource(idx), new IndexSource(source, idx.FullInstance, idx.mGroup, idx.mType));
                                    buildItems.Add(new MtxItem((GamePackID)build_obj.PackID, (short)build_obj.PackFlags, build_obj.CatalogGroup, idx.FullInstance, idx.mType));
                                }
                                break;
                        }
                    }
                }
            }

            // Deduplication runs before sorting because it keeps entries by pack id, not by
            // position; the final order comes only from the comparer.
            RemoveDuplicates(casItems);
            RemoveDuplicates(buyItems);
            RemoveDuplicates(buildItems);

            var comparer = new MtxItemComparer();

            casItems.Sort(comparer);
            buyItems.Sort(comparer);
            buildItems.Sort(comparer);

            // A .txt extension, in any case, selects the text dump; every other name gets the
            // binary layout that Load reads.
            if (Path.GetExtension(filename).Equals(".txt", StringComparison.InvariantCultureIgnoreCase))
            {
                SaveCatalog2Readable(filename, casItems, buyItems, buildItems);
            }
            else
            {
                SaveCatalog2(filename, casItems, buyItems, buildItems);
            }
        }

        /// <summary>
        /// Leaves one item per part id, the one with the highest pack id. On a tie the later item
        /// stays. The nested scan is quadratic in the list length. For example, part 5 in packs 10
        /// and 3 keeps the pack-10 item.
        /// </summary>
        static void RemoveDuplicates(List<MtxItem> items)
        {
            int count = items.Count;
            for (int i = 0; i < count; i++)
            {
                var item = items[i];
                for (int j = i + 1; j < count; j++)
                {
                    var checkItem = items[j];
                    // Only the part id is compared, so two items with the same part id but
                    // different types or groups still count as duplicates.
                    if (item.mPartId == checkItem.mPartId)
                    {
                        // Removing index i shifts every later item down by one. So i steps back
                        // and the inner loop ends, to revisit the slot that now holds the next
                        // candidate.
                        if ((int)item.mPackId <= (int)checkItem.mPackId)
                        {
                            items.RemoveAt(i);
                            count--;
                            i--;
                            break;
                        }
                        else
                        {
                            // Removing j only shifts items after j. So j steps back to revisit
                            // the slot that now holds the next candidate.
                            items.RemoveAt(j);
                            j--;
                        }
                        // Only the j branch reaches this line; the i branch decrements count
                        // itself and then breaks, so each removal lowers count exactly once.
                        count--;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the binary layout that Load reads. The header and offset table come first with
        /// placeholder offsets, then the three collections, and the buy and build offsets are
        /// filled in once their positions are known.
        /// </summary>
        private static void SaveCatalog2(string filename,
            List<MtxItem> casItems, List<MtxItem> buyItems, List<MtxItem> buildItems)
        {
            string gameVersion = "1.0.0.0";
            try
            {
                var defaultIni = Path.Combine(GameInstallation.InstallDir, "Game", "Bin", "Default.ini");
                var content = File.ReadAllText(defaultIni);
                var versionIndice = content.IndexOf("[Version]", StringComparison.InvariantCultureIgnoreCase);
                var indiceOfGameVer = content.IndexOf("gameversion", versionIndice, StringComparison.InvariantCultureIgnoreCase);
                if (indiceOfGameVer != -1)
                {
                    int offset = indiceOfGameVer + "gameversion".Length;
                    while (content[offset] != '\r' && content[offset] != '\n')
                        offset++;

                    gameVersion = content.Substring(indiceOfGameVer, offset - indiceOfGameVer).Split('=')[1].Trim();
                }
            }
            catch { }

            // A fixed 32-byte field padded with zero bytes, which Load trims off. A version string
            // longer than 32 ASCII bytes would make CopyTo throw.
            byte[] version = new byte[32];
            Encoding.ASCII.GetBytes(gameVersion).CopyTo(version, 0);

            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(ms))
                {
                    writer.Write(1);    // Version
                    writer.Write(0);    // Reserved
                    writer.Write(0);    // Reserved
                    // Position is 12 here, so the offset table starts at 24, right after this int
                    // and the two reserved ints that follow.
                    long catalogOffset = writer.BaseStream.Position + 12;
                    writer.Write((int)catalogOffset); // Catalog Offset (Replace)
                    // The next int written is position 24 plus the 24-byte table, which is 48, the
                    // point where the create-a-sim collection header begins.
                    writer.Write(0);   // Reserved
                    writer.Write(0);   // Reserved
                    // Catalog
                    writer.Write((int)writer.BaseStream.Position + 24); // CAS Catalog Offset (Replace)
                    writer.Write(0); // Reserved
                    writer.Write(0); // BUY Catalog Offset (Replace)
                    writer.Write(0); // Reserved
                    writer.Write(0); // BUILD Catalog Offset (Replace)
                    writer.Write(0); // Reserved
                    // Create A Sim
                    long catasOffset = writer.BaseStream.Position;
                    writer.Write((short)1);/*Version*/
                    writer.Write(casItems.Count);/*Count*/
                    writer.Write(version);   // Version
                    // Options 2 stores a 4-byte group and no part type, so each entry is 16 bytes.
                    // For example, 3 items after the 40-byte header starting at 48 put the buy
                    // section at 136.
                    writer.Write((short)2);/*IndexOptions*/
                    foreach (var cas in casItems)
                    {
                        writer.Write((short)cas.mPackId);   // PackId
                        writer.Write(cas.mReserved);        // Reserved
                        // The group is truncated to 32 bits, which matches the 4-byte read Load
                        // performs for options 2.
                        writer.Write((uint)cas.mCatalogGroupId); // Catalog Group Id
                        writer.Write(cas.mPartId);          // Part Id
                    }

                    long buyOffset = writer.BaseStream.Position;
                    writer.Write((short)1);         // Version
                    writer.Write(buyItems.Count);   // Count
                    writer.Write(version);          // Version
                    // Options 0 stores 8-byte groups and no part type, so Load gives buy items its
                    // fixed default type.
                    writer.Write((short)0); // IndexOptions
                    foreach (var buy in buyItems)
                    {
                        writer.Write((short)buy.mPackId);   // PackId
                        writer.Write(buy.mReserved);        // Reserved
                        writer.Write(buy.mCatalogGroupId);  // (Catalog) Group Id
                        writer.Write(buy.mPartId);          // Part Id
                    }

                    long buildOffset = writer.BaseStream.Position;
                    writer.Write((short)1);         // Version
                    writer.Write(buildItems.Count); // Count
                    writer.Write(version);          // Version
                    // Options 1 adds the 4-byte part type, so build entries are 24 bytes.
                    writer.Write((short)1);         // IndexOptions
                    foreach (var build in buildItems)
                    {
                        writer.Write((short)build.mPackId);   // PackId
                        writer.Write(build.mReserved);        // Reserved
                        writer.Write(build.mCatalogGroupId);  // Catalog Group Id
                        writer.Write(build.mPartId);          // Part Id
                        writer.Write(build.mPartType);        // Part Type
                    }

                    ms.Flush();
                    // Goes back to the table at 24 and rewrites the create-a-sim offset (the same
                    // 48) then skips each reserved int, so the buy and build offsets land at 32
                    // and 40.
                    ms.Seek(catalogOffset, SeekOrigin.Begin);
                    writer.Write((int)catasOffset);
                    ms.Seek(4, SeekOrigin.Current);
                    writer.Write((int)buyOffset);
                    ms.Seek(4, SeekOrigin.Current);
                    writer.Write((int)buildOffset);
                    ms.Flush();

                    // Rewinds the in-memory stream so CopyTo writes the whole buffer. File.Create
                    // replaces any existing file.
                    ms.Seek(0, SeekOrigin.Begin);
                    using (FileStream fs = File.Create(filename))
                    {
                        ms.CopyTo(fs);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the same three collections as labelled text, with the same version and
        /// IndexOptions values as the binary form, each entry numbered from 0 within its section.
        /// Nothing in this class reads the text back.
        /// </summary>
        private static void SaveCatalog2Readable(string filename,
            List<MtxItem> casItems, List<MtxItem> buyItems, List<MtxItem> buildItems)
        {
            string gameVersion = "1.0.0.0";
            try
            {
                var defaultIni = Path.Combine(GameInstallation.InstallDir, "Game", "Bin", "Default.ini");
                var content = File.ReadAllText(defaultIni);
                var versionIndice = content.IndexOf("[Version]", StringComparison.InvariantCultureIgnoreCase);
                var indiceOfGameVer = content.IndexOf("gameversion", versionIndice, StringComparison.InvariantCultureIgnoreCase);
                if (indiceOfGameVer != -1)
                {
                    int offset = indiceOfGameVer + "gameversion".Length;
                    while (content[offset] != '\r' && content[offset] != '\n')
                        offset++;

                    gameVersion = content.Substring(indiceOfGameVer, offset - indiceOfGameVer).Split('=')[1].Trim();
                }
            }
            catch { }

            // The whole text is built in memory and written in a single call at the end.
            StringBuilder str = new StringBuilder();

            str.AppendLine("[CatalogIndex]");
            str.AppendLine("Version     :  1");
            str.AppendLine();
            // Create a Cas
            str.AppendLine("[CAS Catalog]");
            str.AppendLine("Version     :  1");  // CreateASim Version is always 1
            str.AppendLine("Count       :  " + casItems.Count);
            str.AppendLine("GameVersion :  " + gameVersion);
            str.AppendLine("IndexOptions:  2");

            str.AppendLine("Indices");
            int caspart_index = 0;
            foreach (var cas in casItems)
            {
                str.Append("- [" + caspart_index + "] { ");
                str.Append("PackId: " + cas.mPackId);
                str.Append(", Reserved: " + cas.mReserved);
                // Prints the create-a-sim group as 32 bits to match the binary form, and also
                // prints a type that the binary form does not store for this section.
                str.Append(", GroupId: 0x" + ((uint)cas.mCatalogGroupId).ToString("X8"));
                str.Append(", Id: 0x" + cas.mPartId.ToString("X16"));
                str.Append(", Type: 0x" + cas.mPartType.ToString("X8"));
                str.Append(" }").AppendLine();
                caspart_index++;
            }
            str.AppendLine();

            // Buy (Objects and Decals)
            caspart_index = 0;
            // The counter is reset before each section, so every section is numbered from 0.
            str.AppendLine("[BUY Catalog]");
            str.AppendLine("Version     :  1");
            str.AppendLine("Count       :  " + buyItems.Count);
            str.AppendLine("GameVersion :  " + gameVersion);
            str.AppendLine("IndexOptions:  0");

            str.AppendLine("Indices");
            foreach (var buy in buyItems)
            {
                str.Append("- [" + caspart_index + "] { ");
                str.Append("PackId: " + buy.mPackId);
                str.Append(", Reserved: " + buy.mReserved);
                str.Append(", GroupId: 0x" + buy.mCatalogGroupId.ToString("X16"));
                str.Append(", Id: 0x" + buy.mPartId.ToString("X16"));
                str.Append(" }").AppendLine();
                caspart_index++;
            }
            str.AppendLine();

            //Build/Decal/etc
            caspart_index = 0;
            str.AppendLine("[BUILD Catalog]");
            str.AppendLine("Version     :  1");
            str.AppendLine("Count       :  " + buildItems.Count);
            str.AppendLine("GameVersion :  " + gameVersion);
            str.AppendLine("IndexOptions:  1");

            str.AppendLine("Indices");
            foreach (var build in buildItems)
            {
                str.Append("- [" + caspart_index + "] { ");
                str.Append("PackId: " + build.mPackId);
                str.Append(", Reserved: " + build.mReserved);
                str.Append(", GroupId: 0x" + build.mCatalogGroupId.ToString("X16"));
                str.Append(", Id: 0x" + build.mPartId.ToString("X16"));
                str.Append(", Type: 0x" + build.mPartType.ToString("X8"));
                str.Append(" }").AppendLine();
                caspart_index++;
            }
            // Writes the text with File.WriteAllText's default encoding and replaces any existing
            // file.
            File.WriteAllText(filename, str.ToString());
        }
    }
}
