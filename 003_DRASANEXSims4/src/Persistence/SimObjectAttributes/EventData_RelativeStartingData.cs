/*
 * Links a 64-bit ObjectiveGuid64 to a packed list of unsigned 64-bit StartingValues;
 * EventDataObject repeats these entries in field 11.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;
    using System.ComponentModel;

    public class EventData_RelativeStartingData : ProtoMessageBaseReduce<EventData_RelativeStartingData>
    {
        [ProtoMember(1, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong ObjectiveGuid64 { get; set; }
        
        [ProtoMember(2, ValueTypes.UInt64, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
        public ulong[] StartingValues { get; set; }
    }
}
