/*
 * Describes what one reward, named by its required RewardId, pays out: repeated money amounts, CAS
 * part keys, trait ids and localized object names. The scalar lists set pack mode Normal, and
 * CasPartKeys uses Fixed64, so each key takes eight bytes rather than a varint.
 */
namespace DRASANEX.Sims4.Network.Sims
{
    using pb = ProtoBuffer.Serialization;
    using DRASANEX.Sims4.Network.Localization;
    public class RewardPayout : pb::ProtoMessageBaseReduce<RewardPayout>
    {
        [pb::ProtoMember(1, pb::ValueTypes.UInt64, Kind = pb::LabelKinds.Required)]
        public ulong RewardId { get; set; }
        [pb::ProtoMember(2, pb::ValueTypes.UInt32, Kind = pb::LabelKinds.Repeated, PackMode = pb::ProtoPackMode.Normal)]
        public uint[] Money { get; set; }
        [pb::ProtoMember(3, pb::ValueTypes.Fixed64, Kind = pb::LabelKinds.Repeated, PackMode = pb::ProtoPackMode.Normal)]
        public ulong[] CasPartKeys { get; set; }
        [pb::ProtoMember(4, pb::ValueTypes.UInt64, Kind = pb::LabelKinds.Repeated, PackMode = pb::ProtoPackMode.Normal)]
        public ulong[] TraitIds { get; set; }
        [pb::ProtoMember(5, pb::ValueTypes.Message, Kind = pb::LabelKinds.Repeated)]
        public LocalizedString[] ObjectNames { get; set; }
    }
}
