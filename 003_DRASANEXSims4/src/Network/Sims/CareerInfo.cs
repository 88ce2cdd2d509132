/*
 * Career description message: three required fields give a uid, a career track id and a level, and
 * optional fields add a localized company name, a schedule-conflict flag and a work Schedule.
 * There is no constructor, so the flag starts false and both message fields start null, which
 * matches their DefaultValue attributes.
 */
namespace DRASANEX.Sims4.Network.Sims
{
    using pb = ProtoBuffer.Serialization;
    using DRASANEX.Sims4.Network.Localization;
    using DRASANEX.Sims4.S4Common;
    using System.ComponentModel;
    public class CareerInfo : pb::ProtoMessageBaseReduce<CareerInfo>
    {
        [pb::ProtoMember(1, pb::ValueTypes.UInt64, Kind = pb::LabelKinds.Required)]
        public ulong Uid { get; set; }
        [pb::ProtoMember(2, pb::ValueTypes.UInt64, Kind = pb::LabelKinds.Required)]
        public ulong CareerTrack { get; set; }
        [pb::ProtoMember(3, pb::ValueTypes.UInt32, Kind = pb::LabelKinds.Required)]
        public uint CareerLevel { get; set; }
        [pb::ProtoMember(4, pb::ValueTypes.Message)]
        [DefaultValue(null)]
        public LocalizedString Company { get; set; }
        [pb::ProtoMember(5, pb::ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool ConflictedSchedule { get; set; }
        [pb::ProtoMember(6, pb::ValueTypes.Message)]
        [DefaultValue(null)]
        public Schedule WorkSchedule { get; set; }
    }
}
