/*
 * Reads a blueprint architecture blob from a byte array in one forward pass, moving a single
 * position past every field. A 64-bit check value decides which leading sections are present. Its
 * low 32 bits must equal a fixed marker for the object ID list to be read, and its high 32 bits
 * must also exceed 1 for the embedded image list. The LDNB section, a resource key list, a 32-bit
 * value and a counted run of 92-byte blocks are read in every case. Counts taken from the data are
 * checked against the bytes left before arrays are allocated.
 */
using DRASANEX.Sims4.Network.ResourceKeys;
using Sims4.GameInfos;
using System;
using System.Collections.Generic;
using System.IO;

namespace Sims4.UserData
{
    public class BPArchitecture
    {
        BPObjectCatalogIDList _objectIDList;
        BPEmbeddedImageList _embeddedImageList;

        LDNB _unk4_LDNB;

        ResourceKeyList _resourceKeys2;
        UInt32 _unk15;
        Byte _unk17count;
        List<Byte[]> _unk17;

        public BPObjectCatalogIDList ObjectIDList { get => _objectIDList; set => _objectIDList = value; }
        public BPEmbeddedImageList EmbeddedImageList { get => _embeddedImageList; set => _embeddedImageList = value; }
        public LDNB unk4_LDNB { get => _unk4_LDNB; set => _unk4_LDNB = value; }
        public ResourceKeyList ResourceKeys2 { get => _resourceKeys2; set => _resourceKeys2 = value; }
        public uint unk15 { get => _unk15; set => _unk15 = value; }
        public byte unk17count { get => _unk17count; set => _unk17count = value; }
        public List<byte[]> unk17 { get => _unk17; set => _unk17 = value; }

        /// <summary>
        /// Starts at offset 0 and fills the fields in file order. Sections that the check value
        /// excludes leave their fields as they were. BitConverter reads values in machine byte
        /// order.
        /// </summary>
        public void Parse(UInt64 check, Byte[] data)
        {
            int pos = 0;
            if ((check & 0xFFFFFFFF) == 0xFEA1BAAD)
            {
                _objectIDList = new BPObjectCatalogIDList();
                _objectIDList._version = BitConverter.ToUInt32(data, pos); pos += 4;
                _objectIDList._count = BitConverter.ToUInt32(data, pos); pos += 4;
                // Each object entry is two 64-bit IDs, 16 bytes in all. For example, with 40 bytes
                // left a count of 3 throws before anything is allocated.
                EnsureAvailable(data, pos, _objectIDList._count, 16);
                _objectIDList._ids = new BPObjectCatalogID[_objectIDList._count];
                for (int i = 0; i < _objectIDList._count; i++)
                {
                    _objectIDList._ids[i]._id = BitConverter.ToUInt64(data, pos);
                    _objectIDList._ids[i]._fallback_id = BitConverter.ToUInt64(data, pos + 8);
                    pos += 16;
                }

                // Images are read only after the object list. A check value with high word 2 reads
                // them, and one with high word 1 does not.
                if ((check >> 32 & 0xFFFFFFFF) > 1)
                {
                    _embeddedImageList = new BPEmbeddedImageList();
                    _embeddedImageList._count = BitConverter.ToUInt32(data, pos); pos += 4;
                    EnsureAvailable(data, pos, _embeddedImageList._count, 12);
                    _embeddedImageList._images = new BPEmbeddedImage[_embeddedImageList._count];
                    for (int i = 0; i < _embeddedImageList._count; i++)
                    {
                        _embeddedImageList._images[i]._id = BitConverter.ToUInt64(data, pos); pos += 8;
                        UInt32 imgsize = BitConverter.ToUInt32(data, pos); pos += 4;
                        // Each image is checked at one byte per element against what is left after
                        // its 12-byte header.
                        EnsureAvailable(data, pos, imgsize, 1);
                        _embeddedImageList._images[i]._data_size = imgsize;
                        _embeddedImageList._images[i]._image_data = new Byte[imgsize];
                        Array.Copy(data, pos, _embeddedImageList._images[i]._image_data, 0, imgsize);
                        pos += (int)imgsize;
                    }
                }
            }

            _unk4_LDNB = new LDNB();
            // LDNB.Parse advances pos by ref, so the key count is read right after that section.
            _unk4_LDNB.Parse(data, ref pos);

            int resourceKeyCount = BitConverter.ToInt32(data, pos); pos += 4;
            EnsureAvailable(data, pos, resourceKeyCount, 16);
            _resourceKeys2 = new ResourceKeyList();
            _resourceKeys2.ResourceKeys = new ResourceKey[resourceKeyCount];
            for (int i = 0; i < resourceKeyCount; i++)
            {
                _resourceKeys2.ResourceKeys[i] = new ResourceKey()
                {
                    Type = BitConverter.ToUInt32(data, pos),
                    Group = BitConverter.ToUInt32(data, pos + 4),
                    Instance = BitConverter.ToUInt64(data, pos + 8),
                };
                pos += 16;
            }

            _unk15 = BitConverter.ToUInt32(data, pos); pos += 4;

            // A one-byte count allows at most 255 blocks of 92 bytes. These are copied without
            // EnsureAvailable, so a short buffer makes Buffer.BlockCopy throw ArgumentException.
            _unk17count = data[pos++];
            _unk17 = new List<byte[]>(_unk17count);
            for (int i = 0; i < _unk17count; i++)
            {
                var arr = new byte[92];
                Buffer.BlockCopy(data, pos, arr, 0, 92);
                pos += 92;
                _unk17.Add(arr);
            }


        }

        /// <summary>
        /// Throws InvalidDataException unless count is from 0 up to the number of whole
        /// elementSize-byte elements after pos. A pos past the end counts as zero bytes left.
        /// </summary>
        private static void EnsureAvailable(Byte[] data, int pos, long count, int elementSize)
        {
            long remaining = Math.Max(0L, (long)data.Length - pos);
            if (count < 0 || count > remaining / elementSize)
                throw new InvalidDataException();
        }
    }
}
