/*
 * Groups EventData_EnumToAmount pairs under a 32-bit TagEnum value; EventDataObject repeats these
 * entries in field 9.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;
    using System.ComponentModel;

    public class EventData_TagData : ProtoMessageBaseReduce<EventData_TagData>
    {
        [ProtoMember(1, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint TagEnum { get; set; }
        
        [ProtoMember(2, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public EventData_EnumToAmount[] Enums { get; set; }
    }
}
