/*
 * Holds a repeated list of Vector3 colors, each encoded as its own message; the array is null
 * until assigned.
 */
using DRASANEX.Sims4.Network.Math;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetMulticolor : ProtoMessageBaseReduce<SetMulticolor>
	{
		[ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public Vector3[] Color
		{
			get;
			set;
		}
	}
}
