/*
 * Protobuf message for a change to a sim's inventory, shaped like InventoryItemUpdate but keyed by
 * SimId instead of an inventory id. Only Type, SimId and ObjectId are required; the payloads,
 * inventory type and stack id are optional and default to null or 0.
 */
using DRASANEX.Sims4.Network;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.UI
{
    public class SimInventoryItemUpdate : ProtoMessageBaseReduce<SimInventoryItemUpdate>
    {
        [ProtoMember(1, ValueTypes.Enum, Kind=LabelKinds.Required)]
        public SimInventoryItemUpdate.UpdateType Type { get; set; }

        [ProtoMember(2, ValueTypes.UInt64, Kind=LabelKinds.Required)]
        public ulong SimId { get; set; }

        [ProtoMember(3, ValueTypes.UInt64, Kind=LabelKinds.Required)]
        public ulong ObjectId { get; set; }

        [ProtoMember(4, ValueTypes.Message)]
        [DefaultValue(null)]
        public InventoryItemData AddData { get; set; }

        [ProtoMember(5, ValueTypes.Message)]
        [DefaultValue(null)]
        public DynamicInventoryItemData UpdateData { get; set; }

        /// <summary>
        /// Unlike InventoryItemUpdate, the inventory type here is a plain unsigned 64-bit number,
        /// not the Object/Shared enum.
        /// </summary>
        [ProtoMember(6, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong ObjectInventoryType { get; set; }

        [ProtoMember(7, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong StackId { get; set; }

        public enum UpdateType
        {
            Add,
            Update,
            Remove
        }
    }
}
