/*
 * Holds one outfit picker row: the base row data plus the sim id, category and index that together
 * select an outfit.
 */
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Dialog
{
    public class OutfitPickerRowData : ProtoMessageBaseReduce<OutfitPickerRowData>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Required)]
        public PickerBaseRowData BaseData { get; set; }

        /// <summary>
        /// Fixed64 always takes eight bytes on the wire, unlike the varint fields below. For
        /// example, a sim id of 300 costs eight bytes here but would cost two as a varint.
        /// </summary>
        [ProtoMember(2, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong OutfitSimId { get; set; }

        [ProtoMember(3, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint OutfitCategory { get; set; }

        [ProtoMember(4, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint OutfitIndex { get; set; }
    }
}
