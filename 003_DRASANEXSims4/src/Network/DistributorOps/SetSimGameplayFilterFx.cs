/*
 * Carries one optional unsigned filter effect code in field 1, zero by default.
 */
using System;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetSimGameplayFilterFx : ProtoMessageBaseReduce<SetSimGameplayFilterFx>
	{
		[ProtoMember(1, ValueTypes.UInt32)]
		[System.ComponentModel.DefaultValue(0)]
		public uint SimFilterFx { get; set; }
	}
}
