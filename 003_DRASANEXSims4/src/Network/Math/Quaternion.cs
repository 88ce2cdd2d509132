/*
 * Carries a rotation as four required floats, X, Y, Z and W, at tags 1 to 4. Transform uses it for
 * its orientation.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;

namespace DRASANEX.Sims4.Network.Math
{
    public class Quaternion : ProtoMessageBaseReduce<Quaternion>
    {
        /// <summary>
        /// Nothing here normalizes the four components, so they are encoded just as set.
        /// </summary>
        [ProtoMember(1, ValueTypes.Float, Kind = LabelKinds.Required)]
        public float X { get; set; }

        [ProtoMember(2, ValueTypes.Float, Kind = LabelKinds.Required)]
        public float Y { get; set; }

        [ProtoMember(3, ValueTypes.Float, Kind = LabelKinds.Required)]
        public float Z { get; set; }

        [ProtoMember(4, ValueTypes.Float, Kind = LabelKinds.Required)]
        public float W { get; set; }
    }
}
