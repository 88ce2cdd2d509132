/*
 * Message with one optional Vector3 color at tag 1, encoded as a nested message. Its DefaultValue
 * of null is metadata only.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	#region Vector3
	using Vector3 = DRASANEX.Sims4.Network.Math.Vector3;
	#endregion


	public class SetLightColor : ProtoMessageBaseReduce<SetLightColor>
	{
		#region Color

		[ProtoMember(1, ValueType = ValueTypes.Message)]
		[DefaultValue((Vector3)null)]
		public Vector3 Color { get; set; }
		#endregion
	}
}
