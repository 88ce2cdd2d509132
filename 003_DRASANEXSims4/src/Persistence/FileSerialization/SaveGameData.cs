/*
 * Forms the root message of a save. It holds slot and account data, then repeated neighborhoods,
 * households, sims, zones, streets, travel groups, destination clean-up entries and mannequins.
 * Fallbacks, gameplay state and a relationship graph are each stored as one embedded message. No
 * member is marked required, so any section may be absent.
 */
using DRASANEX.Sims4.Persistence.GameplaySaveData;
using DRASANEX.Sims4.Persistence.SimObjectAttributes;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;
namespace DRASANEX.Sims4.Persistence.FileSerialization
{
	public class SaveGameData : ProtoMessageBaseReduce<SaveGameData>
	{
		[ProtoMember(1, ValueTypes.UInt32), DefaultValue(0)]
		public uint Guid
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.Message), DefaultValue((string)null)]
		public SaveSlotData SaveSlot
		{
			get;
			set;
		}
		[ProtoMember(3, ValueTypes.Message), DefaultValue((string)null)]
		public AccountData Account
		{
			get;
			set;
		}
		[ProtoMember(4, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public NeighborhoodData[] Neighborhoods
		{
			get;
			set;
		}
		[ProtoMember(5, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public HouseholdData[] Households
		{
			get;
			set;
		}
		[ProtoMember(6, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public SimData[] Sims
		{
			get;
			set;
		}
		[ProtoMember(7, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public ZoneData[] Zones
		{
			get;
			set;
		}
		[ProtoMember(8, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public OpenStreetsData[] Streets
		{
			get;
			set;
		}
		[ProtoMember(9, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public TravelGroupData[] TravelGroups
		{
			get;
			set;
		}
		/// <summary>
		/// Packed in the same way as NeighborhoodDataMessage.UninstalledRegionIds, with the same
		/// ulong element type, but here at tag 10.
		/// </summary>
		[ProtoMember(10, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public ulong[] UninstalledRegionIds
		{
			get;
			set;
		}
		[ProtoMember(11, ValueTypes.Message), DefaultValue((string)null)]
		public ObjectFallbackDataList ObjectFallbacks
		{
			get;
			set;
		}
		[ProtoMember(12, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public GameplayDestinationCleanUpData[] DestinationCleanUpData
		{
			get;
			set;
		}
		/// <summary>
		/// This class does not use tag 13; GameplayData follows at tag 14.
		/// </summary>
		[ProtoMember(14, ValueTypes.Message), DefaultValue((string)null)]
		public GameplayData GameplayData
		{
			get;
			set;
		}
		[ProtoMember(15, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public MannequinSimData[] Mannequins
		{
			get;
			set;
		}
		/// <summary>
		/// Relgraph holds the whole relationship graph as one SimRelationshipGraphData at tag 16.
		/// </summary>
		[ProtoMember(16, ValueTypes.Message), DefaultValue((string)null)]
		public SimRelationshipGraphData Relgraph
		{
			get;
			set;
		}
	}
}
