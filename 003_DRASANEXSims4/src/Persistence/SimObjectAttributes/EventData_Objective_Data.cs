/*
 * One objective entry: a 32-bit Enum key, an unsigned 32-bit Amount (narrower than the signed
 * 64-bit Amount in EventData_EnumToAmount) and a packed list of Ids written in fixed eight-byte
 * form.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;
    using System.ComponentModel;

    public class EventData_Objective_Data : ProtoMessageBaseReduce<EventData_Objective_Data>
    {
        [ProtoMember(1, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Enum { get; set; }
        
        [ProtoMember(2, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Amount { get; set; }
        
        [ProtoMember(3, ValueTypes.Fixed64, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
        public ulong[] Ids { get; set; }
    }
}
