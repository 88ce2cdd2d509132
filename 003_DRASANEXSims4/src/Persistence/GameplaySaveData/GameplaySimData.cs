/*
 * GameplaySimData gathers nested messages defined in sibling files: WorldLocation, ZoneTimeStamp,
 * SuperInteractionSaveState, WhimsetTrackerData, AwayActionTrackerData and SimFavoriteData. It
 * also holds repeated collection and bucks entries plus scalar counters and ids. Field 3 is not
 * used, so numbering runs 1, 2, then 4 to 22. Build/buy unlocks appear twice, as a packed id list
 * at field 13 and as a ResourceKeyList at field 18, and the class does nothing to relate the two.
 */
using DRASANEX.Sims4.Network.ResourceKeys;
using DRASANEX.Sims4.Network;
using DRASANEX.Sims4.Persistence.GameplaySaveData;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Persistence.GameplaySaveData
{
    public class GameplaySimData : ProtoMessageBaseReduce<GameplaySimData>
    {
        /// <summary>
        /// Zero is assigned explicitly to two fields whose DefaultValue is also 0. Every other
        /// member starts at its CLR default, null or 0.
        /// </summary>
        public GameplaySimData()
        {
            SerializationOption = 0u;
            TimeAlive = 0ul;
        }

        [ProtoMember(1, ValueTypes.Message)]
        [DefaultValue(null)]
        public WorldLocation Location { get; set; }

        [ProtoMember(2, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong InventoryValue { get; set; }

        [ProtoMember(4, ValueTypes.Message)]
        [DefaultValue(null)]
        public ZoneTimeStamp ZoneTimeStamp { get; set; }

        [ProtoMember(5, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong AdditionalBonusDays { get; set; }

        [ProtoMember(6, ValueTypes.Message)]
        [DefaultValue(null)]
        public SuperInteractionSaveState InteractionState { get; set; }

        [ProtoMember(7, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint WhimBucks { get; set; }

        /// <summary>
        /// Fixed64, so eight bytes on the wire, whereas InventoryValue and AdditionalBonusDays
        /// above are varints.
        /// </summary>
        [ProtoMember(8, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong SpawnPointId { get; set; }

        /// <summary>
        /// Packed varints, so each tag takes 1 to 5 bytes inside a single length-delimited record;
        /// for example, a tag below 128 takes one byte.
        /// </summary>
        [ProtoMember(9, ValueTypes.UInt32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public uint[] SpawnerTags { get; set; }

        [ProtoMember(10, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint SpawnPointOption { get; set; }

        [ProtoMember(11, ValueTypes.Message)]
        [DefaultValue(null)]
        public WhimsetTrackerData WhimTracker { get; set; }

        [ProtoMember(12, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public CollectionData[] CollectionData { get; set; }

        [ProtoMember(13, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] BuildBuyUnlocks { get; set; }

        [ProtoMember(14, ValueTypes.Message)]
        [DefaultValue(null)]
        public AwayActionTrackerData AwayActionTracker { get; set; }

        [ProtoMember(15, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint SerializationOption { get; set; }

        [ProtoMember(16, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong TimeAlive { get; set; }

        [ProtoMember(17, ValueTypes.String)]
        [DefaultValue(null)]
        public string CreationSource { get; set; }

        [ProtoMember(18, ValueTypes.Message)]
        [DefaultValue(null)]
        public ResourceKeyList BuildBuyUnlockList { get; set; }

        [ProtoMember(19, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong OldHouseholdId { get; set; }

        /// <summary>
        /// Attaches a field option named "persist_for_new_game", with number 400000 and value 1, to
        /// field 20. No other member of this message carries it.
        /// </summary>
        [ProtoFieldOption(400000, 1, "persist_for_new_game")]
        [ProtoMember(20, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong PremadeSimTemplateId { get; set; }

        [ProtoMember(21, ValueTypes.Message)]
        [DefaultValue(null)]
        public SimFavoriteData FavoriteData { get; set; }

        /// <summary>
        /// Repeated message field without packing, so each BucksData entry is its own field-22
        /// record.
        /// </summary>
        [ProtoMember(22, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public BucksData[] BucksData { get; set; }
    }
}
