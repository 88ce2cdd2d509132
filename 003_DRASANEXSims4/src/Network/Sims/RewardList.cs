/*
 * Holds three repeated 64-bit id lists, each with pack mode set to Normal; SimIds use Fixed64, so
 * every entry takes eight bytes, while the other two lists use varints.
 */
namespace DRASANEX.Sims4.Network.Sims
{
    using pb = ProtoBuffer.Serialization;
    public class RewardList : pb::ProtoMessageBaseReduce<RewardList>
    {
        [pb::ProtoMember(1, pb::ValueTypes.UInt64, Kind = pb::LabelKinds.Repeated, PackMode = pb::ProtoPackMode.Normal)]
        public ulong[] InstanceIds { get; set; }
        [pb::ProtoMember(2, pb::ValueTypes.UInt64, Kind = pb::LabelKinds.Repeated, PackMode = pb::ProtoPackMode.Normal)]
        public ulong[] RewardIds { get; set; }
        [pb::ProtoMember(3, pb::ValueTypes.Fixed64, Kind = pb::LabelKinds.Repeated, PackMode = pb::ProtoPackMode.Normal)]
        public ulong[] SimIds { get; set; }
    }
}
