/*
 * Bundles an InteractionsAdd payload with mixer option sets, so one message can add interactions
 * and their options together.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Sims
{
    public class InteractionQueueViewAdd : ProtoBuffer.Serialization.ProtoMessageBaseReduce<InteractionQueueViewAdd>
    {
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, (ProtoBuffer.Serialization.ValueTypes)11, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        public DRASANEX.Sims4.Network.Sims.InteractionsAdd Interactions
        {
            get;
            set;
        }

        /// <summary>
        /// MixerOptions holds InteractionMixerOptionsAdd wrappers, each with its own interaction
        /// id, and is null until assigned.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, (ProtoBuffer.Serialization.ValueTypes)11, Kind = (ProtoBuffer.Serialization.LabelKinds)3)]
        public DRASANEX.Sims4.Network.Sims.InteractionMixerOptionsAdd[] MixerOptions
        {
            get;
            set;
        }
    }
}
