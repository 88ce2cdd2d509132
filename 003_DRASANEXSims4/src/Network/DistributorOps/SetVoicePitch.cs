/*
 * Message holding one Required float voice pitch at tag 1, with no range check here.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetVoicePitch : ProtoMessageBaseReduce<SetVoicePitch>
	{
		#region VoicePitch

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.Float)]
		public float VoicePitch { get; set; }
		#endregion
	}
}
