/*
 * Message with a required lock flag and an optional LocalizedString reason.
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
    public class GameSaveLockUnlock : ProtoMessageBaseReduce<GameSaveLockUnlock>
    {
        [ProtoMember (1, ValueTypes.Bool, Kind = LabelKinds.Required)]
        public bool IsLocked { get; set; }
        /// <summary>
        /// Field number 2 is not mapped in this class, so LockReason travels as field 3;
        /// renumbering it would change what is sent.
        /// </summary>
        [ProtoMember (3, ValueTypes.Message)]
        [DefaultValue (null)]
        public LocalizedString LockReason { get; set; }
        public GameSaveLockUnlock() {}
    }
}
