/*
 * Message holding one Required unsigned 32-bit sort order at tag 1, stored exactly as given.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetSortOrder : ProtoMessageBaseReduce<SetSortOrder>
	{
		#region SortOrder

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.UInt32)]
		public uint SortOrder { get; set; }
		#endregion
	}
}
