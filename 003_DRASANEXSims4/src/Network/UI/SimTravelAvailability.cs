/*
 * Per-sim entry for the AvailableSims list of AvailableSimsForTravel. It holds sim, household and
 * zone ids, an age, and flags for active household, at work and selected by default.
 */
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;
#pragma warning disable 169
#pragma warning disable 1591

namespace DRASANEX.Sims4.Network.UI 
{
    public class SimTravelAvailability : ProtoMessageBaseReduce<SimTravelAvailability>
    {
        [ProtoMember (1, ValueTypes.Fixed64)]
        [DefaultValue (0)]
        public ulong SimId { get; set; }
        [ProtoMember (2, ValueTypes.Bool)]
        [DefaultValue (false)]
        public bool IsActiveHousehold { get; set; }
        [ProtoMember (3, ValueTypes.Fixed64)]
        [DefaultValue (0)]
        public ulong HouseholdId { get; set; }
        /// <summary>
        /// All bool fields here default to false, so an unset flag cannot be told apart from one
        /// that was sent as false.
        /// </summary>
        [ProtoMember (4, ValueTypes.Bool)]
        [DefaultValue (false)]
        public bool IsAtWork { get; set; }
        [ProtoMember (5, ValueTypes.Fixed64)]
        [DefaultValue (0)]
        public ulong ZoneId { get; set; }
        [ProtoMember (6, ValueTypes.UInt32)]
        [DefaultValue (0)]
        public uint Age { get; set; }
        /// <summary>
        /// Defaults to false, so the entry is not selected unless the sender sets this flag.
        /// </summary>
        [ProtoMember (7, ValueTypes.Bool)]
        [DefaultValue (false)]
        public bool SelectedByDefault { get; set; }
        public SimTravelAvailability() {}
    }
}
