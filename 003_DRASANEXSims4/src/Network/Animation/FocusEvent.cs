/*
 * Protobuf message describing one focus event. A required EventType selects the operation, and ten
 * optional fields carry ids, layer, flags, score, joint hash, target and source ids, an offset
 * vector and two curves made of CurveData pairs. Scalar fields declare 0 as their default and the
 * offset declares null, so unset fields read as these values.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Animation
{
    public class FocusEvent : ProtoMessageBaseReduce<FocusEvent>
    {
        /// <summary>
        /// Type is the only required field. Its enum is nested below and is sent as its int value.
        /// </summary>
        [ProtoMember(1, ValueTypes.Enum, Kind = LabelKinds.Required)]
        public EventType Type
        {
            get;
            set;
        }

        [ProtoMember(2, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Id
        {
            get;
            set;
        }

        [ProtoMember(3, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Layer
        {
            get;
            set;
        }

        [ProtoMember(4, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Flags
        {
            get;
            set;
        }

        [ProtoMember(5, ValueTypes.Float)]
        [DefaultValue(0)]
        public float Score
        {
            get;
            set;
        }

        [ProtoMember(6, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint JointNameHash
        {
            get;
            set;
        }

        [ProtoMember(7, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong TargetId
        {
            get;
            set;
        }

        [ProtoMember(8, ValueTypes.Message)]
        [DefaultValue(null)]
        public Math.Vector3 Offset
        {
            get;
            set;
        }

        /// <summary>
        /// Both curves are repeated fields of input/output pairs, and protobuf keeps their array
        /// order when writing them to the wire.
        /// </summary>
        [ProtoMember(9, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public CurveData[] DistanceCurve
        {
            get;
            set;
        }

        [ProtoMember(10, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public CurveData[] FacingCurve
        {
            get;
            set;
        }

        [ProtoMember(11, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong SourceId
        {
            get;
            set;
        }

        /// <summary>
        /// Add is 0, which is also default(EventType) in C#, so a freshly constructed FocusEvent
        /// has Type set to Add.
        /// </summary>
        public enum EventType : int
        {
            Add = 0,
            Delete = 1,
            Clear = 2,
            ModifyScore = 3,
            Disable = 4,
            ForceUpdate = 5,
            Print = 6
        }
    }
}
