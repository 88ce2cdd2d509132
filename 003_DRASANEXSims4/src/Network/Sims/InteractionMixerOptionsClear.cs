/*
 * Names a Sim, an interaction and a server reference id and carries no option data. The three ids
 * match the leading fields of InteractionMixerOptionCommands.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Sims
{
    public class InteractionMixerOptionsClear : ProtoBuffer.Serialization.ProtoMessageBaseReduce<InteractionMixerOptionsClear>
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
    }
}
