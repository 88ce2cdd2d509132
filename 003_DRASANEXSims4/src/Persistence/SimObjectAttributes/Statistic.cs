/*
 * One statistic entry: an unsigned 64-bit NameHash key with a float Value;
 * PersistableStatisticsTracker holds these as a repeated list.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;
    using System.ComponentModel;

    public class Statistic : ProtoMessageBaseReduce<Statistic>
    {
        [ProtoMember(1, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong NameHash { get; set; }
        
        [ProtoMember(2, ValueTypes.Float)]
        [DefaultValue(0)]
        public float Value { get; set; }
        
    }
}
