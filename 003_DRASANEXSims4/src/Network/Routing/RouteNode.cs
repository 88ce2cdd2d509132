/*
 * One step of a Route: a required Transform and time, with optional action and walkstyle codes, a
 * routing surface, a portal object id and extra RouteNodeData. The constructor only restates zero
 * for the three numeric optionals, and the two optional message fields stay null until set.
 */
namespace DRASANEX.Sims4.Network.Routing
{
    using System.ComponentModel;
    using pb = ProtoBuffer.Serialization;
    using Localization;
    using Math;
    public class RouteNode : pb::ProtoMessageBaseReduce<RouteNode>
    {
        public RouteNode()
        {
            this.Action = default(global::System.UInt32);
            this.Walkstyle = default(global::System.UInt32);
            this.PortalObjectId = default(global::System.UInt64);
        }
        [pb::ProtoMember(1, pb::ValueTypes.Message, Kind = pb::LabelKinds.Required)]
        public Transform Location { get; set; }
        [pb::ProtoMember(2, pb::ValueTypes.Float, Kind = pb::LabelKinds.Required)]
        public float Time { get; set; }
        [pb::ProtoMember(3, pb::ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Action { get; set; }
        [pb::ProtoMember(4, pb::ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Walkstyle { get; set; }
        [pb::ProtoMember(5, pb::ValueTypes.Message)]
        [DefaultValue(null)]
        public SurfaceId RoutingSurfaceId { get; set; }
        [pb::ProtoMember(6, pb::ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong PortalObjectId { get; set; }
        /// <summary>
        /// Stays null unless set; when present, its Type and byte payload describe extra data for
        /// this node.
        /// </summary>
        [pb::ProtoMember(7, pb::ValueTypes.Message)]
        [DefaultValue(null)]
        public RouteNodeData NodeData { get; set; }
    }
}
