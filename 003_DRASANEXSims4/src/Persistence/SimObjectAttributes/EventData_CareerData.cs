/*
 * One career entry for the event data: a Name string plus two unsigned 64-bit totals, Time and
 * Money, each defaulting to zero.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;
    using System.ComponentModel;

    public class EventData_CareerData : ProtoMessageBaseReduce<EventData_CareerData>
    {
        [ProtoMember(1, ValueTypes.String)]
        [DefaultValue(null)]
        public string Name { get; set; }
        
        [ProtoMember(2, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong Time { get; set; }
        
        [ProtoMember(3, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong Money { get; set; }
    }
}
