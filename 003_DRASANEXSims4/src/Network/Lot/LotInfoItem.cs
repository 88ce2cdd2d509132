using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Localization;

namespace DRASANEX.Sims4.Network.Lot
{
	/// <summary>
	/// A lot as a picker, a club or a situation lists it: its zone, world and names.
	/// </summary>
	public class LotInfoItem : ProtoMessageBaseReduce<LotInfoItem>
	{
		[ProtoMember(1, ValueTypes.UInt64), DefaultValue(0)]
		public ulong ZoneId { get; set; }
		[ProtoMember(2, ValueTypes.String), DefaultValue(null)]
		public string Name { get; set; }
		[ProtoMember(3, ValueTypes.UInt64), DefaultValue(0)]
		public ulong WorldDescriptionId { get; set; }
		[ProtoMember(4, ValueTypes.UInt64), DefaultValue(0)]
		public ulong LotTemplateId { get; set; }
		[ProtoMember(5, ValueTypes.UInt64), DefaultValue(0)]
		public ulong LotDescriptionId { get; set; }
		[ProtoMember(6, ValueTypes.Message), DefaultValue((LocalizedString)null)]
		public LocalizedString VenueTypeName { get; set; }
		[ProtoMember(7, ValueTypes.String), DefaultValue(null)]
		public string HouseholdName { get; set; }
	}
}
