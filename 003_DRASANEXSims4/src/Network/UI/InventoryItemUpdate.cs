/*
 * Protobuf message reporting one change to an object or shared inventory. The change type, the
 * inventory, object and stack ids and the inventory type are all required, while AddData and
 * UpdateData are optional payloads. The message itself does not tie either payload to a particular
 * Type value.
 */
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
        [ProtoMember(1, ValueTypes.Enum, Kind=LabelKinds.Required)]
        public InventoryItemUpdate.UpdateType Type { get; set; }

        [ProtoMember(2, ValueTypes.UInt64, Kind=LabelKinds.Required)]
        public ulong InventoryId { get; set; }

        [ProtoMember(3, ValueTypes.UInt64, Kind=LabelKinds.Required)]
        public ulong ObjectId { get; set; }

        [ProtoMember(4, ValueTypes.Message)]
        [DefaultValue(null)]
        public InventoryItemData AddData { get; set; }

        [ProtoMember(5, ValueTypes.Message)]
        [DefaultValue(null)]
        public DynamicInventoryItemData UpdateData { get; set; }

        [ProtoMember(6, ValueTypes.Enum, Kind=LabelKinds.Required)]
        public InventoryItemUpdate.InventoryItemUpdateInventoryType InventoryType { get; set; }

        [ProtoMember(7, ValueTypes.UInt64, Kind=LabelKinds.Required)]
        public ulong StackId { get; set; }

        /// <summary>
        /// Object is 0 and Shared is 1 on the wire; OpenInventory reuses this enum, so any change
        /// here affects both messages.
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
