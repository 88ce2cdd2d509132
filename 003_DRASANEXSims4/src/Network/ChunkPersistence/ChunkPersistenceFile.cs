/*
 * Makes up a whole persistence file as one repeated field holding any number of chunk entries.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.ChunkPersistence
{
	public class ChunkPersistenceFile : ProtoMessageBaseReduce<ChunkPersistenceFile>
	{
		[ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public ChunkPersistenceEntry[] Entries { get; set; }
	}
}
