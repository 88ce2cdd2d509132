/*
 * Stores skills as a repeated list of Skill messages, each holding a hash key, a float value and a
 * flag.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;

    public class PersistableSkillTracker : ProtoMessageBaseReduce<PersistableSkillTracker>
    {
        [ProtoMember(1, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public Skill[] Skills { get; set; }
        
    }
}
