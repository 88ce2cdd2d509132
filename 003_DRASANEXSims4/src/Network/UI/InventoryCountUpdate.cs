/*
 * Message carrying a repeated list of nested InventoryCount messages, each a required pair of an
 * inventory type number and a count.
 */
using System.Diagnostics.CodeAnalysis;
using ProtoBuffer;
using ProtoBuffer.Serialization;
#pragma warning disable 169
#pragma warning disable 1591

namespace DRASANEX.Sims4.Network.UI 
{
    public class InventoryCountUpdate : ProtoMessageBaseReduce<InventoryCountUpdate>
    {
        /// <summary>
        /// Null until assigned; each InventoryCount is written as a separate field 1 entry.
        /// </summary>
        [ProtoMember (1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public DRASANEX.Sims4.Network.UI.InventoryCountUpdate.InventoryCount[] InventoryCounts { get; set; }
        public InventoryCountUpdate() {}
        /// <summary>
        /// Nested message type used by InventoryCounts above; both of its fields are required and
        /// hold unsigned 32-bit values.
        /// </summary>
        public class InventoryCount : ProtoMessageBaseReduce<DRASANEX.Sims4.Network.UI.InventoryCountUpdate.InventoryCount>
        {
            [ProtoMember (1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
            public uint InventoryType { get; set; }
            [ProtoMember (2, ValueTypes.UInt32, Kind = LabelKinds.Required)]
            public uint Count { get; set; }
            public InventoryCount() {}
        }
    }
}
