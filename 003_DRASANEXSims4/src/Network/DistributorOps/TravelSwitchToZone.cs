/*
 * Requests switching to a zone with the same layout as TravelBringToZone. The sim to visit,
 * household to control and zone are 64-bit ids and the world is 32-bit, all optional with zero
 * defaults.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class TravelSwitchToZone : ProtoMessageBaseReduce<TravelSwitchToZone>
	{
		[ProtoMember(1, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong SimToVisitId { get; set; }

		[ProtoMember(2, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong HouseholdToControlId { get; set; }

		[ProtoMember(3, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong ZoneId { get; set; }

		[ProtoMember(4, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint WorldId { get; set; }
	}
}
