/*
 * Holds one object picker row: the shared base row data plus an object id, a definition id and a
 * count. The three numbers are plain varints that default to 0.
 */
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Dialog
{
    public class ObjectPickerRowData : ProtoMessageBaseReduce<ObjectPickerRowData>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Required)]
        public PickerBaseRowData BaseData { get; set; }

        [ProtoMember(2, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong ObjectId { get; set; }

        [ProtoMember(3, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong DefId { get; set; }

        /// <summary>
        /// Count is unsigned, so it cannot hold a negative value, and 0 is its unset default.
        /// </summary>
        [ProtoMember(4, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Count { get; set; }
    }
}
