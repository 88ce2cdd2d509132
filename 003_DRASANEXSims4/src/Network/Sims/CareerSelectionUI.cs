/*
 * Career selection prompt for one Sim, with a required sim id and branch-select flag, a list of
 * CareerInfo choices, a separate list of active choices and a reason code.
 */
namespace DRASANEX.Sims4.Network.Sims
{
    using pb = ProtoBuffer.Serialization;
    using DRASANEX.Sims4.Network.Localization;
    using DRASANEX.Sims4.S4Common;
    using System.ComponentModel;
    public class CareerSelectionUI : pb::ProtoMessageBaseReduce<CareerSelectionUI>
    {
        [pb::ProtoMember(1, pb::ValueTypes.UInt64, Kind = pb::LabelKinds.Required)]
        public ulong SimId { get; set; }
        [pb::ProtoMember(2, pb::ValueTypes.Message, Kind = pb::LabelKinds.Repeated)]
        public CareerInfo[] CareerChoices { get; set; }
        [pb::ProtoMember(3, pb::ValueTypes.Bool, Kind = pb::LabelKinds.Required)]
        public bool IsBranchSelect { get; set; }
        /// <summary>
        /// Defaults to 0, which is JoinCareer in the nested enum, so an unset reason reads as
        /// joining a career.
        /// </summary>
        [pb::ProtoMember(4, pb::ValueTypes.Enum)]
        [DefaultValue(0)]
        public SelectionReason Reason { get; set; }
        [pb::ProtoMember(5, pb::ValueTypes.Message, Kind = pb::LabelKinds.Repeated)]
        public CareerInfo[] ActiveCareerChoices { get; set; }
        public enum SelectionReason
        {
            JoinCareer = 0,
            QuitCareer = 1,
            CalledInSick = 2
        }
    }
}
