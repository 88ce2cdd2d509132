/*
 * Pairs a 32-bit Tag with a 64-bit ObjectId; PersistableObjectOwnership and
 * PersistableObjectPreferences both store repeated lists of this type.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;
    using System.ComponentModel;

    public class ObjectPreference : ProtoMessageBaseReduce<ObjectPreference>
    {
        [ProtoMember(1, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Tag { get; set; }
        
        [ProtoMember(2, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong ObjectId { get; set; }
    }
}
