/*
 * Protobuf message wrapping a repeated list of LotInfoItem messages; because the field is
 * repeated, it may hold zero entries.
 */
using DRASANEX.Sims4.Network.Lot;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
	public class SituationLocations : ProtoMessageBaseReduce<SituationLocations>
	{
		[ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public LotInfoItem[] Locations { get; set; }
	}
}
