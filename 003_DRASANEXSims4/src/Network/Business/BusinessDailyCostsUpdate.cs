/*
 * Reports a zone's daily outgoing costs beside its zone id.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Business
{
	public class BusinessDailyCostsUpdate : ProtoMessageBaseReduce<BusinessDailyCostsUpdate>
	{
		[ProtoMember(1, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong ZoneId { get; set; }

		/// <summary>
		/// Marked required with no DefaultValue, unlike ZoneId; being unsigned, the cost cannot
		/// carry a negative amount.
		/// </summary>
		[ProtoMember(2, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint DailyOutgoingCosts { get; set; }
	}
}
