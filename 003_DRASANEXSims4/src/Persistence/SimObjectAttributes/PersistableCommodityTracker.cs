/*
 * Protobuf message whose only content is a repeated list of Commodity messages in field 1.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    public class PersistableCommodityTracker : ProtoMessageBaseReduce<PersistableCommodityTracker>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public Commodity[] Commodities { get; set; }
    }
}
