/*
 * Reports a zone's daily items-sold count.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Business
{
	public class BusinessDailyItemsSoldUpdate : ProtoMessageBaseReduce<BusinessDailyItemsSoldUpdate>
	{
		[ProtoMember(1, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong ZoneId { get; set; }

		/// <summary>
		/// Required and unsigned here, while SetBusinessData carries the same count as a signed
		/// Int32 field.
		/// </summary>
		[ProtoMember(2, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint DailyItemsSold { get; set; }
	}
}
