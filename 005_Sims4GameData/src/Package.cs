/*
 * Reads DBPF package files. Open checks the 4-byte magic and copies the rest of the 96-byte header
 * field by field. It then decodes the index table into an array of 32-byte IndexEntry records,
 * filling any column the index marks as constant from a value read once. Find and FindAll filter
 * that array by type, group and 64-bit instance and skip deleted records. The GetResource,
 * GetResourceEx and ExtractResource methods seek to an entry's position and return its bytes,
 * inflated from a zlib-wrapped deflate stream or expanded by OldDecompress with back-references
 * replayed by CopyCompressedText; a kept stream is shared and moved by every such read, and
 * otherwise the stored file name is reopened per call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using Sims4.GameData.IO;

namespace Sims4.GameData
{
    /// <summary>
    /// Describes an StreamReader for *.package files from The Sims 4.
    /// </summary>
    public class Package : IDisposable
    {
        #region Structs
        /// <summary>
        /// Two 32-bit numbers packed with no padding, 8 bytes in all, so Open can cast a pointer
        /// into the header buffer straight to this type; ToString gives "2.1" for major 2, minor 1.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        internal struct PPVersion
        {
            public uint major;
            public uint minor;

            public PPVersion(uint major, uint minor)
            {
                this.major = major;
                this.minor = minor;
            }

            public override string ToString()
            {
                return (major + "." + minor);
            }
        }

        /// <summary>
        /// Mirrors the header after the 4-byte magic, but its array fields make it a managed type,
        /// so Open cannot cast the buffer to it and fills it one field at a time through a uint
        /// pointer instead.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        internal struct PPHeader
        {
            public uint mnFileIdentifier; // 'DBPF' = 0x44, 0x42, 0x50, 0x46
            public PPVersion mnFileVersion; // Version of file format (currently 2.1)
            public PPVersion mnUserVersion; // Custom versioning
            public uint   unused1; // 00 00 00 00
            public uint   mnCreationTime; // Date/time created
            public uint   mnUpdatedTime; // Date/time last updated
            public uint   unused2; // 00 00 00 00
            public uint   mnIndexRecordEntryCount; // Number of entries
            public uint   mnIndexRecordPositionLow; // Location of index record
            public uint   mnIndexRecordSize; // Size of index record
            /// <summary>
            /// Filled from buffer words 11 to 13.
            /// </summary>
            public uint[] unused3;
            public uint   unused4;
            /// <summary>
            /// Filled from buffer bytes 60 to 67 (words 15 and 16); Open prefers it over
            /// mnIndexRecordPositionLow whenever it is non-zero.
            /// </summary>
            public ulong  mnIndexRecordPosition; // Location of index record v1.1 file format
            /// <summary>
            /// Filled from buffer words 17 to 22, which end the 92-byte buffer.
            /// </summary>
            public uint[] unused5;
        }

        // Index Entry structure. 32 bytes long, but can be ommitted when reading directory
        // entries, so don't use sizeof() to figure out how big this is.
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct IndexEntry
        {
            /// <summary>
            /// Seven uints and two ushorts make exactly 32 bytes with Pack=1; Open builds each
            /// entry in a 32-byte scratch buffer and casts it to this struct, so field order and
            /// sizes must match the stored word order, with the last word split into
            /// mnCompressionType and mnCommitted.
            /// </summary>
            public uint                mType;
            public uint                mGroup;
            public uint                mInstanceEx;    // Dangerous to change the above/below ordering
            public uint                mInstance;
            public uint                mnPosition;     // Final bit is compression of record
            public uint                mnSizeAndExtendedCompressionType;
            public uint                mnSizeDecompressed;
            public CompressionType     mnCompressionType;
            public ushort              mnCommitted;

            /// <summary>
            /// Gets an <see cref="System.UInt64"/> that represents the concatenated InstanceEx and Instance.
            /// </summary>
            public ulong FullInstance { get { return ((ulong)mInstanceEx << 32) | mInstance; } }

            /// <summary>
            /// Low 31 bits of the size word; the setter keeps the top bit. For 0x80000010 this
            /// returns 16 and mbExtendedCompressionType returns 1.
            /// </summary>
            public uint mnSize
            {
                get { return mnSizeAndExtendedCompressionType & 0x7FFFFFFF; }
                set { mnSizeAndExtendedCompressionType = (mnSizeAndExtendedCompressionType & 0x80000000) + (value & 0x7FFFFFFF); }
            }

            /// <summary>
            /// Top bit of the same word, so 0 or 1; the setter keeps the low 31 bits, and value
            /// &lt;&lt; 31 drops all but value's lowest bit.
            /// </summary>
            public uint mbExtendedCompressionType
            {
                get { return mnSizeAndExtendedCompressionType >> 31; }
                set { mnSizeAndExtendedCompressionType = (mnSizeAndExtendedCompressionType & 0x7FFFFFFF) + (value << 31); }
            }

            /// <summary>
            /// True only when every stored field is zero, as in default(IndexEntry).
            /// </summary>
            public bool IsEmpty { get { return (mType == 0 && mGroup == 0 && mInstanceEx == 0 && mInstance == 0 && mnPosition == 0 && mnSizeAndExtendedCompressionType == 0 && mnSizeDecompressed == 0 && mnCompressionType == 0 && mnCommitted == 0); } }

            /// <summary>
            /// Matches the resource key alone; instance is compared as the 64-bit value with
            /// mInstanceEx as the high half, so 0x0000000100000002 matches mInstanceEx 1 and
            /// mInstance 2.
            /// </summary>
            public bool Equals(uint type, uint group, ulong instance)
            {
                return (this.mType == type && this.mGroup == group && ((((ulong)this.mInstanceEx << 32) | this.mInstance) == instance));
            }

            /// <summary>
            /// Uses the same key as Equals(type, group, instance): position, sizes, compression and
            /// committed are ignored, so two entries with one key at different offsets compare
            /// equal.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is IndexEntry)
                {
                    var e = (IndexEntry)obj;
                    return (this.mType == e.mType && this.mGroup == e.mGroup && ((((ulong)this.mInstanceEx << 32) | this.mInstance) == (((ulong)e.mInstanceEx << 32) | e.mInstance)));
                }
                return false;
            }

            /// <summary>
            /// XOR of the four key words, consistent with Equals because it reads none of the
            /// fields Equals ignores.
            /// </summary>
            public override int GetHashCode()
            {
                return (int)(mType ^ mGroup ^ mInstanceEx ^ mInstance);
            }

            public override string ToString()
            {
                // The DELETED form needs both the extended bit and DeletedRecord, while Find,
                // FindAll and the resource readers test mnCompressionType alone.
                return ((this.mbExtendedCompressionType != 0 && this.mnCompressionType == CompressionType.DeletedRecord) ?
                    string.Format("0x{0:x8}:0x{1:x8}:0x{2:x8}{3:x8} DELETED", mType, mGroup, mInstanceEx, mInstance) :
                    string.Format("0x{0:x8}:0x{1:x8}:0x{2:x8}{3:x8} pos:{4},len:{5}", mType, mGroup, mInstanceEx, mInstance, mnPosition, mnSize));
            }
        }

        #endregion

        #region Private Struct
        /// <summary>
        /// Holds the array Open allocates; it is null in a Package until Open sets it and again
        /// after Dispose.
        /// </summary>
        private struct PPIndex
        {
            public IndexEntry[] entries;

            public override string ToString()
            {
                return ((entries != null) ? (entries.Length + " entries") : "0 entries");
            }
        }

        /// <summary>
        /// The constructor allocates data at the given size, and ToString reports that size.
        /// </summary>
        private struct RawRecord
        {
            private uint mIndex;
            private uint mSize;
            public byte[] data;

            public RawRecord(uint index, uint size)
            {
                mIndex = index;
                mSize = size;
                data = new byte[size];
            }

            public override string ToString()
            {
                return mSize + " bytes";
            }
        }
        #endregion

        #region Enums

        /// <summary>
        /// Read from the low half of each entry's last index word; for any value other than
        /// Uncompressed, ZLIB and InternalCompression the readers return the stored bytes
        /// undecoded, most of them after a console warning.
        /// </summary>
        public enum CompressionType : ushort
        {
            Uncompressed = 0,
            StreamableCompression = 0xFFFE,
            InternalCompression = 0xFFFF,
            DeletedRecord = 0xFFE0,
            ZLIB = 23106//0x5A42
        }

        /// <summary>
        /// Bits of the first word of the index table; each of the three low bits marks a key column
        /// stored once for the whole table instead of in every entry. Open never tests reserved.
        /// </summary>
        [Flags]
        internal enum Flags : uint
        {
            none = 0,
            constantType = 1,
            constantGroup = 2,
            constantInstanceEx = 4,
            reserved = 8
        }
        #endregion

        /// <summary>
        /// Compared with the first four file bytes read as a uint by BitConverter; only DBPF is
        /// accepted, and DBPP gets its own NotSupportedException inside the
        /// InvalidPackageException.
        /// </summary>
        internal const uint DBPF = 0x46504244;
        internal const uint DBPP = 0x50504244;

        /// <summary>
        /// Set by Open when the caller passes leaveOpen; Dispose then leaves the stream open.
        /// </summary>
        private bool leaveOpen = false;
        /// <summary>
        /// The source stream, held only when Open's keepStream is true; when null the readers
        /// reopen filename instead.
        /// </summary>
        private System.IO.Stream stream;
        /// <summary>
        /// Set only by Open(string); a package opened from a stream without keepStream has neither
        /// stream nor name, and its readers return null.
        /// </summary>
        private String filename;
        private PPHeader header;
        private PPIndex index;

        #region Property
        /// <summary>
        /// Gets the entries.
        /// </summary>
        /// <value>The entries.</value>
        public IndexEntry[] Entries { get { return index.entries; } }
        #endregion

        #region Constructor
        /// <summary>
        /// Reads a .package file
        /// </summary>
        /// <param name="stream">Reads the <paramref name="stream"/> as a <see cref="Package"/>.</param>
        /// <param name="keepStream">If true, keep the <paramref name="stream"/> to extract resource.  Otherwise, close the <paramref name="stream"/> when finished.</param>
        /// <param name="leaveOpen">If true and keepStream=true, do not close the <paramref name="stream"/>.</param>
        /// <exception cref="InvalidPackageException">The package is not valid!</exception>
        unsafe public static Package Open(Stream stream, bool keepStream, bool leaveOpen)
        {
            // Used only for the index flags word; closing it when the stream is not kept also
            // closes the underlying stream.
            BinaryReader reader = new BinaryReader(stream);

            // One buffer takes first the 4-byte magic and then the 92 header bytes after it, both
            // read to offset 0.
            byte[] pack_data = new byte[92];

            // A short read means fewer than 4 bytes were available; a FileStream's name, when
            // there is one, goes into the message.
            if(!(stream.Read(pack_data, 0, 4) == 4))
                throw new InvalidPackageException((stream is FileStream) ? (stream as FileStream).Name : null);

            uint DBPF_type = BitConverter.ToUInt32(pack_data, 0);

            if (DBPF_type != DBPF)
            {
                var msg = (stream is FileStream) ? (stream as FileStream).Name : null;
                if (DBPF_type == DBPP)
                    throw new InvalidPackageException(msg, new NotSupportedException("Not Supported package file!"));
                else 
                    throw new InvalidPackageException(msg, new System.IO.InvalidDataException("Not a package file!"));
            }

            // The 92 bytes after the magic are 23 uint words, numbered 0 to 22 in the pointer copy
            // below.
            if (!(stream.Read(pack_data, 0, 92) == 92))
                throw new InvalidPackageException(new InvalidDataException("Header size is too short"));

            Package package = new Package();
            
            // Pinning lets the buffer be read through pointers: word n of ptr32 sits at byte 4n,
            // so file version is words 0-1, user version 2-3, entry count 8, low index position 9,
            // index size 10, and the 64-bit position bytes 60-67.
            fixed (byte* pack_ptr = &pack_data[0])
            {
                uint* ptr32 = (uint*)pack_ptr;

                package.header.mnFileIdentifier = DBPF_type;
                package.header.mnFileVersion = *(PPVersion*)pack_ptr;
                package.header.mnUserVersion = *(PPVersion*)(pack_ptr + 8);
                package.header.unused1 = ptr32[4];
                package.header.mnCreationTime = ptr32[5];
                package.header.mnUpdatedTime = ptr32[6];
                package.header.unused2 = ptr32[7];
                package.header.mnIndexRecordEntryCount = ptr32[8];
                package.header.mnIndexRecordPositionLow = ptr32[9];
                package.header.mnIndexRecordSize = ptr32[10];
                package.header.unused3 = new uint[3] { ptr32[11], ptr32[12], ptr32[13] };
                package.header.unused4 = ptr32[14];
                package.header.mnIndexRecordPosition = (ulong)*((long*)(pack_ptr + 60));
                package.header.unused5 = new uint[6] { ptr32[17], ptr32[18], ptr32[19], ptr32[20], ptr32[21], ptr32[22] };
            }

            // Each part is tested on its own: 2.0 fails on minor, 1.x on major, and the exception
            // picks its message from the pair.
            if (package.header.mnFileVersion.major < 2 || package.header.mnFileVersion.minor < 1)
                throw new InvalidPackageFormatException((int)package.header.mnFileVersion.major, (int)package.header.mnFileVersion.minor);

            // An empty index skips the seek and reads nothing more, leaving a zero-length array
            // rather than null so Find and FindAll still work.
            if (package.header.mnIndexRecordEntryCount == 0)
            {
                package.index.entries = new IndexEntry[(int)package.header.mnIndexRecordEntryCount];
            }
            else
            {
                // The 64-bit position wins when non-zero; otherwise the 32-bit field is used.
                stream.Seek((long)((package.header.mnIndexRecordPosition != 0) ? package.header.mnIndexRecordPosition : (ulong)package.header.mnIndexRecordPositionLow), SeekOrigin.Begin);

                // Its bits say which key columns follow here once instead of appearing in each
                // entry.
                Flags flags = (Flags)reader.ReadUInt32();
                package.index.entries = new IndexEntry[(int)package.header.mnIndexRecordEntryCount];

                // A fresh zeroed scratch entry; constant columns are read once into its words 0, 1
                // and 2, and since the loop below only overwrites non-constant words, every entry
                // inherits them.
                pack_data = new byte[32]; //clear buffer
                // Starts at a full entry and loses 4 per constant column, so 36 - constant_size is
                // the flags word plus the constant columns already consumed.
                uint constant_size = 32;

                if (flags != 0)
                {
                    if ((flags & Flags.constantType) == Flags.constantType)
                    {
                        stream.Read(pack_data, 0, 4);
                        constant_size -= 4;
                    }
                    if ((flags & Flags.constantGroup) == Flags.constantGroup)
                    {
                        stream.Read(pack_data, 4, 4);
                        constant_size -= 4;
                    }
                    if ((flags & Flags.constantInstanceEx) == Flags.constantInstanceEx)
                    {
                        stream.Read(pack_data, 8, 4);
                        constant_size -= 4;
                    }
                }

                // Bytes left for per-entry data; index size 3204 with no flags gives 3204 - 4 =
                // 3200, and 3212 with type and group constant gives 3212 - 12 = 3200.
                uint mnIndexRecordEntrySize = package.header.mnIndexRecordSize - (36 - constant_size);
                
                byte[] index_data = new byte[(int)mnIndexRecordEntrySize];
                
                int index_len = 0, read_len;
                // Stream.Read may return fewer bytes than asked, so this loops until the buffer is
                // full or a read returns 0 at end of stream.
                while (index_len < mnIndexRecordEntrySize && (read_len = stream.Read(index_data, index_len, (int)mnIndexRecordEntrySize - index_len)) > 0)
                    index_len += read_len;
                
                // A short read only prints a line here; the length check below decides whether it
                // is fatal.
                if (index_len != mnIndexRecordEntrySize)
                {
                    Console.WriteLine(String.Format("Index data size mismatch! Expected {0} bytes but got {1}.", mnIndexRecordEntrySize, index_len));
                }

                // Words per stored entry: five always, plus one per key column not marked
                // constant, so 8 words (32 bytes) with no flags and 6 with type and group
                // constant.
                int entryWords = 5
                    + (((flags & Flags.constantType) == 0) ? 1 : 0)
                    + (((flags & Flags.constantGroup) == 0) ? 1 : 0)
                    + (((flags & Flags.constantInstanceEx) == 0) ? 1 : 0);
                // Worked in long so a large count cannot overflow; 100 entries of 8 words need
                // 3200 bytes, and fewer bytes read throws before the pointer loop could walk past
                // the buffer.
                long requiredIndexBytes = (long)package.header.mnIndexRecordEntryCount * entryWords * sizeof(uint);

                if (requiredIndexBytes > index_len)
                {
                    throw new InvalidPackageException((stream is FileStream) ? (stream as FileStream).Name : null,
                        new InvalidDataException("Index record is too short for the number of entries"));
                }

                // rd walks the index data one word at a time while ptr32 writes into the 32-byte
                // scratch entry that becomes each IndexEntry.
                fixed (byte* index_ptr = &index_data[0])
                fixed (byte* en_ptr = &pack_data[0])
                {
                    uint* ptr32 = (uint*)en_ptr;
                    uint* rd = (uint*)index_ptr;
                    uint index = 0;

                    // index counts words consumed across all entries, so entry i starts where
                    // entry i-1 ended.
                    for (int i = 0; i < package.header.mnIndexRecordEntryCount; i++)
                    {
                        if ((flags & Flags.constantType) == 0)
                            *ptr32 = rd[index++];

                        if ((flags & Flags.constantGroup) == 0)
                            ptr32[1] = rd[index++];

                        if ((flags & Flags.constantInstanceEx) == 0)
                            ptr32[2] = rd[index++];

                        // Words 3 to 7 are stored for every entry; after they are written the
                        // scratch buffer is copied by value into the array, so reusing it for the
                        // next entry leaves earlier ones unchanged.
                        ptr32[3] = rd[index++];
                        ptr32[4] = rd[index++];
                        ptr32[5] = rd[index++];
                        ptr32[6] = rd[index++];
                        ptr32[7] = rd[index++];

                        package.index.entries[i] = *((IndexEntry*)en_ptr);
                    }
                }
            }

            // With keepStream the package holds the stream and Dispose closes it unless leaveOpen;
            // with neither flag it is closed here; with leaveOpen alone it is neither kept nor
            // closed.
            if (keepStream)
                package.stream = stream;

            if (leaveOpen)
                package.leaveOpen = true;
            else if (!keepStream)
            {
                stream.Close();
                package.stream = null;
                reader.Close();
            }

            return package;
        }

        /// <summary>
        /// Null unless the package came from Open(string).
        /// </summary>
        public string FileName
        {
            get { return filename; }
        }

        /// <summary>
        /// Reads a .package file
        /// </summary>
        /// <param name="filename">File name of package file.</param>
        /// <exception cref="InvalidPackageException">The package is not valid!</exception>
        static public Package Open(string filename)
        {
            Package package;

            // FileShare.ReadWrite lets others keep the file open; this stream is closed once the
            // index is read, and later reads reopen the file by name for each resource.
            using (System.IO.FileStream stream = new System.IO.FileStream(
                filename, System.IO.FileMode.Open, System.IO.FileAccess.Read
                , System.IO.FileShare.ReadWrite, 4096, System.IO.FileOptions.RandomAccess))
            {
                package = Open(stream, false, false);
                package.filename = filename;
            }

            return package;
        }

        /// <summary>
        /// The package keeps and owns the stream, so Dispose closes it.
        /// </summary>
        public static Package Open(System.IO.Stream stream) { return Open(stream, true, false); }

        /// <summary>
        /// Returns the first non-deleted entry matching every key part given, or null when none is
        /// given or nothing matches; a null part matches any value.
        /// </summary>
        public IndexEntry? Find(uint? type, uint? group = null, ulong? instance = null)
        {
            bool byType = type.HasValue, byGroup = group.HasValue, byInstance = instance.HasValue;
            if (byType || byGroup || byInstance)
            {
                // The 64-bit instance is split into high and low halves to compare with
                // mInstanceEx and mInstance separately.
                uint typeValue = (uint)(byType ? type.Value : 0),
                    groupValue = (uint)(byGroup ? group.Value : 0),
                    instanceExValue = (uint)(byInstance ? (instance.Value >> 32) : 0),
                    instanceValue = (uint)(byInstance ? instance.Value : 0);

                // FirstOrDefault returns default(IndexEntry) both when nothing matches and when an
                // all-zero entry matches, so this flag records a true predicate; since
                // FirstOrDefault stops at the first true, it ends true only for a real match.
                bool success = false;
                IndexEntry idx = index.entries.FirstOrDefault(entry =>
                {
                    if (entry.mnCompressionType == CompressionType.DeletedRecord)
                        return false;

                    // Each term byX == (byX && match) is true when that part was not given, or was
                    // given and equal; & evaluates all three. Find(0x1, null, null) accepts any
                    // entry whose mType is 0x1.
                    return success = (byType == (byType && entry.mType == typeValue))
                        & (byGroup == (byGroup && entry.mGroup == groupValue))
                        & (byInstance == (byInstance && entry.mInstanceEx == instanceExValue && entry.mInstance == instanceValue));
                });

                if (success)
                    return new Nullable<IndexEntry>(idx);
            }
            return null;
        }

        /// <summary>
        /// Same filter as Find but lazy through Where, so it reruns on each enumeration against the
        /// current array; with no key part it returns the whole array, deleted records included.
        /// </summary>
        public IEnumerable<IndexEntry> FindAll(uint? type, uint? group = null, ulong? instance = null)
        {
            bool byType = type.HasValue, byGroup = group.HasValue, byInstance = instance.HasValue;
            if (byType || byGroup || byInstance)
            {
                uint typeValue = (uint)(byType ? type.Value : 0),
                    groupValue = (uint)(byGroup ? group.Value : 0),
                    instanceExValue = (uint)(byInstance ? (instance.Value >> 32) : 0),
                    instanceValue = (uint)(byInstance ? instance.Value : 0);

                return index.entries.Where(entry =>
                {
                    if (entry.mnCompressionType == CompressionType.DeletedRecord)
                        return false;

                    return (byType == (byType && entry.mType == typeValue))
                        & (byGroup == (byGroup && entry.mGroup == groupValue))
                        & (byInstance == (byInstance && entry.mInstanceEx == instanceExValue && entry.mInstance == instanceValue));
                });//is equivalence to find, just return a list
            }
            return index.entries;
        }

        /// <summary>
        /// index is a position in Entries, which still counts deleted records; those return null.
        /// </summary>
        public Stream GetResource(int index) { return GetResource(this.index.entries[index]); }

        /// <summary>
        /// A single-argument call binds here rather than to the overload with optional
        /// maxReadLength, since C# prefers a candidate needing no default arguments. Returns null
        /// for a deleted record or when there is neither a kept stream nor a file name.
        /// </summary>
        public Stream GetResource(IndexEntry indexEntry)
        {
            if (indexEntry.mnCompressionType == CompressionType.DeletedRecord)
                return null;

            // A kept stream is used in place and left moved; otherwise the file is reopened, and
            // closeStream marks it for disposal before returning.
            Stream stream = this.stream ?? ((filename != null) ? System.IO.File.Open(filename, System.IO.FileMode.Open, FileAccess.Read, FileShare.ReadWrite) : null);

            bool closeStream = ((stream != null) && stream != this.stream);

            if (stream != null)
            {
                stream.Seek(indexEntry.mnPosition, SeekOrigin.Begin);

                byte[] data;
                Stream dataStream;
                if (indexEntry.mnCompressionType != CompressionType.Uncompressed)
                {
                    byte[] sig;
                    if (indexEntry.mnCompressionType == CompressionType.ZLIB)
                    {
                        // Output sized from the index; a MemoryStream over a fixed array cannot
                        // grow, so output longer than mnSizeDecompressed makes the copy throw
                        // NotSupportedException.
                        data = new byte[indexEntry.mnSizeDecompressed];

                        System.IO.MemoryStream ms = new System.IO.MemoryStream(data, 0, data.Length, true, true);
                        sig = new byte[2];
                        // The two bytes are a zlib header: 0x78 first, then one of the four listed
                        // values, after which DeflateStream reads the raw deflate data that
                        // follows.
                        if (stream.Read(sig, 0, 2) == 2 && sig[0] == 0x78) // standard data compressions
                        {
                            // first byte may not be the CompressionType but the compression ratio. Normally either 0x5A = fast, 0x9C = default or 0xDA = max ratio (0x01 = none) as per ZIP specifications.
                            // Ratios only used with StreamableCompression (Which isn't used in The Sims 3), so should be 0x5A but is adjusted to discretion during decompression by most hexedit packers.
                            if (sig[1] != 0x01 && sig[1] != 0xDA && sig[1] != 0x9C && sig[1] != 0x5E)
                                throw new InvalidDataException();

                            // leaveOpen true keeps the source open when the DeflateStream is
                            // disposed; a reopened file is closed separately below.
                            using (DeflateStream ds = new DeflateStream(stream, System.IO.Compression.CompressionMode.Decompress, true))
                            {
                                ds.CopyTo(ms);
                            }

                            //reset position, so when the data read it starts at the head
                            ms.Position = 0;

                            if (closeStream) { stream.Dispose(); }
                            return ms;
                        }
                        else
                        {
                            //resources were compressed incorrectly
                            throw new InvalidDataException();
                        }
                    }
                    else if (indexEntry.mnCompressionType == CompressionType.InternalCompression)
                    {
                        // Reads all mnSize bytes; OldDecompress reads the size field from offset 2
                        // and uses data[0] to pick its width.
                        data = new byte[indexEntry.mnSize];
                        stream.Read(data, 0, data.Length);
                        sig = OldDecompress(ref data, data[0]);

                        if (closeStream) { stream.Dispose(); }

                        return new System.IO.MemoryStream(sig, 0, sig.Length, true, true);
                    }
                    else
                    {
                        // StreamableCompression and unknown types fall through to the raw read
                        // below after this warning.
                        System.Console.WriteLine("Warning!  CompressionType 0x{0:x8} ({1}) not supported! RawData returned.",
                            (uint)indexEntry.mnCompressionType, indexEntry.mnCompressionType);
                    }
                }

                // Uncompressed and unsupported types return the mnSize stored bytes unchanged.
                data = new byte[indexEntry.mnSize];
                stream.Read(data, 0, data.Length);

                if (closeStream) { stream.Dispose(); }

                return new System.IO.MemoryStream(data, 0, data.Length, true, true);
            }
            return null;
        }

        /// <summary>
        /// Reads at most maxReadLength bytes into a buffer of mnSize, leaving the rest zero, then
        /// decodes from memory; mnSize 1000 with maxReadLength 256 fills bytes 0-255. A reopened
        /// file is released before decoding, which needs only the buffer.
        /// </summary>
        public Stream GetResource(IndexEntry indexEntry, int maxReadLength = 0)
        {
            if (indexEntry.mnCompressionType == CompressionType.DeletedRecord)
                return null;
            
            Stream stream = this.stream ?? ((filename != null) ? System.IO.File.Open(filename, System.IO.FileMode.Open, FileAccess.Read, FileShare.ReadWrite) : null);

            bool closeStream = (stream != null) && (stream != this.stream);
            
            if (stream != null)
            {
                stream.Seek(indexEntry.mnPosition, SeekOrigin.Begin);

                var raw = new byte[indexEntry.mnSize];
                stream.Read(raw, 0, Math.Min(maxReadLength, raw.Length));

                if (closeStream) { stream.Dispose(); }

                if (indexEntry.mnCompressionType != CompressionType.Uncompressed)
                {
                    byte[] data;
                    if (indexEntry.mnCompressionType == CompressionType.ZLIB)
                    {
                        data = new byte[indexEntry.mnSizeDecompressed];

                        System.IO.MemoryStream ms = new System.IO.MemoryStream(data, 0, data.Length, true, true);

                        // Skips the two zlib header bytes by offset without checking them; the
                        // DeflateStream owns this inner MemoryStream.
                        using (DeflateStream ds = new DeflateStream(new System.IO.MemoryStream(raw, 2, raw.Length - 2), System.IO.Compression.CompressionMode.Decompress))
                        {
                            ds.CopyTo(ms);
                        }

                        //reset position, so when the data read it starts at the head
                        ms.Position = 0;

                        return ms;
                    }
                    else if (indexEntry.mnCompressionType == CompressionType.InternalCompression)
                    {
                        data = OldDecompress(ref raw, raw[0]);
                        return new System.IO.MemoryStream(data, 0, data.Length, true, true);
                    }
                }

                return new System.IO.MemoryStream(raw, 0, raw.Length, true, true);
            }
            return null;
        }

        /// <summary>
        /// Looks up the exact key with Find and reads it through the single-argument GetResource;
        /// null when the key is absent or deleted.
        /// </summary>
        public Stream GetResource(uint type, uint group, ulong instance)
        {
            IndexEntry? entry = Find(type, group, instance);
            return (entry.HasValue) ? GetResource(entry.Value) : null;
        }

        public Stream GetResourceEx(int index)
        {
            return GetResourceEx(this.index.entries[index]);
        }

        /// <summary>
        /// Unlike GetResource, hands back a stream that reads the package source directly where it
        /// can; since that source is the shared stream, other reads that seek it move the returned
        /// stream's position too.
        /// </summary>
        public Stream GetResourceEx(IndexEntry indexEntry)
        {
            if (indexEntry.mnCompressionType == CompressionType.DeletedRecord)
                return null;

            Stream stream = this.stream ?? ((filename != null) ? System.IO.File.Open(filename, System.IO.FileMode.Open, FileAccess.Read, FileShare.ReadWrite) : null);

            bool closeStream = ((stream != null) && stream != this.stream);

            if (stream != null)
            {
                stream.Seek(indexEntry.mnPosition, SeekOrigin.Begin);

                if (indexEntry.mnCompressionType != CompressionType.Uncompressed)
                {
                    if (indexEntry.mnCompressionType == CompressionType.ZLIB)
                    {
                        byte[] sig = new byte[2];
                        // Only the first header byte is checked here.
                        if (stream.Read(sig, 0, 2) == 2 && sig[0] == 0x78) // standard data compressions
                        {
                            // leaveOpen is !closeStream: a file opened here is owned by the
                            // DeflateStream and closed when the caller disposes it, while a kept
                            // package stream stays open.
                            return (new System.IO.Compression.DeflateStream(stream, System.IO.Compression.CompressionMode.Decompress, !closeStream));
                        }
                        else
                        {
                            //resources were compressed incorrectly
                            throw new System.IO.InvalidDataException();
                        }
                    }
                    else if (indexEntry.mnCompressionType == CompressionType.InternalCompression)
                    {
                        // Internal compression is still expanded into memory, as in GetResource.
                        byte[] data = new byte[indexEntry.mnSize];
                        stream.Read(data, 0, data.Length);
                        byte[] deco = OldDecompress(ref data, data[0]);
                        
                        if (closeStream) { stream.Dispose(); }

                        return new System.IO.MemoryStream(deco, 0, deco.Length, true, true);
                    }
                    else
                    {
                        System.Console.WriteLine("Warning!  CompressionType 0x{0:x8} ({1}) not supported! RawData returned.",
                            (uint)indexEntry.mnCompressionType, indexEntry.mnCompressionType);
                    }
                }

                // Uncompressed and unsupported types hand the stream, the entry's position and
                // size, and the same !closeStream ownership flag to RangeStream instead of copying
                // bytes.
                return (new RangeStream(stream, indexEntry.mnPosition, indexEntry.mnSize, false, !closeStream)); // Stream wrapper
            }
            return null;
        }

        /// <summary>
        /// The file is opened only for this call and disposed on return, which the result survives
        /// because every non-null result of the stream overload is a MemoryStream.
        /// </summary>
        static public Stream ExtractResource(string packageFilename, IndexEntry indexEntry, int maxReadLength = 0)
        {
            if (indexEntry.mnCompressionType == CompressionType.DeletedRecord)
                return null;

            using (System.IO.FileStream stream = System.IO.File.OpenRead(packageFilename))
            {
                return ExtractResource(stream, indexEntry);
            }
        }

        /// <summary>
        /// Same decoding as GetResource but on the caller's stream, which is neither kept nor
        /// closed and whose position is moved by the read.
        /// </summary>
        static public Stream ExtractResource(Stream packageStream, IndexEntry indexEntry, int maxReadLength = 0)
        {
            if (indexEntry.mnCompressionType == CompressionType.DeletedRecord)
                return null;

            if (packageStream != null)
            {
                packageStream.Seek(indexEntry.mnPosition, SeekOrigin.Begin);

                byte[] raw;
                if (indexEntry.mnCompressionType != CompressionType.Uncompressed)
                {
                    byte[] data;
                    if (indexEntry.mnCompressionType == CompressionType.ZLIB)
                    {
                        data = new byte[indexEntry.mnSizeDecompressed];

                        System.IO.MemoryStream ms = new System.IO.MemoryStream(data, 0, data.Length, true, true);
                        raw = new byte[2];
                        // Same zlib header test as GetResource.
                        if (packageStream.Read(raw, 0, 2) == 2 && raw[0] == 0x78) // standard data compressions
                        {
                            // first byte may not be the CompressionType but the compression ratio. Normally either 0x5A = fast, 0x9C = default or 0xDA = max ratio (0x01 = none) as per ZIP specifications.
                            // Ratios only used with StreamableCompression (Which isn't used in The Sims 3), so should be 0x5A but is adjusted to discretion during decompression by some hexedit packers.
                            if (raw[1] != 0x01 && raw[1] != 0xDA && raw[1] != 0x9C && raw[1] != 0x5E)
                                throw new InvalidDataException();

                            using (DeflateStream ds = new DeflateStream(packageStream, System.IO.Compression.CompressionMode.Decompress, true))
                            {
                                ds.CopyTo(ms);
                            }

                            //reset position, so when the data read it starts at the head
                            ms.Position = 0;

                            return ms;
                        }
                        else
                        {
                            //resources were compressed incorrectly
                            throw new InvalidDataException();
                        }
                    }
                    else if (indexEntry.mnCompressionType == CompressionType.InternalCompression)
                    {
                        // Reads all mnSize bytes; the size field starts at offset 2 and raw[0]
                        // picks its width.
                        raw = new byte[indexEntry.mnSize];
                        packageStream.Read(raw, 0, raw.Length);
                        data = OldDecompress(ref raw, raw[0]);

                        return new System.IO.MemoryStream(data, 0, data.Length, true, true);
                    }
                    else
                    {
                        Console.WriteLine("Warning!  CompressionType 0x{0:x8} ({1}) not supported! RawData returned.",
                            (uint)indexEntry.mnCompressionType, indexEntry.mnCompressionType);
                    }
                }

                raw = new byte[indexEntry.mnSize];
                packageStream.Read(raw, 0, raw.Length);

                return new System.IO.MemoryStream(raw, 0, raw.Length, true, true);
            }
            return null;
        }
        #region IDisposable

        /// <summary>
        /// Clears the entry array, so Entries returns null afterwards, and disposes the kept stream
        /// unless leaveOpen; a second call finds stream null and only clears the array again.
        /// </summary>
        public void Dispose()
        {
            index.entries = null;

            if (stream != null && !leaveOpen)
            {
                stream.Dispose();
                stream = null;
            }

            GC.SuppressFinalize(this);
        }

        #endregion
        #endregion

        #region Decompressions
        /// <summary>
        /// Decodes a size header and then control bytes, each copying 0 to 112 literal bytes from
        /// the input and/or replaying earlier output, until actSize bytes are written; rawData is
        /// only read despite ref.
        /// </summary>
        internal static byte[] OldDecompress(ref byte[] rawData, byte compressionType)
        {
            // The size field starts at offset 2 and is 3 bytes wide, or 4 when the flag byte is
            // 0x80.
            int cbOffset = (compressionType != 0x80) ? 2 : 3;

            //Get the number of bytes to read
            //We have to do this because we don't know how big the compressed data is
            int actSize = 0;
            // Big-endian: each byte shifts the total left by 8, so bytes 0x01 0x02 0x03 give
            // 0x010203 = 66051.
            for (int i = 0; i <= cbOffset; ++i)
            {
                actSize <<= 8;
                actSize += rawData[2 + i];
            }

            byte[] outData = new byte[actSize];

            // Data starts right after the size field: offset 5 for a 3-byte field, 6 for a 4-byte
            // one.
            int offset = 2 + cbOffset + 1;
            int writePos = 0;

            //This code decompresses the TS2 Compression algorithm
            while (writePos < actSize)
            {
                byte cc = rawData[offset++];

                // 0x00-0x7F takes one more byte: 0-3 literals from cc's low 2 bits, a copy of 3-10
                // from bits 2-4, and a distance of 1-1024 from bits 5-6 and t1; cc 0x25 with t1
                // 0x10 gives 1 literal, copy 4, distance 256 + 16 + 1 = 273.
                if (cc <= 127)
                {
                    byte t1 = rawData[offset++];
                    int numPlainText = (cc & 0x03);
                    int numToCopy = ((cc & 0x1C) >> 2) + 3;
                    int copyOffest = ((cc & 0x60) << 3) + t1 + 1;

                    Buffer.BlockCopy(rawData, offset, outData, writePos, numPlainText);
                    offset += numPlainText;
                    writePos += numPlainText;

                    CopyCompressedText(ref outData, numToCopy, ref writePos, copyOffest);
                }
                else if (cc <= 191 && cc > 127)
                {
                    // 0x80-0xBF takes two more bytes: t1's top 2 bits give 0-3 literals, cc's low
                    // 6 bits a copy of 4-67, and t1's low 6 bits with t2 a distance of 1-16384.
                    byte t1 = rawData[offset++];
                    byte t2 = rawData[offset++];
                    int numPlainText = ((t1 & 0xC0) >> 6) & 0x03;
                    int numToCopy = (cc & 0x3F) + 4;
                    int copyOffest = ((t1 & 0x3F) << 8) + t2 + 1;

                    Buffer.BlockCopy(rawData, offset, outData, writePos, numPlainText);
                    offset += numPlainText;
                    writePos += numPlainText;

                    CopyCompressedText(ref outData, numToCopy, ref writePos, copyOffest);
                }
                else if (cc <= 223 && cc > 191)
                {
                    // 0xC0-0xDF takes three more bytes: 0-3 literals from cc's low bits, a copy of
                    // 5-1028 from cc bits 2-3 and t3, and a distance of 1-131072 from cc bit 4, t1
                    // and t2.
                    byte t1 = rawData[offset++];
                    byte t2 = rawData[offset++];
                    byte t3 = rawData[offset++];
                    int numPlainText = cc & 0x03;
                    int numToCopy = ((cc & 0x0C) << 6) + t3 + 5;
                    int copyOffest = ((cc & 0x10) << 12) + (t1 << 8) + t2 + 1;

                    Buffer.BlockCopy(rawData, offset, outData, writePos, numPlainText);
                    offset += numPlainText;
                    writePos += numPlainText;

                    CopyCompressedText(ref outData, numToCopy, ref writePos, copyOffest);
                }
                else if (cc <= 251 && cc > 223)
                {
                    // 0xE0-0xFB is a literal run only, 4 to 112 bytes in steps of 4: 0xE0 gives 4,
                    // 0xFB gives 27 * 4 + 4 = 112.
                    int numPlainText = ((cc & 0x1F) << 2) + 0x04;

                    Buffer.BlockCopy(rawData, offset, outData, writePos, numPlainText);
                    offset += numPlainText;
                    writePos += numPlainText;
                }
                else if (cc <= 0xFF && cc > 251)
                {
                    // 0xFC-0xFF copies 0-3 literals from its low 2 bits with no back-reference.
                    int numPlainText = (cc & 0x03);

                    Buffer.BlockCopy(rawData, offset, outData, writePos, numPlainText);
                    offset += numPlainText;
                    writePos += numPlainText;
                }
            }

            return outData;
        }

        /// <summary>
        /// The same decoder reading from a stream; it takes the size field from the current
        /// position, while the array overload first skips two leading bytes, so both see one layout
        /// only when the stream is already past them.
        /// </summary>
        internal static byte[] OldDecompress(System.IO.Stream compressed, byte compressionType)
        {
            System.IO.BinaryReader rawReader = new System.IO.BinaryReader(compressed);

            bool longSize = (compressionType != 0x80);

            //Get the length of the decompressed data
            byte[] cbSize = new byte[4];

            // Fills cbSize from the top index down, so the first byte read is the most
            // significant: 3 bytes when compressionType is not 0x80, 4 when it is.
            for (int i = (longSize) ? 2 : 3; i >= 0; --i)
                cbSize[i] = rawReader.ReadByte();

            // Assembling the reversed bytes little-endian yields the same big-endian value as the
            // array overload; unfilled high bytes stay zero.
            int actSize = cbSize[0] | (cbSize[1] << 8) | (cbSize[2] << 16) | (cbSize[3] << 24);

            byte[] uncompress = new byte[actSize];

            int writePos = 0;

            while (writePos < actSize)
            {
                byte cc = rawReader.ReadByte();

                if (cc <= 127)
                {
                    byte t1 = rawReader.ReadByte();
                    int numPlainText = (cc & 0x03);
                    int numToCopy = ((cc & 0x1C) >> 2) + 3;
                    int copyOffest = ((cc & 0x60) << 3) + t1 + 1;
                    CopyPlainText(compressed, ref uncompress, numPlainText, ref writePos);
                    CopyCompressedText(ref uncompress, numToCopy, ref writePos, copyOffest);
                }
                else if (cc <= 191 && cc > 127)
                {
                    byte t1 = rawReader.ReadByte();
                    byte t2 = rawReader.ReadByte();
                    int numPlainText = ((t1 & 0xC0) >> 6) & 0x03;
                    int numToCopy = (cc & 0x3F) + 4;
                    int copyOffest = ((t1 & 0x3F) << 8) + t2 + 1;
                    CopyPlainText(compressed, ref uncompress, numPlainText, ref writePos);
                    CopyCompressedText(ref uncompress, numToCopy, ref writePos, copyOffest);
                }
                else if (cc <= 223 && cc > 191)
                {
                    byte t1 = rawReader.ReadByte();
                    byte t2 = rawReader.ReadByte();
                    byte t3 = rawReader.ReadByte();
                    int numPlainText = cc & 0x03;
                    int numToCopy = ((cc & 0x0C) << 6) + t3 + 5;
                    int copyOffest = ((cc & 0x10) << 12) + (t1 << 8) + t2 + 1;
                    CopyPlainText(compressed, ref uncompress, numPlainText, ref writePos);
                    CopyCompressedText(ref uncompress, numToCopy, ref writePos, copyOffest);
                }
                else if (cc <= 251 && cc > 223)
                {
                    int numPlainText = ((cc & 0x1F) << 2) + 0x04;
                    CopyPlainText(compressed, ref uncompress, numPlainText, ref writePos);
                }
                else if (cc <= 0xFF && cc > 251)
                {
                    int numPlainText = (cc & 0x03);
                    CopyPlainText(compressed, ref uncompress, numPlainText, ref writePos);
                }
            }

            return uncompress;
        }

        /// <summary>
        /// Reads literals straight into the output and advances position by numPlainText whatever
        /// Read returns.
        /// </summary>
        private static void CopyPlainText(System.IO.Stream s, ref byte[] Data, int numPlainText, ref int position)
        {
            s.Read(Data, position, numPlainText);
            position += numPlainText;
        }

        /// <summary>
        /// Copies byte by byte because the source may overlap bytes just written: distance 1 with
        /// count 5 writes the previous byte five times, a repeat that Buffer.BlockCopy would not
        /// produce.
        /// </summary>
        private static void CopyCompressedText(ref byte[] Data, int numToCopy, ref int position, int copyOffest)
        {
            // readPosition trails the write position by copyOffest, so copyOffest 1 reads the byte
            // written last.
            int readPosition = position - copyOffest;
            int finalWritePosition = position + numToCopy;
            while (position < finalWritePosition)
                Data[position++] = Data[readPosition++];
        }

        #endregion
    }

    #region Exceptions

    /// <summary>
    /// The message is fixed text, followed by the file name in quotes on a new line when one is
    /// given.
    /// </summary>
    public sealed class InvalidPackageException : Exception
    {
        private const string message_broken = "Invalid/Broken or not a valid Package!";

        public InvalidPackageException() : base(message_broken) { }

        public InvalidPackageException(string filename) : base((filename != null) ? (message_broken + Environment.NewLine + "'" + filename + "'") : message_broken) { }

        public InvalidPackageException(Exception innerException) : base(message_broken, innerException) { }

        public InvalidPackageException(string filename, Exception innerException) : base((filename != null) ? (message_broken + Environment.NewLine + "'" + filename + "'") : message_broken, innerException) { }
    }

    public sealed class InvalidPackageFormatException : Exception
    {
        private const string message_oldversion = "Package version lower than 2.1 is not supported!";
        private const string message_s3version = "Package 2.0 (Sims3) is not supported!";
        private const string message_unkversion = "Unrecognized Package Version!";

        private string _message;

        /// <summary>
        /// Major 0 or 1 takes the old-version text, 2.0 the 2.0 text, negative or above 2 the
        /// unrecognised text; major 2 with minor 1 or more leaves _message null.
        /// </summary>
        public InvalidPackageFormatException(int major, int minor)
        {
            if (major >= 0 && major <= 2)
            {
                if (major < 2)
                    _message = message_oldversion;
                else if (minor < 1)
                    _message = message_s3version;
            }
            else
                _message = message_unkversion;
        }

        /// <summary>
        /// Falls back to Exception's default text when the constructor set none.
        /// </summary>
        public override string Message { get { return _message ?? base.Message; } }
    }

    #endregion
}
