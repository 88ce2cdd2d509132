/*
 * Describes one purchasable row: the shared base row data combined with stock, tagging and pricing
 * values. The constructor starts both signed fields at -1, so an untouched row already equals
 * their declared defaults.
 */
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Dialog
{
    public class PurchasePickerRowData : ProtoMessageBaseReduce<PurchasePickerRowData>
    {
        /// <summary>
        /// DefaultValueAttribute only describes a default and never assigns it, so without these
        /// assignments NumAvailable and CustomPrice would start at 0. Setting IsDiscounted to false
        /// only restates the value it already has.
        /// </summary>
        public PurchasePickerRowData() : base() { NumAvailable = -1; CustomPrice = -1; IsDiscounted = false; }

        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Required)]
        public PickerBaseRowData BaseData { get; set; }

        [ProtoMember(2, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong DefId { get; set; }

        [ProtoMember(3, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint NumOwned { get; set; }

        /// <summary>
        /// The tags are packed into one length-delimited block. For example, tags {1, 2, 300} take
        /// 1 + 1 + 2 = 4 payload bytes, instead of three separately tagged entries.
        /// </summary>
        [ProtoMember(4, ValueTypes.UInt32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public uint[] TagList { get; set; }

        /// <summary>
        /// This field is signed and defaults to -1. A negative int32 written as a varint takes ten
        /// bytes.
        /// </summary>
        [ProtoMember(5, ValueTypes.Int32)]
        [DefaultValue(-1)]
        public int NumAvailable { get; set; }

        [ProtoMember(6, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong ObjectId { get; set; }

        // purchase price @param customPrice is less than 0 when not overriding the object price
        [ProtoMember(7, ValueTypes.Int32)]
        [DefaultValue(-1)]
        public int CustomPrice { get; set; }

        [ProtoMember(8, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool IsDiscounted { get; set; }
    }
}
