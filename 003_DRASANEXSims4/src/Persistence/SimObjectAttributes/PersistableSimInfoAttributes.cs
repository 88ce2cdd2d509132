/*
 * Protobuf message collecting per-sim tracker messages, with one optional nested message in each
 * of fields 1 through 21 and a declared null default for each. The relationship tracker in field 1
 * nests the relationship, track, timeout and knowledge messages defined alongside. Five fields
 * carry the persist_for_new_game option, and three of those also carry persist_for_cloned_sim; the
 * other sixteen carry neither option.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    public class PersistableSimInfoAttributes : ProtoMessageBaseReduce<PersistableSimInfoAttributes>
    {
        /// <summary>
        /// Every field here holds a different tracker type and defaults to null, so a reader must
        /// check each tracker for null before using it. Field numbers fix each value's wire
        /// identity, so renumbering would break the reading of data written earlier.
        /// </summary>
        [ProtoMember(1, ValueTypes.Message)]
        [System.ComponentModel.DefaultValue(null)]
        public PersistableRelationshipTracker RelationshipTracker { get; set; }

        [ProtoMember(2, ValueTypes.Message)]
        [System.ComponentModel.DefaultValue(null)]
        public PersistableCommodityTracker CommodityTracker { get; set; }

        [ProtoMember(3, ValueTypes.Message)]
        [System.ComponentModel.DefaultValue(null)]
        public PersistableStatisticsTracker StatisticsTracker { get; set; }

        [ProtoMember(4, ValueTypes.Message)]
        [System.ComponentModel.DefaultValue(null)]
        public PersistableObjectPreferences ObjectPreferences { get; set; }

        [ProtoMember(5, ValueTypes.Message)]
        [System.ComponentModel.DefaultValue(null)]
        public PersistableObjectOwnership ObjectOwnership { get; set; }

        [ProtoMember(6, ValueTypes.Message)]
        [System.ComponentModel.DefaultValue(null)]
        public PersistableEventDataTracker EventDataTracker { get; set; }

        [ProtoMember(7, ValueTypes.Message)]
        [System.ComponentModel.DefaultValue(null)]
        public PersistableDeathTracker DeathTracker { get; set; }

        [ProtoMember(8, ValueTypes.Message)]
        [System.ComponentModel.DefaultValue(null)]
        public PersistablePregnancyTracker PregnancyTracker { get; set; }

        [ProtoMember(9, ValueTypes.Message)]
        [System.ComponentModel.DefaultValue(null)]
        public PersistableSimPermissions SimPermissions { get; set; }

        /// <summary>
        /// ProtoFieldOption attaches a named custom option, with its option number and value, to
        /// this field. Here both persist_for_new_game and persist_for_cloned_sim are set to 1, the
        /// same pair that GenealogyTracker and OccultTracker carry.
        /// </summary>
        [ProtoMember(10, ValueTypes.Message)]
        [ProtoFieldOption(400000, (object)1, "persist_for_new_game")]
        [ProtoFieldOption(400008, (object)1, "persist_for_cloned_sim")]
        [System.ComponentModel.DefaultValue(null)]
        public PersistableTraitTracker TraitTracker { get; set; }

        [ProtoMember(11, ValueTypes.Message)]
        [System.ComponentModel.DefaultValue(null)]
        public PersistableAdventureTracker AdventureTracker { get; set; }

        /// <summary>
        /// This field carries only persist_for_new_game. SimCareers and SkillTracker are the two
        /// fields marked for a new game but not for a cloned sim.
        /// </summary>
        [ProtoMember(12, ValueTypes.Message)]
        [ProtoFieldOption(400000, (object)1, "persist_for_new_game")]
        [System.ComponentModel.DefaultValue(null)]
        public PersistableSimCareers SimCareers { get; set; }

        [ProtoMember(13, ValueTypes.Message)]
        [ProtoFieldOption(400000, (object)1, "persist_for_new_game")]
        [System.ComponentModel.DefaultValue(null)]
        public PersistableSkillTracker SkillTracker { get; set; }

        [ProtoMember(14, ValueTypes.Message)]
        [ProtoFieldOption(400000, (object)1, "persist_for_new_game")]
        [ProtoFieldOption(400008, (object)1, "persist_for_cloned_sim")]
        [System.ComponentModel.DefaultValue(null)]
        public PersistableGenealogyTracker GenealogyTracker { get; set; }

        [ProtoMember(15, ValueTypes.Message)]
        [System.ComponentModel.DefaultValue(null)]
        public PersistableUnlockTracker UnlockTracker { get; set; }

        [ProtoMember(16, ValueTypes.Message)]
        [System.ComponentModel.DefaultValue(null)]
        public PersistableRoyaltyTracker RoyaltyTracker { get; set; }

        [ProtoMember(17, ValueTypes.Message)]
        [ProtoFieldOption(400000, (object)1, "persist_for_new_game")]
        [ProtoFieldOption(400008, (object)1, "persist_for_cloned_sim")]
        [System.ComponentModel.DefaultValue(null)]
        public PersistableOccultTracker OccultTracker { get; set; }

        [ProtoMember(18, ValueTypes.Message)]
        [System.ComponentModel.DefaultValue(null)]
        public PersistableNotebookTracker NotebookTracker { get; set; }

        [ProtoMember(19, ValueTypes.Message)]
        [System.ComponentModel.DefaultValue(null)]
        public PersistableAppearanceTracker AppearanceTracker { get; set; }

        [ProtoMember(20, ValueTypes.Message)]
        [System.ComponentModel.DefaultValue(null)]
        public PersistableStoryProgressionTracker StoryProgressionTracker { get; set; }

        /// <summary>
        /// This is the highest field number in use, so a new tracker would take 22 or higher,
        /// because reusing a number would clash with data already written.
        /// </summary>
        [ProtoMember(21, ValueTypes.Message)]
        [System.ComponentModel.DefaultValue(null)]
        public PersistableRankedStatisticTracker RankedStatisticTracker { get; set; }
    }
}
