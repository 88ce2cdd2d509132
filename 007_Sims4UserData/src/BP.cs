/*
 * Parses binary build data read in the machine's byte order (as BitConverter does), with no bounds
 * checks. LDNB reads a four-character tag and nine 32-bit values, advancing a caller-owned offset.
 * RoomArchitecture.Parse walks a whole byte array with one cursor, in this order: a counted list
 * of struct2 entries, one 32-bit value, exactly three struct6List groups, and then, only if bytes
 * remain, a catalog ID list and an embedded image list. The BP* types wrap internal fields in
 * public properties so that Parse can fill the fields directly.
 */
using System;
using System.Text;
using DRASANEX.Sims4.Network.LotTemplatePB;
using DRASANEX.Sims4.Network.ResourceKeys;
using System.Diagnostics;
using System.ComponentModel;

namespace Sims4.UserData
{
    public class LDNB
    {
        /// <summary>
        /// Parse expects this tag at the start of the block; FourCC returns it whatever was parsed.
        /// </summary>
        private const string defaultFOURCC = "LDNB";
        /// <summary>
        /// The nine fields hold the values in read order, and the properties read them with shifted
        /// names: version reads _unk1, unk6 reads _unk2, and so on up to unk13 reading _unk9.
        /// </summary>
        private UInt32 _unk1;
        private UInt32 _unk2;
        private UInt32 _unk3;
        private UInt32 _unk4;
        private UInt32 _unk5;
        private UInt32 _unk6;
        private UInt32 _unk7;
        private UInt32 _unk8;
        private UInt32 _unk9;
        
        public string FourCC
        {
            get
            {
                return defaultFOURCC;
            }
        }
        public UInt32 version {
            get
            {
		        return this._unk1;
	        }
        }
        public UInt32 unk6
        {
	        get
	        {
		        return this._unk2;
	        }
        }
        public UInt32 unk7
        {
	        get
	        {
		        return this._unk3;
	        }
        }
        public UInt32 unk8
        {
	        get
	        {
		        return this._unk4;
	        }
        }
        public UInt32 unk9
        {
            get
            {
                return this._unk5;
            }
        }
        public UInt32 unk10
        {
	        get
	        {
		        return this._unk6;
	        }
        }
        public UInt32 unk11
        {
	        get
	        {
		        return this._unk7;
	        }
        }
        public UInt32 unk12
        {
	        get
	        {
		        return this._unk8;
	        }
        }
        public UInt32 unk13 
        { 
	        get
	        {
		        return this._unk9;
	        }
        }

        /// <summary>
        /// On success offset moves by 40 bytes: 4 for the tag and 9×4 for the values, so the caller
        /// can read the next block from there. A wrong tag throws a plain Exception and leaves
        /// offset unchanged. Short data throws from BitConverter partway through, with offset
        /// already moved: with 20 bytes left, the tag and four values are read, then the read at
        /// +20 throws.
        /// </summary>
        public void Parse(byte[] data, ref int offset)
        {
            // Encoding.ASCII turns bytes above 0x7F into '?', so only ASCII bytes can match the
            // tag.
            if(Encoding.ASCII.GetString(data, offset, 4) != defaultFOURCC)
            {
                throw new Exception();
            }
            offset += 4;
            _unk1 = BitConverter.ToUInt32(data, offset);
            offset += 4;
            _unk2 = BitConverter.ToUInt32(data, offset);
            offset += 4;
            _unk3 = BitConverter.ToUInt32(data, offset);
            offset += 4;
            _unk4 = BitConverter.ToUInt32(data, offset);
            offset += 4;
            _unk5 = BitConverter.ToUInt32(data, offset);
            offset += 4;
            _unk6 = BitConverter.ToUInt32(data, offset);
            offset += 4;
            _unk7 = BitConverter.ToUInt32(data, offset);
            offset += 4;
            _unk8 = BitConverter.ToUInt32(data, offset);
            offset += 4;
            _unk9 = BitConverter.ToUInt32(data, offset);
            offset += 4;
        }
    }

    /// <summary>
    /// ExpandableObjectConverter lets a property grid expand this object's properties in place.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RoomData : IBuildMetaData
    {
        public UInt32 Version { get; set; }
        public UInt32 unk2 { get; set; }
        public LotObjectList LotObjectList { get; set; }
        public ResourceKeyList BuildBuyUnlockList { get; set; }
        public byte[] Architecture { get; set; }
    }

