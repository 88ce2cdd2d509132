/*
 * Reads an object catalog resource as one nested structure: an outer version, the shared CTProduct
 * block, the aural properties, and then the object's placement and appearance fields. Each nested
 * struct's Load takes the same BinaryReader in turn, so the stream position passes from one block
 * to the next, and the call order inside CTProductObject.Load must match the data. Each block
 * checks its own version first and throws for values above its limit. This class doesn't derive
 * from CTProductBaseResource and reads its version inside CTProductObject.
 */
using System;
using System.Text;
using System.IO;
using Sims4.GameData.Component;

namespace Sims4.GameData.Resources
{
    public class CTProductObjectResource
    {
        public struct AuralMaterials
        {
            // Size: 0x10
            public UInt32 version;                                      // model.py
            public UInt32[] mAuralMaterials; //[3]

            public void Load(Stream stream)
            {
                // The reader is not disposed, which leaves the stream open for the caller.
                BinaryReader reader = new BinaryReader(stream, Encoding.Unicode);
                Load(reader);
            }

            internal void Load(BinaryReader reader)
            {
                version = reader.ReadUInt32();
                // Only versions 0 and 1 are accepted, and both read the same three 32-bit values.
                if (version > 1)
                {
                    throw new Exception("Unknown version of AuralMaterials detected. Please update the template.");
                }
                mAuralMaterials = new UInt32[3];
                for (int i = 0; i < 3; ++i)
                {
                    mAuralMaterials[i] = reader.ReadUInt32();
                }
            }
        }

        public struct AuralProperties
        {
            public AuralMaterials materials;
            public UInt32 version;
            public UInt32 mAuralQuality;
            public UInt32 mAuralAmbientObject;
            public UInt64 mAmbienceFileInstanceId;
            public byte mnOverrideCount;
            public UInt32[] mAmbienceOverrides;

            public void Load(Stream stream)
            {
                BinaryReader reader = new BinaryReader(stream, Encoding.Unicode);
                Load(reader);
            }

            /// <summary>
            /// The materials block comes before this struct's own version, so it is loaded first.
            /// By version: 0 or 1 reads only the quality; 2 adds the ambient object; 3 adds a
            /// 64-bit ambience instance and an override count but no override values; 4 drops the
            /// instance and reads that many 32-bit overrides. Example: version 4 with a count of 2
            /// reads 4 + 4 + 1 + 8 = 17 bytes after the version.
            /// </summary>
            internal void Load(BinaryReader reader)
            {
                materials = new AuralMaterials();
                materials.Load(reader);
                version = reader.ReadUInt32();
                if (version > 4)
                {
                    throw new Exception("Unknown version of AuralProperties detected. Please update the template.");
                }
                mAuralQuality = reader.ReadUInt32();
                if (version > 1)
                {
                    mAuralAmbientObject = reader.ReadUInt32();
                    if (version > 2)
                    {
                        if (version < 4)
                        {
                            mAmbienceFileInstanceId = reader.ReadUInt64();
                        }
                        mnOverrideCount = reader.ReadByte();
                        if ((mnOverrideCount > 0) && (version > 3))
                        {
                            // The overrides stay null when none are read, as for version 3 or a
                            // zero count.
                            mAmbienceOverrides = new UInt32[mnOverrideCount]; //Cap at byte
                            for (int i = 0; i < mnOverrideCount; ++i)
                            {
                                mAmbienceOverrides[i] = reader.ReadUInt32();
                            }
                        }
                    }
                }
            }
        }

        public struct CTProductObject
        {
            public UInt32 version;                                  // model.s4ti2:CTProductObject
            public CTProduct product;
            public AuralProperties auralProperties;
            public UInt32 unused0;
            public UInt32 unused1;
            public UInt32 unused2;
            public UInt32 mPlacementFlagsHigh;
            public UInt32 mPlacementFlagsLow;
            public UInt64 mSlotTypeSet;
            public byte mSlotDecoSize;
            public UInt64 mCatalogGroup;
            public byte mStateUsage;
            public SwatchColorSet mSwatchColors;
            public UInt32 mFenceHeight;
            public bool mIsStackable;
            public bool mCanItemDepreciate;
            public ResourceKeyInstanceFirst mFallBackObjectKey;

            public void Load(Stream stream)
            {
                BinaryReader reader = new BinaryReader(stream, Encoding.Unicode);
                Load(reader);
            }

            internal void Load(BinaryReader reader)
            {
                version = reader.ReadUInt32();
                // Versions above 25 throw before the product block is read.
                if (version > 25)
                {
                    throw new Exception("Unknown version of CTProductObject detected. Please update the template.");
                }

                product = new CTProduct();
                product.Load(reader);

                auralProperties = new AuralProperties();
                auralProperties.Load(reader);

                // A fixed block of 38 bytes follows: three unused 32-bit values, two 32-bit
                // placement flag halves, a 64-bit slot type set, one byte, a 64-bit catalog group
                // and one more byte.
                unused0 = reader.ReadUInt32();
                unused1 = reader.ReadUInt32();
                unused2 = reader.ReadUInt32();
                mPlacementFlagsHigh = reader.ReadUInt32();
                mPlacementFlagsLow = reader.ReadUInt32();
                mSlotTypeSet = reader.ReadUInt64();
                mSlotDecoSize = reader.ReadByte();
                mCatalogGroup = reader.ReadUInt64();
                mStateUsage = reader.ReadByte();

                mSwatchColors.usedColorCount = reader.ReadByte();
                mSwatchColors.rawData = new uint[mSwatchColors.usedColorCount];
                for (int i = 0; i < mSwatchColors.usedColorCount; ++i)
                {
                    mSwatchColors.rawData[i] = reader.ReadUInt32();
                }

                mFenceHeight = reader.ReadUInt32();
                // Each flag is stored as one byte, and any nonzero value reads as true.
                byte tmp = 0;
                tmp = reader.ReadByte();
                mIsStackable = tmp > 0;
                tmp = reader.ReadByte();
                mCanItemDepreciate = tmp > 0;

                // Since higher versions were rejected above, only version 25 carries the fallback
                // key; older data leaves it as the empty default.
                if (version >= 25)
                {
                    mFallBackObjectKey = new ResourceKeyInstanceFirst(
                        reader.ReadUInt64(),
                        reader.ReadUInt32(),
                        reader.ReadUInt32());
                }
            }
        }
        public CTProductObject product;

        /// <summary>
        /// Both constructors load at once, and Load can be called again to replace product with a
        /// freshly read one.
        /// </summary>
        public CTProductObjectResource(Stream stream)
        {
            this.Load(stream);
        }

        public CTProductObjectResource(String filename)
        {
            this.Load(filename);
        }

        public void Load(String filename)
        {
            using (FileStream inputStream = File.OpenRead(filename))
            {
                this.Load(inputStream);
            }
        }

        public void Load(Stream stream)
        {
            // Makes a new reader on each call and doesn't dispose it, so the caller keeps
            // ownership of the stream.
            BinaryReader reader = new BinaryReader(stream, Encoding.Unicode);
            product = new CTProductObject();
            product.Load(reader);
        }
    }
}
