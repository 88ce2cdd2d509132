/*
 * Top-level message holding a repeated set of MemoriesList entries, each written as its own tag 1
 * field.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Memories
{
    public class MemoriesFilterFile : ProtoMessageBaseReduce<MemoriesFilterFile>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public MemoriesList[] Lists { get; set; }
    }
}
