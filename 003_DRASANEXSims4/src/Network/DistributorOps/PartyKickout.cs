/*
 * Message naming two sims by unsigned 64-bit id: the initiator at tag 1 and the receiver at tag 2.
 * Both fields are marked Required.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class PartyKickout : ProtoMessageBaseReduce<PartyKickout>
	{
		#region InitiatorSimId

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.UInt64)]
		public ulong InitiatorSimId { get; set; }
		#endregion

		#region ReceiverSimId

		[ProtoMember(2, Kind = LabelKinds.Required, ValueType = ValueTypes.UInt64)]
		public ulong ReceiverSimId { get; set; }
		#endregion
	}
}
