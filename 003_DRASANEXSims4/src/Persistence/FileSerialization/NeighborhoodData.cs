/*
 * Describes one neighborhood in a save: its ids, name, description, region, permissions and room
 * counts, plus its lots as LotOwnerInfo entries and its player and non-player households as
 * household-account pairs. Nested gameplay state sits at tag 9. No member is marked required, so
 * an empty instance is a complete message.
 */
using DRASANEX.Sims4.Persistence.GameplaySaveData;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;
namespace DRASANEX.Sims4.Persistence.FileSerialization
{
	public class NeighborhoodData : ProtoMessageBaseReduce<NeighborhoodData>
	{
		/// <summary>
		/// NeighborhoodId and OwnerId use Fixed64, while RegionId at tag 4 is a varint UInt64;
		/// changing either encoding changes the wire format of that tag.
		/// </summary>
		[ProtoMember(1, ValueTypes.Fixed64), DefaultValue(0)]
		public ulong NeighborhoodId
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.Fixed64), DefaultValue(0)]
		public ulong OwnerId
		{
			get;
			set;
		}
		[ProtoMember(3, ValueTypes.String), DefaultValue((string)null)]
		public string Name
		{
			get;
			set;
		}
		[ProtoMember(4, ValueTypes.UInt64), DefaultValue(0)]
		public ulong RegionId
		{
			get;
			set;
		}
		[ProtoMember(5, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public LotOwnerInfo[] Lots
		{
			get;
			set;
		}
		[ProtoMember(6, ValueTypes.UInt32), DefaultValue(0)]
		public uint Permissions
		{
			get;
			set;
		}
		/// <summary>
		/// Households and NpcHouseholds share the HouseholdAccountPair type and differ only by tag,
		/// 7 versus 8.
		/// </summary>
		[ProtoMember(7, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public HouseholdAccountPair[] Households
		{
			get;
			set;
		}
		[ProtoMember(8, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public HouseholdAccountPair[] NpcHouseholds
		{
			get;
			set;
		}
		[ProtoMember(9, ValueTypes.Message), DefaultValue((string)null)]
		public GameplayNeighborhoodData GameplayData
		{
			get;
			set;
		}
		[ProtoMember(10, ValueTypes.String), DefaultValue((string)null)]
		public string Description
		{
			get;
			set;
		}
		[ProtoMember(11, ValueTypes.UInt32), DefaultValue(0)]
		public uint BedroomCount
		{
			get;
			set;
		}
		[ProtoMember(12, ValueTypes.UInt32), DefaultValue(0)]
		public uint BathroomCount
		{
			get;
			set;
		}
	}
}
