/*
 * Protobuf message carrying one required zone id, encoded as a varint under field number 1.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.InteractionOps
{
	public class TravelInitiate : ProtoMessageBaseReduce<TravelInitiate>
	{


		#region Public Fields

		[ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
		public ulong ZoneId { get; set; }


		#endregion //Public Fields



	}
}
