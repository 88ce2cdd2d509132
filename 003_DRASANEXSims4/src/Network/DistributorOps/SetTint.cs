/*
 * Message with one Required Vector3 tint at tag 1. Unlike the color in SetLightColor, this vector
 * is marked Required.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	#region Vector3
	using Vector3 = DRASANEX.Sims4.Network.Math.Vector3;
	#endregion


	public class SetTint : ProtoMessageBaseReduce<SetTint>
	{
		#region Tint

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.Message)]
		public Vector3 Tint { get; set; }
		#endregion
	}
}
