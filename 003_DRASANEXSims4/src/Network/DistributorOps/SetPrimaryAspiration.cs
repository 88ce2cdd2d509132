/*
 * Carries one optional 64-bit aspiration id in field 1, zero by default.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetPrimaryAspiration : ProtoMessageBaseReduce<SetPrimaryAspiration>
	{
		[ProtoMember(1, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong AspirationId { get; set; }
	}
}