    // most of this is unknown.
    public class RoomArchitecture
    {
        public int count;
        public struct2[] section1;
        public uint unknown2;
        public struct6List[] section4;
        public BPObjectCatalogIDList objectIDList;
        public BPEmbeddedImageList embeddedImageList;

        /// <summary>
        /// h is the only cursor and starts at 0, so data must begin at this structure. Each call
        /// overwrites the fields it reaches.
        /// </summary>
        public void Parse(byte[] data)
        {
            int h = 0;

            // count is signed; a negative value makes the array allocation below throw
            // OverflowException.
            count = BitConverter.ToInt32(data, h);
            h += 4;

            section1 = new struct2[count];

            for (int i = 0; i < count; i++)
            {
                section1[i] = new struct2();
                // The entry's own version is read first and gates the optional fields below; the
                // header's separate version field gates nothing.
                section1[i].version = BitConverter.ToUInt16(data, h);
                h += 2;

                struct2_header header = new struct2_header();
                
                header.version = BitConverter.ToUInt16(data, h);
                h += 2;
                header.unknown1 = BitConverter.ToUInt16(data, h);
                h += 2;
                header.unknown2 = BitConverter.ToUInt16(data, h);
                h += 2;
                header.unknown3 = BitConverter.ToSingle(data, h);
                h += 4;
                // Example: a version 29 entry has 14 header bytes before the unknown7 array, and a
                // version 30 entry has 15.
                if (section1[i].version > 29)
                {
                    header.unknown4 = data[h++];
                }
                header.unknown5 = BitConverter.ToUInt16(data, h);
                h += 2;
                header.count = BitConverter.ToUInt16(data, h);
                h += 2;

                // header.count sizes both unknown7 and the struct4 array, so both have the same
                // length. All unknown7 values are read before any struct4 record.
                header.unknown7 = new ushort[header.count];

                for (int j = 0; j < header.count; j++)
                {
                    header.unknown7[j] = BitConverter.ToUInt16(data, h);
                    h += 2;
                }
                section1[i].header = header;
                struct4[] unknown2 = new struct4[(int)header.count];
                // Each struct4 takes 41 bytes, or 45 when the entry version is 30 or 31 and
                // unknown8 is present.
                for (int j = 0; j < header.count; j++)
                {
                    unknown2[j] = new struct4();
                    unknown2[j].unknown0 = data[h++];
                    unknown2[j].unknown1 = BitConverter.ToUInt32(data, h);
                    h += 4;
                    unknown2[j].unknown2 = BitConverter.ToUInt32(data, h);
                    h += 4;
                    unknown2[j].unknown3 = BitConverter.ToUInt64(data, h);
                    h += 8;
                    unknown2[j].unknown4 = BitConverter.ToUInt32(data, h);
                    h += 4;
                    unknown2[j].unknown5 = BitConverter.ToUInt32(data, h);
                    h += 4;
                    unknown2[j].unknown6 = BitConverter.ToUInt32(data, h);
                    h += 4;
                    unknown2[j].unknown7 = BitConverter.ToUInt32(data, h);
                    h += 4;
                    // From version 32 on the field is absent again and unknown8 stays 0.
                    if (section1[i].version > 29 && section1[i].version < 32)
                    {
                        unknown2[j].unknown8 = BitConverter.ToUInt32(data, h);
                        h += 4;
                    }
                    unknown2[j].unknown9 = BitConverter.ToUInt32(data, h);
                    h += 4;
                    unknown2[j].unknown10 = BitConverter.ToUInt32(data, h);
                    h += 4;
                }
                section1[i].unknown2 = unknown2;

                section1[i].unknown3 = BitConverter.ToUInt32(data, h);
                h += 4;
                section1[i].unknown4 = BitConverter.ToUInt32(data, h);
                h += 4;
                section1[i].unknown5 = BitConverter.ToUInt32(data, h);
                h += 4;
                section1[i].unknown6 = BitConverter.ToUInt32(data, h);
                h += 4;

                // Each ResourceKeyEx takes 24 bytes: instance at +0, type at +8, group at +0xC,
                // index at +0x10 and unknown4 at +0x14. The count prefix is unsigned, so any value
                // is taken as a length.
                ResourceKeyExList rkl = new ResourceKeyExList();
                rkl.count = BitConverter.ToUInt32(data, h);
                h += 4;
                rkl.values = new ResourceKeyEx[rkl.count];
                for (int k = 0; k < rkl.count; k++)
                {
                    rkl.values[k] = new ResourceKeyEx()
                    {
                        instance = BitConverter.ToUInt64(data, h),
                        type = BitConverter.ToUInt32(data, h + 0x8),
                        group = BitConverter.ToUInt32(data, h + 0xc),
                        index = BitConverter.ToUInt32(data, h + 0x10),
                        unknown4 = BitConverter.ToUInt32(data, h + 0x14)
                    };
                    h += 24;
                }
                section1[i].resourceKeys = rkl;
            }

            // Here unknown2 is the class field; the local of that name exists only inside the loop
            // body.
            unknown2 = BitConverter.ToUInt32(data, h);
            h += 4;

            // The three groups have no count prefix; there are always exactly three.
            section4 = new struct6List[3];
            for (int i = 0; i < 3; i++)
            {
                struct6List list = new struct6List();
                list.count = BitConverter.ToUInt32(data, h);
                h += 4;
                list.values = new struct6[list.count];
                // Each struct6 is 9 opaque bytes copied as they are.
                for (int j = 0; j < list.count; j++)
                {
                    list.values[j] = new struct6(); 
                    list.values[j].data = new byte[9];
                    Buffer.BlockCopy(data, h, list.values[j].data, 0, 9);
                    h += 9;
                }
                // This key is 16 bytes: instance at +0, type at +8, group at +0xC. That differs
                // from the layout order of the initializer.
                list.resourceKey = new ResourceKey()
                {
                    Type = BitConverter.ToUInt32(data, h + 0x08),
                    Group = BitConverter.ToUInt32(data, h + 0x0c),
                    Instance = BitConverter.ToUInt64(data, h),
                };
                h += 16;
                ResourceKeyExList rkl = new ResourceKeyExList();
                rkl.count = BitConverter.ToUInt32(data, h);
                h += 4;
                rkl.values = new ResourceKeyEx[rkl.count];
                for (int j = 0; j < rkl.count; j++)
                {
                    rkl.values[j] = new ResourceKeyEx()
                    {
                        instance = BitConverter.ToUInt64(data, h),
                        type = BitConverter.ToUInt32(data, h + 0x8),
                        group = BitConverter.ToUInt32(data, h + 0xc),
                        index = BitConverter.ToUInt32(data, h + 0x10),
                        unknown4 = BitConverter.ToUInt32(data, h + 0x14)
                    };
                    h += 24;
                }
                list.resourceKeys = rkl;
                section4[i] = list;
            }

            // The trailing lists are optional. If parsing ended exactly at data.Length,
            // objectIDList and embeddedImageList keep their earlier values, which are null on a
            // fresh instance.
            if (h < data.Length)
            {
                objectIDList = new BPObjectCatalogIDList();
                objectIDList._version = BitConverter.ToUInt32(data, h);
                h += 4;
                objectIDList._count = BitConverter.ToUInt32(data, h);
                h += 4;
                objectIDList._ids = new BPObjectCatalogID[objectIDList._count];
                for (int i = 0; i < objectIDList._count; i++)
                {
                    // BPObjectCatalogID is a struct, so writing through the array element changes
                    // the stored entry. Each entry takes 16 bytes.
                    objectIDList._ids[i]._id = BitConverter.ToUInt64(data, h);
                    h += 8;
                    objectIDList._ids[i]._fallback_id = BitConverter.ToUInt64(data, h);
                    h += 8;
                }

                embeddedImageList = new BPEmbeddedImageList();
                embeddedImageList._count = BitConverter.ToUInt32(data, h);
                h += 4;
                embeddedImageList._images = new BPEmbeddedImage[embeddedImageList._count];
                for (int i = 0; i < embeddedImageList._count; i++)
                {
                    embeddedImageList._images[i]._id = BitConverter.ToUInt64(data, h);
                    h += 8;
                    // Each image is an 8-byte id, a 4-byte size and then size bytes of data.
                    // Example: a 100-byte image takes 112 bytes.
                    UInt32 size = BitConverter.ToUInt32(data, h);
                    h += 4;
                    embeddedImageList._images[i]._data_size = size;
                    embeddedImageList._images[i]._image_data = new byte[size];
                    Array.Copy(data, h, embeddedImageList._images[i]._image_data, 0, size);
                    h += (int)size;
                }
            }
        }

