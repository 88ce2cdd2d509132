/*
 * Describes one club criterion for display, with a localized name and tooltip, an icon key, and a
 * value that can be given as a resource key, an enum number or a 64-bit resource id. All six
 * fields are optional and default to null or zero, so a reader has to check which value form a
 * message actually carries.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.ResourceKeys;

namespace DRASANEX.Sims4.Network.Clubs
{
	public class ClubCriteriaInfo : ProtoMessageBaseReduce<ClubCriteriaInfo>
	{
		[ProtoMember(1, ValueTypes.Message), DefaultValue((LocalizedString)null)]
		public LocalizedString Name { get; set; }
		[ProtoMember(2, ValueTypes.Message), DefaultValue((ResourceKey)null)]
		public ResourceKey Icon { get; set; }
		[ProtoMember(3, ValueTypes.Message), DefaultValue((ResourceKey)null)]
		public ResourceKey ResourceValue { get; set; }
		[ProtoMember(4, ValueTypes.UInt32), DefaultValue(0)]
		public uint EnumValue { get; set; }
		[ProtoMember(5, ValueTypes.UInt64), DefaultValue(0)]
		public ulong ResourceId { get; set; }
		[ProtoMember(6, ValueTypes.Message), DefaultValue((LocalizedString)null)]
		public LocalizedString TooltipName { get; set; }
	}
}
