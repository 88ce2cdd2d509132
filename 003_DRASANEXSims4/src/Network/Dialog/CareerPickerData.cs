/*
 * Carries the career picker's rows as repeated field 1, one embedded CareerPickerRowData per row,
 * with the list order kept on the wire.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Dialog
{
    public class CareerPickerData : ProtoMessageBaseReduce<CareerPickerData>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public CareerPickerRowData[] RowData { get; set; }
    }
}
