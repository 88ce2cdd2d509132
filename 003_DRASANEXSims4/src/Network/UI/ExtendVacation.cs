/*
 * Flat message of travel group, zone and household description ids, a packed sim id list, days
 * remaining as a float, and a lot name and daily cost, each mapped to a protobuf field number and
 * wire type.
 */
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;
#pragma warning disable 169
#pragma warning disable 1591

namespace DRASANEX.Sims4.Network.UI 
{
    public class ExtendVacation : ProtoMessageBaseReduce<ExtendVacation>
    {
        [ProtoMember (1, ValueTypes.Fixed64)]
        [DefaultValue (0)]
        public ulong TravelGroupId { get; set; }
        [ProtoMember (2, ValueTypes.Fixed64)]
        [DefaultValue (0)]
        public ulong ZoneId { get; set; }
        [ProtoMember (3, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] SimIds { get; set; }
        /// <summary>
        /// Float, so a fractional count such as 1.5 days can be sent; an unset value is 0.
        /// </summary>
        [ProtoMember (4, ValueTypes.Float)]
        [DefaultValue (0)]
        public float DaysRemaining { get; set; }
        [ProtoMember (5, ValueTypes.Fixed64)]
        [DefaultValue (0)]
        public ulong HouseholdDescriptionId { get; set; }
        [ProtoMember (6, ValueTypes.String)]
        [DefaultValue (null)]
        public string LotName { get; set; }
        /// <summary>
        /// A uint, so a negative cost cannot be expressed, and an unset cost reads as 0.
        /// </summary>
        [ProtoMember (7, ValueTypes.UInt32)]
        [DefaultValue (0)]
        public uint LotDailyCost { get; set; }
        public ExtendVacation() {}
    }
}
