/*
 * Reports a result for a Sim, chosen from the nested enum, along with an optional localized
 * message.
 */
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Sims
{
    public class InteractionOutcome : ProtoBuffer.Serialization.ProtoMessageBaseReduce<InteractionOutcome>
    {
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, (ProtoBuffer.Serialization.ValueTypes)4, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        public ulong SimId
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, (ProtoBuffer.Serialization.ValueTypes)14, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        public DRASANEX.Sims4.Network.Sims.InteractionOutcome.InteractionOutcomeResult Result
        {
            get;
            set;
        }

        /// <summary>
        /// DisplayMessage is null unless it is set, so the message can carry a result without any
        /// text.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(3, (ProtoBuffer.Serialization.ValueTypes)11)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Network.Localization.LocalizedString DisplayMessage
        {
            get;
            set;
        }

        /// <summary>
        /// Result reads Neutral on a new instance, because Neutral is the enum's 0 value.
        /// </summary>
        public enum InteractionOutcomeResult : int
        {
            Neutral = 0,
            Negative = 1,
            Positive = 2
        }
    }
}
