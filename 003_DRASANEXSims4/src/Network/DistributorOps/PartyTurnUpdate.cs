/*
 * Carries a repeated list of unsigned 64-bit sim ids under tag 1. The list is packed, so it is
 * written as one length-delimited block.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class PartyTurnUpdate : ProtoMessageBaseReduce<PartyTurnUpdate>
	{
		#region ActiveSimIds

		[ProtoMember(1, Kind = LabelKinds.Repeated, ValueType = ValueTypes.UInt64, PackMode = ProtoPackMode.Packed)]
		public ulong[] ActiveSimIds { get; set; }
		#endregion
	}
}
