/*
 * Reports a zone's net profit as a signed Int32, so a loss travels as a negative number.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Business
{
	public class BusinessProfitUpdate : ProtoMessageBaseReduce<BusinessProfitUpdate>
	{
		[ProtoMember(1, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong ZoneId { get; set; }

		[ProtoMember(2, ValueTypes.Int32)]
		[DefaultValue(0)]
		public int NetProfit { get; set; }
	}
}
