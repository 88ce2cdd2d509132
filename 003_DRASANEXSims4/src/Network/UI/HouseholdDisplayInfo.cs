/*
 * Message pairing a required household id with an optional lot id and a packed list of sim ids,
 * all sent as 8-byte fixed64 values.
 */
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;
#pragma warning disable 169
#pragma warning disable 1591

namespace DRASANEX.Sims4.Network.UI 
{
    public class HouseholdDisplayInfo : ProtoMessageBaseReduce<HouseholdDisplayInfo>
    {
        [ProtoMember (1, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
        public ulong HouseholdId { get; set; }
        [ProtoMember (2, ValueTypes.Fixed64)]
        [DefaultValue (0)]
        public ulong LotId { get; set; }
        /// <summary>
        /// Null until assigned; packed encoding puts all ids in one length-delimited block.
        /// </summary>
        [ProtoMember (3, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] AtHomeSimIds { get; set; }
        public HouseholdDisplayInfo() {}
    }
}