        /// <summary>
        /// These nested types are plain classes, so every element must be created with new before
        /// its fields are set, as Parse does.
        /// </summary>
        public class struct2
        {
            public ushort version;
            public struct2_header header;
            public struct4[] unknown2;
            public uint unknown3;
            public uint unknown4;
            public uint unknown5;
            public uint unknown6;
            public ResourceKeyExList resourceKeys;
        }

        public class struct2_header
        {
            public ushort version;
            public ushort unknown1;
            public ushort unknown2;
            public float unknown3;
            /// <summary>
            /// Stays 0 when the entry version is 29 or lower, since no byte is read for it.
            /// </summary>
            public byte unknown4;
            public ushort unknown5;
            public ushort count;

            public ushort[] unknown7;
        }

        public class struct4
        {
            public byte unknown0;
            public uint unknown1;
            public uint unknown2;
            public ulong unknown3;
            public uint unknown4;
            public uint unknown5;
            public uint unknown6;
            public uint unknown7;
            /// <summary>
            /// Filled only for entry versions 30 and 31; otherwise it stays 0.
            /// </summary>
            public uint unknown8;
            public uint unknown9;
            public uint unknown10;
        }

        [DebuggerDisplay("Count = {count}")]
        public class ResourceKeyExList
        {
            /// <summary>
            /// count is read from the data and stored apart from values.Length; nothing here keeps
            /// the two in step.
            /// </summary>
            public uint count;
            public ResourceKeyEx[] values;
        }
        public class ResourceKeyEx
        {
            public ulong instance;
            public uint type;
            public uint group;
            public uint index;
            public uint unknown4;

