/*
 * Reads tray content files that start with an 8-byte header, a type word and a payload size read
 * with BitConverter, and decodes the payload into household, blueprint or room metadata. Household
 * data is parsed straight from the stream as a protobuf message. Blueprint and room payloads are
 * Snappy-decompressed and then walked by hand, with CheckLength bounding every length prefix
 * before a slice is read. The FromTrayItem methods on both classes find the sibling files named
 * after a tray item's id and pass each one to Open. Save writes back only the household form.
 */
using ProtoBuffer;
using System;
using System.Collections.Generic;
using System.IO;
using DRASANEX.Sims4.Network;
using DRASANEX.Sims4.Network.Sims;
using DRASANEX.Sims4.Network.ResourceKeys;
using DRASANEX.Sims4.Network.LotTemplatePB;

using DRASANEX.Sims4.Network.Consts;

namespace Sims4.UserData
{
    /// <summary>
    /// Holds the parsed header and, depending on which branch of Open ran, at most one of the three
    /// metadata objects; the other two stay null.
    /// </summary>
    public class TrayContentFile
    {
        public string Filename { get; private set; }
        public uint Type { get; private set; }
        /// <summary>
        /// This is the size stored in the header. Open checks it against the remaining bytes only
        /// for blueprint and room files, and Save recomputes it from the written length.
        /// </summary>
        public uint DataSize { get; private set; }

        public BluePrintData BpMetadata { get; private set; }
        public RoomData RoMetadata { get; private set; }
        public FamilyData HhMetadata { get; private set; }

