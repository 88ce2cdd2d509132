/*
 * Protobuf message whose three fields are all optional, with both ids defaulting to 0.
 * InventoryType reuses InventoryItemUpdate's enum, and its default of 0 is the Object member.
 */
using DRASANEX.Sims4;
using DRASANEX.Sims4.Network;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.UI
{
    public class OpenInventory : ProtoMessageBaseReduce<OpenInventory>
    {
        [ProtoMember(1, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong ObjectId { get; set; }

        [ProtoMember(2, ValueTypes.Enum)]
        [DefaultValue(0)]
        public InventoryItemUpdate.InventoryItemUpdateInventoryType InventoryType { get; set; }

        [ProtoMember(3, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong InventoryId { get; set; }
    }
}
