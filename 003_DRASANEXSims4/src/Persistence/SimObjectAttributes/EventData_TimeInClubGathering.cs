/*
 * Wraps one unsigned 32-bit SimMinutes count as a nested message, stored in field 13 of
 * EventDataObject.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;
    using System.ComponentModel;

    public class EventData_TimeInClubGathering : ProtoMessageBaseReduce<EventData_TimeInClubGathering>
    {
        [ProtoMember(1, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint SimMinutes { get; set; }
    }
}
