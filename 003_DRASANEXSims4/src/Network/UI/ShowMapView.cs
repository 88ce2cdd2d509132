/*
 * Map view request with actor and target sim ids, a dialog id, a vacation flag, a purchase venue
 * type and a MapViewMode. It also carries packed fixed64 lists of lot ids, traveling sim ids and
 * allowed venue types.
 */
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;
#pragma warning disable 169
#pragma warning disable 1591

namespace DRASANEX.Sims4.Network.UI 
{
    public class ShowMapView : ProtoMessageBaseReduce<ShowMapView>
    {
        /// <summary>
        /// Mode is set to Travel to match its DefaultValue. Travel is 0, so this equals the value
        /// the property would have anyway and only makes the default explicit.
        /// </summary>
        public ShowMapView()
        {
            Mode = MapViewMode.Travel;
        }
        [ProtoMember (1, ValueTypes.Fixed64)]
        [DefaultValue (0)]
        public ulong ActorSimId { get; set; }
        [ProtoMember (2, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] LotIdsForTravel { get; set; }
        [ProtoMember (3, ValueTypes.UInt32)]
        [DefaultValue (0)]
        public uint DialogId { get; set; }
        [ProtoMember (4, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] TravelingSimIds { get; set; }
        /// <summary>
        /// IsVacation is a field separate from Mode, and nothing here keeps it in step with
        /// MapViewMode.Vacation; a sender may set one without the other.
        /// </summary>
        [ProtoMember (5, ValueTypes.Bool)]
        [DefaultValue (false)]
        public bool IsVacation { get; set; }
        [ProtoMember (6, ValueTypes.Enum)]
        [DefaultValue (MapViewMode.Travel)]
        public MapViewMode Mode { get; set; }
        [ProtoMember (7, ValueTypes.Fixed64)]
        [DefaultValue (0)]
        public ulong PurchaseVenueType { get; set; }
        /// <summary>
        /// Packed fixed64 list that, like the other arrays here, stays null until assigned.
        /// </summary>
        [ProtoMember (8, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] VenueTypesAllowed { get; set; }
        [ProtoMember (9, ValueTypes.Fixed64)]
        [DefaultValue (0)]
        public ulong TargetSimId { get; set; }
    
        /// <summary>
        /// The enum field sends these numbers, so Purchase goes out as 2; renumbering the members
        /// changes what is sent.
        /// </summary>
        public enum MapViewMode
        {
            Travel = 0,
            Vacation = 1,
            Purchase = 2,
        }
    }
}

#pragma warning restore 1591
