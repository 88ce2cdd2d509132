using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.VFX
{
    public class VFXSetState : ProtoMessageBaseReduce<VFXSetState>
    {
        /// <summary>
        /// Matches the DefaultValue, so an unset TransitionType means HardTransition, whatever
        /// ordinal that member has.
        /// </summary>
        public VFXSetState()
        {
            this.TransitionType = VFXTransitionType.HardTransition;
        }

        [ProtoMember(1, 4, Kind=2)]
        public ulong ObjectId { get; set; }

        [ProtoMember(2, 4, Kind=2)]
        public ulong ActorId { get; set; }

        /// <summary>
        /// StateIndex is a required signed int32.
        /// </summary>
        [ProtoMember(3, 5, Kind=2)]
        public int StateIndex { get; set; }

        [ProtoMember(4, 14)]
        [DefaultValue(VFXTransitionType.HardTransition)]
        public VFXTransitionType TransitionType { get; set; }
    }
}
