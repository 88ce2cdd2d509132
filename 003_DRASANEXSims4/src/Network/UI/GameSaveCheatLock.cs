/*
 * Single-field message holding a save slot id as unsigned 32-bit field 1; its declared default of
 * 0 matches the value an unset property has.
 */
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;
#pragma warning disable 169
#pragma warning disable 1591

namespace DRASANEX.Sims4.Network.UI 
{
    public class GameSaveCheatLock : ProtoMessageBaseReduce<GameSaveCheatLock>
    {
        [ProtoMember (1, ValueTypes.UInt32)]
        [DefaultValue (0)]
        public uint SlotId { get; set; }
        public GameSaveCheatLock() {}
    }
}
