/*
 * Protobuf message listing sim ids as a packed repeated varint field, so all ids share one block.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.InteractionOps
{
	public class TravelMenuInfo : ProtoMessageBaseReduce<TravelMenuInfo>
	{


		#region Public Fields

		[ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public ulong[] SimIds { get; set; }


		#endregion //Public Fields



	}
}
