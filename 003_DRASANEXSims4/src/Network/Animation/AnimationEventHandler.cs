/*
 * Defines a protobuf message of three required unsigned integers: EventType, EventId and Tag.
 * AnimationRequestBlock carries an array of these as its repeated field 2.
 */
using System;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Animation
{
    public class AnimationEventHandler : ProtoMessageBaseReduce<AnimationEventHandler>
    {
        /// <summary>
        /// The number in each ProtoMember is the wire field number, so changing one breaks decoding
        /// of data written with the old number.
        /// </summary>
        [ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint EventType
        {
            get;
            set;
        }

        [ProtoMember(2, ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint EventId
        {
            get;
            set;
        }

        [ProtoMember(3, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong Tag
        {
            get;
            set;
        }
    }
}
