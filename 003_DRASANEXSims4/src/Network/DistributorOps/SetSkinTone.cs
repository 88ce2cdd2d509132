/*
 * Message holding one Required unsigned 64-bit skin tone value at tag 1.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetSkinTone : ProtoMessageBaseReduce<SetSkinTone>
	{
		#region SkinTone

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.UInt64)]
		public ulong SkinTone { get; set; }
		#endregion
	}
}
