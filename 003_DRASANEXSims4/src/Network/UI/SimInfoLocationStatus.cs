/*
 * Per-sim location record with an id, an age as an unsigned number, an at-home flag and a zone id.
 * HouseholdLocationStatus lists these records in its field 4.
 */
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;
#pragma warning disable 169
#pragma warning disable 1591

namespace DRASANEX.Sims4.Network.UI 
{
    public class SimInfoLocationStatus : ProtoMessageBaseReduce<SimInfoLocationStatus>
    {
        [ProtoMember (1, ValueTypes.Fixed64)]
        [DefaultValue (0)]
        public ulong SimId { get; set; }
        /// <summary>
        /// Age is a raw uint with no enum in this class to name its values; an unset age reads 0.
        /// </summary>
        [ProtoMember (2, ValueTypes.UInt32)]
        [DefaultValue (0)]
        public uint Age { get; set; }
        [ProtoMember (3, ValueTypes.Bool)]
        [DefaultValue (false)]
        public bool IsAtHome { get; set; }
        [ProtoMember (4, ValueTypes.Fixed64)]
        [DefaultValue (0)]
        public ulong ZoneId { get; set; }
        public SimInfoLocationStatus() {}
    }
}
