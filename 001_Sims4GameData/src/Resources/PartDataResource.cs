using System;
using System.IO;
using System.Text;
using Sims4.GameData.Component;

namespace Sims4.GameData.Resources
{
    /// <summary>
    /// CAS part resource (type 0x034AEECB): the part's name, string keys, outfit id, pack and the
    /// key table its other fields index into. Only the leading fields up to the variant thumbnail
    /// index are read; the key table is read from its offset.
    /// </summary>
    public class PartDataResource
    {
        public string Name { get; private set; }
        /// <summary>
        /// Shared by all swatches of one part.
        /// </summary>
        public uint PrototypeId { get; private set; }
        public uint Title { get; private set; }
        public uint Description { get; private set; }
        public GamePackID PackID { get; private set; }
        public PackFlags PackFlags { get; private set; }
        public ResourceKeyInvertedArray KeyTable { get; private set; }
        /// <summary>
        /// The key table entry the variant thumbnail index points at; empty when it points past
        /// the table.
        /// </summary>
        public ResourceKeyInverted VariantThumbnailKey { get; private set; }

        public PartDataResource(string filename) : this(new MemoryStream(File.ReadAllBytes(filename)))
        {
        }

        public PartDataResource(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            uint version = reader.ReadUInt32();
            // The key table offset counts from the end of this field.
            long tgiOffset = reader.ReadUInt32() + stream.Position;
            reader.ReadUInt32(); // presets, unused
            Name = ReadBigEndianString(reader);
            reader.ReadSingle(); // sort priority
            reader.ReadUInt16(); // secondary sort index
            PrototypeId = reader.ReadUInt32();
            reader.ReadUInt32(); // aural material hash
            reader.ReadByte(); // part flags
            if (version >= 39)
                reader.ReadByte();
            reader.ReadUInt64(); // excluded part flags
            if (version >= 41)
                reader.ReadUInt64();
            if (version >= 36)
                reader.ReadUInt64(); // excluded modifier regions
            else
                reader.ReadUInt32();
            // Tags: a 16-bit category and a value that is 32 bits from version 37 on.
            uint tagCount = reader.ReadUInt32();
            reader.ReadBytes((int)tagCount * (version >= 37 ? 6 : 4));
            reader.ReadUInt32(); // price
            Title = reader.ReadUInt32();
            Description = reader.ReadUInt32();
            if (version >= 43)
                reader.ReadUInt32(); // create description key
            reader.ReadByte(); // unique texture space
            reader.ReadInt32(); // body type
            reader.ReadInt32(); // body sub type
            reader.ReadUInt32(); // age and gender
            if (version >= 0x20)
                reader.ReadUInt32();
            if (version >= 34)
            {
                PackID = (GamePackID)reader.ReadInt16();
                PackFlags = (PackFlags)reader.ReadByte();
                reader.ReadBytes(9);
            }
            else if (reader.ReadByte() > 0)
            {
                reader.ReadByte();
            }
            byte colorCount = reader.ReadByte();
            reader.ReadBytes(colorCount * 4);
            reader.ReadByte(); // buff key index
            byte variantThumbIndex = reader.ReadByte();

            stream.Position = tgiOffset;
            var table = new ResourceKeyInvertedArray();
            table.count = reader.ReadByte();
            table.key = new ResourceKeyInverted[table.count];
            for (int i = 0; i < table.count; i++)
                table.key[i] = new ResourceKeyInverted(reader.ReadUInt64(), reader.ReadUInt32(), reader.ReadUInt32());
            KeyTable = table;
            if (variantThumbIndex < table.count)
                VariantThumbnailKey = table.key[variantThumbIndex];
        }

        /// <summary>
        /// A 7-bit encoded byte length, then UTF-16 big endian text.
        /// </summary>
        private static string ReadBigEndianString(BinaryReader reader)
        {
            int length = 0, shift = 0;
            byte b;
            do
            {
                b = reader.ReadByte();
                length |= (b & 0x7F) << shift;
                shift += 7;
            }
            while ((b & 0x80) != 0);
            return Encoding.BigEndianUnicode.GetString(reader.ReadBytes(length));
        }
    }
}
