/*
 * Carries the lot picker's rows, each a LotPickerRowData, as repeated field 1 in list order.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Dialog
{
    public class LotPickerData : ProtoMessageBaseReduce<LotPickerData>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public LotPickerRowData[] RowData { get; set; }
    }
}
