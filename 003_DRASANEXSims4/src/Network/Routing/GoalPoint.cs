/*
 * Routing goal message: a required Transform location together with a weight and a radius.
 */
namespace DRASANEX.Sims4.Network.Routing
{
    using System.ComponentModel;
    using pb = ProtoBuffer.Serialization;
    using Localization;
    using Math;
    public class GoalPoint : pb::ProtoMessageBaseReduce<GoalPoint>
    {
        /// <summary>
        /// Sets Weight and Radius to mirror the DefaultValue attributes below, so a newly built
        /// goal starts with those values instead of zero.
        /// </summary>
        public GoalPoint()
        {
            this.Weight = 1;
            this.Radius = 0.123f;
        }
        [pb::ProtoMember(1, pb::ValueTypes.Message, Kind = pb::LabelKinds.Required)]
        public Transform Location { get; set; }
        [pb::ProtoMember(2, pb::ValueTypes.Float)]
        [DefaultValue(1)]
        public float Weight { get; set; }
        [pb::ProtoMember(3, pb::ValueTypes.Float)]
        [DefaultValue(0.123)]
        public float Radius { get; set; }
    }
}
