/*
 * Carries one required unsigned 32-bit flags value in field 1 for build/buy use.
 */
using System;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetBuildBuyUseFlags : ProtoMessageBaseReduce<SetBuildBuyUseFlags>
	{
		[ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint UseFlags { get; set; }
	}
}
