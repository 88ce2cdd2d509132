/*
 * Reads the common catalog product block from a little-endian binary stream into public fields,
 * guided by a version number that decides which optional parts are present. Reading is strictly
 * sequential, so fields must be read in the order shown, and a wrong branch shifts every later
 * field. From version 10 on, pack data and 9 reserved bytes take the place of one or two single
 * bytes. From version 11 on, tag entries are 32 bits instead of 16. Versions above 11 throw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Sims4.GameData.Component;

namespace Sims4.GameData.Resources
{
    public struct CTProduct
    {
        public UInt32 versionCTProduct;           // model.py:CTProduct
        public UInt32 mNameKey;
        public UInt32 mDescriptionKey;
        public UInt32 mSimoleonPrice;
        public UInt64 mThumbnailHash;
        public UInt32 mDevCategoryFlags;
        public ResourceKeyInstanceFirstArray mStyleKeySet;
        /* Added in version >=10 */
        public GamePackID mPackID;
        public PackFlags mPackFlags;
        public byte[] mReserved_set_to_0;
        /* Removed in version >=10 */
        public byte unused2;
        public byte unused3;

        /// <summary>
        /// The tags are always held as 32-bit values, whatever width the stream used.
        /// </summary>
        public UINT32Array tagsIndex;
        public ObjectTooltipTagItemArray mObjectTooltipTags;
        public UInt32 mGameplayLockedDescriptionKey;
        public UInt32 mGameplayUnlockedDescriptionKey;
        public UInt16 mSwatchColorsSortPriority;
        public UInt64 mVariantThumbImageHash;

        public struct ObjectTooltipTagItem
        {
            public UInt16 mLocalizedStringTag;
            public UInt32 mValue;
        }

        public struct ObjectTooltipTagItemArray
        {
            public UInt32 count;
            public ObjectTooltipTagItem[] items;
        }

        public struct UINT32Array
        {
            public UInt32 count;
            public UInt32[] value;
        }

        public void Load(Stream stream)
        {
            // The reader is not disposed, so the stream stays open after loading.
            BinaryReader reader = new BinaryReader(stream, Encoding.Unicode);
            Load(reader);
        }

        internal void Load(BinaryReader reader)
        {
            versionCTProduct = reader.ReadUInt32();
            // Throws for versions above 11 before any other field is read.
            if (versionCTProduct > 11)
            {
                throw new Exception("Unknown version of CTProduct detected. Please update the template.");
            }
            mNameKey = reader.ReadUInt32();
            mDescriptionKey = reader.ReadUInt32();
            mSimoleonPrice = reader.ReadUInt32();
            mThumbnailHash = reader.ReadUInt64();
            mDevCategoryFlags = reader.ReadUInt32();
            
            mStyleKeySet = new ResourceKeyInstanceFirstArray();
            // The key count is a single byte, so there are at most 255 keys. Each entry is 16
            // bytes: a 64-bit instance, then the type, then the group.
            mStyleKeySet.count = reader.ReadByte();
            mStyleKeySet.key = new ResourceKeyInstanceFirst[mStyleKeySet.count];

            for (int i = 0; i < mStyleKeySet.count; i++)
            {
                mStyleKeySet.key[i] = new ResourceKeyInstanceFirst(
                    reader.ReadUInt64(),
                    reader.ReadUInt32(), reader.ReadUInt32()
                );
            }

            // Version 10 and later read a 2-byte pack ID, 1 byte of flags and 9 reserved bytes, 12
            // bytes in all. Earlier versions read one or two bytes: unused2 = 0 consumes one byte,
            // while unused2 = 5 consumes two.
            if (versionCTProduct >= 10)
            {
                // packID, packFlags
                mPackID = (GamePackID)reader.ReadInt16();
                mPackFlags = (PackFlags)reader.ReadByte();
                mReserved_set_to_0 = reader.ReadBytes(9);
            }
            else {
                unused2 = reader.ReadByte();
                if (unused2 > 0x00)
                {
                    unused3 = reader.ReadByte();
                }
            }
            
            // Both branches read a 32-bit count and differ only in entry width. Example: a count
            // of 3 takes 12 bytes of tags at version 11 but 6 bytes below it.
            if (versionCTProduct >= 11)
            {
                tagsIndex = new UINT32Array();
                tagsIndex.count = reader.ReadUInt32();
                List<UInt32> tags = new List<UInt32>();

                for (uint i = 0; i < tagsIndex.count; i++)
                {
                    tags.Add(reader.ReadUInt32());
                }
                tagsIndex.value = tags.ToArray();
            }
            else
            {
                tagsIndex = new UINT32Array();

                tagsIndex.count = reader.ReadUInt32();
                List<UInt32> tags = new List<UInt32>();

                for (uint i = 0; i < tagsIndex.count; i++)
                {
                    tags.Add(reader.ReadUInt16());
                }
                tagsIndex.value = tags.ToArray();
            }

            mObjectTooltipTags = new ObjectTooltipTagItemArray();
            mObjectTooltipTags.count = reader.ReadUInt32();
            List<ObjectTooltipTagItem> tooltipTags = new List<ObjectTooltipTagItem>();

            // Each tooltip tag takes 6 bytes: a 16-bit string tag, then a 32-bit value.
            for (uint i = 0; i < mObjectTooltipTags.count; i++)
            {
                ObjectTooltipTagItem item = new ObjectTooltipTagItem();
                item.mLocalizedStringTag = reader.ReadUInt16();
                item.mValue = reader.ReadUInt32();
                tooltipTags.Add(item);
            }
            mObjectTooltipTags.items = tooltipTags.ToArray();

            mGameplayLockedDescriptionKey = reader.ReadUInt32();
            mGameplayUnlockedDescriptionKey = reader.ReadUInt32();
            mSwatchColorsSortPriority = reader.ReadUInt16();

            mVariantThumbImageHash = reader.ReadUInt64();
        }
    }
}
