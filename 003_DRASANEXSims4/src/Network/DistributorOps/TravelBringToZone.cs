/*
 * Requests bringing a sim into a zone. The sim, household and zone are 64-bit varint ids and the
 * world is a 32-bit id, all optional with zero defaults.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class TravelBringToZone : ProtoMessageBaseReduce<TravelBringToZone>
	{
		[ProtoMember(1, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong SimToBringId { get; set; }

		[ProtoMember(2, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong HouseholdId { get; set; }

		[ProtoMember(3, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong ZoneId { get; set; }

		[ProtoMember(4, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint WorldId { get; set; }
	}
}