        /// <summary>
        /// The parser is chosen by the header type first and only then by file extension, so a type
        /// 0 file is read as household data whatever its extension. Any other type whose extension
        /// is neither .blueprint nor .room throws NotSupportedException. If Snappy decompression
        /// fails, a message is printed and the returned object carries only the header fields.
        /// </summary>
        public static TrayContentFile Open(string filename)
        {
            using (var stream = File.OpenRead(filename))
            {
                var buffer = new byte[4];
                // Type and size come from two separate 4-byte reads; a file shorter than 8 bytes
                // throws InvalidDataException.
                if (stream.Read(buffer, 0, 4) != 4)
                    throw new InvalidDataException();
                var type = BitConverter.ToUInt32(buffer, 0);

                if (stream.Read(buffer, 0, 4) != 4)
                    throw new InvalidDataException();
                var dataSize = BitConverter.ToUInt32(buffer, 0);

                var content = new TrayContentFile()
                {
                    Filename = filename,
                    Type = type,
                    DataSize = dataSize,
                };

                if (type == 0)
                {
                    // Household data is parsed from the current position, just past the header;
                    // DataSize is not used to bound it.
                    content.HhMetadata = ProtoFactory.CreateMessage<FamilyData>(stream);
                }
                else if (Path.GetExtension(filename).Equals(".blueprint", StringComparison.InvariantCultureIgnoreCase))
                {
                    // A declared size larger than the bytes left after the header is rejected
                    // before the buffer is allocated.
                    if (dataSize > stream.Length - stream.Position)
                        throw new InvalidDataException();
                    buffer = new byte[(int)dataSize];
                    stream.Read(buffer, 0, (int)dataSize);

                    int length;
                    byte[] data;
                    // Decompression works on exactly dataSize bytes of the buffer; on failure the
                    // else branch prints a message and BpMetadata stays null.
                    if (Compression.Snappy.Decompress(buffer, 0, (int)dataSize, out data))
                    {
                        content.BpMetadata = new BluePrintData();
                        // The payload normally starts with a 4-byte length, with the LotObjectList
                        // message at offset 4. When the first int has the marker value, the first
                        // 8 bytes are kept in Unknown and the length is read from offset 8
                        // instead, so the message starts at offset 12.
                        int pos = 4;
                        length = BitConverter.ToInt32(data, 0);
                        if (length == -22955347)
                        {
                            pos += 8;
                            length = BitConverter.ToInt32(data, 8);
                            content.BpMetadata.Unknown = BitConverter.ToUInt64(data, 0);
                        }
                        // CheckLength keeps the MemoryStream slice inside data; for example, 50
                        // bytes of data with pos 4 allows lengths up to 46.
                        length = CheckLength(data, pos, length);
                        // The list is parsed only when its first byte is 8 or 18; otherwise those
                        // bytes are not parsed, but pos still advances past them.
                        if (data[pos] == 8 || data[pos] == 18)
                        {
                            using (var memory = new MemoryStream(data, pos, length))
                            {
                                content.BpMetadata.LotObjectList = ProtoFactory.CreateMessage<LotObjectList>(memory);
                            }
                        }
                        // Everything after the list, up to the end of the decompressed data, is
                        // kept as raw Architecture bytes.
                        pos += length;
                        var architecture = new byte[data.Length - pos];
                        Buffer.BlockCopy(data, pos, architecture, 0, architecture.Length);
                        content.BpMetadata.Architecture = architecture;
                    }
                    else
                    {
                        Console.WriteLine("Can't read file !");
                    }
                }
                else if (Path.GetExtension(filename).Equals(".room", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (dataSize > stream.Length - stream.Position)
                        throw new InvalidDataException();
                    buffer = new byte[(int)dataSize];
                    stream.Read(buffer, 0, (int)dataSize);

                    int length;
                    byte[] data;
                    if (Compression.Snappy.Decompress(buffer, 0, (int)dataSize, out data))
                    {
                        // The layout depends on the leading Version. Above 12, a length-prefixed
                        // BuildBuyUnlockList comes first, then unk2 and the object-list length.
                        // Versions 11 and 12 start with unk2 and the length. Versions 12 and below
                        // read the unlock list after the object list instead.
                        int pos = 0;
                        content.RoMetadata = new RoomData()
                        {
                            Version = BitConverter.ToUInt32(data, pos)
                        };
                        pos += 4;
                        if (content.RoMetadata.Version > 10)
                        {
                            if (content.RoMetadata.Version > 12)
                            {
                                length = BitConverter.ToInt32(data, pos);
                                pos += 4;
                                length = CheckLength(data, pos, length);
                                using (var memory = new MemoryStream(data, pos, length))
                                {
                                    content.RoMetadata.BuildBuyUnlockList = ProtoFactory.CreateMessage<ResourceKeyList>(memory);
                                }
                                pos += length;
                            }

                            // For versions 11 and 12 this value directly follows the version, at
                            // offset 4, and the object-list length follows at offset 8.
                            content.RoMetadata.unk2 = BitConverter.ToUInt32(data, pos);
                            pos += 4;

                            length = BitConverter.ToInt32(data, pos);
                            pos += 4;
                            length = CheckLength(data, pos, length);
                        }
                        else
                        {
                            length = 0;
                        }
                        // A zero length here, whether set for versions 10 and below or read as
                        // zero, makes the next 4 bytes serve as the length. For old versions, the
                        // object-list length therefore follows the version directly at offset 4.
                        if (length == 0)
                        {
                            length = BitConverter.ToInt32(data, pos);
                            pos += 4;
                            length = CheckLength(data, pos, length);
                        }
                        // The object list is parsed only when its first byte is 18, but pos skips
                        // length bytes either way. For versions up to 12, the int that follows
                        // sizes the unlock list read further down.
                        if (data[pos] == 18)
                        {
                            using (var memory = new MemoryStream(data, pos, length))
                            {
                                content.RoMetadata.LotObjectList = ProtoFactory.CreateMessage<LotObjectList>(memory);
                            }
                            pos += length;
                            if (content.RoMetadata.Version <= 12)
                            {
                                length = BitConverter.ToInt32(data, pos);
                                pos += 4;
                                length = CheckLength(data, pos, length);
                            }
                        }
                        else
                        {
                            pos += length;
                            if (content.RoMetadata.Version <= 12)
                            {
                                length = BitConverter.ToInt32(data, pos);
                                pos += 4;
                                length = CheckLength(data, pos, length);
                            }
                        }

                        // Newer versions end the structured part with a flag and, when the flag is
                        // 1, a count of 8-byte values; reading them moves pos past them before
                        // Architecture is taken.
                        if (content.RoMetadata.Version > 12)
                        {
                            var bHasList = BitConverter.ToInt32(data, pos);
                            pos += 4;

                            if (bHasList == 1)
                            {
                                int numitems = BitConverter.ToInt32(data, pos);
                                pos += 4;
                                // (data.Length - pos) / 8 caps the count at the number of whole
                                // 8-byte values left; for example, 20 bytes left allows at most 2.
                                if (numitems < 0 || numitems > (data.Length - pos) / 8)
                                    throw new InvalidDataException();

                                var items = new ulong[numitems];
                                for (int i = 0; i < numitems; i++)
                                {
                                    items[i] = BitConverter.ToUInt64(data, pos);
                                    pos += 8;
                                }
                            }
                        }
                        else
                        {
                            // For versions 12 and below, this slice is sized by the length read
                            // after the object list.
                            using (var memory = new MemoryStream(data, pos, length))
                            {
                                content.RoMetadata.BuildBuyUnlockList = ProtoFactory.CreateMessage<ResourceKeyList>(memory);
                            }
                            pos += length;
                        }

                        // A missing unlock list or key array is replaced with an empty one, so
                        // RoMetadata.BuildBuyUnlockList.ResourceKeys is non-null after a
                        // successful decode.
                        if (content.RoMetadata.BuildBuyUnlockList == null)
                        {
                            content.RoMetadata.BuildBuyUnlockList = new ResourceKeyList();
                        }
                        if (content.RoMetadata.BuildBuyUnlockList.ResourceKeys == null)
                        {
                            content.RoMetadata.BuildBuyUnlockList.ResourceKeys = new ResourceKey[0];
                        }

                        // Architecture holds whatever follows the parsed sections, possibly zero
                        // bytes.
                        var architecture = new byte[data.Length - pos];
                        Buffer.BlockCopy(data, pos, architecture, 0, architecture.Length);
                        content.RoMetadata.Architecture = architecture;
                    }
                    else
                    {
                        Console.WriteLine("Can't read file !");
                    }
                }
                else
                    throw new NotSupportedException();

                return content;
            }
        }

        /// <summary>
        /// Throws InvalidDataException unless length bytes starting at pos fit inside data, and
        /// otherwise returns length unchanged. pos is checked first, so data.Length - pos is never
        /// negative, and comparing against it avoids computing pos + length. For example, with 100
        /// bytes, pos 96 and length 8 it throws, because 8 &gt; 4.
        /// </summary>
        private static int CheckLength(byte[] data, int pos, int length)
        {
            if (length < 0 || pos > data.Length || length > data.Length - pos)
                throw new InvalidDataException();
            return length;
        }

        /// <summary>
        /// Searches the tray item's folder for files named with the prefix 0x00000000!0x plus the
        /// item id as 16 lowercase hex digits, and opens at most one household, blueprint and room
        /// file. The result is a 3-slot array indexed household 0, blueprint 1, room 2, with null
        /// in the slot for any kind not found. A null item, or no matching file, returns an empty
        /// array.
        /// </summary>
        public static TrayContentFile[] FromTrayItem(TrayItem trayitem)
        {
            if (trayitem != null)
            {
                var iid = trayitem.Metadata.Id;
                var directory = Path.GetDirectoryName(trayitem.FileName);

                string matchPattern = string.Format("0x00000000!0x" + iid.ToString("x16") + ".*");

                // EnumerateFiles yields names lazily, so the early break below also ends the
                // directory scan.
                IEnumerable<string> files = System.IO.Directory.EnumerateFiles(directory, matchPattern);

                string file_hh = null;
                string file_bp = null;
                string file_ro = null;

                // An AllTypes item expects all three file kinds; any other type expects only one, so
                // the scan stops early once that many are found.
                var numfiles = trayitem.Metadata.Type == ExchangeItemTypes.AllTypes ? 3 : 1;
                var numused = 0;

                foreach (var file in files)
                {
                    // Substring(29) strips the fixed name prefix: 11 characters for 0x00000000!, 2
                    // for 0x and 16 hex digits. What remains is the extension with its dot, for
                    // example .room.
                    var filename = Path.GetFileName(file).Substring(29);
                    switch (filename)
                    {
                        case ".householdbinary":
                            {
                                // Only kinds that match the item's type are counted, and a later
                                // file of a kind already found is ignored, so numused cannot
                                // exceed numfiles.
                                if (trayitem.Metadata.Type == ExchangeItemTypes.Household || trayitem.Metadata.Type == ExchangeItemTypes.AllTypes)
                                {
                                    if (file_hh == null)
                                    {
                                        file_hh = file;
                                        ++numused;
                                    }
                                }
                            }
                            break;
                        case ".blueprint":
                            {
                                if (trayitem.Metadata.Type == ExchangeItemTypes.Blueprint || trayitem.Metadata.Type == ExchangeItemTypes.AllTypes)
                                {
                                    if (file_bp == null)
                                    {
                                        file_bp = file;
                                        ++numused;
                                    }
                                }
                            }
                            break;
                        case ".room":
                            {
                                if (trayitem.Metadata.Type == ExchangeItemTypes.Room || trayitem.Metadata.Type == ExchangeItemTypes.AllTypes)
                                {
                                    if (file_ro == null)
                                    {
                                        file_ro = file;
                                        ++numused;
                                    }
                                }
                            }
                            break;
                    }
                    if (numused == numfiles)
                        break;
                }

                if (numused > 0)
                {
                    var contents = new TrayContentFile[3];

                    if (file_hh != null)
                        contents[0] = Open(file_hh);

                    if (file_bp != null)
                        contents[1] = Open(file_bp);

                    if (file_ro != null)
                        contents[2] = Open(file_ro);

                    return contents;
                }
            }

            return new TrayContentFile[] { };
        }

        public void Save(string filename)
        {
            using (var stream = File.Create(filename))
            {
                Save(stream);
            }
        }

        /// <summary>
        /// Writes the header with a zero size placeholder, serializes the household message, then
        /// seeks back to offset 4 and stores the size as the stream length minus 8. The stream must
        /// be seekable and should start empty, because the size comes from its total length. The
        /// stream is left positioned just after the size field. Only type 0 is supported.
        /// </summary>
        public void Save(Stream stream)
        {
            if (Type == 0)
            {
                stream.Write(BitConverter.GetBytes(Type), 0, 4);
                stream.Write(new byte[4], 0, 4);

                ProtoFactory.CreateStream(HhMetadata, stream);

                stream.Seek(4, SeekOrigin.Begin);
                stream.Write(BitConverter.GetBytes((uint)(stream.Length - 8)), 0, 4);
            }
            else
                throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Uses the same file lookup as TrayContentFile.FromTrayItem, but keeps each kind in a named
    /// property and records the tray item as Source; it returns an object in every case, with kinds
    /// not found left null.
    /// </summary>
    public class TrayContentFileAll
    {
        public TrayItemSource Source { get; private set; }

        public TrayContentFile BpContent { get; private set; }
        public TrayContentFile RoContent { get; private set; }
        public TrayContentFile HhContent { get; private set; }

        /// <summary>
        /// Opens each path that is non-null; Source is set only when a tray item is given.
        /// </summary>
        private static TrayContentFileAll Open(TrayItem trayItem, string hh_filename, string bp_filename, string ro_filename)
        {
            var item = new TrayContentFileAll();

            if (trayItem != null)
            {
                item.Source = new TrayItemSource(trayItem);
            }

            if (hh_filename != null)
            {
                item.HhContent = TrayContentFile.Open(hh_filename);
            }
            if (bp_filename != null)
            {
                item.BpContent = TrayContentFile.Open(bp_filename);
            }
            if (ro_filename != null)
            {
                item.RoContent = TrayContentFile.Open(ro_filename);
            }

            return item;
        }

        /// <summary>
        /// Source is set before the null check, so a null item still gets a TrayItemSource that
        /// wraps null.
        /// </summary>
        public static TrayContentFileAll FromTrayItem(TrayItem trayitem)
        {
            var item = new TrayContentFileAll()
            {
                Source = new TrayItemSource(trayitem)
            };

            if (trayitem != null)
            {
                var iid = trayitem.Metadata.Id;
                var directory = Path.GetDirectoryName(trayitem.FileName);

                // Same name prefix and Substring(29) split as in TrayContentFile.FromTrayItem,
                // with the same early stop once numfiles kinds are found.
                string matchPattern = string.Format("0x00000000!0x" + iid.ToString("x16") + ".*");

                IEnumerable<string> files = System.IO.Directory.EnumerateFiles(directory, matchPattern);

                string file_hh = null;
                string file_bp = null;
                string file_ro = null;

                var numfiles = trayitem.Metadata.Type == ExchangeItemTypes.AllTypes ? 3 : 1;
                var numused = 0;

                foreach (var file in files)
                {
                    var filename = Path.GetFileName(file).Substring(29);
                    switch (filename)
                    {
                        case ".householdbinary":
                            {
                                if (trayitem.Metadata.Type == ExchangeItemTypes.Household || trayitem.Metadata.Type == ExchangeItemTypes.AllTypes)
                                {
                                    if (file_hh == null)
                                    {
                                        file_hh = file;
                                        ++numused;
                                    }
                                }
                            }
                            break;
                        case ".blueprint":
                            {
                                if (trayitem.Metadata.Type == ExchangeItemTypes.Blueprint || trayitem.Metadata.Type == ExchangeItemTypes.AllTypes)
                                {
                                    if (file_bp == null)
                                    {
                                        file_bp = file;
                                        ++numused;
                                    }
                                }
                            }
                            break;
                        case ".room":
                            {
                                if (trayitem.Metadata.Type == ExchangeItemTypes.Room || trayitem.Metadata.Type == ExchangeItemTypes.AllTypes)
                                {
                                    if (file_ro == null)
                                    {
                                        file_ro = file;
                                        ++numused;
                                    }
                                }
                            }
                            break;
                    }
                    if (numused == numfiles)
                        break;
                }

                if (numused > 0)
                {
                    if (file_hh != null)
                        item.HhContent = TrayContentFile.Open(file_hh);

                    if (file_bp != null)
                        item.BpContent = TrayContentFile.Open(file_bp);

                    if (file_ro != null)
                        item.RoContent = TrayContentFile.Open(file_ro);
                }
            }

            return item;
        }
    }
}
