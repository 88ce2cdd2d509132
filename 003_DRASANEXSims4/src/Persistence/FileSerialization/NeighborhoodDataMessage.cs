/*
 * Bundles neighborhoods, travel groups and uninstalled region ids into a single protobuf message.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
namespace DRASANEX.Sims4.Persistence.FileSerialization
{
	public class NeighborhoodDataMessage : ProtoMessageBaseReduce<NeighborhoodDataMessage>
	{
		[ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public NeighborhoodData[] Neighborhoods
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public TravelGroupData[] TravelGroups
		{
			get;
			set;
		}
		/// <summary>
		/// Packed: all region ids are written together in one length-delimited block at tag 3,
		/// rather than with one tag per id.
		/// </summary>
		[ProtoMember(3, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public ulong[] UninstalledRegionIds
		{
			get;
			set;
		}
	}
}
