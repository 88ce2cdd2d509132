/*
 * WorldLocation stores a position as the floats X, Y and Z, a rotation as four floats RotX to
 * RotW, and an integer Level. These occupy fields 1 to 8, each with a default of 0.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Persistence.GameplaySaveData
{
    public class WorldLocation : ProtoMessageBaseReduce<WorldLocation>
    {
        /// <summary>
        /// Each Float field is encoded as a fixed four-byte value, so the seven floats cost 28
        /// payload bytes when all are written.
        /// </summary>
        [ProtoMember(1, ValueTypes.Float)]
        [DefaultValue(0)]
        public float X
        {
            get;
            set;
        }

        [ProtoMember(2, ValueTypes.Float)]
        [DefaultValue(0)]
        public float Y
        {
            get;
            set;
        }

        [ProtoMember(3, ValueTypes.Float)]
        [DefaultValue(0)]
        public float Z
        {
            get;
            set;
        }

        [ProtoMember(4, ValueTypes.Float)]
        [DefaultValue(0)]
        public float RotX
        {
            get;
            set;
        }

        [ProtoMember(5, ValueTypes.Float)]
        [DefaultValue(0)]
        public float RotY
        {
            get;
            set;
        }

        [ProtoMember(6, ValueTypes.Float)]
        [DefaultValue(0)]
        public float RotZ
        {
            get;
            set;
        }

        [ProtoMember(7, ValueTypes.Float)]
        [DefaultValue(0)]
        public float RotW
        {
            get;
            set;
        }

        /// <summary>
        /// Int32 is not zigzag-encoded, so under protobuf varint rules a negative level such as -1
        /// takes ten bytes, while levels 0 to 127 take one.
        /// </summary>
        [ProtoMember(8, ValueTypes.Int32)]
        [DefaultValue(0)]
        public int Level
        {
            get;
            set;
        }
    }
}
