/*
 * Wrapper message holding a repeated list of HouseholdLocationStatus records as field 1; the array
 * is null until assigned.
 */
using System.Diagnostics.CodeAnalysis;
using ProtoBuffer;
using ProtoBuffer.Serialization;
#pragma warning disable 169
#pragma warning disable 1591

namespace DRASANEX.Sims4.Network.UI 
{
    public class TravelViewHouseholdsInfo : ProtoMessageBaseReduce<TravelViewHouseholdsInfo>
    {
        [ProtoMember (1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public DRASANEX.Sims4.Network.UI.HouseholdLocationStatus[] HouseholdLocations { get; set; }
        public TravelViewHouseholdsInfo() {}
    }
}
