/*
 * Heads a neighborhood thumbnail chunk with a single 64-bit id named BlueprintID and, unlike the
 * other thumbnail headers, no chunk index.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.ChunkHeaders
{
	public class NeighborhoodThumbnailChunkPackageHeader : ProtoMessageBaseReduce<NeighborhoodThumbnailChunkPackageHeader>
	{
		[ProtoMember(1, ValueTypes.UInt64), DefaultValue(0)]
		public ulong BlueprintID { get; set; }
	}
}
