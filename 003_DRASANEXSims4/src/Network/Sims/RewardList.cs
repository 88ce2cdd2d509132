namespace DRASANEX.Sims4.Network.Sims
{
    using pb = ProtoBuffer.Serialization;
    /// <summary>
    /// Three independent repeated lists; each is written one tag per element rather than packed.
    /// </summary>
    public class RewardList : pb::ProtoMessageBaseReduce<RewardList>
    {
        [pb::ProtoMember(1, pb::ValueTypes.TYPE_UINT64, Kind = pb::LabelKinds.Repeated, PackMode = pb::ProtoPackMode.NON_INLINE)]
        public ulong[] InstanceIds { get; set; }
        [pb::ProtoMember(2, pb::ValueTypes.TYPE_UINT64, Kind = pb::LabelKinds.Repeated, PackMode = pb::ProtoPackMode.NON_INLINE)]
        public ulong[] RewardIds { get; set; }
        /// <summary>
        /// Fixed64 costs eight bytes per id, unlike the varint fields above it.
        /// </summary>
        [pb::ProtoMember(3, pb::ValueTypes.TYPE_FIXED64, Kind = pb::LabelKinds.Repeated, PackMode = pb::ProtoPackMode.NON_INLINE)]
        public ulong[] SimIds { get; set; }
    }
}
