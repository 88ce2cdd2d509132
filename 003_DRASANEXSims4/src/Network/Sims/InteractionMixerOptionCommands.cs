/*
 * Groups mixer option changes for one interaction of one Sim under a server reference id. It lists
 * additions and updates in two separate arrays. The same Sim, interaction and reference triple is
 * what InteractionMixerOptionsClear carries.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Sims
{
    public class InteractionMixerOptionCommands : ProtoBuffer.Serialization.ProtoMessageBaseReduce<InteractionMixerOptionCommands>
    {
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, (ProtoBuffer.Serialization.ValueTypes)4, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        public ulong SimId
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, (ProtoBuffer.Serialization.ValueTypes)4, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        public ulong InteractionId
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(3, (ProtoBuffer.Serialization.ValueTypes)13, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        public uint ServerReferenceId
        {
            get;
            set;
        }

        /// <summary>
        /// MixerAdds holds the singular InteractionMixerOptionAdd type, not the
        /// InteractionMixerOptionsAdd wrapper. It is null until assigned.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(4, (ProtoBuffer.Serialization.ValueTypes)11, Kind = (ProtoBuffer.Serialization.LabelKinds)3)]
        public DRASANEX.Sims4.Network.Sims.InteractionMixerOptionAdd[] MixerAdds
        {
            get;
            set;
        }


        /// <summary>
        /// MixerUpdates uses the same element type as InteractionMixerOptionsUpdate.MixerOption, so
        /// entries can move between the two without conversion. It is null until assigned.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(6, (ProtoBuffer.Serialization.ValueTypes)11, Kind = (ProtoBuffer.Serialization.LabelKinds)3)]
        public DRASANEX.Sims4.Network.Sims.InteractionMixerOptionUpdate[] MixerUpdates
        {
            get;
            set;
        }
    }
}
