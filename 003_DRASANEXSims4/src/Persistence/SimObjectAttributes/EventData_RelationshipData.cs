/*
 * Pairs a 32-bit RelationshipId with its list of EventData_EnumToAmount values; EventDataObject
 * keeps these as a repeated list in field 6.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;
    using System.ComponentModel;

    public class EventData_RelationshipData : ProtoMessageBaseReduce<EventData_RelationshipData>
    {
        [ProtoMember(1, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint RelationshipId { get; set; }
        
        [ProtoMember(2, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public EventData_EnumToAmount[] Enums { get; set; }
    }
}
