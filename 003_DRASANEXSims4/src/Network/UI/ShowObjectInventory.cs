/*
 * Protobuf message carrying a required localized name and a repeated list of InventoryItemData
 * entries, each of which must itself carry a definition id and dynamic data.
 */
using DRASANEX.Sims4;
using DRASANEX.Sims4.Network;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.UI
{
    public class ShowObjectInventory : ProtoMessageBaseReduce<ShowObjectInventory>
    {
        [ProtoMember(1, ValueTypes.Message, Kind=LabelKinds.Required)]
        public DRASANEX.Sims4.Network.Localization.LocalizedString Name { get; set; }

        [ProtoMember(2, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public DRASANEX.Sims4.Network.UI.InventoryItemData[] Items { get; set; }
    }
}
