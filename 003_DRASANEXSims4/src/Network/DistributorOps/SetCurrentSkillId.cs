/*
 * Carries a single required 64-bit skill id in field 1, sent as a varint.
 */
using System;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetCurrentSkillId : ProtoMessageBaseReduce<SetCurrentSkillId>
	{
		[ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
		public ulong CurrentSkillId { get; set; }
	}
}
