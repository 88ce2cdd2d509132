/*
 * Carries a Sim id and a mixer id, plus an optional object id, server reference id and localized
 * display name. It holds data only and has no logic.
 */
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Sims
{
    public class InteractionQuickTimeMixerUpdate : ProtoBuffer.Serialization.ProtoMessageBaseReduce<InteractionQuickTimeMixerUpdate>
    {
        /// <summary>
        /// SimId uses the same ValueTypes code as InteractionMixerLock.SimId, not the code that
        /// most sibling messages use.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, (ProtoBuffer.Serialization.ValueTypes)6, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        public ulong SimId
        {
            get;
            set;
        }

        /// <summary>
        /// MixerId is a ulong here, while InteractionMixerOptionUpdate declares its MixerId as a
        /// uint, so values above uint.MaxValue cannot pass between the two.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, (ProtoBuffer.Serialization.ValueTypes)4, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        public ulong MixerId
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(3, (ProtoBuffer.Serialization.ValueTypes)4)]
        [DefaultValue(0)]
        public ulong ObjectId
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(4, (ProtoBuffer.Serialization.ValueTypes)13)]
        [DefaultValue(0)]
        public uint ServerReferenceId
        {
            get;
            set;
        }

        /// <summary>
        /// DisplayName stays null when no name is supplied.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(5, (ProtoBuffer.Serialization.ValueTypes)11)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Network.Localization.LocalizedString DisplayName
        {
            get;
            set;
        }
    }
}
