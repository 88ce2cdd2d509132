/*
 * One skill entry: the same NameHash and float Value pair as Statistic, plus a Level0BufferFull
 * flag at field 3 that defaults to false.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;
    using System.ComponentModel;

    public class Skill : ProtoMessageBaseReduce<Skill>
    {
        [ProtoMember(1, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong NameHash { get; set; }
        
        [ProtoMember(2, ValueTypes.Float)]
        [DefaultValue(0)]
        public float Value { get; set; }
        
        [ProtoMember(3, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool Level0BufferFull { get; set; }
    }
}
