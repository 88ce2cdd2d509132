/*
 * RoutePolygon is a list of RoutePoint vertices with an optional routing SurfaceId, and
 * RoutePolygons groups several polygons together. Route uses the flat form for its bounds and the
 * grouped form for its obstacles.
 */
namespace DRASANEX.Sims4.Network.Routing
{
    using System.ComponentModel;
    using pb = ProtoBuffer.Serialization;
    using Localization;
    using Math;
    public class RoutePolygon : pb::ProtoMessageBaseReduce<RoutePolygon>
    {
        [pb::ProtoMember(1, pb::ValueTypes.Message, Kind = pb::LabelKinds.Repeated)]
        public RoutePoint[] Points { get; set; }
        [pb::ProtoMember(2, pb::ValueTypes.Message)]
        [DefaultValue(null)]
        public SurfaceId RoutingSurfaceId { get; set; }
    }

    public class RoutePolygons : pb::ProtoMessageBaseReduce<RoutePolygons>
    {
        [pb::ProtoMember(1, pb::ValueTypes.Message, Kind = pb::LabelKinds.Repeated)]
        public RoutePolygon[] Polygons { get; set; }
    }
}
