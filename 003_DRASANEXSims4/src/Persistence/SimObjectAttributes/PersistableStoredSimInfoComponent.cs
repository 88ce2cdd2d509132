/*
 * Stores a SimId in fixed eight-byte form together with a nested SimInfoNameData holding first and
 * last names, gender and a name key.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;
    using System.ComponentModel;

    public class PersistableStoredSimInfoComponent : ProtoMessageBaseReduce<PersistableStoredSimInfoComponent>
    {
        [ProtoMember(1, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong SimId { get; set; }
        
        [ProtoMember(2, ValueTypes.Message)]
        [DefaultValue(null)]
        public SimInfoNameData SimInfoNameData { get; set; }
    }
}
