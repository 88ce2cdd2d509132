/*
 * Heads a memory thumbnail chunk with the memory's id, the ids of its Sims as a packed repeated
 * field, a household id and a favorite flag that defaults to false.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.ChunkHeaders
{
	public class MemoriesThumbnailChunkPackageHeader : ProtoMessageBaseReduce<MemoriesThumbnailChunkPackageHeader>
	{
		[ProtoMember(1, ValueTypes.UInt64), DefaultValue(0)]
		public ulong MemoryId { get; set; }

		[ProtoMember(2, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public ulong[] SimIds { get; set; }

		[ProtoMember(3, ValueTypes.UInt64), DefaultValue(0)]
		public ulong HouseholdId { get; set; }

		[ProtoMember(4, ValueTypes.Bool), DefaultValue(false)]
		public bool Favorite { get; set; }
	}
}
