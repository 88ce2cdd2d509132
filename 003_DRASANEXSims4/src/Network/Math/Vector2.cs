/*
 * Two required float components at tags 1 and 2, each written as a four-byte value under protobuf
 * float encoding.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;

namespace DRASANEX.Sims4.Network.Math
{
    public class Vector2 : ProtoMessageBaseReduce<Vector2>
    {
        [ProtoMember(1, ValueTypes.Float, Kind = LabelKinds.Required)]
        public float X { get; set; }

        [ProtoMember(2, ValueTypes.Float, Kind = LabelKinds.Required)]
        public float Y { get; set; }
    }
}
