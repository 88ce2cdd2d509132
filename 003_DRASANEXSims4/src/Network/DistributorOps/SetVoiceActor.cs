/*
 * Message holding one Required unsigned 32-bit voice actor value at tag 1, stored exactly as
 * given.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetVoiceActor : ProtoMessageBaseReduce<SetVoiceActor>
	{
		#region VoiceActor

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.UInt32)]
		public uint VoiceActor { get; set; }
		#endregion
	}
}
