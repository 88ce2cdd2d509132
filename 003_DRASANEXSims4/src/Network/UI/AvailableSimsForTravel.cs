/*
 * Message holding an actor sim id, a list of sim ids and a list of SimTravelAvailability entries.
 * Each property is tagged with its protobuf field number and wire type for the ProtoBuffer
 * serializer.
 */
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;
#pragma warning disable 169
#pragma warning disable 1591

namespace DRASANEX.Sims4.Network.UI 
{
    public class AvailableSimsForTravel : ProtoMessageBaseReduce<AvailableSimsForTravel>
    {
        [ProtoMember (1, ValueTypes.Fixed64)]
        [DefaultValue (0)]
        public ulong ActorSimId { get; set; }
        /// <summary>
        /// Packed, so all ids go in one length-delimited block of 8-byte values. The array stays
        /// null until it is assigned.
        /// </summary>
        [ProtoMember (2, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] SimIdsForTravel { get; set; }
        [ProtoMember (3, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public DRASANEX.Sims4.Network.UI.SimTravelAvailability[] AvailableSims { get; set; }
        public AvailableSimsForTravel() {}
    }
}
