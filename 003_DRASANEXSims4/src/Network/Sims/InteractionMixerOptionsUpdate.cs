/*
 * Pairs one interaction id with an array of mixer option updates. It carries no Sim id or
 * reference id, unlike the command message.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Sims
{
    public class InteractionMixerOptionsUpdate : ProtoBuffer.Serialization.ProtoMessageBaseReduce<InteractionMixerOptionsUpdate>
    {
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, (ProtoBuffer.Serialization.ValueTypes)4, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        public ulong InteractionId
        {
            get;
            set;
        }

        /// <summary>
        /// The array is null on a new instance and shares its element type with
        /// InteractionMixerOptionCommands.MixerUpdates.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, (ProtoBuffer.Serialization.ValueTypes)11, Kind = (ProtoBuffer.Serialization.LabelKinds)3)]
        public DRASANEX.Sims4.Network.Sims.InteractionMixerOptionUpdate[] MixerOption
        {
            get;
            set;
        }
    }
}
