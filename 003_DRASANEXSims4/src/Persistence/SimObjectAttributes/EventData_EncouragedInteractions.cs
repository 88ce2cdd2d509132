/*
 * Wraps one unsigned 32-bit InteractionsStarted counter as a nested message, stored in field 14 of
 * EventDataObject.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;
    using System.ComponentModel;

    public class EventData_EncouragedInteractions : ProtoMessageBaseReduce<EventData_EncouragedInteractions>
    {
        [ProtoMember(1, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint InteractionsStarted { get; set; }
    }
}
