/*
 * Declares the protobuf contract for one entry in a Sim picker: a required fixed-width Sim id, and
 * an enabled flag that a new instance starts as true.
 */
using ProtoBuffer;
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
    public class SimPickerItem : ProtoMessageBaseReduce<SimPickerItem>
    {
        /// <summary>
        /// Setting Enabled here makes a freshly constructed item match its declared
        /// DefaultValue(true), not the bool default of false.
        /// </summary>
        public SimPickerItem()
        {
            Enabled = true;
        }

        /// <summary>
        /// Fixed64 writes all eight bytes whatever the value, and Required marks tag 1 as a field
        /// the item must carry.
        /// </summary>
        [ProtoMember(1, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
        public UInt64 SimId { get; set; }

        [DefaultValue(true), ProtoMember(2, ValueTypes.Bool)]
        public Boolean Enabled { get; set; }
    }
}
