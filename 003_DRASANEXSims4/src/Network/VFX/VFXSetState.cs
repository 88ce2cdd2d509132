/*
 * Protobuf message setting a visual effect's state. It requires an object id, an actor id and a
 * signed state index, and takes an optional transition type from the VFXTransitionType enum.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.VFX
{
    public class VFXSetState : ProtoMessageBaseReduce<VFXSetState>
    {
        /// <summary>
        /// Sets the transition to HardTransition so a message built in code matches the declared
        /// default for field 4.
        /// </summary>
        public VFXSetState()
        {
            this.TransitionType = VFXTransitionType.HardTransition;
        }

        [ProtoMember(1, ValueTypes.UInt64, Kind=LabelKinds.Required)]
        public ulong ObjectId { get; set; }

        [ProtoMember(2, ValueTypes.UInt64, Kind=LabelKinds.Required)]
        public ulong ActorId { get; set; }

        [ProtoMember(3, ValueTypes.Int32, Kind=LabelKinds.Required)]
        public int StateIndex { get; set; }

        [ProtoMember(4, ValueTypes.Enum)]
        [DefaultValue(VFXTransitionType.HardTransition)]
        public VFXTransitionType TransitionType { get; set; }
    }
}
