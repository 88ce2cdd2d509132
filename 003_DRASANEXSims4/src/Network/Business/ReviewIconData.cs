/*
 * Holds one review icon as a protobuf message: a localized title and description, and the resource
 * key of its image, each defaulting to null.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.ResourceKeys;

namespace DRASANEX.Sims4.Network.Business
{
	public class ReviewIconData : ProtoMessageBaseReduce<ReviewIconData>
	{
		[ProtoMember(1, ValueTypes.Message), DefaultValue(null)]
		public LocalizedString Title { get; set; }

		[ProtoMember(2, ValueTypes.Message), DefaultValue(null)]
		public LocalizedString Desc { get; set; }

		[ProtoMember(3, ValueTypes.Message), DefaultValue(null)]
		public ResourceKey Icon { get; set; }
	}
}
