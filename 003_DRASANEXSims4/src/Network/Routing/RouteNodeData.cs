/*
 * Per-node extra data for routes: RouteNodeData tags a byte payload with a Stairs or Animate type,
 * and two further messages carry stairs details and animation bytes. RouteStairsData needs a
 * direction and a stair count, plus an optional walkstyle and a stairs-per-cycle count that the
 * constructor starts at 1.
 */
namespace DRASANEX.Sims4.Network.Routing
{
    using System.ComponentModel;
    using pb = ProtoBuffer.Serialization;
    using Localization;
    using Math;
    public class RouteNodeData : pb::ProtoMessageBaseReduce<RouteNodeData>
    {
        /// <summary>
        /// No member has value 0, and no constructor sets Type, so a new RouteNodeData holds 0,
        /// which is neither Stairs nor Animate.
        /// </summary>
        public enum DataType
        {
            Stairs = 1,
            Animate = 2
        }

        [pb::ProtoMember(1, pb::ValueTypes.Enum, Kind = pb::LabelKinds.Required)]
        public DataType Type { get; set; }
        [pb::ProtoMember(2, pb::ValueTypes.Bytes)]
        [DefaultValue(null)]
        public byte[] Data { get; set; }
    }

    public class RouteStairsData : pb::ProtoMessageBaseReduce<RouteStairsData>
    {
        public RouteStairsData()
        {
            this.Walkstyle = default(global::System.UInt32);
            this.StairsPerCycle = 1;
        }
        [pb::ProtoMember(1, pb::ValueTypes.Bool, Kind = pb::LabelKinds.Required)]
        public bool TraversingUp { get; set; }
        [pb::ProtoMember(2, pb::ValueTypes.UInt32, Kind = pb::LabelKinds.Required)]
        public uint StairCount { get; set; }
        [pb::ProtoMember(3, pb::ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Walkstyle { get; set; }
        [pb::ProtoMember(4, pb::ValueTypes.UInt32)]
        [DefaultValue(1)]
        public uint StairsPerCycle { get; set; }
    }

    public class RouteAnimateData : pb::ProtoMessageBaseReduce<RouteAnimateData>
    {
        [pb::ProtoMember(1, pb::ValueTypes.Bytes, Kind = pb::LabelKinds.Required)]
        public byte[] ArbData { get; set; }
    }
}
