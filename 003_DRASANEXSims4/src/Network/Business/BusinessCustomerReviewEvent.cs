/*
 * Describes one review event tied to a sim: a localized event name, an icon resource key and a
 * flag saying whether the event counts as positive.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.ResourceKeys;

namespace DRASANEX.Sims4.Network.Business
{
	public class BusinessCustomerReviewEvent : ProtoMessageBaseReduce<BusinessCustomerReviewEvent>
	{
		[ProtoMember(1, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong SimId { get; set; }

		/// <summary>
		/// Message-typed members default to null, so an instance built without setting EventName or
		/// EventIcon holds null references.
		/// </summary>
		[ProtoMember(2, ValueTypes.Message)]
		[DefaultValue(null)]
		public LocalizedString EventName { get; set; }

		[ProtoMember(3, ValueTypes.Message)]
		[DefaultValue(null)]
		public ResourceKey EventIcon { get; set; }

		[ProtoMember(4, ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool IsEventPositive { get; set; }
	}
}
