/*
 * Message with two required fields: a color carried as a Vector3 message and a float opacity.
 */
using DRASANEX.Sims4.Network.Math;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetAura : ProtoMessageBaseReduce<SetAura>
	{
		[ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Required)]
		public Vector3 Color
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.Float, Kind = LabelKinds.Required)]
		public float Opacity
		{
			get;
			set;
		}
	}
}
