/*
 * Message holding one Required unsigned 32-bit full-name key at tag 1, stored exactly as given.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetFullNameKey : ProtoMessageBaseReduce<SetFullNameKey>
	{
		#region FullNameKey

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.UInt32)]
		public uint FullNameKey { get; set; }
		#endregion
	}
}
