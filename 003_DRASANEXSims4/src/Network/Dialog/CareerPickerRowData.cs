/*
 * Describes one career picker row: the shared PickerBaseRowData plus a list of work days. Each
 * work day is a nested message that pairs a required start and a required end UiDayAndTime.
 */
using DRASANEX.Sims4.Network.UI;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Dialog
{
    public class CareerPickerRowData : ProtoMessageBaseReduce<CareerPickerRowData>
    {
        /// <summary>
        /// Nested message for a single work day. Its field numbers 1 and 2 belong to this message,
        /// so they do not clash with the outer row's fields 1 and 2.
        /// </summary>
        public class CareerWorkDay : ProtoMessageBaseReduce<CareerPickerRowData.CareerWorkDay>
        {
            [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Required)]
            public UiDayAndTime StartTime { get; set; }

            [ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Required)]
            public UiDayAndTime EndTime { get; set; }
        }


        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Required)]
        public PickerBaseRowData BaseData { get; set; }

        [ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public CareerWorkDay[] WorkDays { get; set; }
    }
}
