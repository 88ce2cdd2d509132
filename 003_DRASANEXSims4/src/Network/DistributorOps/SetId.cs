/*
 * Carries a single required unsigned 64-bit id in field 1.
 */
using System;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetId : ProtoMessageBaseReduce<SetId>
	{
		[ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
		public ulong Id { get; set; }
	}
}
