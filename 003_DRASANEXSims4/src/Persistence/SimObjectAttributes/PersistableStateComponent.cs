/*
 * Protobuf message with two repeated StateComponentState lists sharing one element type: the
 * current states in field 1 and the states before delinquency in field 2.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    public class PersistableStateComponent : ProtoMessageBaseReduce<PersistableStateComponent>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public StateComponentState[] States { get; set; }

        [ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public StateComponentState[] StatesBeforeDelinquency { get; set; }
    }
}
