/*
 * Wraps a single required unsigned count so it can be sent as its own message.
 */
namespace DRASANEX.Sims4.Network.Sims
{
    using pb = ProtoBuffer.Serialization;
    public class RewardCount : pb::ProtoMessageBaseReduce<RewardCount>
    {
        [pb::ProtoMember(1, pb::ValueTypes.UInt32, Kind = pb::LabelKinds.Required)]
        public uint Count { get; set; }
    }
}
