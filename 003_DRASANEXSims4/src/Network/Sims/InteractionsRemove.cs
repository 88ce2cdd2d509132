/*
 * Names one Sim and the ids of the interactions that are listed for removal.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Sims
{
    public class InteractionsRemove : ProtoBuffer.Serialization.ProtoMessageBaseReduce<InteractionsRemove>
    {
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, (ProtoBuffer.Serialization.ValueTypes)4, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        public ulong SimId
        {
            get;
            set;
        }

        /// <summary>
        /// InteractionIds is null until assigned. Duplicate ids are stored as given, because
        /// nothing here filters them.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, (ProtoBuffer.Serialization.ValueTypes)4, Kind = (ProtoBuffer.Serialization.LabelKinds)3, PackMode = (ProtoBuffer.Serialization.ProtoPackMode)2)]
        public ulong[] InteractionIds
        {
            get;
            set;
        }
    }
}
