/*
 * Sim picker payload that combines the sim rows, a names flag that defaults to true, optional club
 * building info and a packed list of relationship bit collection ids.
 */
using DRASANEX.Sims4.Network.Clubs;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Dialog
{
    public class SimPickerData : ProtoMessageBaseReduce<SimPickerData>
    {
        public SimPickerData() : base() { ShouldShowNames = true; }

        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public SimPickerRowData[] RowData { get; set; }

        [ProtoMember(2, ValueTypes.Bool)]
        [DefaultValue(true)]
        public bool ShouldShowNames { get; set; }

        [ProtoMember(3, ValueTypes.Message)]
        [DefaultValue(null)]
        public ClubBuildingInfo ClubBuildingInfo { get; set; }

        /// <summary>
        /// The tag is 11 rather than 4 because field numbers are the wire identity and need not be
        /// contiguous. Renumbering this field would break compatibility with whatever reads the
        /// encoded message.
        /// </summary>
        [ProtoMember(11, ValueTypes.UInt32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public uint[] RelBitCollectionIds { get; set; }
    }
}
