/*
 * Message holding one Required unsigned 32-bit censor state at tag 1. No range is checked here.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetCensorState : ProtoMessageBaseReduce<SetCensorState>
	{
		#region CensorState

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.UInt32)]
		public uint CensorState { get; set; }
		#endregion
	}
}
