/*
 * Protobuf message with two required fields: a 64-bit sim id and a 32-bit unsigned size.
 */
using DRASANEX.Sims4.Network;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.UI
{
    public class InventoryUpdate : ProtoMessageBaseReduce<InventoryUpdate>
    {
        [ProtoMember(1, ValueTypes.UInt64, Kind=LabelKinds.Required)]
        public ulong SimId { get; set; }

        [ProtoMember(2, ValueTypes.UInt32, Kind=LabelKinds.Required)]
        public uint Size { get; set; }
    }
}
