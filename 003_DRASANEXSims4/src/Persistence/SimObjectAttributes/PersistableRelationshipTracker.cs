/*
 * Protobuf message that groups every PersistableRelationship record into one repeated field 1
 * container.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    public class PersistableRelationshipTracker : ProtoMessageBaseReduce<PersistableRelationshipTracker>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public PersistableRelationship[] Relationships { get; set; }
    }
}
