/*
 * Holds travel groups as repeated TravelGroupData messages at tag 1, the same element type that
 * SaveGameData uses.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Persistence.FileSerialization
{
	public class TravelGroupList : ProtoMessageBaseReduce<TravelGroupList>
	{
		[ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public TravelGroupData[] TravelGroups
		{
			get;
			set;
		}
	}
}
