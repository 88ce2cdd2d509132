/*
 * Heads a blueprint thumbnail chunk with the blueprint's unsigned 64-bit id and the chunk's
 * unsigned index, both defaulting to zero.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.ChunkHeaders
{
	public class BlueprintThumbnailChunkPackageHeader : ProtoMessageBaseReduce<BlueprintThumbnailChunkPackageHeader>
	{
		[ProtoMember(1, ValueTypes.UInt64), DefaultValue(0)]
		public ulong BlueprintID { get; set; }
		[ProtoMember(2, ValueTypes.UInt32), DefaultValue(0)]
		public uint Index { get; set; }
	}
}
