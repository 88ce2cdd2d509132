/*
 * Protobuf message sending a list of sim ids to a zone, along with an active sim id. Every id uses
 * fixed64, and SimIds is packed, so each id takes eight bytes in one block.
 */
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.InteractionOps
{
	public class TravelSimsToZone : ProtoMessageBaseReduce<TravelSimsToZone>
	{


		#region Public Fields

		[ProtoMember(1, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong ZoneId { get; set; }

		[ProtoMember(2, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public ulong[] SimIds { get; set; }

		[ProtoMember(3, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong ActiveSimId { get; set; }


		#endregion //Public Fields



	}
}
