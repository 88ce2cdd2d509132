/*
 * Records one state of an object as a pair of unsigned 64-bit hashes, one for the state name and
 * one for its value.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;
    using System.ComponentModel;

    public class StateComponentState : ProtoMessageBaseReduce<StateComponentState>
    {
        [ProtoMember(1, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong StateNameHash { get; set; }
        
        [ProtoMember(2, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong ValueNameHash { get; set; }
    }
}
