using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.VFX
{
    public class VFXStop : ProtoMessageBaseReduce<VFXStop>
    {
        [ProtoMember(1, 4, Kind=2)]
        public ulong ObjectId { get; set; }

        [ProtoMember(2, 4, Kind=2)]
        public ulong ActorId { get; set; }

        /// <summary>
        /// An absent TransitionType reads as 0, which is SoftTransition, the first member.
        /// </summary>
        [ProtoMember(3, 14)]
        [DefaultValue(0)]
        public VFXStop.VFXStopTransitionType TransitionType { get; set; }

        public enum VFXStopTransitionType
        {
            SoftTransition,
            HardTransition
        }
    }
}
