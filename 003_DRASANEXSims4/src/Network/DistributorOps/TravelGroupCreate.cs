/*
 * Pairs an optional OperationList with a zone id sent as fixed 64, defaulting to null and zero.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class TravelGroupCreate : ProtoMessageBaseReduce<TravelGroupCreate>
	{
		[ProtoMember(1, ValueTypes.Message)]
		[DefaultValue(null)]
		public OperationList OperationList { get; set; }

		[ProtoMember(2, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong ZoneId { get; set; }
	}
}
