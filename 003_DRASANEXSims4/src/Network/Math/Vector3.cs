/*
 * Three required float components at tags 1 to 3. They serve as Transform translations and as
 * LotObject's light color and multicolor entries.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;

namespace DRASANEX.Sims4.Network.Math
{
    public class Vector3 : ProtoMessageBaseReduce<Vector3>
    {
        [ProtoMember(1, ValueTypes.Float, Kind = LabelKinds.Required)]
        public float X { get; set; }

        [ProtoMember(2, ValueTypes.Float, Kind = LabelKinds.Required)]
        public float Y { get; set; }

        [ProtoMember(3, ValueTypes.Float, Kind = LabelKinds.Required)]
        public float Z { get; set; }
    }
}
