/*
 * Describes one mixer option's new state. The same type serves as the element of both the command
 * and the bulk update messages. It holds data only and has no logic.
 */
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Sims
{
    public class InteractionMixerOptionUpdate : ProtoBuffer.Serialization.ProtoMessageBaseReduce<InteractionMixerOptionUpdate>
    {
        /// <summary>
        /// MixerId is a uint here, while InteractionQuickTimeMixerUpdate declares its MixerId as a
        /// ulong.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, (ProtoBuffer.Serialization.ValueTypes)13, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        public uint MixerId
        {
            get;
            set;
        }

        /// <summary>
        /// State starts at the MixerStateTypes value 0 unless it is assigned.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, (ProtoBuffer.Serialization.ValueTypes)14, Kind = (ProtoBuffer.Serialization.LabelKinds)2)]
        public DRASANEX.Sims4.Network.Sims.MixerStateTypes State
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(3, (ProtoBuffer.Serialization.ValueTypes)4)]
        [DefaultValue(0)]
        public ulong InteractionId
        {
            get;
            set;
        }

        /// <summary>
        /// MixerTarget is a single ulong, and TargetIsSocialGroup is what tells a reader whether
        /// that id names a social group or something else.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(6, (ProtoBuffer.Serialization.ValueTypes)4)]
        [DefaultValue(0)]
        public ulong MixerTarget
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(7, (ProtoBuffer.Serialization.ValueTypes)8)]
        [DefaultValue(false)]
        public bool TargetIsSocialGroup
        {
            get;
            set;
        }

        /// <summary>
        /// SuccessChance is a float with no range check, so a value such as 1.5 or -1 is stored
        /// exactly as given.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(8, (ProtoBuffer.Serialization.ValueTypes)2)]
        [DefaultValue(0)]
        public float SuccessChance
        {
            get;
            set;
        }
    }
}
