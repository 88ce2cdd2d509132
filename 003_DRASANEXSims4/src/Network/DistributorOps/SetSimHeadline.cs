/*
 * Message with one optional localized headline; null is its declared default, so a new instance
 * carries no headline.
 */
using DRASANEX.Sims4.Network.Localization;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetSimHeadline : ProtoMessageBaseReduce<SetSimHeadline>
	{
		[ProtoMember(1, ValueTypes.Message), DefaultValue(null)]
		public LocalizedString Headline
		{
			get;
			set;
		}
	}
}
