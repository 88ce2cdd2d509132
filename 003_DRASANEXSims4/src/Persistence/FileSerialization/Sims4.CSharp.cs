/*
 * Declares protocol-buffer message contracts for simulation save data: one record per sim, lists
 * of sims and reward parts, and household records, plus a reduced description-only household form
 * and a household-to-account pairing. Each property carries a ProtoMemberAttribute whose number
 * and value type fix how it is encoded, so property names and declaration order play no part in
 * the wire format. Fields marked Required have no DefaultValueAttribute, while optional scalars
 * declare a default of zero, false or null. Message-typed fields nest other messages such as
 * outfit lists or gameplay data. Many SimData fields also carry ProtoFieldOptionAttribute tags
 * that group them under persist_for_new_game, persist_for_cloned_sim, or both.
 */
using DRASANEX.Sims4.Persistence.Outfits;
using DRASANEX.Sims4.Persistence.GameplaySaveData;
using DRASANEX.Sims4.Persistence.SimObjectAttributes;
using DRASANEX.Sims4.S4Common;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Persistence.FileSerialization
{
    /// <summary>
    /// Holds one sim's identity and location ids, names, appearance, nested inventory and outfits,
    /// and gameplay state. Field numbers run from 1 to 61 with 16 and 26 unused, and properties are
    /// not declared in number order (ZoneName is 25, DeprecatedMoney is 14). When adding a field,
    /// pick a number not already taken rather than one based on its neighbour in the file.
    /// </summary>
    public class SimData : ProtoMessageBaseReduce<SimData>
    {
        /// <summary>
        /// Members take implicit values None = 0 through Cloned = 5 and are stored as those
        /// integers in field 52. Inserting or reordering members would change the meaning of values
        /// already encoded, so new members belong at the end.
        /// </summary>
        public enum SimDataSimCreationPath
        {
            None,
            Init,
            ReEntryAddSim,
            Gallery,
            PreMade,
            Cloned
        }

        public SimData()
            : base()
        {
            // Matches the field's DefaultValueAttribute; None is 0, which is also the enum's
            // default value, so this assignment states the starting value rather than changing it.
            SimCreationPath = SimDataSimCreationPath.None;
        }

        /// <summary>
        /// SimId is the only Required field of SimData, so it declares no default. Fixed64 stores
        /// it as eight bytes whatever its magnitude, where a varint would spend up to ten bytes on
        /// large ids. The two option attributes tag the field with option numbers 400000 and
        /// 400008, each set to 1, named persist_for_new_game and persist_for_cloned_sim; as field
        /// options they annotate the field without changing its encoding.
        /// </summary>
        [ProtoFieldOptionAttribute(400000, 1, "persist_for_new_game")]
        [ProtoFieldOptionAttribute(400008, 1, "persist_for_cloned_sim")]
        [ProtoMemberAttribute(1, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
        public ulong SimId { get; set; }

        /// <summary>
        /// ZoneId, WorldId and ZoneName carry only the persist_for_cloned_sim tag, not
        /// persist_for_new_game.
        /// </summary>
        [ProtoFieldOptionAttribute(400008, 1, "persist_for_cloned_sim")]
        [ProtoMemberAttribute(2, ValueTypes.Fixed64)]
        [DefaultValueAttribute(0)]
        public ulong ZoneId { get; set; }

        [ProtoFieldOptionAttribute(400008, 1, "persist_for_cloned_sim")]
        [ProtoMemberAttribute(3, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint WorldId { get; set; }

        /// <summary>
        /// Declared among the location fields but numbered 25; its position in the class has no
        /// effect on encoding.
        /// </summary>
        [ProtoFieldOptionAttribute(400008, 1, "persist_for_cloned_sim")]
        [ProtoMemberAttribute(25, ValueTypes.String)]
        [DefaultValueAttribute(null)]
        public string ZoneName { get; set; }

        /// <summary>
        /// Tagged for both groups, unlike the zone and world fields above it.
        /// </summary>
        [ProtoFieldOptionAttribute(400000, 1, "persist_for_new_game")]
        [ProtoFieldOptionAttribute(400008, 1, "persist_for_cloned_sim")]
        [ProtoMemberAttribute(4, ValueTypes.Fixed64)]
        [DefaultValueAttribute(0)]
        public ulong HouseholdId { get; set; }

        /// <summary>
        /// FirstName and LastName carry only persist_for_new_game; FirstNameKey and LastNameKey at
        /// 55 and 56 carry the same single tag.
        /// </summary>
        [ProtoFieldOptionAttribute(400000, 1, "persist_for_new_game")]
        [ProtoMemberAttribute(5, ValueTypes.String)]
        [DefaultValueAttribute(null)]
        public string FirstName { get; set; }

        [ProtoFieldOptionAttribute(400000, 1, "persist_for_new_game")]
        [ProtoMemberAttribute(6, ValueTypes.String)]
        [DefaultValueAttribute(null)]
        public string LastName { get; set; }

        [ProtoFieldOptionAttribute(400000, 1, "persist_for_new_game")]
        [ProtoFieldOptionAttribute(400008, 1, "persist_for_cloned_sim")]
        [ProtoMemberAttribute(7, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint Gender { get; set; }

        [ProtoFieldOptionAttribute(400000, 1, "persist_for_new_game")]
        [ProtoFieldOptionAttribute(400008, 1, "persist_for_cloned_sim")]
        [ProtoMemberAttribute(8, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint Age { get; set; }

        /// <summary>
        /// Float is a fixed four-byte value on the wire, so every stored pitch costs the same
        /// space.
        /// </summary>
        [ProtoFieldOptionAttribute(400000, 1, "persist_for_new_game")]
        [ProtoFieldOptionAttribute(400008, 1, "persist_for_cloned_sim")]
        [ProtoMemberAttribute(9, ValueTypes.Float)]
        [DefaultValueAttribute(0)]
        public float VoicePitch { get; set; }

        /// <summary>
        /// Unlike the Fixed64 ids, SkinTone is a varint UInt64: values below 128 take one byte, and
        /// values at or above 2^63 take ten.
        /// </summary>
        [ProtoFieldOptionAttribute(400000, 1, "persist_for_new_game")]
        [ProtoFieldOptionAttribute(400008, 1, "persist_for_cloned_sim")]
        [ProtoMemberAttribute(10, ValueTypes.UInt64)]
        [DefaultValueAttribute(0)]
        public ulong SkinTone { get; set; }

        [ProtoFieldOptionAttribute(400000, 1, "persist_for_new_game")]
        [ProtoFieldOptionAttribute(400008, 1, "persist_for_cloned_sim")]
        [ProtoMemberAttribute(11, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint VoiceActor { get; set; }

        [ProtoFieldOptionAttribute(400000, 1, "persist_for_new_game")]
        [ProtoFieldOptionAttribute(400008, 1, "persist_for_cloned_sim")]
        [ProtoMemberAttribute(12, ValueTypes.String)]
        [DefaultValueAttribute(null)]
        public string Physique { get; set; }

        [ProtoFieldOptionAttribute(400000, 1, "persist_for_new_game")]
        [ProtoMemberAttribute(13, ValueTypes.Float)]
        [DefaultValueAttribute(0)]
        public float AgeProgress { get; set; }

        [ProtoFieldOptionAttribute(400000, 1, "persist_for_new_game")]
        [ProtoMemberAttribute(15, ValueTypes.Fixed64)]
        [DefaultValueAttribute(0)]
        public ulong SignificantOther { get; set; }

        /// <summary>
        /// Kept as raw bytes with no option tags; nothing in this class parses them into a message
        /// type.
        /// </summary>
        [ProtoMemberAttribute(17, ValueTypes.Bytes)]
        [DefaultValueAttribute(null)]
        public byte[] DeprecatedAttributes { get; set; }

        [ProtoFieldOptionAttribute(400000, 1, "persist_for_new_game")]
        [ProtoFieldOptionAttribute(400008, 1, "persist_for_cloned_sim")]
        [ProtoMemberAttribute(18, ValueTypes.Bytes)]
        [DefaultValueAttribute(null)]
        public byte[] FacialAttr { get; set; }

        [ProtoMemberAttribute(19, ValueTypes.UInt64)]
        [DefaultValueAttribute(0)]
        public ulong Created { get; set; }

        /// <summary>
        /// A nested ObjectList message; its default is null, so an absent inventory is distinct
        /// from an empty one.
        /// </summary>
        [ProtoMemberAttribute(20, ValueTypes.Message)]
        [DefaultValueAttribute(null)]
        public ObjectList Inventory { get; set; }

        [ProtoFieldOptionAttribute(400000, 1, "persist_for_new_game")]
        [ProtoFieldOptionAttribute(400008, 1, "persist_for_cloned_sim")]
        [ProtoMemberAttribute(21, ValueTypes.Message)]
        [DefaultValueAttribute(null)]
        public OutfitList Outfits { get; set; }

        [ProtoFieldOptionAttribute(400000, 1, "persist_for_new_game")]
        [ProtoFieldOptionAttribute(400008, 1, "persist_for_cloned_sim")]
        [ProtoMemberAttribute(22, ValueTypes.String)]
        [DefaultValueAttribute(null)]
        public string HouseholdName { get; set; }

        [ProtoFieldOptionAttribute(400008, 1, "persist_for_cloned_sim")]
        [ProtoMemberAttribute(23, ValueTypes.Fixed64)]
        [DefaultValueAttribute(0)]
        public ulong NucleusId { get; set; }

        [ProtoFieldOptionAttribute(400008, 1, "persist_for_cloned_sim")]
        [ProtoMemberAttribute(24, ValueTypes.String)]
        [DefaultValueAttribute(null)]
        public string Persona { get; set; }

        /// <summary>
        /// Two money fields exist side by side: DeprecatedMoney is a 32-bit varint at number 14 and
        /// Money a 64-bit varint at number 27. They are independent on the wire, and nothing in
        /// this class keeps them in step.
        /// </summary>
        [ProtoMemberAttribute(14, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint DeprecatedMoney { get; set; }

        [ProtoMemberAttribute(27, ValueTypes.UInt64)]
        [DefaultValueAttribute(0)]
        public ulong Money { get; set; }

        /// <summary>
        /// GeneticData is a nested message tagged for both groups, like the other appearance
        /// fields.
        /// </summary>
        [ProtoFieldOptionAttribute(400000, 1, "persist_for_new_game")]
        [ProtoFieldOptionAttribute(400008, 1, "persist_for_cloned_sim")]
        [ProtoMemberAttribute(28, ValueTypes.Message)]
        [DefaultValueAttribute(null)]
        public GeneticData GeneticData { get; set; }

        [ProtoMemberAttribute(29, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint Flags { get; set; }

        [ProtoMemberAttribute(30, ValueTypes.Message)]
        [DefaultValueAttribute(null)]
        public PersistableSimInfoAttributes Attributes { get; set; }

        [ProtoMemberAttribute(31, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint Revision { get; set; }

        [ProtoMemberAttribute(32, ValueTypes.Message)]
        [DefaultValueAttribute(null)]
        public LotCoord Location { get; set; }

        [ProtoMemberAttribute(33, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint DeprecatedChangeNumber { get; set; }

        [ProtoFieldOptionAttribute(400000, 1, "persist_for_new_game")]
        [ProtoFieldOptionAttribute(400008, 1, "persist_for_cloned_sim")]
        [ProtoMemberAttribute(34, ValueTypes.UInt64)]
        [DefaultValueAttribute(0)]
        public ulong PrimaryAspiration { get; set; }

        [ProtoMemberAttribute(35, ValueTypes.UInt64)]
        [DefaultValueAttribute(0)]
        public ulong LastInstantiatedTime { get; set; }

        [ProtoMemberAttribute(36, ValueTypes.UInt64)]
        [DefaultValueAttribute(0)]
        public ulong AdditionalBonusDays { get; set; }

        [ProtoMemberAttribute(37, ValueTypes.Message)]
        [DefaultValueAttribute(null)]
        public SuperInteractionSaveState InteractionState { get; set; }

        /// <summary>
        /// An outfit is described by a type plus an index, stored as two separate fields; similar
        /// pairs sit at 50/51 for the last in-zone outfit and 58/59 for the previous outfit, and
        /// each number of a pair is set independently.
        /// </summary>
        [ProtoFieldOptionAttribute(400008, 1, "persist_for_cloned_sim")]
        [ProtoMemberAttribute(38, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint CurrentOutfitType { get; set; }

        [ProtoFieldOptionAttribute(400008, 1, "persist_for_cloned_sim")]
        [ProtoMemberAttribute(39, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint CurrentOutfitIndex { get; set; }

        [ProtoMemberAttribute(40, ValueTypes.Bool)]
        [DefaultValueAttribute(false)]
        public bool FixRelationship { get; set; }

        /// <summary>
        /// CurrentMood is Fixed64 like the ids, while its intensity is a plain varint UInt32.
        /// </summary>
        [ProtoMemberAttribute(41, ValueTypes.Fixed64)]
        [DefaultValueAttribute(0)]
        public ulong CurrentMood { get; set; }

        [ProtoMemberAttribute(42, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint CurrentMoodIntensity { get; set; }

        [ProtoMemberAttribute(43, ValueTypes.Message)]
        [DefaultValueAttribute(null)]
        public ZoneTimeStamp ZoneTimeStamp { get; set; }

        [ProtoMemberAttribute(44, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint WhimBucks { get; set; }

        [ProtoMemberAttribute(45, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint Level { get; set; }

        [ProtoMemberAttribute(46, ValueTypes.UInt64)]
        [DefaultValueAttribute(0)]
        public ulong InventoryValue { get; set; }

        [ProtoMemberAttribute(47, ValueTypes.Message)]
        [DefaultValueAttribute(null)]
        public GameplaySimData GameplayData { get; set; }

        [ProtoMemberAttribute(48, ValueTypes.Float)]
        [DefaultValueAttribute(0)]
        public float PregnancyProgress { get; set; }

        /// <summary>
        /// FullNameKey sits apart from FirstNameKey and LastNameKey and carries no option tags.
        /// </summary>
        [ProtoMemberAttribute(49, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint FullNameKey { get; set; }

        [ProtoMemberAttribute(50, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint LastInzoneOutfitType { get; set; }

        [ProtoMemberAttribute(51, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint LastInzoneOutfitIndex { get; set; }

        [ProtoFieldOptionAttribute(400000, 1, "persist_for_new_game")]
        [ProtoFieldOptionAttribute(400008, 1, "persist_for_cloned_sim")]
        [ProtoMemberAttribute(52, ValueTypes.Enum)]
        [DefaultValueAttribute(SimDataSimCreationPath.None)]
        public SimDataSimCreationPath SimCreationPath { get; set; }

        [ProtoMemberAttribute(53, ValueTypes.Float)]
        [DefaultValueAttribute(0)]
        public float InitialFitnessValue { get; set; }

        [ProtoFieldOptionAttribute(400000, 1, "persist_for_new_game")]
        [ProtoFieldOptionAttribute(400008, 1, "persist_for_cloned_sim")]
        [ProtoMemberAttribute(54, ValueTypes.UInt64)]
        [DefaultValueAttribute(0)]
        public ulong VoiceEffect { get; set; }

        [ProtoFieldOptionAttribute(400000, 1, "persist_for_new_game")]
        [ProtoMemberAttribute(55, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint FirstNameKey { get; set; }

        [ProtoFieldOptionAttribute(400000, 1, "persist_for_new_game")]
        [ProtoMemberAttribute(56, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint LastNameKey { get; set; }

        [ProtoMemberAttribute(57, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint Generation { get; set; }

        [ProtoMemberAttribute(58, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint PreviousOutfitType { get; set; }

        [ProtoMemberAttribute(59, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint PreviousOutfitIndex { get; set; }

        [ProtoFieldOptionAttribute(400000, 1, "persist_for_new_game")]
        [ProtoFieldOptionAttribute(400008, 1, "persist_for_cloned_sim")]
        [ProtoMemberAttribute(60, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint Species { get; set; }

        /// <summary>
        /// Highest number used in SimData is 61; new fields go from 62 upward unless 16 or 26 are
        /// chosen.
        /// </summary>
        [ProtoMemberAttribute(61, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint SimLod { get; set; }

    }

    /// <summary>
    /// Wraps repeated field 1 of SimData messages. Under protobuf rules each element is written as
    /// its own length-delimited entry with the same number, and decoding keeps them in stream
    /// order.
    /// </summary>
    public class SimList : ProtoMessageBaseReduce<SimList>
    {
        public SimList()
            : base()
        {
        }

        [ProtoMemberAttribute(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public SimData[] Sims { get; set; }

    }

    /// <summary>
    /// Pairs a reward part id (varint) with a flag; both are optional and default to 0 and false.
    /// </summary>
    public class RewardPartData : ProtoMessageBaseReduce<RewardPartData>
    {
        public RewardPartData()
            : base()
        {
        }

        [ProtoMemberAttribute(1, ValueTypes.UInt64)]
        [DefaultValueAttribute(0)]
        public ulong PartId { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.Bool)]
        [DefaultValueAttribute(false)]
        public bool IsNewReward { get; set; }

    }

    /// <summary>
    /// List container used by HouseholdData.RewardInventory at field 25; each element is encoded
    /// separately under number 1.
    /// </summary>
    public class RewardPartList : ProtoMessageBaseReduce<RewardPartList>
    {
        public RewardPartList()
            : base()
        {
        }

        [ProtoMemberAttribute(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public RewardPartData[] RewardParts { get; set; }

    }

    /// <summary>
    /// Reuses HouseholdData's numbers and types for HouseholdId (2, Fixed64, Required) and Name (3,
    /// String), so under protobuf rules an encoded HouseholdData can be decoded into this smaller
    /// type, with its other fields treated as unknown. Changing either field's number or type in
    /// only one of the two classes would break that reading.
    /// </summary>
    public class HouseholdDataDescOnly : ProtoMessageBaseReduce<HouseholdDataDescOnly>
    {
        public HouseholdDataDescOnly()
            : base()
        {
        }

        [ProtoMemberAttribute(2, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
        public ulong HouseholdId { get; set; }

        [ProtoMemberAttribute(3, ValueTypes.String)]
        [DefaultValueAttribute(null)]
        public string Name { get; set; }

    }

    public class HouseholdData : ProtoMessageBaseReduce<HouseholdData>
    {
        public HouseholdData()
            : base()
        {
        }

        /// <summary>
        /// AccountId takes field 1, which HouseholdDataDescOnly leaves unused.
        /// </summary>
        [ProtoMemberAttribute(1, ValueTypes.Fixed64)]
        [DefaultValueAttribute(0)]
        public ulong AccountId { get; set; }

        /// <summary>
        /// Required, so encoded household data missing field 2 is invalid under proto2 rules.
        /// </summary>
        [ProtoMemberAttribute(2, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
        public ulong HouseholdId { get; set; }

        [ProtoMemberAttribute(3, ValueTypes.String)]
        [DefaultValueAttribute(null)]
        public string Name { get; set; }

        [ProtoMemberAttribute(4, ValueTypes.Fixed64)]
        [DefaultValueAttribute(0)]
        public ulong HomeZone { get; set; }

        [ProtoMemberAttribute(5, ValueTypes.UInt64)]
        [DefaultValueAttribute(0)]
        public ulong Money { get; set; }

        [ProtoMemberAttribute(6, ValueTypes.Message)]
        [DefaultValueAttribute(null)]
        public ObjectList Inventory { get; set; }

        [ProtoMemberAttribute(9, ValueTypes.UInt64)]
        [DefaultValueAttribute(0)]
        public ulong LastPlayed { get; set; }

        [ProtoMemberAttribute(10, ValueTypes.UInt64)]
        [DefaultValueAttribute(0)]
        public ulong CreationTime { get; set; }

        /// <summary>
        /// Members are referenced by id through an IdList rather than by embedding SimData records;
        /// each SimData carries its own HouseholdId field.
        /// </summary>
        [ProtoMemberAttribute(11, ValueTypes.Message)]
        [DefaultValueAttribute(null)]
        public IdList Sims { get; set; }

        [ProtoMemberAttribute(12, ValueTypes.Message)]
        [DefaultValueAttribute(null)]
        public IdList OwnedLots { get; set; }

        [ProtoMemberAttribute(13, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint InstancedObjectCount { get; set; }

        [ProtoMemberAttribute(14, ValueTypes.Bool)]
        [DefaultValueAttribute(false)]
        public bool IsNpc { get; set; }

        [ProtoMemberAttribute(15, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint Revision { get; set; }

        [ProtoMemberAttribute(16, ValueTypes.Message)]
        [DefaultValueAttribute(null)]
        public GameplayHouseholdData GameplayData { get; set; }

        /// <summary>
        /// Packed repeated: all values go into a single length-delimited field 17 as consecutive
        /// varints instead of one tag per element. For example ids 1, 2 and 300 take 1 + 1 + 2 = 4
        /// payload bytes plus one tag and a length prefix.
        /// </summary>
        [ProtoMemberAttribute(17, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] CasInventory { get; set; }

        [ProtoMemberAttribute(18, ValueTypes.String)]
        [DefaultValueAttribute(null)]
        public string Description { get; set; }

        [ProtoMemberAttribute(19, ValueTypes.UInt64)]
        [DefaultValueAttribute(0)]
        public ulong LastModifiedTime { get; set; }

        [ProtoMemberAttribute(20, ValueTypes.Fixed64)]
        [DefaultValueAttribute(0)]
        public ulong CreatorId { get; set; }

        [ProtoMemberAttribute(21, ValueTypes.String)]
        [DefaultValueAttribute(null)]
        public string CreatorName { get; set; }

        /// <summary>
        /// Kept as raw bytes, not as a string like CreatorName.
        /// </summary>
        [ProtoMemberAttribute(22, ValueTypes.Bytes)]
        [DefaultValueAttribute(null)]
        public byte[] CreatorUuid { get; set; }

        [ProtoMemberAttribute(23, ValueTypes.Fixed64)]
        [DefaultValueAttribute(0)]
        public ulong ModifierId { get; set; }

        [ProtoMemberAttribute(24, ValueTypes.String)]
        [DefaultValueAttribute(null)]
        public string ModifierName { get; set; }

        /// <summary>
        /// A nested RewardPartList message; null when absent.
        /// </summary>
        [ProtoMemberAttribute(25, ValueTypes.Message)]
        [DefaultValueAttribute(null)]
        public RewardPartList RewardInventory { get; set; }

        [ProtoMemberAttribute(26, ValueTypes.Bool)]
        [DefaultValueAttribute(false)]
        public bool Hidden { get; set; }

        [ProtoMemberAttribute(27, ValueTypes.Bool)]
        [DefaultValueAttribute(false)]
        public bool CheatsEnabled { get; set; }

        [ProtoMemberAttribute(28, ValueTypes.Bool)]
        [DefaultValueAttribute(false)]
        public bool NeedsWelcomeWagon { get; set; }

        [ProtoMemberAttribute(29, ValueTypes.UInt64)]
        [DefaultValueAttribute(0)]
        public ulong PremadeHouseholdId { get; set; }

    }

    /// <summary>
    /// NucleusId, PersonaName and HouseholdId are all Required, so a pair missing any of them is
    /// invalid under proto2 rules. HouseholdId here is a varint UInt64, while HouseholdData and
    /// HouseholdDataDescOnly store the same-named field as Fixed64, so this field's encoding
    /// differs between these types.
    /// </summary>
    public class HouseholdAccountPair : ProtoMessageBaseReduce<HouseholdAccountPair>
    {
        public HouseholdAccountPair()
            : base()
        {
        }

        /// <summary>
        /// Fixed64, the same encoding as SimData.NucleusId at field 23.
        /// </summary>
        [ProtoMemberAttribute(1, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
        public ulong NucleusId { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.String, Kind = LabelKinds.Required)]
        public string PersonaName { get; set; }

        [ProtoMemberAttribute(3, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong HouseholdId { get; set; }

        /// <summary>
        /// Optional, unlike the three fields above, and defaults to null.
        /// </summary>
        [ProtoMemberAttribute(4, ValueTypes.String)]
        [DefaultValueAttribute(null)]
        public string HouseholdName { get; set; }

        [ProtoMemberAttribute(5, ValueTypes.Bool)]
        [DefaultValueAttribute(false)]
        public bool IsNpc { get; set; }

    }
}
