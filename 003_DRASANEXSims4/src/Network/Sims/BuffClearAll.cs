/*
 * Carries a single ulong Sim id and nothing else, with no constructor or default attribute, so the
 * id reads 0 until it is assigned.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Sims
{
    public class BuffClearAll : ProtoBuffer.Serialization.ProtoMessageBaseReduce<BuffClearAll>
    {
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, (ProtoBuffer.Serialization.ValueTypes)4, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        public ulong SimId
        {
            get;
            set;
        }
    }
}
