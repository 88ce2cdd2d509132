/*
 * Reports how many customers a zone's business served that day, as an unsigned varint count beside
 * a fixed-width zone id.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Business
{
	public class BusinessDailyCustomersServedUpdate : ProtoMessageBaseReduce<BusinessDailyCustomersServedUpdate>
	{
		[ProtoMember(1, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong ZoneId { get; set; }

		[ProtoMember(2, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint DailyCustomersServed { get; set; }
	}
}
