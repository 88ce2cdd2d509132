using DRASANEX.Sims4;
using DRASANEX.Sims4.Network;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.UI
{
    public class InventoryItemUpdate : ProtoMessageBaseReduce<InventoryItemUpdate>
    {
        [ProtoMember(1, 14, Kind=2)]
        public InventoryItemUpdate.UpdateType Type { get; set; }

        [ProtoMember(2, 4, Kind=2)]
        public ulong InventoryId { get; set; }

        [ProtoMember(3, 4, Kind=2)]
        public ulong ObjectId { get; set; }

        [ProtoMember(4, 11)]
        [DefaultValue(null)]
        public InventoryItemData AddData { get; set; }

        [ProtoMember(5, 11)]
        [DefaultValue(null)]
        public DynamicInventoryItemData UpdateData { get; set; }

        /// <summary>
        /// Unlike SimInventoryItemUpdate, InventoryType and StackId are required here.
        /// </summary>
        [ProtoMember(6, 14, Kind=2)]
        public InventoryItemUpdate.InventoryItemUpdateInventoryType InventoryType { get; set; }

        [ProtoMember(7, 4, Kind=2)]
        public ulong StackId { get; set; }

        /// <summary>
        /// Object = 0 and Shared = 1 on the wire. OpenInventory reuses this enum, so reordering it
        /// changes both messages.
        /// </summary>
        public enum InventoryItemUpdateInventoryType
        {
            Object,
            Shared
        }

        public enum UpdateType
        {
            Add,
            Update,
            Remove
        }
    }
}
