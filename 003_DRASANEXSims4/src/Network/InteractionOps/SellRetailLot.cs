/*
 * Protobuf message carrying one required field, the zone id of a retail lot, as a varint.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.InteractionOps
{
	public class SellRetailLot : ProtoMessageBaseReduce<SellRetailLot>
	{


		#region Public Fields

		[ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
		public ulong RetailZoneId { get; set; }


		#endregion //Public Fields



	}
}
