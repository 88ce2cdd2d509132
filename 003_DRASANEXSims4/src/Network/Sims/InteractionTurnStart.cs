/*
 * Lists any number of Sim ids alongside a single social group id.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Sims
{
    public class InteractionTurnStart : ProtoBuffer.Serialization.ProtoMessageBaseReduce<InteractionTurnStart>
    {
        /// <summary>
        /// SimIds is null until assigned. Its PackMode setting is shared with the other ulong
        /// arrays in these messages.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, (ProtoBuffer.Serialization.ValueTypes)4, Kind = (ProtoBuffer.Serialization.LabelKinds)3, PackMode = (ProtoBuffer.Serialization.ProtoPackMode)2)]
        public ulong[] SimIds
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, (ProtoBuffer.Serialization.ValueTypes)4, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        public ulong SocialGroup
        {
            get;
            set;
        }
    }
}
