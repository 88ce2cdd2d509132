/*
 * A key-amount pair reused by several event-data lists: an unsigned 32-bit Enum key with a signed
 * 64-bit Amount, so amounts may be negative.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;
    using System.ComponentModel;

    public class EventData_EnumToAmount : ProtoMessageBaseReduce<EventData_EnumToAmount>
    {
        [ProtoMember(1, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Enum { get; set; }
        
        [ProtoMember(2, ValueTypes.Int64)]
        [DefaultValue(0)]
        public long Amount { get; set; }
    }
}
