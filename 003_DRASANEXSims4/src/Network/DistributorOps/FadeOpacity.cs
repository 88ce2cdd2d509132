/*
 * Message of two Required floats: a duration at tag 1 and a target value at tag 2. No range or
 * unit is applied to either here.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class FadeOpacity : ProtoMessageBaseReduce<FadeOpacity>
	{
		#region Duration

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.Float)]
		public float Duration { get; set; }
		#endregion

		#region TargetValue

		[ProtoMember(2, Kind = LabelKinds.Required, ValueType = ValueTypes.Float)]
		public float TargetValue { get; set; }
		#endregion
	}
}