            public override string ToString()
            {
                // Only type, group and instance are shown, in hex padded to 8, 8 and 16 digits.
                // Example: type 1, group 0, instance 2 gives
                // "0x00000001!0x00000000!0x0000000000000002". index and unknown4 are left out.
                return String.Format("0x{0:x8}!0x{1:x8}!0x{2:x16}", type, group, instance);
            }
        }

        [DebuggerDisplay("Count = {count}")]
        public class struct6List
        {
            public uint count;
            public struct6[] values;
            /// <summary>
            /// Parse sets only Type, Group and Instance on this key.
            /// </summary>
            public ResourceKey resourceKey;
            public ResourceKeyExList resourceKeys;
        }

        public class struct6
        {
            public byte[] data;

            public override string ToString()
            {
                // Shows the bytes as hyphen-separated hex pairs, such as "0A-FF-…", and fails if
                // data is null.
                return BitConverter.ToString(data);
            }
        }
    }

    [DebuggerDisplay("Version = {_version}, Count = {_count}")]
    public class BPObjectCatalogIDList
    {
        /// <summary>
        /// The setters write the internal fields directly; changing Count does not resize Indices.
        /// </summary>
        public uint Version { get { return _version; } set { _version = value; } }
        public uint Count { get { return _count; } set { _count = value; } }
        public BPObjectCatalogID[] Indices { get { return _ids; } set { _ids = value; } }

        internal uint _version;
        internal uint _count;
        internal BPObjectCatalogID[] _ids;
    }

    [DebuggerDisplay("Id = {_id}, Fallback = {_fallback_id}")]
    public struct BPObjectCatalogID
    {
        public ulong Id { get { return _id; } set { _id = value; } }
        public ulong FallbackId { get { return _fallback_id; } set { _fallback_id = value; } }

        internal ulong _id;
        internal ulong _fallback_id;
    }

    [DebuggerDisplay("Count = {_count}")]
    public class BPEmbeddedImageList
    {
        internal uint _count;
        internal BPEmbeddedImage[] _images;

        public BPEmbeddedImageList()
        {
            
        }

        /// <summary>
        /// Stores count and images as given, without checking count against images.Length.
        /// </summary>
        public BPEmbeddedImageList(uint count, params BPEmbeddedImage[] images)
        {
            _count = count;
            _images = images;
        }

        public uint Count { get { return _count; } set { _count = value; } }
        public BPEmbeddedImage[] Images { get { return _images; } set { _images = value; } }
    }

    /// <summary>
    /// This is a value type: copying an element out of Images into a local copies it, so changes
    /// must be written through the array element to reach the stored entry.
    /// </summary>
    public struct BPEmbeddedImage
    {
        public ulong Id { get { return _id; } set { _id = value; } }
        /// <summary>
        /// Parse sets DataSize to the length of ImageData; later setters do not keep the two equal.
        /// </summary>
        public uint DataSize { get { return _data_size; } set { _data_size = value; } }
        public byte[] ImageData { get { return _image_data; } set { _image_data = value; } }

        internal ulong _id;
        internal uint _data_size;
        internal byte[] _image_data;
    }
}
