/*
 * Parses a fence catalog resource. The base parse reads the outer version and the common product
 * block, then this class reads the fence-specific tail from the same stream. The tail holds four
 * labeled model lists, seven fixed reference keys, version-gated fields, material and catalog
 * values, a slot key, three lists of 32-bit values, swatch colors and a final 32-bit value. Reads
 * are sequential with no length checks, so short data ends in an EndOfStreamException.
 */
using Sims4.GameData.Component;
using System;
using System.IO;

namespace Sims4.GameData.Resources
{
    public class CTProductFenceResource : CTProductBaseResource
    {
        #region Structs
        /// <summary>
        /// Pairs a 16-bit label with a key and is read as 18 bytes: the label, then a 16-byte
        /// instance-type-group key.
        /// </summary>
        public struct LabeledResourceKey
        {
            public LabeledResourceKey(ushort label, ResourceKeyInstanceFirst key)
            {
                Label = label;
                Key = key;
            }

            public ushort Label { get; }
            public ResourceKeyInstanceFirst Key { get; }
        }
        #endregion

        #region Members
        public LabeledResourceKey[] mModels1;
        public LabeledResourceKey[] mModels2;
        public LabeledResourceKey[] mModels3;
        public LabeledResourceKey[] mModels4;
        public ResourceKeyInstanceFirst[] mReferences;

        byte unk1;
        uint unk2;

        uint mMaterialVariant;
        ulong mCatalogGroup;
        public ResourceKeyInstanceFirst mSlotKey;
        uint[] unkList1;
        uint[] unkList2;
        uint[] unkList3;

        public SwatchColorSet mSwatchColors;
        uint unk3;
        #endregion

        #region Constructor
        /// <summary>
        /// The base constructor calls the virtual Parse, so this class's override does the whole
        /// read during construction.
        /// </summary>
        public CTProductFenceResource(Stream stream) : base(stream) { }
        #endregion

        #region Parse
        protected override void Parse(Stream stream)
        {
            base.Parse(stream);

            // Disposing this reader at the end also closes the stream, so the stream can't be read
            // further after construction.
            using (BinaryReader reader = new BinaryReader(stream))
            {
                // models_1
                byte count = reader.ReadByte();
                mModels1 = new LabeledResourceKey[count];
                int i;
                for (byte n = 0; n < count; ++n)
                {
                    mModels1[n] = new LabeledResourceKey(
                        reader.ReadUInt16(),
                        new ResourceKeyInstanceFirst(reader.ReadUInt64(), reader.ReadUInt32(), reader.ReadUInt32())
                    );
                }

                // models_2
                count = reader.ReadByte();
                mModels2 = new LabeledResourceKey[count];
                for (byte n = 0; n < count; ++n)
                {
                    mModels2[n] = new LabeledResourceKey(
                        reader.ReadUInt16(),
                        new ResourceKeyInstanceFirst(reader.ReadUInt64(), reader.ReadUInt32(), reader.ReadUInt32())
                    );
                }

                // models_3
                count = reader.ReadByte();
                mModels3 = new LabeledResourceKey[count];
                for (byte n = 0; n < count; ++n)
                {
                    mModels3[n] = new LabeledResourceKey(
                        reader.ReadUInt16(),
                        new ResourceKeyInstanceFirst(reader.ReadUInt64(), reader.ReadUInt32(), reader.ReadUInt32())
                    );
                }

                // models_4
                count = reader.ReadByte();
                mModels4 = new LabeledResourceKey[count];
                for (byte n = 0; n < count; ++n)
                {
                    mModels4[n] = new LabeledResourceKey(
                        reader.ReadUInt16(),
                        new ResourceKeyInstanceFirst(reader.ReadUInt64(), reader.ReadUInt32(), reader.ReadUInt32())
                    );
                }

                // References
                mReferences = new ResourceKeyInstanceFirst[7];
                for (int n = 0; n < 7; ++n)
                {
                    mReferences[n] = new ResourceKeyInstanceFirst(
                        reader.ReadUInt64(),
                        reader.ReadUInt32(),
                        reader.ReadUInt32()
                    );
                }

                // Version is the outer value read by the base parse, not the CTProduct version;
                // above 9, five more bytes come before the material variant.
                if (Version > 9)
                {
                    unk1 = reader.ReadByte();
                    unk2 = reader.ReadUInt32();
                }

                mMaterialVariant = reader.ReadUInt32();
                mCatalogGroup = reader.ReadUInt64();
                mSlotKey = new ResourceKeyInstanceFirst(reader.ReadUInt64(), reader.ReadUInt32(), reader.ReadUInt32());

                // These list counts are signed 16-bit values, so a negative count makes the array
                // allocation throw an OverflowException.
                short list_length = reader.ReadInt16();
                unkList1 = new uint[list_length];
                for (i = 0; i < list_length; ++i)
                {
                    unkList1[i] = reader.ReadUInt32();
                }

                list_length = reader.ReadInt16();
                unkList2 = new uint[list_length];
                for (i = 0; i < list_length; ++i)
                {
                    unkList2[i] = reader.ReadUInt32();
                }

                list_length = reader.ReadInt16();
                unkList3 = new uint[list_length];
                for (i = 0; i < list_length; ++i)
                {
                    unkList3[i] = reader.ReadUInt32();
                }

                // The swatch colors are a byte count followed by that many 32-bit values.
                mSwatchColors.usedColorCount = reader.ReadByte();
                mSwatchColors.rawData = new uint[mSwatchColors.usedColorCount];
                for (var n = 0; n < mSwatchColors.usedColorCount; ++n)
                {
                    mSwatchColors.rawData[n] = reader.ReadUInt32();
                }

                unk3 = reader.ReadUInt32();
            }
        }
        #endregion
    }
}
