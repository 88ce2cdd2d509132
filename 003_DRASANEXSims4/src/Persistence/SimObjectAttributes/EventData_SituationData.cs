/*
 * Names a situation and holds its list of EventData_SituationEnums results, each carrying its own
 * EventData_EnumToAmount list, so this data nests three message levels deep.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;
    using System.ComponentModel;

    public class EventData_SituationData : ProtoMessageBaseReduce<EventData_SituationData>
    {
        [ProtoMember(1, ValueTypes.String)]
        [DefaultValue(null)]
        public string Name { get; set; }
        
        [ProtoMember(2, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public EventData_SituationEnums[] Results { get; set; }
    }
}
