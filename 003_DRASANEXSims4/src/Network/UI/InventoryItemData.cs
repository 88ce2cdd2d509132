/*
 * Protobuf message pairing a required 64-bit definition id with a required
 * DynamicInventoryItemData, so every item carries its per-instance state, even when all of that
 * state is at its defaults.
 */
using DRASANEX.Sims4;
using DRASANEX.Sims4.Network;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.UI
{
    public class InventoryItemData : ProtoMessageBaseReduce<InventoryItemData>
    {
        [ProtoMember(1, ValueTypes.UInt64, Kind=LabelKinds.Required)]
        public ulong DefinitionId { get; set; }

        [ProtoMember(2, ValueTypes.Message, Kind=LabelKinds.Required)]
        public DRASANEX.Sims4.Network.UI.DynamicInventoryItemData DynamicData { get; set; }
    }
}
