/*
 * Message whose four fields are all required: a Vector3 color plus float opacity, speed and
 * thickness. The first two share SetAura's types and field numbers.
 */
using DRASANEX.Sims4.Network.Math;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetCallToAction : ProtoMessageBaseReduce<SetCallToAction>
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
		[ProtoMember(3, ValueTypes.Float, Kind = LabelKinds.Required)]
		public float Speed
		{
			get;
			set;
		}
		[ProtoMember(4, ValueTypes.Float, Kind = LabelKinds.Required)]
		public float Thickness
		{
			get;
			set;
		}
	}
}
