/*
 * Holds name data: FirstName and LastName strings, a 32-bit Gender value and a 32-bit FullNameKey.
 * CraftingProcess and PersistableStoredSimInfoComponent both nest it to record whose name applies.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;
    using System.ComponentModel;

    public class SimInfoNameData : ProtoMessageBaseReduce<SimInfoNameData>
    {
        [ProtoMember(1, ValueTypes.String)]
        [DefaultValue(null)]
        public string FirstName { get; set; }
        
        [ProtoMember(2, ValueTypes.String)]
        [DefaultValue(null)]
        public string LastName { get; set; }
        
        [ProtoMember(3, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Gender { get; set; }
        
        [ProtoMember(4, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint FullNameKey { get; set; }
    }
}
