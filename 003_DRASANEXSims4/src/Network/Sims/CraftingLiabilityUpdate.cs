/*
 * Reports crafting progress. It wraps a general interaction liability record and adds the item
 * name, quality, phase and turn counters, and a signed quality statistic value. The class holds
 * data only and contains no logic.
 */
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Sims
{
    public class CraftingLiabilityUpdate : ProtoBuffer.Serialization.ProtoMessageBaseReduce<CraftingLiabilityUpdate>
    {
        /// <summary>
        /// CoreData is an InteractionLiabilityUpdate, which has its own CraftingItemName and
        /// CraftingQuality. In that class the quality is a signed int, while here it is a uint, so
        /// copying between the two needs an explicit conversion.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, (ProtoBuffer.Serialization.ValueTypes)11, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        public DRASANEX.Sims4.Network.Sims.InteractionLiabilityUpdate CoreData
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, (ProtoBuffer.Serialization.ValueTypes)11)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Network.Localization.LocalizedString CraftingItemName
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(3, (ProtoBuffer.Serialization.ValueTypes)13)]
        [DefaultValue(0)]
        public uint CraftingQuality
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(4, (ProtoBuffer.Serialization.ValueTypes)11)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Network.Localization.LocalizedString PhaseName
        {
            get;
            set;
        }

        /// <summary>
        /// The phase and turn indexes are stored separately from their totals, and nothing here
        /// keeps an index within its total. For example, PhaseIndex 5 with TotalPhases 3 is
        /// accepted as is.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(5, (ProtoBuffer.Serialization.ValueTypes)13)]
        [DefaultValue(0)]
        public uint PhaseIndex
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(6, (ProtoBuffer.Serialization.ValueTypes)13)]
        [DefaultValue(0)]
        public uint TotalPhases
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(7, (ProtoBuffer.Serialization.ValueTypes)13)]
        [DefaultValue(0)]
        public uint TurnIndex
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(8, (ProtoBuffer.Serialization.ValueTypes)13)]
        [DefaultValue(0)]
        public uint TotalTurns
        {
            get;
            set;
        }

        /// <summary>
        /// QualityStatisticValue is a signed int, unlike the uint counters above, so it can hold
        /// negative values.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(9, (ProtoBuffer.Serialization.ValueTypes)5)]
        [DefaultValue(0)]
        public int QualityStatisticValue
        {
            get;
            set;
        }
    }
}
