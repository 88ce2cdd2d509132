/*
 * Message with two Required fields: an unsigned 32-bit parent type at tag 1 and an unsigned 64-bit
 * parent location at tag 2.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetParentType : ProtoMessageBaseReduce<SetParentType>
	{
		#region ParentType

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.UInt32)]
		public uint ParentType { get; set; }
		#endregion

		#region ParentLocation

		[ProtoMember(2, Kind = LabelKinds.Required, ValueType = ValueTypes.UInt64)]
		public ulong ParentLocation { get; set; }
		#endregion
	}
}
