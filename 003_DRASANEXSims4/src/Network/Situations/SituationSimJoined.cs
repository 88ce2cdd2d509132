/*
 * Protobuf message naming a sim that joined, with both fields optional: the sim id defaults to 0
 * and the job assignment to null.
 */
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
	public class SituationSimJoined : ProtoMessageBaseReduce<SituationSimJoined>
	{
		[ProtoMember(1, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong SimId { get; set; }

		[ProtoMember(2, ValueTypes.Message)]
		[DefaultValue(null)]
		public SituationJobAssignment JobAssignment { get; set; }
	}
}
