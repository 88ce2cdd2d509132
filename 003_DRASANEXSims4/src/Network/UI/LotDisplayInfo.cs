/*
 * Message with lot and household names and a repeated list of IconInfo messages.
 */
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;
#pragma warning disable 169
#pragma warning disable 1591

namespace DRASANEX.Sims4.Network.UI 
{
    public class LotDisplayInfo : ProtoMessageBaseReduce<LotDisplayInfo>
    {
        /// <summary>
        /// String fields default to null, so an unset name is null and not an empty string.
        /// </summary>
        [ProtoMember (1, ValueTypes.String)]
        [DefaultValue (null)]
        public string LotName { get; set; }
        [ProtoMember (2, ValueTypes.String)]
        [DefaultValue (null)]
        public string HouseholdName { get; set; }
        /// <summary>
        /// Each IconInfo is written as a separate field 3 entry; the array is null until assigned.
        /// </summary>
        [ProtoMember (3, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public DRASANEX.Sims4.Network.UI.IconInfo[] IconInfos { get; set; }
        public LotDisplayInfo() {}
    }
}
