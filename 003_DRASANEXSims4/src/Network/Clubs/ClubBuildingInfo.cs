/*
 * Bundles the data for building a club: any number of criteria and any number of available lots,
 * each as a repeated message field.
 */
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Lot;

namespace DRASANEX.Sims4.Network.Clubs
{
	public class ClubBuildingInfo : ProtoMessageBaseReduce<ClubBuildingInfo>
	{
		[ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public ClubCriteria[] Criterias { get; set; }
		[ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public LotInfoItem[] AvailableLots { get; set; }
	}
}
