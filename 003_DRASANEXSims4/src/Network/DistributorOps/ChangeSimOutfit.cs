/*
 * Carries a sim outfit change as two required unsigned 32-bit fields: field 1 is a type and field
 * 2 is an index.
 */
using System;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class ChangeSimOutfit : ProtoMessageBaseReduce<ChangeSimOutfit>
	{
		[ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint Type { get; set; }

		[ProtoMember(2, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint Index { get; set; }
	}
}
