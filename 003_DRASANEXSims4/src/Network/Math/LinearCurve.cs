/*
 * Represents a curve as a repeated list of points. Each point is a nested CurvePoint message with
 * required float X and Y.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using DRASANEX.Sims4.Network.Math;

namespace DRASANEX.Sims4.Network.Math
{
    public class LinearCurve : ProtoMessageBaseReduce<LinearCurve>
    {
        public class CurvePoint : ProtoMessageBaseReduce<CurvePoint>
        {
            [ProtoMember(1, ValueTypes.Float, Kind = LabelKinds.Required)]
            public float X { get; set; }

            [ProtoMember(2, ValueTypes.Float, Kind = LabelKinds.Required)]
            public float Y { get; set; }
        }

        /// <summary>
        /// Points keep the order given; nothing here sorts them or checks that X increases from one
        /// point to the next.
        /// </summary>
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public CurvePoint[] Points { get; set; }
    }
}
