/*
 * Result message for a save: a required status code, a float cooldown, an optional LocalizedString
 * failure reason and a slot id.
 */
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Localization;

#pragma warning disable 169
#pragma warning disable 1591

namespace DRASANEX.Sims4.Network.UI 
{
    public class GameSaveComplete : ProtoMessageBaseReduce<GameSaveComplete>
    {
        /// <summary>
        /// Marked Required and given no DefaultValue, so 0 is only the C# default of an unset
        /// property, not a declared protobuf default.
        /// </summary>
        [ProtoMember (1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint ReturnStatus { get; set; }
        [ProtoMember (2, ValueTypes.Float)]
        [DefaultValue (0)]
        public float SaveCooldown { get; set; }
        [ProtoMember (3, ValueTypes.Message)]
        [DefaultValue (null)]
        public LocalizedString FailureReason { get; set; }
        [ProtoMember (4, ValueTypes.UInt32)]
        [DefaultValue (0)]
        public uint SlotId { get; set; }
        public GameSaveComplete() {}
    }
}
