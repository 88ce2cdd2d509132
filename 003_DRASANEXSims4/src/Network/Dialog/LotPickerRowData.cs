/*
 * Holds one lot picker row: the required base row data plus an optional LotInfoItem, which stays
 * null unless the sender fills it.
 */
using DRASANEX.Sims4.Network.Lot;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Dialog
{
    public class LotPickerRowData : ProtoMessageBaseReduce<LotPickerRowData>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Required)]
        public PickerBaseRowData BaseData { get; set; }

        [ProtoMember(2, ValueTypes.Message)]
        [DefaultValue(null)]
        public LotInfoItem LotInfoItem { get; set; }
    }
}
