/*
 * A single required 2D position wrapped as its own message, used as a vertex in
 * RoutePolygon.Points.
 */
namespace DRASANEX.Sims4.Network.Routing
{
    using pb = ProtoBuffer.Serialization;
    using Localization;
    using Math;
    public class RoutePoint : pb::ProtoMessageBaseReduce<RoutePoint>
    {
        [pb::ProtoMember(1, pb::ValueTypes.Message, Kind = pb::LabelKinds.Required)]
        public Vector2 Pos { get; set; }
    }
}
