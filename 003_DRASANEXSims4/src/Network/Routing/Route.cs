/*
 * Route message family: a Route carries an id, timed RouteNode steps, goals, events, bounds and
 * obstacle polygons, and a list of SlaveData followers. Each SlaveData can hold AttachmentInfo
 * offsets, WalkstyleOverride pairs and its own nested SlaveData, so followers form a tree of any
 * depth under the route. Constructors assign the same values the DefaultValue attributes declare,
 * so an instance that was never deserialized already holds them.
 */
namespace DRASANEX.Sims4.Network.Routing
{
    using System.ComponentModel;
    using pb = ProtoBuffer.Serialization;
    using Localization;
    using Math;
    public class AttachmentInfo : pb::ProtoMessageBaseReduce<AttachmentInfo>
    {
        /// <summary>
        /// Starts AngleConstraint and Radius at their attribute defaults; Flags and Type are set to
        /// zero, the value they would hold anyway.
        /// </summary>
        public AttachmentInfo()
        {
            this.AngleConstraint = 3.1415f;
            this.Radius = 0.25f;
            this.Flags = default(global::System.UInt32);
            this.Type = default(global::System.UInt32);
        }
        /// <summary>
        /// Both offsets are optional 2D vectors that stay null when absent, so a reader has to
        /// check them before use.
        /// </summary>
        [pb::ProtoMember(1, pb::ValueTypes.Message)]
        [DefaultValue(null)]
        public Vector2 ParentOffset { get; set; }
        [pb::ProtoMember(2, pb::ValueTypes.Message)]
        [DefaultValue(null)]
        public Vector2 Offset { get; set; }
        [pb::ProtoMember(3, pb::ValueTypes.Float)]
        [DefaultValue(3.1415)]
        public float AngleConstraint { get; set; }
        [pb::ProtoMember(4, pb::ValueTypes.Float)]
        [DefaultValue(0.25)]
        public float Radius { get; set; }
        [pb::ProtoMember(5, pb::ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Flags { get; set; }
        [pb::ProtoMember(6, pb::ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Type { get; set; }
    }

    public class WalkstyleOverride : pb::ProtoMessageBaseReduce<WalkstyleOverride>
    {
        public WalkstyleOverride()
        {
            this.FromWalkstyle = default(global::System.UInt32);
            this.ToWalkstyle = default(global::System.UInt32);
        }
        [pb::ProtoMember(1, pb::ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint FromWalkstyle { get; set; }
        [pb::ProtoMember(2, pb::ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint ToWalkstyle { get; set; }
    }

    public class SlaveData : pb::ProtoMessageBaseReduce<SlaveData>
    {
        public SlaveData()
        {
            this.Type = SlaveDataType.None;
        }
        /// <summary>
        /// None is zero, so it is both the constructor value and the declared default; the other
        /// members are sent by their numbers, and renumbering them changes the meaning of stored
        /// data.
        /// </summary>
        public enum SlaveDataType
        {
            None = 0,
            FollowAttachment = 1,
            PairedChild = 2,
        }


        [pb::ProtoMember(1, pb::ValueTypes.UInt64, Kind = pb::LabelKinds.Required)]
        public ulong Id { get; set; }
        [pb::ProtoMember(2, pb::ValueTypes.Enum)]
        [DefaultValue(SlaveDataType.None)]
        public SlaveDataType Type { get; set; }
        /// <summary>
        /// Repeated message field: each AttachmentInfo in the array is written as its own field 3
        /// entry.
        /// </summary>
        [pb::ProtoMember(3, pb::ValueTypes.Message, Kind = pb::LabelKinds.Repeated)]
        public AttachmentInfo[] Offset { get; set; }
        [pb::ProtoMember(4, pb::ValueTypes.Message, Kind = pb::LabelKinds.Repeated)]
        public WalkstyleOverride[] WalkstyleOverrides { get; set; }
        /// <summary>
        /// Field 10 refers back to SlaveData itself, which is what lets followers nest; field
        /// numbers jump from 4 to 10 here, the same number Route uses for its own Slaves list.
        /// </summary>
        [pb::ProtoMember(10, pb::ValueTypes.Message, Kind = pb::LabelKinds.Repeated)]
        public SlaveData[] Slaves { get; set; }
    }

    public class Route : pb::ProtoMessageBaseReduce<Route>
    {
        /// <summary>
        /// Track starts at 10000 to match its DefaultValue attribute; every other field keeps the
        /// language default.
        /// </summary>
        public Route()
        {
            this.Track = 10000;
        }
        [pb::ProtoMember(1, pb::ValueTypes.UInt64, Kind = pb::LabelKinds.Required)]
        public ulong Id { get; set; }
        /// <summary>
        /// The timed steps of the path, each RouteNode with its own Transform and time.
        /// </summary>
        [pb::ProtoMember(2, pb::ValueTypes.Message, Kind = pb::LabelKinds.Repeated)]
        public RouteNode[] Nodes { get; set; }
        [pb::ProtoMember(3, pb::ValueTypes.Float)]
        [DefaultValue(0)]
        public float Time { get; set; }
        [pb::ProtoMember(4, pb::ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong AbsoluteTimeMs { get; set; }
        [pb::ProtoMember(5, pb::ValueTypes.Message, Kind = pb::LabelKinds.Repeated)]
        public GoalPoint[] Goals { get; set; }
        [pb::ProtoMember(6, pb::ValueTypes.Message, Kind = pb::LabelKinds.Repeated)]
        public RouteEvent[] Events { get; set; }
        /// <summary>
        /// Bounds are a flat list of RoutePolygon, while ObstaclePolygons below is a list of
        /// RoutePolygons groups, one nesting level deeper.
        /// </summary>
        [pb::ProtoMember(7, pb::ValueTypes.Message, Kind = pb::LabelKinds.Repeated)]
        public RoutePolygon[] BoundsPolygons { get; set; }
        [pb::ProtoMember(8, pb::ValueTypes.UInt32)]
        [DefaultValue(10000)]
        public uint Track { get; set; }
        [pb::ProtoMember(9, pb::ValueTypes.Message, Kind = pb::LabelKinds.Repeated)]
        public RoutePolygons[] ObstaclePolygons { get; set; }
        [pb::ProtoMember(10, pb::ValueTypes.Message, Kind = pb::LabelKinds.Repeated)]
        public SlaveData[] Slaves { get; set; }
    }

}
