/*
 * Ties a household and a travel group, both given as fixed 64-bit ids, to a list of
 * ObjectCleanUpData entries.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;
namespace DRASANEX.Sims4.Persistence.FileSerialization
{
	public class GameplayDestinationCleanUpData : ProtoMessageBaseReduce<GameplayDestinationCleanUpData>
	{
		/// <summary>
		/// Fixed64 always writes all eight bytes, so an id with its high bits set costs no more
		/// space than a small one.
		/// </summary>
		[ProtoMember(1, ValueTypes.Fixed64), DefaultValue(0)]
		public ulong HouseholdId
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.Fixed64), DefaultValue(0)]
		public ulong TravelGroupId
		{
			get;
			set;
		}
		[ProtoMember(3, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public ObjectCleanUpData[] ObjectCleanUpDataList
		{
			get;
			set;
		}
	}
}
