/*
 * Carries only a ulong Sim id, with no list of interaction ids, unlike InteractionsRemove.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Sims
{
    public class InteractionsRemoveAll : ProtoBuffer.Serialization.ProtoMessageBaseReduce<InteractionsRemoveAll>
    {
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, (ProtoBuffer.Serialization.ValueTypes)4, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        public ulong SimId
        {
            get;
            set;
        }
    }
}
