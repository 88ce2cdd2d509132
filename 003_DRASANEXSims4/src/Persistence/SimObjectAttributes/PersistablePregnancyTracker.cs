/*
 * Saves pregnancy state: parent ids as a packed list, a 64-bit LastModified value, a 32-bit Seed,
 * an Origin value, and a float field named DeprecatedSeed at field 1.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;
    using System.ComponentModel;

    public class PersistablePregnancyTracker : ProtoMessageBaseReduce<PersistablePregnancyTracker>
    {
        [ProtoMember(1, ValueTypes.Float)]
        [DefaultValue(0)]
        public float DeprecatedSeed { get; set; }
        
        /// <summary>
        /// Fixed64 stores each parent id in eight bytes regardless of its size.
        /// </summary>
        [ProtoMember(2, ValueTypes.Fixed64, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
        public ulong[] ParentIds { get; set; }
        
        [ProtoMember(3, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong LastModified { get; set; }
        
        [ProtoMember(4, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Seed { get; set; }
        
        [ProtoMember(5, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Origin { get; set; }
    }
}
