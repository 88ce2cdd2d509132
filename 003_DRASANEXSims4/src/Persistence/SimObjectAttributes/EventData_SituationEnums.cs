/*
 * One result within a situation: a 32-bit ResultEnum key with a list of EventData_EnumToAmount
 * pairs stored as EnumQuality.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;
    using System.ComponentModel;

    public class EventData_SituationEnums : ProtoMessageBaseReduce<EventData_SituationEnums>
    {
        [ProtoMember(1, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint ResultEnum { get; set; }
        
        [ProtoMember(2, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public EventData_EnumToAmount[] EnumQuality { get; set; }
    }
}
