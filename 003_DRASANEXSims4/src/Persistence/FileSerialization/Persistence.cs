/*
 * Defines the protocol buffer message shapes for save data: a save slot, a list of slot ids,
 * zones, the objects in them, and open-street data. Each class derives from ProtoMessageBaseReduce
 * of itself and declares its fields through ProtoMember attributes, which fix each field's number
 * and wire type, while DefaultValue records the value a field has when unset. Messages nest:
 * ZoneObjectData and OpenStreetsData each hold an ObjectList, and each ObjectData in that list
 * carries a LotCoord and can hold its own ObjectList as an inventory. The classes hold no logic,
 * and only ObjectData has a constructor, which sets initial values.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4;
using DRASANEX.Sims4.S4Common;
using DRASANEX.Sims4.Persistence.GameplaySaveData;
using DRASANEX.Sims4.Persistence.SituationPersistence;
using DRASANEX.Sims4.Network.Math;
using DRASANEX.Sims4.Network.UI;
using DRASANEX.Sims4.Network.ResourceKeys;

namespace DRASANEX.Sims4.Persistence.FileSerialization
{
    /// <summary>
    /// Top-level record for one save slot. The field numbers in ProtoMember identify each field in
    /// the encoded bytes, so renumbering or changing a wire type here stops data written before
    /// from reading back into the same properties.
    /// </summary>
    public class SaveSlotData : ProtoMessageBaseReduce<SaveSlotData>
    {
        [DefaultValue(0)]
        [ProtoMember(1, ValueTypes.Fixed64)]
        public ulong SlotId { get; set; }

        /// <summary>
        /// Packed repeated Fixed64 stores the whole array as one length-delimited record of 8-byte
        /// values, so three ids take 24 bytes of payload plus a short header.
        /// </summary>
        [ProtoMember(2, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] Neighboorhoods { get; set; }

        [DefaultValue(0)]
        [ProtoMember(3, ValueTypes.Fixed64)]
        public ulong LastNeighborhood { get; set; }

        [ProtoMember(4, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] Zones { get; set; }

        [DefaultValue(0)]
        [ProtoMember(5, ValueTypes.Fixed64)]
        public ulong LastZone { get; set; }

        [DefaultValue(null)]
        [ProtoMember(6, ValueTypes.Message)]
        public IdList Households { get; set; }

        [DefaultValue(false)]
        [ProtoMember(7, ValueTypes.Bool)]
        public bool IsMigrated { get; set; }

        [DefaultValue(null)]
        [ProtoMember(8, ValueTypes.Message)]
        public GameplaySaveSlotData GameplayData { get; set; }

        [DefaultValue(null)]
        [ProtoMember(9, ValueTypes.String)]
        public string SlotName { get; set; }

        /// <summary>
        /// UInt64 is varint-encoded, unlike the Fixed64 ids above: small values are short, so 300
        /// takes 2 bytes, while a Fixed64 value always takes 8.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(10, ValueTypes.UInt64)]
        public ulong Timestamp { get; set; }

        [DefaultValue(0)]
        [ProtoMember(11, ValueTypes.UInt64)]
        public ulong ActiveHouseholdId { get; set; }

        [DefaultValue(0)]
        [ProtoMember(12, ValueTypes.Fixed64)]
        public ulong NucleusId { get; set; }

        [DefaultValue(0)]
        [ProtoMember(13, ValueTypes.Fixed64)]
        public ulong S4GuidSeed { get; set; }
    }

    /// <summary>
    /// Carries only fields 1, 9, 10 and 11 of SaveSlotData, with the same numbers and wire types,
    /// so bytes written from a full SaveSlotData line up field for field with these four
    /// properties.
    /// </summary>
    public class SaveSlotDataDescOnly : ProtoMessageBaseReduce<SaveSlotDataDescOnly>
    {
        [DefaultValue(0)]
        [ProtoMember(1, ValueTypes.Fixed64)]
        public ulong SlotId { get; set; }

        [DefaultValue(null)]
        [ProtoMember(9, ValueTypes.String)]
        public string SlotName { get; set; }

        [DefaultValue(0)]
        [ProtoMember(10, ValueTypes.UInt64)]
        public ulong Timestamp { get; set; }

        [DefaultValue(0)]
        [ProtoMember(11, ValueTypes.UInt64)]
        public ulong ActiveHouseholdId { get; set; }
    }

    /// <summary>
    /// Pairs one NucleusId with a packed array of slot ids. A null or empty SlotIds array describes
    /// a list with no slots.
    /// </summary>
    public class SaveListData : ProtoMessageBaseReduce<SaveListData>
    {
        [DefaultValue(0)]
        [ProtoMember(1, ValueTypes.Fixed64)]
        public ulong NucleusId { get; set; }

        [ProtoMember(2, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] SlotIds { get; set; }
    }

    /// <summary>
    /// Seven floats, a position in X, Y and Z and four rotation components. Each Float field is
    /// encoded as a fixed 4-byte value, and all of them start at 0.
    /// </summary>
    public class LotCoord : ProtoMessageBaseReduce<LotCoord>
    {

        [DefaultValue(0)]
        [ProtoMember(1, ValueTypes.Float)]
        public float X { get; set; }

        [DefaultValue(0)]
        [ProtoMember(2, ValueTypes.Float)]
        public float Y { get; set; }

        [DefaultValue(0)]
        [ProtoMember(3, ValueTypes.Float)]
        public float Z { get; set; }

        [DefaultValue(0)]
        [ProtoMember(4, ValueTypes.Float)]
        public float RotX { get; set; }

        [DefaultValue(0)]
        [ProtoMember(5, ValueTypes.Float)]
        public float RotY { get; set; }

        [DefaultValue(0)]
        [ProtoMember(6, ValueTypes.Float)]
        public float RotZ { get; set; }

        [DefaultValue(0)]
        [ProtoMember(7, ValueTypes.Float)]
        public float RotW { get; set; }
    }

    public class ObjectData : ProtoMessageBaseReduce<ObjectData>
    {
        /// <summary>
        /// Sets initial values that agree with the DefaultValue attributes below, so a newly built
        /// ObjectData starts out matching the declared defaults.
        /// </summary>
        public ObjectData()
        {
            HasBeenDepreciated = false;
            NeedsDepreciation = false;
            CreatedFromLotTemplate = false;
            IsNew = false;
            // uint.MaxValue is 4294967295, the same number given as TextureEffect's DefaultValue,
            // so the constructor and the attribute give the same starting value rather than 0.
            TextureEffect = uint.MaxValue;
        }

        [DefaultValue(0)]
        [ProtoMember(1, ValueTypes.Fixed64)]
        public ulong ObjectId { get; set; }

        [DefaultValue(0)]
        [ProtoMember(2, ValueTypes.Fixed64)]
        public ulong OwnerId { get; set; }

        [DefaultValue(0)]
        [ProtoMember(3, ValueTypes.Fixed64)]
        public ulong ParentId { get; set; }

        [DefaultValue(0)]
        [ProtoMember(4, ValueTypes.UInt32)]
        public uint SlotId { get; set; }

        [DefaultValue(null)]
        [ProtoMember(5, ValueTypes.Message)]
        public LotCoord Position { get; set; }

        [DefaultValue(0)]
        [ProtoMember(6, ValueTypes.UInt32)]
        public uint LocType { get; set; }

        [DefaultValue(0)]
        [ProtoMember(7, ValueTypes.Fixed64)]
        public ulong ContainerId { get; set; }

        [DefaultValue(0)]
        [ProtoMember(8, ValueTypes.UInt32)]
        public uint Type { get; set; }

        /// <summary>
        /// Int32 is a signed varint, so a negative level such as -1 is written as a 10-byte varint,
        /// while small positive values take 1 byte.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(9, ValueTypes.Int32)]
        public int Level { get; set; }

        [DefaultValue(0)]
        [ProtoMember(10, ValueTypes.Float)]
        public float Scale { get; set; }

        [DefaultValue(0)]
        [ProtoMember(11, ValueTypes.UInt32)]
        public uint StateIndex { get; set; }

        /// <summary>
        /// Raw bytes are written as one length-delimited field; this class does not look inside
        /// them.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(12, ValueTypes.Bytes)]
        public byte[] Attributes { get; set; }

        [DefaultValue(0)]
        [ProtoMember(13, ValueTypes.UInt32)]
        public uint Cost { get; set; }

        [DefaultValue(0)]
        [ProtoMember(14, ValueTypes.Fixed64)]
        public ulong BabySimId { get; set; }

        [DefaultValue(null)]
        [ProtoMember(15, ValueTypes.Message)]
        public UiObjectMetadata UiMetadata { get; set; }

        [DefaultValue(false)]
        [ProtoMember(16, ValueTypes.Bool)]
        public bool HasBeenDepreciated { get; set; }

        [DefaultValue(false)]
        [ProtoMember(17, ValueTypes.Bool)]
        public bool NeedsDepreciation { get; set; }

        [DefaultValue(false)]
        [ProtoMember(18, ValueTypes.Bool)]
        public bool CreatedFromLotTemplate { get; set; }

        [DefaultValue(false)]
        [ProtoMember(19, ValueTypes.Bool)]
        public bool IsNew { get; set; }

        [DefaultValue(0)]
        [ProtoMember(20, ValueTypes.Fixed64)]
        public ulong TextureId { get; set; }

        [DefaultValue(0)]
        [ProtoMember(21, ValueTypes.UInt32)]
        public uint MaterialVariant { get; set; }

        [DefaultValue(0)]
        [ProtoMember(22, ValueTypes.UInt32)]
        public uint StackSortOrder { get; set; }

        [DefaultValue(null)]
        [ProtoMember(23, ValueTypes.Message)]
        public Vector3 LightColor { get; set; }

        [DefaultValue(0)]
        [ProtoMember(24, ValueTypes.UInt32)]
        public uint MaterialState { get; set; }

        [DefaultValue(0)]
        [ProtoMember(25, ValueTypes.UInt32)]
        public uint GeometryState { get; set; }

        [DefaultValue(0)]
        [ProtoMember(26, ValueTypes.UInt32)]
        public uint ObjectParentType { get; set; }

        [DefaultValue(0)]
        [ProtoMember(27, ValueTypes.UInt64)]
        public ulong EncodedParentLocation { get; set; }

        [DefaultValue(0)]
        [ProtoMember(28, ValueTypes.Float)]
        public float LightDimmerValue { get; set; }

        [DefaultValue(null)]
        [ProtoMember(29, ValueTypes.Message)]
        public ResourceKey ModelOverrideResourceKey { get; set; }

        [DefaultValue(0)]
        [ProtoMember(30, ValueTypes.UInt64)]
        public ulong Guid { get; set; }

        /// <summary>
        /// ObjectList holds ObjectData, so an object's inventory can contain objects that have
        /// inventories of their own, and the encoding nests as deep as that chain goes. Null means
        /// the object has no such inventory.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(31, ValueTypes.Message)]
        public ObjectList UniqueInventory { get; set; }

        [DefaultValue(false)]
        [ProtoMember(32, ValueTypes.Bool)]
        public bool NeedsPostBbFixup { get; set; }

        [DefaultValue(0)]
        [ProtoMember(33, ValueTypes.UInt32)]
        public uint BuildbuyUseFlags { get; set; }

        /// <summary>
        /// The literal is written as a long because 4294967295 is above int.MaxValue; it equals
        /// uint.MaxValue, the value the constructor assigns.
        /// </summary>
        [DefaultValue(4294967295L)]
        [ProtoMember(34, ValueTypes.UInt32)]
        public uint TextureEffect { get; set; }

        /// <summary>
        /// Repeated messages are not packed: each Vector3 is written as its own length-delimited
        /// record under field 35, and their order in the array is kept.
        /// </summary>
        [ProtoMember(35, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public Vector3[] Multicolor { get; set; }

        [DefaultValue(0)]
        [ProtoMember(36, ValueTypes.Int32)]
        public int InventoryPlexId { get; set; }
    }


    /// <summary>
    /// Wraps the repeated ObjectData field in a message of its own, so that ObjectData,
    /// ZoneObjectData and OpenStreetsData can each refer to an object list as a single Message
    /// field.
    /// </summary>
    public class ObjectList : ProtoMessageBaseReduce<ObjectList>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public ObjectData[] Objects { get; set; }

    }


    /// <summary>
    /// Holds two UInt64 values, Guid and FallbackGuid, written as varints; ObjectFallbackDataList
    /// below gathers these pairs into a repeated field.
    /// </summary>
    public class ObjectFallbackData : ProtoMessageBaseReduce<ObjectFallbackData>
    {

        [DefaultValue(0)]
        [ProtoMember(1, ValueTypes.UInt64)]
        public ulong Guid { get; set; }

        [DefaultValue(0)]
        [ProtoMember(2, ValueTypes.UInt64)]
        public ulong FallbackGuid { get; set; }
    }


    public class ObjectFallbackDataList : ProtoMessageBaseReduce<ObjectFallbackDataList>
    {

        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public ObjectFallbackData[] Fallbacks { get; set; }
    }


    /// <summary>
    /// Describes one zone. Its field numbers run from 1 to 8 and then from 10 to 20, and each
    /// property must keep its number for stored data to map back to it.
    /// </summary>
    public class ZoneData : ProtoMessageBaseReduce<ZoneData>
    {

        [DefaultValue(0)]
        [ProtoMember(1, ValueTypes.Fixed64)]
        public ulong ZoneId { get; set; }

        [DefaultValue(null)]
        [ProtoMember(2, ValueTypes.String)]
        public string Name { get; set; }

        [DefaultValue(0)]
        [ProtoMember(3, ValueTypes.UInt32)]
        public uint WorldId { get; set; }

        [DefaultValue(0)]
        [ProtoMember(4, ValueTypes.UInt32)]
        public uint LotId { get; set; }

        [DefaultValue(0)]
        [ProtoMember(5, ValueTypes.UInt32)]
        public uint LotTemplateId { get; set; }

        [DefaultValue(0)]
        [ProtoMember(6, ValueTypes.Fixed64)]
        public ulong HouseholdId { get; set; }

        [DefaultValue(0)]
        [ProtoMember(7, ValueTypes.Fixed64)]
        public ulong NucleusId { get; set; }

        [DefaultValue(0)]
        [ProtoMember(8, ValueTypes.UInt32)]
        public uint Permissions { get; set; }

        /// <summary>
        /// NeighborhoodId keeps number 10 even though number 9 is not used in this class;
        /// renumbering it to close the gap would make earlier data load into the wrong field.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(10, ValueTypes.Fixed64)]
        public ulong NeighborhoodId { get; set; }

        [DefaultValue(null)]
        [ProtoMember(11, ValueTypes.Message)]
        public GameplayZoneData GameplayZoneData { get; set; }

        [DefaultValue(0)]
        [ProtoMember(12, ValueTypes.Fixed64)]
        public ulong LotDescriptionId { get; set; }

        [DefaultValue(0)]
        [ProtoMember(13, ValueTypes.Fixed64)]
        public ulong FrontDoorId { get; set; }

        [DefaultValue(null)]
        [ProtoMember(14, ValueTypes.String)]
        public string Description { get; set; }

        /// <summary>
        /// Packed like the id arrays in SaveSlotData: a single record of 8-byte values, which is
        /// null or empty when the zone has no spawn point ids.
        /// </summary>
        [ProtoMember(15, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] SpawnPointIds { get; set; }

        [DefaultValue(0)]
        [ProtoMember(16, ValueTypes.UInt32)]
        public uint BedroomCount { get; set; }

        [DefaultValue(0)]
        [ProtoMember(17, ValueTypes.UInt32)]
        public uint BathroomCount { get; set; }

        [DefaultValue(0)]
        [ProtoMember(18, ValueTypes.UInt32)]
        public uint ActivePlex { get; set; }

        [DefaultValue(0)]
        [ProtoMember(19, ValueTypes.Fixed64)]
        public ulong MasterZoneObjectDataId { get; set; }

        [ProtoMember(20, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] LotTraits { get; set; }

    }


    /// <summary>
    /// Keys a zone's contents by ZoneId: an opaque architecture byte blob plus the object list,
    /// whose elements can in turn hold nested inventories.
    /// </summary>
    public class ZoneObjectData : ProtoMessageBaseReduce<ZoneObjectData>
    {

        [DefaultValue(0)]
        [ProtoMember(1, ValueTypes.Fixed64)]
        public ulong ZoneId { get; set; }

        /// <summary>
        /// Kept as raw bytes; this class neither parses nor checks their contents.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(2, ValueTypes.Bytes)]
        public byte[] ArchitectureData { get; set; }

        [DefaultValue(null)]
        [ProtoMember(3, ValueTypes.Message)]
        public ObjectList Objects { get; set; }

    }


    /// <summary>
    /// Data stored for an open street, keyed by a world id and the NbhId value, both written as
    /// varints; it holds street objects, situation seeds, director and layer sub-messages, and
    /// values recorded at save time.
    /// </summary>
    public class OpenStreetsData : ProtoMessageBaseReduce<OpenStreetsData>
    {

        [DefaultValue(0)]
        [ProtoMember(1, ValueTypes.UInt64)]
        public ulong WorldId { get; set; }

        [DefaultValue(0)]
        [ProtoMember(2, ValueTypes.UInt64)]
        public ulong NbhId { get; set; }

        /// <summary>
        /// Field number 3 is not used in this class, so Objects is field 4; the numbering must stay
        /// as it is for stored data to decode.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(4, ValueTypes.Message)]
        public ObjectList Objects { get; set; }

        /// <summary>
        /// Each SituationSeedData is written as a separate length-delimited record under field 5,
        /// and their order in the array is kept.
        /// </summary>
        [ProtoMember(5, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public SituationSeedData[] SituationSeeds { get; set; }

        [DefaultValue(0)]
        [ProtoMember(6, ValueTypes.Fixed64)]
        public ulong ActiveHouseholdIdOnSave { get; set; }

        [DefaultValue(0)]
        [ProtoMember(7, ValueTypes.Fixed64)]
        public ulong ActiveZoneIdOnSave { get; set; }

        [DefaultValue(0)]
        [ProtoMember(8, ValueTypes.UInt64)]
        public ulong SimTimeOnSave { get; set; }

        [DefaultValue(null)]
        [ProtoMember(9, ValueTypes.Message)]
        public OpenStreetDirectorData OpenStreetDirector { get; set; }

        [DefaultValue(null)]
        [ProtoMember(10, ValueTypes.Message)]
        public ConditionalLayerServiceData ConditionalLayerService { get; set; }
    }
}
