/*
 * Carries the object picker's rows as repeated field 1. With zero rows the repeated field is
 * simply absent from the encoded message.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Dialog
{
    public class ObjectPickerData : ProtoMessageBaseReduce<ObjectPickerData>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public ObjectPickerRowData[] RowData { get; set; }
    }
}
