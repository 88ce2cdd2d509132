/*
 * Protobuf message holding only the required Fixed64 id of a sim that left.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
	public class SituationSimLeft : ProtoMessageBaseReduce<SituationSimLeft>
	{
		[ProtoMember(1, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
		public ulong SimId { get; set; }
	}
}
