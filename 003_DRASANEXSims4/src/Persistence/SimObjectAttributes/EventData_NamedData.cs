/*
 * Groups a list of EventData_EnumToAmount pairs under a Name string; EventDataObject keeps its
 * interaction data as a repeated list of these.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;
    using System.ComponentModel;

    public class EventData_NamedData : ProtoMessageBaseReduce<EventData_NamedData>
    {
        [ProtoMember(1, ValueTypes.String)]
        [DefaultValue(null)]
        public string Name { get; set; }
        
        [ProtoMember(2, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public EventData_EnumToAmount[] Enums { get; set; }
    }
}
