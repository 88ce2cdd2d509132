/*
 * Message with the same first four fields as ShowMapView, using the same numbers and wire types:
 * actor sim id, packed lot ids, dialog id and packed traveling sim ids.
 */
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;
#pragma warning disable 169
#pragma warning disable 1591

namespace DRASANEX.Sims4.Network.UI 
{
    public class ShowPlexView : ProtoMessageBaseReduce<ShowPlexView>
    {
        [ProtoMember (1, ValueTypes.Fixed64)]
        [DefaultValue (0)]
        public ulong ActorSimId { get; set; }
        /// <summary>
        /// Both arrays in this class are null until assigned; packing writes all ids in one
        /// length-delimited block.
        /// </summary>
        [ProtoMember (2, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] LotIdsForTravel { get; set; }
        [ProtoMember (3, ValueTypes.UInt32)]
        [DefaultValue (0)]
        public uint DialogId { get; set; }
        [ProtoMember (4, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] TravelingSimIds { get; set; }
        public ShowPlexView() {}
    }
}
