/*
 * Message with a required sim id and an optional career situation id, enable flag and career uid;
 * each optional field starts at zero or false, the same as its DefaultValue.
 */
namespace DRASANEX.Sims4.Network.Sims
{
    using pb = ProtoBuffer.Serialization;
    using System.ComponentModel;
    public class CareerSituationEnable : pb::ProtoMessageBaseReduce<CareerSituationEnable>
    {
        [pb::ProtoMember(1, pb::ValueTypes.UInt64, Kind = pb::LabelKinds.Required)]
        public ulong SimId { get; set; }
        [pb::ProtoMember(2, pb::ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong CareerSituationId { get; set; }
        [pb::ProtoMember(3, pb::ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool Enable { get; set; }
        [pb::ProtoMember(4, pb::ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong CareerUid { get; set; }
    }
}
