/*
 * Describes one sim picker row: the base row data, the sim id, whether the row starts selected,
 * and a packed list of failed criteria values.
 */
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Dialog
{
    public class SimPickerRowData : ProtoMessageBaseReduce<SimPickerRowData>
    {
        /// <summary>
        /// Assigns false, which bool already holds, so an instance behaves the same with or without
        /// this assignment.
        /// </summary>
        public SimPickerRowData() : base() { SelectDefault = false; }

        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Required)]
        public PickerBaseRowData BaseData { get; set; }

        [ProtoMember(2, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong SimId { get; set; }

        [ProtoMember(3, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool SelectDefault { get; set; }

        /// <summary>
        /// Packed repeated uints; an empty array means no criteria values are sent.
        /// </summary>
        [ProtoMember(4, ValueTypes.UInt32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public uint[] FailedCriteria { get; set; }
    }
}
