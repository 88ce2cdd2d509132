/*
 * Requests a fade as two required floats: field 1 is the duration and field 2 is the target
 * opacity value.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class FadeFadeablePartOpacity : ProtoMessageBaseReduce<FadeFadeablePartOpacity>
	{
		[ProtoMember(1, ValueTypes.Float, Kind = LabelKinds.Required)]
		public float Duration { get; set; }

		[ProtoMember(2, ValueTypes.Float, Kind = LabelKinds.Required)]
		public float TargetValue { get; set; }
	}
}
