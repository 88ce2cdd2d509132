/*
 * Carries two ulong values, a request and a zone id. The class holds data only and has no logic.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Sims
{
    public class RequestNumberMessage : ProtoBuffer.Serialization.ProtoMessageBaseReduce<RequestNumberMessage>
    {
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, (ProtoBuffer.Serialization.ValueTypes)4, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        public ulong Request
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, (ProtoBuffer.Serialization.ValueTypes)4, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        public ulong ZoneId
        {
            get;
            set;
        }
    }
}
