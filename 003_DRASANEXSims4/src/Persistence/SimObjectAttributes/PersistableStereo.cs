/*
 * Saves a stereo's selected Channel as one unsigned 64-bit value, zero by default.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;
    using System.ComponentModel;

    public class PersistableStereo : ProtoMessageBaseReduce<PersistableStereo>
    {
        [ProtoMember(1, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong Channel { get; set; }
        
    }
}
