/*
 * Route event messages: a RouteEvent pairs a required type and time with an optional byte payload,
 * and three small portal messages cover entering, leaving and changing opacity. The serializer
 * carries the Data bytes as-is and does not check them against Type.
 */
namespace DRASANEX.Sims4.Network.Routing
{
    using System.ComponentModel;
    using pb = ProtoBuffer.Serialization;
    using Localization;
    using Math;
    public class RouteEvent : pb::ProtoMessageBaseReduce<RouteEvent>
    {
        public enum RouteEventType
        {
            Enter = 0,
            Exit = 1,
            ChangeOpacity = 2,
        }

        /// <summary>
        /// Type and Time are both required, so every event on the wire names its kind and its
        /// moment.
        /// </summary>
        [pb::ProtoMember(1, pb::ValueTypes.Enum, Kind = pb::LabelKinds.Required)]
        public RouteEventType Type { get; set; }
        [pb::ProtoMember(2, pb::ValueTypes.Float, Kind = pb::LabelKinds.Required)]
        public float Time { get; set; }
        [pb::ProtoMember(3, pb::ValueTypes.Bytes)]
        [DefaultValue(null)]
        public byte[] Data { get; set; }
    }

    public class PortalEnterEvent : pb::ProtoMessageBaseReduce<PortalEnterEvent>
    {
        /// <summary>
        /// EnteringFront starts true, matching its DefaultValue, so an entry counts as through the
        /// front unless set otherwise.
        /// </summary>
        public PortalEnterEvent()
        {
            this.EnteringFront = true;
        }
        [pb::ProtoMember(1, pb::ValueTypes.UInt64, Kind = pb::LabelKinds.Required)]
        public ulong PortalObjectId { get; set; }
        [pb::ProtoMember(2, pb::ValueTypes.Bool)]
        [DefaultValue(true)]
        public bool EnteringFront { get; set; }
    }

    public class PortalExitEvent : pb::ProtoMessageBaseReduce<PortalExitEvent>
    {
        [pb::ProtoMember(1, pb::ValueTypes.UInt64, Kind = pb::LabelKinds.Required)]
        public ulong PortalObjectId { get; set; }
    }

    public class PortalChangeOpacityEvent : pb::ProtoMessageBaseReduce<PortalChangeOpacityEvent>
    {
        /// <summary>
        /// ObjectId uses Fixed64, a fixed eight-byte encoding, unlike the varint UInt64 portal ids
        /// above; switching the value type would make existing data decode wrongly.
        /// </summary>
        [pb::ProtoMember(1, pb::ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong ObjectId { get; set; }
        [pb::ProtoMember(2, pb::ValueTypes.Float)]
        [DefaultValue(0)]
        public float Opacity { get; set; }
        [pb::ProtoMember(3, pb::ValueTypes.Float)]
        [DefaultValue(0)]
        public float Duration { get; set; }
    }
}
