/*
 * Holds a custom Name and Description for an object as two optional strings, each with null as the
 * declared default.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;
    using System.ComponentModel;

    public class PersistableNameComponent : ProtoMessageBaseReduce<PersistableNameComponent>
    {
        [ProtoMember(1, ValueTypes.String)]
        [DefaultValue(null)]
        public string Name { get; set; }
        
        [ProtoMember(2, ValueTypes.String)]
        [DefaultValue(null)]
        public string Description { get; set; }
    }
}
