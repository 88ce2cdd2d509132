/*
 * Message holding one Required unsigned 64-bit voice effect value at tag 1, stored exactly as
 * given.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetVoiceEffect : ProtoMessageBaseReduce<SetVoiceEffect>
	{
		#region VoiceEffect

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.UInt64)]
		public ulong VoiceEffect { get; set; }
		#endregion
	}
}
