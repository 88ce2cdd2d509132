/*
 * Protobuf message holding the per-instance state of an inventory item. All nine fields are
 * optional, with zero, false or null defaults, and field 9 nests an IconInfo message.
 */
using DRASANEX.Sims4;
using DRASANEX.Sims4.Network;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.UI
{
    public class DynamicInventoryItemData : ProtoMessageBaseReduce<DynamicInventoryItemData>
    {
        /// <summary>
        /// Unsigned 32-bit, so it ranges from 0 to 4294967295 and cannot carry a negative amount.
        /// </summary>
        [ProtoMember(1, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Value { get; set; }

        [ProtoMember(2, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool Locked { get; set; }

        [ProtoMember(3, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool InUse { get; set; }

        /// <summary>
        /// Signed, unlike the other numeric fields here; under standard protobuf varint encoding a
        /// negative int32 such as -1 takes ten bytes on the wire.
        /// </summary>
        [ProtoMember(4, ValueTypes.Int32)]
        [DefaultValue(0)]
        public int CraftingQuality { get; set; }

        [ProtoMember(5, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Count { get; set; }

        [ProtoMember(6, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong NewObjectId { get; set; }

        [ProtoMember(7, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool IsNew { get; set; }

        [ProtoMember(8, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint SortOrder { get; set; }

        [ProtoMember(9, ValueTypes.Message)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Network.UI.IconInfo IconInfo { get; set; }
    }
}
