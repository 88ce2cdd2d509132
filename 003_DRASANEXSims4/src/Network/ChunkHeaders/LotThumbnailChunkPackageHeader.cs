/*
 * Heads a lot thumbnail chunk with the same layout as the blueprint thumbnail header: an id named
 * BlueprintID and an unsigned chunk index.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.ChunkHeaders
{
	public class LotThumbnailChunkPackageHeader : ProtoMessageBaseReduce<LotThumbnailChunkPackageHeader>
	{
		[ProtoMember(1, ValueTypes.UInt64), DefaultValue(0)]
		public ulong BlueprintID { get; set; }
		[ProtoMember(2, ValueTypes.UInt32), DefaultValue(0)]
		public uint Index { get; set; }
	}
}
