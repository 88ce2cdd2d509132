/*
 * Wraps an optional OperationList message and an optional unsigned money amount, which default to
 * null and zero.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class HouseholdCreate : ProtoMessageBaseReduce<HouseholdCreate>
	{
		[ProtoMember(1, ValueTypes.Message)]
		[DefaultValue(null)]
		public OperationList OperationList { get; set; }

		[ProtoMember(2, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint Money { get; set; }
	}
}
