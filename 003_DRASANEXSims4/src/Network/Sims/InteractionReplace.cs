/*
 * Names a Sim, the id of the interaction being replaced and the Interaction message that takes its
 * place.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Sims
{
    public class InteractionReplace : ProtoBuffer.Serialization.ProtoMessageBaseReduce<InteractionReplace>
    {
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, (ProtoBuffer.Serialization.ValueTypes)4, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        public ulong SimId
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, (ProtoBuffer.Serialization.ValueTypes)4, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        public ulong OldInteractionId
        {
            get;
            set;
        }

        /// <summary>
        /// NewInteraction is a nested message that starts as null, so a receiver must check it
        /// before reading its fields.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(3, (ProtoBuffer.Serialization.ValueTypes)11, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        public DRASANEX.Sims4.Network.Sims.Interaction NewInteraction
        {
            get;
            set;
        }
    }
}
