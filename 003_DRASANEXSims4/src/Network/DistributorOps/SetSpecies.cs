/*
 * Carries one required unsigned species code in field 1.
 */
using System;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetSpecies : ProtoMessageBaseReduce<SetSpecies>
	{
		[ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint Species { get; set; }
	}
}
