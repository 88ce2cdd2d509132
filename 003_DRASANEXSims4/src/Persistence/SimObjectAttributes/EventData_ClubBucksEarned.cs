/*
 * Wraps a single unsigned 32-bit Amount as its own nested message, stored in field 12 of
 * EventDataObject.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;
    using System.ComponentModel;

    public class EventData_ClubBucksEarned : ProtoMessageBaseReduce<EventData_ClubBucksEarned>
    {
        [ProtoMember(1, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Amount { get; set; }
    }
}
