/*
 * Message with four fields, each marked Required: a nested OperationList, an unsigned 64-bit
 * account id, an unsigned 64-bit household id and an active flag. Tags 1 to 4 identify the fields
 * on the wire, so renumbering them breaks exchange with data already encoded.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class ClientCreate : ProtoMessageBaseReduce<ClientCreate>
	{
		#region OperationList

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.Message)]
		public OperationList OperationList { get; set; }
		#endregion

		#region AccountId

		[ProtoMember(2, Kind = LabelKinds.Required, ValueType = ValueTypes.UInt64)]
		public ulong AccountId { get; set; }
		#endregion

		#region HouseholdId

		[ProtoMember(3, Kind = LabelKinds.Required, ValueType = ValueTypes.UInt64)]
		public ulong HouseholdId { get; set; }
		#endregion

		#region IsActive

		[ProtoMember(4, Kind = LabelKinds.Required, ValueType = ValueTypes.Bool)]
		public bool IsActive { get; set; }
		#endregion
	}
}
