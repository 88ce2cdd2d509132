/*
 * Declares protocol buffer messages for persisted sim and object state: occult forms, mannequins,
 * notebooks, retail values, portal locks, head attachment, story progression, stolen items and
 * ranked statistics. Several reuse the outfit and genetic messages from the outfits namespace, and
 * the mannequin keeps an animation request message as its pose. Nested classes model repeated
 * child records, and each list is held as an array under one field number. Two constructors set a
 * property to true so that a new instance agrees with its DefaultValue attribute, which
 * initializes nothing by itself.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Persistence.Outfits;
using DRASANEX.Sims4.Persistence.SimObjectAttributes;
using DRASANEX.Sims4.Network.Animation;

namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    /// <summary>
    /// Tracks occult state as three 32-bit values, a flag and a repeated list of per-form
    /// appearance records.
    /// </summary>
    public class PersistableOccultTracker : ProtoMessageBaseReduce<DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistableOccultTracker>
    {
        /// <summary>
        /// Holds the appearance record for one form. Field numbers jump from 1 to 11 and from 17 to
        /// 21; Physique at 11, FacialAttributes at 12 and Outfits at 21 match MannequinSimData's
        /// numbering.
        /// </summary>
        public class OccultSimData : ProtoMessageBaseReduce<DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistableOccultTracker.OccultSimData>
        {
            [ProtoMember(1, ValueTypes.UInt32)]
            [DefaultValue(0u)]
            public uint OccultType { get; set; }
            
            [ProtoMember(11, ValueTypes.String)]
            [DefaultValue(null)]
            public string Physique { get; set; }
            
            /// <summary>
            /// These raw bytes are kept as given; this type does not parse them.
            /// </summary>
            [ProtoMember(12, ValueTypes.Bytes)]
            [DefaultValue(null)]
            public byte[] FacialAttributes { get; set; }
            
            [ProtoMember(13, ValueTypes.Float)]
            [DefaultValue(0f)]
            public float VoicePitch { get; set; }
            
            [ProtoMember(14, ValueTypes.UInt32)]
            [DefaultValue(0u)]
            public uint VoiceActor { get; set; }
            
            /// <summary>
            /// VoiceEffect and SkinTone are 64-bit varints, so a value of 2^63 or above takes the
            /// full ten bytes.
            /// </summary>
            [ProtoMember(15, ValueTypes.UInt64)]
            [DefaultValue(0uL)]
            public ulong VoiceEffect { get; set; }
            
            [ProtoMember(16, ValueTypes.UInt64)]
            [DefaultValue(0uL)]
            public ulong SkinTone { get; set; }
            
            [ProtoMember(17, ValueTypes.Message)]
            [DefaultValue(null)]
            public GeneticData GeneticData { get; set; }
            
            /// <summary>
            /// Field 21 is past 15, so its tag needs two bytes: (21 &lt;&lt; 3) | 2 = 170, written
            /// as AA 01.
            /// </summary>
            [ProtoMember(21, ValueTypes.Message)]
            [DefaultValue(null)]
            public OutfitList Outfits { get; set; }
        }

        /// <summary>
        /// DefaultValue(true) on OccultFormAvailable only declares the default, so the constructor
        /// sets it; without this a new tracker would start with false.
        /// </summary>
        public PersistableOccultTracker()
        {
            OccultFormAvailable = true;
        }

        [ProtoMember(1, ValueTypes.UInt32)]
        [DefaultValue(0u)]
        public uint OccultTypes { get; set; }

        [ProtoMember(2, ValueTypes.UInt32)]
        [DefaultValue(0u)]
        public uint CurrentOccultTypes { get; set; }

        /// <summary>
        /// Repeated messages are written as one record per element, each with its own tag and
        /// length prefix.
        /// </summary>
        [ProtoMember(3, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistableOccultTracker.OccultSimData[] OccultSimInfos { get; set; }

        [ProtoMember(4, ValueTypes.UInt32)]
        [DefaultValue(0u)]
        public uint PendingOccultType { get; set; }

        [ProtoMember(5, ValueTypes.Bool)]
        [DefaultValue(true)]
        public bool OccultFormAvailable { get; set; }
    }

    /// <summary>
    /// Holds a mannequin's full record: identity and body data, outfits, current and previous
    /// outfit, location and a stored pose.
    /// </summary>
    public class MannequinSimData : ProtoMessageBaseReduce<DRASANEX.Sims4.Persistence.SimObjectAttributes.MannequinSimData>
    {
        /// <summary>
        /// Fixed64 always writes eight bytes after the tag whatever the value, whereas a UInt64
        /// varint grows with magnitude.
        /// </summary>
        [ProtoMember(1, ValueTypes.Fixed64)]
        [DefaultValue(0uL)]
        public ulong MannequinId { get; set; }
        
        [ProtoMember(2, ValueTypes.UInt32)]
        [DefaultValue(0u)]
        public uint Gender { get; set; }
        
        [ProtoMember(3, ValueTypes.UInt32)]
        [DefaultValue(0u)]
        public uint Age { get; set; }
        
        [ProtoMember(4, ValueTypes.UInt32)]
        [DefaultValue(0u)]
        public uint Species { get; set; }
        
        [ProtoMember(11, ValueTypes.String)]
        [DefaultValue(null)]
        public string Physique { get; set; }
        
        [ProtoMember(12, ValueTypes.Bytes)]
        [DefaultValue(null)]
        public byte[] FacialAttributes { get; set; }
        
        [ProtoMember(13, ValueTypes.UInt64)]
        [DefaultValue(0uL)]
        public ulong SkinTone { get; set; }
        
        [ProtoMember(21, ValueTypes.Message)]
        [DefaultValue(null)]
        public OutfitList Outfits { get; set; }
        
        /// <summary>
        /// The current and previous outfit are each stored as a type and an index, in four separate
        /// 32-bit fields.
        /// </summary>
        [ProtoMember(22, ValueTypes.UInt32)]
        [DefaultValue(0u)]
        public uint CurrentOutfitType { get; set; }
        
        [ProtoMember(23, ValueTypes.UInt32)]
        [DefaultValue(0u)]
        public uint CurrentOutfitIndex { get; set; }
        
        [ProtoMember(24, ValueTypes.UInt32)]
        [DefaultValue(0u)]
        public uint PreviousOutfitType { get; set; }
        
        [ProtoMember(25, ValueTypes.UInt32)]
        [DefaultValue(0u)]
        public uint PreviousOutfitIndex { get; set; }
        
        /// <summary>
        /// The location uses a fixed 64-bit zone id and a varint world id.
        /// </summary>
        [ProtoMember(31, ValueTypes.Fixed64)]
        [DefaultValue(0uL)]
        public ulong ZoneId { get; set; }
        
        [ProtoMember(32, ValueTypes.UInt32)]
        [DefaultValue(0u)]
        public uint WorldId { get; set; }
        
        /// <summary>
        /// Field 51 needs a two-byte tag: (51 &lt;&lt; 3) | 2 = 410, written as 9A 03.
        /// </summary>
        [ProtoMember(51, ValueTypes.Message)]
        [DefaultValue(null)]
        public AnimationStateRequest AnimationPose { get; set; }
    }

    /// <summary>
    /// Wraps a single mannequin record under field 1.
    /// </summary>
    public class PersistableMannequinComponent : ProtoMessageBaseReduce<DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistableMannequinComponent>
    {
        [ProtoMember(1, ValueTypes.Message)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Persistence.SimObjectAttributes.MannequinSimData SimInfoData { get; set; }
    }

    public class PersistableNotebookTracker : ProtoMessageBaseReduce<DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistableNotebookTracker>
    {
        /// <summary>
        /// The entries are declared before their nested type, and C# allows this forward reference
        /// within the class.
        /// </summary>
        [ProtoMember(1, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistableNotebookTracker.NotebookEntryData[] NotebookEntries { get; set; }

        public class NotebookEntryData : ProtoMessageBaseReduce<DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistableNotebookTracker.NotebookEntryData>
        {
            [ProtoMember(1, ValueTypes.Fixed64)]
            [DefaultValue(0uL)]
            public ulong ObjectRecipeId { get; set; }
            
            /// <summary>
            /// For a packed fixed64 list the payload is eight bytes per id, so four ids make a
            /// 32-byte payload.
            /// </summary>
            [ProtoMember(2, ValueTypes.Fixed64, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
            public ulong[] ObjectEntryIds { get; set; }
            
            [ProtoMember(3, ValueTypes.Fixed64)]
            [DefaultValue(0uL)]
            public ulong TuningReferenceId { get; set; }
            
            [ProtoMember(4, ValueTypes.Bool)]
            [DefaultValue(true)]
            public bool NewEntry { get; set; }

            /// <summary>
            /// Sets NewEntry to true so a freshly built entry matches its declared default; the
            /// attribute alone leaves it false.
            /// </summary>
            public NotebookEntryData()
            {
                NewEntry = true;
            }
        }
    }

    public class PersistableRetailComponent : ProtoMessageBaseReduce<DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistableRetailComponent>
    {
        /// <summary>
        /// Int32 is encoded as a varint, and a negative value is sign-extended, so it always takes
        /// ten bytes.
        /// </summary>
        [ProtoMember(1, ValueTypes.Int32)]
        [DefaultValue(0)]
        public int CachedValue { get; set; }
    }

    /// <summary>
    /// Stores the list of locks on a portal, each lock as a nested record.
    /// </summary>
    public class PersistablePortalLockingComponent : ProtoMessageBaseReduce<DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistablePortalLockingComponent>
    {
        /// <summary>
        /// Each record is one lock rule: scalar settings, three exception flags plus a negate flag,
        /// and packed lists of sim ids, situation jobs and role tags.
        /// </summary>
        public class PersistablePortalLockingComponentLockData : ProtoMessageBaseReduce<DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistablePortalLockingComponent.PersistablePortalLockingComponentLockData>
        {
            [ProtoMember(1, ValueTypes.Fixed64)]
            [DefaultValue(0uL)]
            public ulong LockType { get; set; }
            
            [ProtoMember(2, ValueTypes.Fixed64)]
            [DefaultValue(0uL)]
            public ulong Priority { get; set; }
            
            [ProtoMember(3, ValueTypes.Fixed64)]
            [DefaultValue(0uL)]
            public ulong Sides { get; set; }
            
            [ProtoMember(4, ValueTypes.Bool)]
            [DefaultValue(false)]
            public bool ExceptActor { get; set; }
            
            [ProtoMember(5, ValueTypes.Bool)]
            [DefaultValue(false)]
            public bool ExceptHousehold { get; set; }
            
            /// <summary>
            /// With three ids the packed record is a tag byte (6 &lt;&lt; 3) | 2 = 50, a length
            /// byte of 24 and 24 value bytes, 26 bytes in all.
            /// </summary>
            [ProtoMember(6, ValueTypes.Fixed64, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
            public ulong[] ExceptionSimIds { get; set; }
            
            [ProtoMember(7, ValueTypes.Fixed64)]
            [DefaultValue(0uL)]
            public ulong ParticipantEnum { get; set; }
            
            [ProtoMember(8, ValueTypes.Fixed64, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
            public ulong[] SituationJobs { get; set; }
            
            [ProtoMember(9, ValueTypes.Fixed64, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
            public ulong[] RoleTags { get; set; }
            
            [ProtoMember(10, ValueTypes.Bool)]
            [DefaultValue(false)]
            public bool Negate { get; set; }
            
            [ProtoMember(11, ValueTypes.Bool)]
            [DefaultValue(false)]
            public bool ExceptRetailEmployee { get; set; }
        }

        [ProtoMember(1, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistablePortalLockingComponent.PersistablePortalLockingComponentLockData[] LockData { get; set; }
    }

    public class PersistableParentToSimHeadComponent : ProtoMessageBaseReduce<DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistableParentToSimHeadComponent>
    {
        /// <summary>
        /// Both fields use fixed 64-bit encoding and take eight bytes each whenever written.
        /// </summary>
        [ProtoMember(1, ValueTypes.Fixed64)]
        [DefaultValue(0uL)]
        public ulong ParentSimInfoId { get; set; }
        
        [ProtoMember(2, ValueTypes.Fixed64)]
        [DefaultValue(0uL)]
        public ulong BoneHash { get; set; }
    }

    /// <summary>
    /// Holds story progression actions as a repeated list of nested records.
    /// </summary>
    public class PersistableStoryProgressionTracker : ProtoMessageBaseReduce<DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistableStoryProgressionTracker>
    {
        /// <summary>
        /// Field numbers jump from 1 to 10 and then to 50; numbers 50 and 51 take two-byte tags
        /// because they exceed 15.
        /// </summary>
        public class StoryProgressionAction : ProtoMessageBaseReduce<PersistableStoryProgressionTracker.StoryProgressionAction>
        {
            [ProtoMember(1, ValueTypes.UInt64)]
            [DefaultValue(0UL)]
            public ulong Guid { get; set; }
            
            [ProtoMember(10, ValueTypes.UInt64)]
            [DefaultValue(0uL)]
            public ulong Duration { get; set; }
            
            [ProtoMember(11, ValueTypes.UInt64)]
            [DefaultValue(0uL)]
            public ulong StartTime { get; set; }
            
            [ProtoMember(50, ValueTypes.UInt64)]
            [DefaultValue(0uL)]
            public ulong CustomGuid { get; set; }
            
            /// <summary>
            /// CustomId is fixed 64-bit while CustomGuid is a varint, so the two are written with
            /// different wire types.
            /// </summary>
            [ProtoMember(51, ValueTypes.Fixed64)]
            [DefaultValue(0uL)]
            public ulong CustomId { get; set; }
        }

        [ProtoMember(1, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistableStoryProgressionTracker.StoryProgressionAction[] Actions { get; set; }
    }

    /// <summary>
    /// Records where a stolen object came from: display text, a household id as a varint and a
    /// career guid as fixed64.
    /// </summary>
    public class PersistableStolenComponent : ProtoMessageBaseReduce<DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistableStolenComponent>
    {
        [ProtoMember(1, ValueTypes.String)]
        [DefaultValue(null)]
        public string StolenFromText { get; set; }
        
        [ProtoMember(2, ValueTypes.UInt64)]
        [DefaultValue(0uL)]
        public ulong StolenFromHouseholdId { get; set; }
        
        [ProtoMember(3, ValueTypes.Fixed64)]
        [DefaultValue(0uL)]
        public ulong StolenFromCareerGuid { get; set; }
    }

    /// <summary>
    /// This refers to RankedStatistic, which is declared after it; declaration order in C# does not
    /// matter.
    /// </summary>
    public class PersistableRankedStatisticTracker : ProtoMessageBaseReduce<DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistableRankedStatisticTracker>
    {
        [ProtoMember(1, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public RankedStatistic[] RankedStatistics { get; set; }
    }

    public class RankedStatistic : ProtoMessageBaseReduce<DRASANEX.Sims4.Persistence.SimObjectAttributes.RankedStatistic>
    {
        /// <summary>
        /// Each statistic pairs a 64-bit name hash with a float value and a 64-bit rank level.
        /// </summary>
        [ProtoMember(1, ValueTypes.UInt64)]
        [DefaultValue(0uL)]
        public ulong NameHash { get; set; }
        
        [ProtoMember(2, ValueTypes.Float)]
        [DefaultValue(0f)]
        public float Value { get; set; }
        
        [ProtoMember(3, ValueTypes.UInt64)]
        [DefaultValue(0uL)]
        public ulong RankLevel { get; set; }
    }
}
