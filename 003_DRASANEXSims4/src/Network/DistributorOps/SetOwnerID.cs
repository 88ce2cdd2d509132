/*
 * Message with one optional household id at tag 1. It is encoded as protobuf fixed64, which always
 * takes eight bytes rather than using a varint.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetOwnerID : ProtoMessageBaseReduce<SetOwnerID>
	{
		#region HouseholdId

		[ProtoMember(1, ValueType = ValueTypes.Fixed64)]
		[DefaultValue((ulong)0)]
		public ulong HouseholdId { get; set; }
		#endregion
	}
}
