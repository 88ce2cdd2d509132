using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Sims4.GameData.Resources
{
    /// <summary>
    /// String table resource (STBL): "STBL", u16 version, u8 compressed, u64 count, u16, u32
    /// string bytes, then per entry u32 key, u8 flags, u16 length and the UTF-8 text.
    /// </summary>
    public class StringTable
    {
        public Dictionary<uint, string> Entries { get; } = new Dictionary<uint, string>();

        public static StringTable Open(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            if (reader.ReadUInt32() != 0x4C425453)
            {
                throw new InvalidDataException("Not a string table.");
            }
            reader.ReadUInt16();
            reader.ReadByte();
            ulong count = reader.ReadUInt64();
            reader.ReadUInt16();
            reader.ReadUInt32();

            StringTable table = new StringTable();
            for (ulong i = 0; i < count; ++i)
            {
                uint key = reader.ReadUInt32();
                reader.ReadByte();
                table.Entries[key] = Encoding.UTF8.GetString(reader.ReadBytes(reader.ReadUInt16()));
            }
            return table;
        }
    }
}
