/*
 * Carries one required unsigned 32-bit value in field 1.
 */
using System;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetValue : ProtoMessageBaseReduce<SetValue>
	{
		[ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint Value { get; set; }
	}
}
