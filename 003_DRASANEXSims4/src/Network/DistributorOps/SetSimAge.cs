/*
 * Carries one required unsigned age code in field 1.
 */
using System;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetSimAge : ProtoMessageBaseReduce<SetSimAge>
	{
		[ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint Age { get; set; }
	}
}
