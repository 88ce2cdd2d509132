/*
 * Message pairing a sim id with three separate flags. Each flag defaults to false, so an unset
 * flag reads the same as one that was sent as false.
 */
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;
#pragma warning disable 169
#pragma warning disable 1591

namespace DRASANEX.Sims4.Network.UI 
{
    /// <summary>
    /// Nothing in this class ties the three flags together, so any combination can be set.
    /// </summary>
    public class SimRelativeLotLocation : ProtoMessageBaseReduce<SimRelativeLotLocation>
    {
        [ProtoMember (1, ValueTypes.Fixed64)]
        [DefaultValue (0)]
        public ulong SimId { get; set; }
        [ProtoMember (2, ValueTypes.Bool)]
        [DefaultValue (false)]
        public bool OnActiveLot { get; set; }
        [ProtoMember (3, ValueTypes.Bool)]
        [DefaultValue (false)]
        public bool HomeZoneActive { get; set; }
        [ProtoMember (4, ValueTypes.Bool)]
        [DefaultValue (false)]
        public bool IsOnVacation { get; set; }
        public SimRelativeLotLocation() {}
    }
}
