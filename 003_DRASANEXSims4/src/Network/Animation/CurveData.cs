/*
 * A pair of required floats, InputValue and OutputValue. FocusEvent holds arrays of these as its
 * DistanceCurve and FacingCurve fields.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Animation
{
    public class CurveData : ProtoMessageBaseReduce<CurveData>
    {
        [ProtoMember(1, ValueTypes.Float, Kind = LabelKinds.Required)]
        public float InputValue
        {
            get;
            set;
        }

        [ProtoMember(2, ValueTypes.Float, Kind = LabelKinds.Required)]
        public float OutputValue
        {
            get;
            set;
        }
    }
}
