/*
 * Checks the game-data readers against inputs built byte by byte in memory. The readers cover
 * resource keys and their instance-first and inverted forms, string tables, the MTX catalog
 * protobuf, catalog object products and object definition property tables. Bin, Stbl and Proto
 * produce the raw input, each test hands it to one reader, and the assertions then look at the
 * parsed fields. Beside the good inputs, a wrong header tag and a newer product version are
 * checked to be refused.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using ProtoBuffer.Serialization;
using Sims4.GameData;
using Sims4.GameData.Component;
using Sims4.GameData.Resources;
using Xunit;

namespace Sims4TrayImporter.Tests
{
    public class ResourcesTests
    {
        /// <summary>Little-endian bytes of the values in order; a string is written as ASCII.</summary>
        internal static MemoryStream Bin(params object[] values)
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            // Each value's runtime type picks the width: a bare integer literal is an int and
            // writes four bytes, so casts such as (byte)1, (ushort)7 or 0UL are needed for other
            // sizes, and a value of a type not listed writes nothing.
            foreach (var v in values)
                switch (v)
                {
                    case byte b: w.Write(b); break;
                    case short s: w.Write(s); break;
                    case ushort s: w.Write(s); break;
                    case int i: w.Write(i); break;
                    case uint u: w.Write(u); break;
                    case ulong l: w.Write(l); break;
                    // Writes only the ASCII bytes, with no length prefix, unlike
                    // BinaryWriter.Write(string).
                    case string s: w.Write(Encoding.ASCII.GetBytes(s)); break;
                }
            ms.Position = 0;
            return ms;
        }

        /// <summary>A string table resource.</summary>
        internal static MemoryStream Stbl(params (uint key, string text)[] entries)
        {
            // Header: the STBL tag, a ushort 5, a zero byte, the entry count as a ulong, a zero
            // ushort and a zero uint; two entries put 2 in the count.
            var ms = Bin("STBL", (ushort)5, (byte)0, (ulong)entries.Length, (ushort)0, 0u);
            // Bin leaves the stream rewound, so the position moves to the end before the entries
            // are appended after the header.
            ms.Position = ms.Length;
            var w = new BinaryWriter(ms);
            foreach (var e in entries)
            {
                byte[] text = Encoding.UTF8.GetBytes(e.text);
                // Each entry is the uint key, a zero byte, the UTF-8 byte length as a ushort, then
                // the text; "größer" has 6 characters but writes length 8, since ö and ß take two
                // bytes each.
                w.Write(e.key); w.Write((byte)0); w.Write((ushort)text.Length); w.Write(text);
            }
            ms.Position = 0;
            return ms;
        }

        internal static byte[] Proto(Action<ProtoWriter> write)
        {
            var ms = new MemoryStream();
            write(new ProtoWriter(ms));
            return ms.ToArray();
        }

        [Fact]
        public void KeysAreCreatedFormattedComparedAndConverted()
        {
            var key = ResourceKey.Create(0x220557DAu, 0u, 1u, 2u);
            // The instance is built from two halves, 1u low and 2u high, giving
            // 0x0000000200000001; the default text order is type, group, instance.
            Assert.Equal("0x220557da-0x00000000-0x0000000200000001", key.ToString());
            // ToString(true) puts group and instance first and the type after a dot.
            Assert.Equal("0x00000000-0x0000000200000001.0x220557da", key.ToString(true));
            Assert.Equal(ResourceTypeTagName.STBL, key.TagName);

            // Implicit conversion to the instance-first form, which prints instance, type, group
            // and whose Create takes the instance halves first.
            ResourceKeyInstanceFirst first = key;
            Assert.Equal("0x0000000200000001-0x220557da-0x00000000", first.ToString());
            Assert.Equal(first, ResourceKeyInstanceFirst.Create(1u, 2u, 0x220557DAu, 0u));
            ResourceKeyInverted inverted = first;
            Assert.Equal(key.ToString(true), inverted.ToString(true));
            Assert.True(key == (ResourceKey)(ResourceKeyInstanceFirst)inverted);
            // Only the group differs, so the keys must compare unequal.
            Assert.True(key != ResourceKey.Create(0x220557DAu, 1u, key.Instance));

            // An index entry's mInstanceEx holds the high half and mInstance the low half, so 2
            // and 1 give the same instance as the key above.
            var entry = new Package.IndexEntry { mType = 0x220557DA, mInstanceEx = 2, mInstance = 1 };
            Assert.Equal(key, (ResourceKey)entry);
            Assert.Equal(first, (ResourceKeyInstanceFirst)entry);
            Assert.Equal(inverted, (ResourceKeyInverted)entry);
        }

        [Fact]
        public void ReadsStringTableAndRejectsOtherData()
        {
            var table = StringTable.Open(Stbl((1, "one"), (0xABCDEF01, "größer")));
            Assert.Equal(2, table.Entries.Count);
            Assert.Equal("größer", table.Entries[0xABCDEF01]);
            // Bytes starting with DBPF instead of STBL are refused.
            Assert.Throws<InvalidDataException>(() => StringTable.Open(Bin("DBPF", 0UL, 0UL)));
        }

        [Fact]
        public void ReadsMtxCatalog()
        {
            // Key message: field 1 type, 2 group, 3 instance; the reader hands it back as an
            // instance-first key.
            byte[] key = Proto(w => { w.WriteMessage(1, 0x319E4F1Du); w.WriteMessage(2, 0u); w.WriteMessage(3, 0x1122334455667788UL); });
            byte[] item = Proto(w =>
            {
                w.WriteMessage(1, 43868u);
                w.WriteMessage(2, "item");
                w.WriteMessage(4, key);
                w.WriteMessage(7, true);
                // Field 9 appears twice, and the reader joins both occurrences into MTX_IDS as 5,
                // 6, 7.
                w.WriteMessage(9, new uint[] { 5, 6 }, false, true);
                w.WriteMessage(9, new uint[] { 7 }, false, true);
                w.WriteMessage(11, 777u);
                w.WriteMessage(25, 201);
                // Field 99 means nothing to the reader and is kept in UninterpretedFields with its
                // number.
                w.WriteMessage(99, 1u);
            });
            // The same item is written twice, so items[1] below checks the second copy.
            var catalog = new MTXCatalog().Deserialize(Proto(w => { w.WriteMessage(1, 3u); w.WriteMessage(2, item); w.WriteMessage(2, item); }));

            Assert.Equal(3u, catalog.version);
            Assert.Equal(2, catalog.items.Length);
            var it = catalog.items[1];
            Assert.Equal(43868u, it.CatalogGroup);
            Assert.Equal("item", it.KeyName);
            Assert.Equal(ResourceKeyInstanceFirst.Create(0x1122334455667788UL, 0x319E4F1Du, 0u), it.ObjectKeys.Single());
            Assert.True(it.unk7);
            Assert.Equal(new uint[] { 5, 6, 7 }, it.MTX_IDS);
            Assert.Equal(777u, it.NameHash.Key);
            Assert.Equal(GamePackID.GP01, it.PackId);
            Assert.Equal(99, it.UninterpretedFields.Single().number);
        }

        [Fact]
        public void ParsesCatalogObjectProduct()
        {
            var data = Bin(25u,
                // CTProduct: version, name, description, price, thumbnail, dev flags, one style key
                11u, 10u, 20u, 300u, 0xAAUL, 0u, (byte)1, 0x55UL, 0x319E4F1Du, 0u,
                (ushort)GamePackID.EP02, (byte)PackFlags.HidePackIcon, "123456789",
                2u, 0x10001u, 0x10002u, 1u, (ushort)7, 8u, 0u, 0u, (ushort)0, 0UL,
                // aural materials, aural properties (version 4, one override)
                1u, 0u, 0u, 0u, 4u, 1u, 2u, (byte)1, 3u,
                0u, 0u, 0u, 0u, 0u, 0UL, (byte)0, 0x1234UL, (byte)0,
                (byte)2, 0xFF0000u, 0xFFu, 0u, (byte)1, (byte)0, 0x66UL, 0x319E4F1Du, 0u);
            var obj = new CTProductObjectResource(data).product;

            Assert.Equal(300u, obj.product.mSimoleonPrice);
            Assert.Equal(0x55UL, obj.product.mStyleKeySet.key.Single().Instance);
            Assert.Equal(GamePackID.EP02, obj.product.mPackID);
            Assert.Equal(PackFlags.HidePackIcon, obj.product.mPackFlags);
            Assert.Equal(new uint[] { 0x10001, 0x10002 }, obj.product.tagsIndex.value);
            Assert.Equal(3u, obj.auralProperties.mAmbienceOverrides.Single());
            Assert.Equal(0x1234UL, obj.mCatalogGroup);
            Assert.Equal(new uint[] { 0xFF0000, 0xFF }, obj.mSwatchColors.rawData);
            Assert.True(obj.mIsStackable);
            Assert.Equal(0x66UL, obj.mFallBackObjectKey.Instance);
            // The parser must stop exactly at the end of the data; any field read with the wrong
            // width makes this fail.
            Assert.Equal(data.Length, data.Position);

            // A product block of a newer version is refused.
            Assert.Throws<Exception>(() => new CTProductObjectResource(Bin(25u, 12u)));
        }

        [Fact]
        public void ReadsObjectDefinitionProperties()
        {
            // Header, then the property data, then the table at offset 42.
            var data = Bin((ushort)2, 42u,
                5, "chair",                                  // 6: name
                1u, 0x11u, 0x22u, 0x01661233u, 0x80000000u,  // 15: model reference
                120u,                                        // 35: price
                "xyz",                                       // 39: unknown
                (ushort)4,
                (uint)ObjectDef.PropertyType.ObjectName, 6u, (uint)ObjectDef.PropertyType.ModelReference, 15u,
                (uint)ObjectDef.PropertyType.SimoleonPrice32, 35u, 0x12345678u, 39u);
            var props = new ObjectDef(data).Properties;

            Assert.Equal(4, props.Count);
            Assert.Equal("chair", props.GetString(ObjectDef.PropertyType.ObjectName));
            Assert.Equal(120u, props[ObjectDef.PropertyType.SimoleonPrice32]);
            // An unknown property type gives back the raw bytes at its offset, here the three
            // bytes of "xyz" between 39 and the table.
            Assert.Equal(Encoding.ASCII.GetBytes("xyz"), props.GetUnknown((ObjectDef.PropertyType)0x12345678));
            var model = props.ResourceKeys.Single();
            Assert.Equal(ObjectDef.PropertyType.ModelReference, model.Key);
            // The model reference is read as instance high half 0x11, low half 0x22, then type and
            // group; the leading 1u is not part of the key.
            Assert.Equal(ResourceKeyInstanceFirst.Create(0x0000001100000022UL, 0x01661233u, 0x80000000u), model.Value);
        }
    }
}
