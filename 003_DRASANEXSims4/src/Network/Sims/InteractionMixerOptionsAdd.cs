/*
 * Attaches an array of singular mixer option additions to one interaction id and server reference
 * id. InteractionQueueViewAdd carries instances of this type in its MixerOptions array.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Sims
{
    public class InteractionMixerOptionsAdd : ProtoBuffer.Serialization.ProtoMessageBaseReduce<InteractionMixerOptionsAdd>
    {
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, (ProtoBuffer.Serialization.ValueTypes)4, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        public ulong InteractionId
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, (ProtoBuffer.Serialization.ValueTypes)13, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        public uint ServerReferenceId
        {
            get;
            set;
        }

        /// <summary>
        /// MixerOption is null until assigned. Despite its singular name, it holds any number of
        /// entries.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(3, (ProtoBuffer.Serialization.ValueTypes)11, Kind = (ProtoBuffer.Serialization.LabelKinds)3)]
        public DRASANEX.Sims4.Network.Sims.InteractionMixerOptionAdd[] MixerOption
        {
            get;
            set;
        }
    }
}
