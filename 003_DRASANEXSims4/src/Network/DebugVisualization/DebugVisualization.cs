/*
 * Defines the protobuf messages for debug drawing: sets of coloured 3D line segments, named layers
 * that carry a zone id, raw line bytes and positioned texts, and a notice naming a layer that was
 * updated. Vector3 positions come from the Math namespace and are embedded as nested messages.
 * Layers and update notices are linked only through a layer name string and a zone id, both set by
 * the sender.
 */
using System;
using System.ComponentModel;
using DRASANEX.Sims4.Network;
using DRASANEX.Sims4.Network.DebugVisualization;
using DRASANEX.Sims4.Network.Math;
using ProtoBuffer.Serialization;

// ReSharper disable InconsistentNaming
namespace DRASANEX.Sims4.Network.DebugVisualization
{
    public class DebugViz_LineSet : ProtoMessageBaseReduce<DebugViz_LineSet>
    {
        /// <summary>
        /// A repeated Message field: each Line is written as its own length-delimited entry under
        /// field 1.
        /// </summary>
        [ProtoMemberAttribute(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public Line[] Lines { get; set; }

        /// <summary>
        /// Each line needs both endpoints and a colour, since all three fields are Required.
        /// </summary>
        public class Line : ProtoMessageBaseReduce<Line>
        {
            [ProtoMemberAttribute(1, ValueTypes.Message, Kind = LabelKinds.Required)]
            public Vector3 Begin { get; set; }

            [ProtoMemberAttribute(2, ValueTypes.Message, Kind = LabelKinds.Required)]
            public Vector3 End { get; set; }

            /// <summary>
            /// Color is a plain 32-bit varint; this class does not set how its bits are laid out.
            /// </summary>
            [ProtoMemberAttribute(3, ValueTypes.UInt32, Kind = LabelKinds.Required)]
            public uint Color { get; set; }
        }
    }

    public class DebugViz_Layer : ProtoMessageBaseReduce<DebugViz_Layer>
    {
        [ProtoMemberAttribute(1, ValueTypes.String, Kind = LabelKinds.Required)]
        public string Name { get; set; }

        /// <summary>
        /// LinesData is an opaque byte array defaulting to null; nothing in this class parses it.
        /// </summary>
        [ProtoMemberAttribute(2, ValueTypes.Bytes)]
        [DefaultValueAttribute(null)]
        public byte[] LinesData { get; set; }

        /// <summary>
        /// ZoneId defaults to 0 when the sender leaves it out.
        /// </summary>
        [ProtoMemberAttribute(3, ValueTypes.UInt64)]
        [DefaultValueAttribute(0)]
        public ulong ZoneId { get; set; }

        /// <summary>
        /// TextSet repeats DebugViz_Text entries, each carrying its own position and colours.
        /// </summary>
        [ProtoMemberAttribute(4, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public DebugViz_Text[] TextSet { get; set; }
    }

    /// <summary>
    /// A text drawn at a position, with its foreground and background colours.
    /// </summary>
    public class DebugViz_Text : ProtoMessageBaseReduce<DebugViz_Text>
    {
        [ProtoMemberAttribute(1, ValueTypes.Message, Kind = LabelKinds.Required)]
        public Vector3 Position { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.String, Kind = LabelKinds.Required)]
        public string Text { get; set; }

        [ProtoMemberAttribute(3, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint ColorForeground { get; set; }

        [ProtoMemberAttribute(4, ValueTypes.UInt32)]
        [DefaultValueAttribute(0)]
        public uint ColorBackground { get; set; }
    }

    /// <summary>
    /// Identifies the updated layer by LayerName, which must match a DebugViz_Layer's Name, plus an
    /// optional ZoneId that defaults to 0.
    /// </summary>
    public class DebugViz_LayerUpdateNotification : ProtoMessageBaseReduce<DebugViz_LayerUpdateNotification>
    {
        [ProtoMemberAttribute(1, ValueTypes.String, Kind = LabelKinds.Required)]
        public string LayerName { get; set; }

        [ProtoMemberAttribute(2, ValueTypes.UInt64)]
        [DefaultValueAttribute(0)]
        public ulong ZoneId { get; set; }
    }
}
