/*
 * Carries only a ulong Sim id, which reads 0 until it is assigned.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Sims
{
    public class InteractionStart : ProtoBuffer.Serialization.ProtoMessageBaseReduce<InteractionStart>
    {
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, (ProtoBuffer.Serialization.ValueTypes)4, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        public ulong SimId
        {
            get;
            set;
        }
    }
}
