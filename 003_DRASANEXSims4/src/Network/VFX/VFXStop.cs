/*
 * Protobuf message stopping a visual effect for a required object id and actor id, with an
 * optional transition type from its own nested enum.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.VFX
{
    public class VFXStop : ProtoMessageBaseReduce<VFXStop>
    {
        [ProtoMember(1, ValueTypes.UInt64, Kind=LabelKinds.Required)]
        public ulong ObjectId { get; set; }

        [ProtoMember(2, ValueTypes.UInt64, Kind=LabelKinds.Required)]
        public ulong ActorId { get; set; }

        /// <summary>
        /// The default of 0 is SoftTransition, the first member, which differs from VFXSetState,
        /// whose default is HardTransition.
        /// </summary>
        [ProtoMember(3, ValueTypes.Enum)]
        [DefaultValue(0)]
        public VFXStop.VFXStopTransitionType TransitionType { get; set; }

        public enum VFXStopTransitionType
        {
            SoftTransition,
            HardTransition
        }
    }
}
