/*
 * Carries one required unsigned 32-bit age progress value in field 1.
 */
using System;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetSimAgeProgress : ProtoMessageBaseReduce<SetSimAgeProgress>
	{
		[ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint Progress { get; set; }
	}
}
