/*
 * Per-household record with an id, a name, a home zone, a played flag and a repeated list of
 * SimInfoLocationStatus messages. TravelViewHouseholdsInfo holds these records in its repeated
 * field 1.
 */
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;
#pragma warning disable 169
#pragma warning disable 1591

namespace DRASANEX.Sims4.Network.UI 
{
    public class HouseholdLocationStatus : ProtoMessageBaseReduce<HouseholdLocationStatus>
    {
        [ProtoMember (1, ValueTypes.Fixed64)]
        [DefaultValue (0)]
        public ulong HouseholdId { get; set; }
        [ProtoMember (2, ValueTypes.String)]
        [DefaultValue (null)]
        public string HouseholdName { get; set; }
        [ProtoMember (3, ValueTypes.Fixed64)]
        [DefaultValue (0)]
        public ulong HomeZoneId { get; set; }
        /// <summary>
        /// A repeated message field cannot be packed, so each SimInfoLocationStatus is written as
        /// its own field 4 entry; the array is null until assigned.
        /// </summary>
        [ProtoMember (4, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public DRASANEX.Sims4.Network.UI.SimInfoLocationStatus[] SimInfoStatus { get; set; }
        [ProtoMember (5, ValueTypes.Bool)]
        [DefaultValue (false)]
        public bool IsPlayed { get; set; }
        public HouseholdLocationStatus() {}
    }
}
