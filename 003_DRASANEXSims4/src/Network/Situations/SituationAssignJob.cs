/*
 * Protobuf message that pairs a situation session id with two packed repeated id lists, one for
 * sims and one for job resources.
 */
using System;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
	public class SituationAssignJob : ProtoMessageBaseReduce<SituationAssignJob>
	{
		[ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint SituationSessionId { get; set; }

		/// <summary>
		/// Fixed64 writes each sim id as eight bytes, while the job ids at tag 3 are written as
		/// varints.
		/// </summary>
		[ProtoMember(2, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public ulong[] SimIds { get; set; }

		[ProtoMember(3, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public ulong[] JobResourceIds { get; set; }
	}
}
