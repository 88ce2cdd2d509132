/*
 * Holds the general liability record that CraftingLiabilityUpdate embeds as its CoreData. It
 * carries a liability type, a Sim id, a release flag, optional skill id and points, and crafting
 * item name and quality. The constructor only sets the release flag.
 */
using System;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Sims
{
    public class InteractionLiabilityUpdate : ProtoBuffer.Serialization.ProtoMessageBaseReduce<InteractionLiabilityUpdate>
    {
        /// <summary>
        /// Setting LiabiltyRelease to false keeps the real starting value in step with its declared
        /// DefaultValue(false).
        /// </summary>
        public InteractionLiabilityUpdate()
        {
            this.LiabiltyRelease = false;
        }

        /// <summary>
        /// Type holds 0 on a new instance, and no LiabilityType member has that value, since
        /// CraftingQuality is 1. Assign Type explicitly before use.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, (ProtoBuffer.Serialization.ValueTypes)14, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        public DRASANEX.Sims4.Network.Sims.InteractionLiabilityUpdate.LiabilityType Type
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, (ProtoBuffer.Serialization.ValueTypes)4, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        public ulong SimId
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(3, (ProtoBuffer.Serialization.ValueTypes)8, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        [DefaultValue(false)]
        public bool LiabiltyRelease
        {
            get;
            set;
        }

        /// <summary>
        /// SkillId and SkillPoints are both 0 when a message carries no skill data, so 0 is the
        /// only sign that the skill fields are empty.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(4, (ProtoBuffer.Serialization.ValueTypes)4)]
        [DefaultValue(0)]
        public ulong SkillId
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(5, (ProtoBuffer.Serialization.ValueTypes)13)]
        [DefaultValue(0)]
        public uint SkillPoints
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(6, (ProtoBuffer.Serialization.ValueTypes)11)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Network.Localization.LocalizedString CraftingItemName
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(7, (ProtoBuffer.Serialization.ValueTypes)5)]
        [DefaultValue(0)]
        public int CraftingQuality
        {
            get;
            set;
        }

        /// <summary>
        /// The enum defines one member, with the value 1.
        /// </summary>
        public enum LiabilityType : int
        {
            CraftingQuality = 1
        }
    }
}
