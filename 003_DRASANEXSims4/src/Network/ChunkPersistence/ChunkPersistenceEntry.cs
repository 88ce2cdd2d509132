/*
 * Records one persisted chunk as a 32-bit CRC of its data and a file name; both are optional,
 * defaulting to zero and null.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.ChunkPersistence
{
	public class ChunkPersistenceEntry : ProtoMessageBaseReduce<ChunkPersistenceEntry>
	{
		[ProtoMember(1, ValueTypes.UInt32), DefaultValue(0)]
		public uint DataCRC { get; set; }
		[ProtoMember(2, ValueTypes.String), DefaultValue((string)null)]
		public string FileName { get; set; }
	}
}
