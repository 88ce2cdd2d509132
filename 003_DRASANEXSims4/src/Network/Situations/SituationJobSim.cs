/*
 * Protobuf message for one sim in a job list, where only SimId is required; the account, career
 * and career track ids are optional, each Fixed64 with default 0.
 */
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
	public class SituationJobSim : ProtoMessageBaseReduce<SituationJobSim>
	{
		[ProtoMember(1, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
		public ulong SimId { get; set; }

		[ProtoMember(2, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong AccountId { get; set; }

		[ProtoMember(3, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong CareerId { get; set; }

		[ProtoMember(4, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong CareerTrackId { get; set; }
	}
}
