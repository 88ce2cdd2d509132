/*
 * Combines a Vector3 translation and a Quaternion orientation into one placement message, which
 * LotObject uses for its position. Either part may be null, its declared default.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Math
{
    public class Transform : ProtoMessageBaseReduce<Transform>
    {
        [ProtoMember(1, ValueTypes.Message), DefaultValue(null)]
        public Vector3 Translation { get; set; }

        [ProtoMember(2, ValueTypes.Message), DefaultValue(null)]
        public Quaternion Orientation { get; set; }
    }
}
