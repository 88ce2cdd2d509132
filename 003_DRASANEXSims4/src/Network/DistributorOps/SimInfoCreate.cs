/*
 * Message wrapping one Required OperationList at tag 1, the same nested type that ClientCreate
 * carries at its tag 1.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SimInfoCreate : ProtoMessageBaseReduce<SimInfoCreate>
	{
		#region OperationList

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.Message)]
		public OperationList OperationList { get; set; }
		#endregion
	}
}
