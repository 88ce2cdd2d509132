/*
 * Decodes a protobuf-encoded catalog message into a version number and an array of item records,
 * and decodes each item from its own nested message. MTXCatalog and MTXITEM use the same pattern.
 * Deserialize wraps the bytes in a MemoryStream, ProtoReader reads every field using the
 * descriptors from CreateHelpers, and a switch on the field number assigns typed members. Fields
 * with no matching case are kept in UninterpretedFields, and each distinct field number seen is
 * recorded in PresentFieldList. Deserialize fills and returns the same instance, so it can be
 * chained straight after construction.
 */
namespace Sims4.GameData.Resources
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    using ProtoBuffer;
    using ProtoBuffer.Serialization;

    using Sims4;
    using Sims4.GameData.Component;

    public partial class MTXCatalog : IProtoDeserializable<MTXCatalog>, IProtoSupportSerialization
    {
        /// <summary>
        /// Set from field 1; keeps its default of 0 when the message has no field 1.
        /// </summary>
        public uint version;

        /// <summary>
        /// Stays null rather than an empty array when no field 2 occurs, because the collecting
        /// list is only created for the first item.
        /// </summary>
        public MTXITEM[] items;

        /// <summary>
        /// Distinct field numbers in order of first appearance; null if the stream held no fields
        /// at all.
        /// </summary>
        public List<int> PresentFieldList { get; private set; }

        /// <summary>
        /// Fields whose number has no case in the switch, kept whole so their data is not dropped;
        /// null when every field was handled.
        /// </summary>
        public List<ProtoFieldResult> UninterpretedFields { get; set; }

        /// <summary>
        /// Byte-array entry point; the using block disposes the memory stream once the stream
        /// overload has returned.
        /// </summary>
        public MTXCatalog Deserialize(byte[] data)
        {
            using (MemoryStream stream = new MemoryStream(data))
            {
                return this.Deserialize(stream);
            }
        }

        public MTXCatalog Deserialize(Stream stream)
        {
            ProtoReader reader = new ProtoReader(stream, true);

            // The whole stream is parsed before the loop, which then walks the results in the
            // order the reader returns them.
            var protoFieldResults = reader.ReadAllMessages(this.CreateHelpers());

            // A list gathers the repeated items because their count is not known in advance; it
            // becomes the array after the loop.
            List<MTXITEM> MTXITEM_items = null;

            foreach (var protoFieldResult in protoFieldResults)
            {
                switch (protoFieldResult.number)
                {
                    case 1:
                        // An unboxing cast, so it throws InvalidCastException unless the reader
                        // boxed this value as exactly a uint.
                        this.version = (uint)protoFieldResult.value;
                        break;

                    case 2:
                        if (MTXITEM_items == null)
                        {
                            MTXITEM_items = new List<MTXITEM>();
                        }
                        // Each occurrence of field 2 carries the raw bytes of one nested item
                        // message, decoded by a fresh MTXITEM.
                        MTXITEM_items.Add(new MTXITEM().Deserialize(protoFieldResult.value as byte[]));
                        break;

                    default:
                        if (UninterpretedFields == null)
                        {
                            UninterpretedFields = new List<ProtoFieldResult>();
                        }
                        UninterpretedFields.Add(protoFieldResult);
                        break;
                }

                // Runs for handled and unhandled fields alike; Contains skips duplicates, so five
                // occurrences of field 2 still add the number 2 only once.
                if (PresentFieldList == null)
                {
                    PresentFieldList = new List<int>();
                }
                if (!PresentFieldList.Contains(protoFieldResult.number))
                {
                    PresentFieldList.Add(protoFieldResult.number);
                }
            }

            // On a second call to Deserialize on the same instance, items is replaced only if the
            // new data has items, and UninterpretedFields keeps growing.
            if (MTXITEM_items != null)
            {
                this.items = MTXITEM_items.ToArray();
            }
            return this;
        }

        /// <summary>
        /// Tells the reader how to decode each known number: 1 as a uint, 2 as a repeated nested
        /// message; these numbers match the switch cases above.
        /// </summary>
        public ProtoFieldInfo[] CreateHelpers()
        {
            return new ProtoFieldInfo[]
                {
                    new ProtoFieldInfo(1, ValueTypes.UInt32, LabelKinds.Required, false, "version"),
                    new ProtoFieldInfo(2, ValueTypes.Message, LabelKinds.Repeated, false, "items"),
                };
        }

        /// <summary>
        /// One catalog entry, decoded with the same read-then-switch pattern as the catalog;
        /// several of its fields have no descriptor and are unboxed as Int64.
        /// </summary>
        public class MTXITEM : IProtoDeserializable<MTXITEM>, IProtoSupportSerialization
        {
            public uint CatalogGroup;

            public string KeyName;

            /// <summary>
            /// Built from the repeated field 4; null if the item has no such field.
            /// </summary>
            public ResourceKeyInstanceFirst[] ObjectKeys;

            public string NameKey;

            public LOCALEINFO[] LocaleInfos;

            public bool unk7;
            public bool unk8;
            /// <summary>
            /// Filled from field 9; values from later occurrences are appended to earlier ones.
            /// </summary>
            public uint[] MTX_IDS;
            public bool unk10;

            public LocKey NameHash;

            public LocKey DescriptionHash;
            public bool unk13;

            public ulong ThumbnailKey1;
            public bool unk15;

            public bool unk16;

            public uint unk17_packtype;

            public bool unk18;
            public bool unk19;
            public ulong ThumbnailKey2;

            /// <summary>
            /// These nullable members stay null when their field is absent, so callers can tell a
            /// missing field from false or 0.
            /// </summary>
            public uint? unk21_category;

            public bool? unk23;
            public bool? unk24;

            public GamePackID? PackId;

            public List<int> PresentFieldList { get; private set; }

            public List<ProtoFieldResult> UninterpretedFields { get; set; }

            public MTXITEM Deserialize(byte[] data)
            {
                using (MemoryStream stream = new MemoryStream(data))
                {
                    return this.Deserialize(stream);
                }
            }

            public MTXITEM Deserialize(Stream stream)
            {
                ProtoReader reader = new ProtoReader(stream, true);

                var protoFieldResults = reader.ReadAllMessages(this.CreateHelpers());

                // Built once on the first field 4 and reused for every later key entry in the same
                // call.
                ProtoFieldInfo[] key_helpers = null;

                List<ResourceKeyInstanceFirst> Object_keys = null;

                foreach (var protoFieldResult in protoFieldResults)
                {
                    int field_number = protoFieldResult.number;
                    switch (field_number)
                    {
                        case 1:
                            this.CatalogGroup = (uint)protoFieldResult.value;
                            break;

                        case 2:
                            this.KeyName = protoFieldResult.value as string;
                            break;

                        case 4:
                            // Should be:
                            // 1: uint (Type)
                            // 2: uint (Group)
                            // 3: ulong (Instance)
                            if (key_helpers == null)
                            {
                                key_helpers = new ProtoFieldInfo[]
                                    {
                                            new ProtoFieldInfo(1, ValueTypes.UInt32, LabelKinds.Required, false, "type"),
                                            new ProtoFieldInfo(2, ValueTypes.UInt32, LabelKinds.Required, false, "group"),
                                            new ProtoFieldInfo(3, ValueTypes.UInt64, LabelKinds.Required, false, "instance"),
                                    };
                            }
                            if (Object_keys == null)
                            {
                                Object_keys = new List<ResourceKeyInstanceFirst>();
                            }
                            // The nested key is parsed with the same reader and its results are
                            // read by position. Index 2 is passed as the instance, 0 as the type
                            // and 1 as the group, so the constructor receives the instance first.
                            ProtoFieldResult[] entry_results = reader.ReadAllMessages(protoFieldResult.value as byte[], key_helpers);
                            Object_keys.Add(new ResourceKeyInstanceFirst((ulong)entry_results[2].value,(uint)entry_results[0].value,(uint)entry_results[1].value));
                            break;

                        case 5:
                            this.NameKey = protoFieldResult.value as string;
                            break;

                        // Boolean flags that have no descriptor in CreateHelpers; the inner switch
                        // re-dispatches on the same number to pick the member.
                        case 7:
                        case 8:
                        case 10:
                        case 13:
                        case 15:
                        case 16:
                        case 18:
                        case 19:
                        case 23:
                        case 24:
                            field_number = protoFieldResult.number;
                            switch (field_number)
                            {
                                case 7:
                                    // Each flag is true only when the Int64 value is exactly 1; 0,
                                    // 2 or any other value gives false.
                                    this.unk7 = ((Int64)protoFieldResult.value == 1);
                                    break;

                                case 8:
                                    this.unk8 = ((Int64)protoFieldResult.value == 1);
                                    break;

                                case 10:
                                    this.unk10 = ((Int64)protoFieldResult.value == 1);
                                    break;

                                case 13:
                                    this.unk13 = ((Int64)protoFieldResult.value == 1);
                                    break;

                                case 15:
                                    this.unk15 = ((Int64)protoFieldResult.value == 1);
                                    break;

                                case 16:
                                    this.unk16 = ((Int64)protoFieldResult.value == 1);
                                    break;

                                case 18:
                                    this.unk18 = ((Int64)protoFieldResult.value == 1);
                                    break;

                                case 19:
                                    this.unk19 = ((Int64)protoFieldResult.value == 1);
                                    break;

                                case 23:
                                    this.unk23 = ((Int64)protoFieldResult.value == 1);
                                    break;

                                case 24:
                                    this.unk24 = ((Int64)protoFieldResult.value == 1);
                                    break;
                            }
                            break;

                        case 9:
                            // The first occurrence takes the array as it is. For example [1,2]
                            // followed by [3] gives [1,2,3], while a later empty or non-uint[]
                            // value leaves len equal to the current length and changes nothing.
                            if (this.MTX_IDS == null)
                            {
                                this.MTX_IDS = protoFieldResult.value as uint[];
                            }
                            else
                            {
                                int len = this.MTX_IDS.Length + (protoFieldResult.value as uint[] ?? new uint[0]).Length;
                                if (len > this.MTX_IDS.Length)
                                {
                                    uint[] arr = new uint[len];
                                    this.MTX_IDS.CopyTo(arr, 0);
                                    (protoFieldResult.value as uint[]).CopyTo(arr, this.MTX_IDS.Length);
                                    this.MTX_IDS = arr;
                                }
                            }
                            break;

                        case 11:
                            // Fields 11 and 12 are each wrapped in a LocKey holding the raw uint.
                            this.NameHash = new LocKey() {Key = (uint)protoFieldResult.value};
                            break;

                        case 12:
                            this.DescriptionHash = new LocKey() {Key = (uint)protoFieldResult.value};
                            break;

                        case 14:
                            // Fields 14 and 20 are described as UInt64 and unboxed directly as
                            // ulong.
                            this.ThumbnailKey1 = (ulong)protoFieldResult.value;
                            break;

                        case 20:
                            this.ThumbnailKey2 = (ulong)protoFieldResult.value;
                            break;

                        case 17:
                            // Fields 17 and 21 are not described in CreateHelpers, so they are
                            // unboxed as Int64 and then truncated to uint.
                            this.unk17_packtype = (uint)(Int64)protoFieldResult.value;
                            break;

                        case 21:
                            this.unk21_category = (uint)(Int64)protoFieldResult.value;
                            break;

                        case 25:
                            // Described as an Enum; the value is unboxed as Int32 and narrowed to
                            // Int16 before the enum cast, so only its low 16 bits reach
                            // GamePackID.
                            this.PackId = (GamePackID)(Int16)(Int32)protoFieldResult.value;
                            break;

                        default:
                            // Not Handled
                            if (this.UninterpretedFields == null)
                            {
                                // Field 6 lands here as well, because it has a descriptor but no
                                // case, so LocaleInfos is never assigned by this method.
                                this.UninterpretedFields = new List<ProtoFieldResult>();
                            }
                            this.UninterpretedFields.Add(protoFieldResult);
                            break;
                    }

                    if (this.PresentFieldList == null)
                    {
                        this.PresentFieldList = new List<int>();
                    }
                    // As in the catalog, every field number is recorded once, whether or not the
                    // switch handled it.
                    if (!this.PresentFieldList.Contains(protoFieldResult.number))
                    {
                        this.PresentFieldList.Add(protoFieldResult.number);
                    }
                }

                // ObjectKeys is only replaced when at least one field 4 entry was read.
                if (Object_keys != null)
                {
                    this.ObjectKeys = Object_keys.ToArray();
                }
                return this;
            }

            /// <summary>
            /// Only fields listed here get a declared type; any other number, such as the flag
            /// fields, is decoded by the reader without a descriptor.
            /// </summary>
            public ProtoFieldInfo[] CreateHelpers()
            {
                return new ProtoFieldInfo[]
                    {
                        new ProtoFieldInfo(1, ValueTypes.UInt32, LabelKinds.Required, false, "pCatalogGroup"),
                        new ProtoFieldInfo(2, ValueTypes.String, LabelKinds.Required, false, "pKeyName"),
                        new ProtoFieldInfo(4, ValueTypes.Message, LabelKinds.Repeated, false, "pArray1"),
                        new ProtoFieldInfo(5, ValueTypes.String, LabelKinds.Optional, false, "pName"),
                        new ProtoFieldInfo(6, ValueTypes.Message, LabelKinds.Repeated, false, "pArray2"),
                        new ProtoFieldInfo(9, ValueTypes.UInt32, LabelKinds.Optional, true, "pSubGroups"),
                        new ProtoFieldInfo(11, ValueTypes.UInt32, LabelKinds.Required, false, "pNameHash"),
                        new ProtoFieldInfo(12, ValueTypes.UInt32, LabelKinds.Required, false, "pDescHash"),
                        new ProtoFieldInfo(14, ValueTypes.UInt64, LabelKinds.Required, false, "pThumbnail1"),
                        new ProtoFieldInfo(20, ValueTypes.UInt64, LabelKinds.Required, false, "pThumbnail2"),
                        new ProtoFieldInfo(25, ValueTypes.Enum, LabelKinds.Required, false, "pPackId"),
                    };
            }

            public override string ToString()
            {
                // A null PackId formats as an empty string, giving for example "MTXITEM { name,
                // Pack:  }".
                return string.Format("MTXITEM {{ {0}, Pack: {1} }}", this.KeyName, this.PackId);
            }
        }

        public partial class LOCALEINFO : IProtoDeserializable<LOCALEINFO>, IProtoSupportSerialization
        {
            /// <summary>
            /// Country code string for one locale entry.
            /// </summary>
            public string CountryCode;

            public List<int> PresentFieldList { get; private set; }

            public List<ProtoFieldResult> UninterpretedFields { get; set; }

            /// <summary>
            /// Same byte-array entry point as the other types, disposing its memory stream after
            /// the stream overload returns.
            /// </summary>
            public LOCALEINFO Deserialize(byte[] data)
            {
                using (MemoryStream stream = new MemoryStream(data))
                {
                    return this.Deserialize(stream);
                }
            }
        }
    }
}
