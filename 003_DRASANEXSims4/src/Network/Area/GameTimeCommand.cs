/*
 * Protobuf message carrying five required clock values and an optional SuperSpeed flag. The clock
 * values are a clock speed, a float game speed and three 64-bit times.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Area
{
    public class GameTimeCommand : ProtoMessageBaseReduce<GameTimeCommand>
    {
        /// <summary>
        /// Setting SuperSpeed here matches its DefaultValue(false). Because false is already the C#
        /// default for bool, a new instance has the same value either way.
        /// </summary>
        public GameTimeCommand()
        {
            SuperSpeed = false;
        }

        [ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint ClockSpeed
        {
            get;
            set;
        }

        [ProtoMember(2, ValueTypes.Float, Kind = LabelKinds.Required)]
        public float GameSpeed
        {
            get;
            set;
        }

        [ProtoMember(3, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong ServerTime
        {
            get;
            set;
        }

        /// <summary>
        /// ServerTime, SyncGameTime and MonotonicTime are all unsigned 64-bit values, and this
        /// class applies no unit or conversion to them.
        /// </summary>
        [ProtoMember(4, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong SyncGameTime
        {
            get;
            set;
        }

        [ProtoMember(5, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong MonotonicTime
        {
            get;
            set;
        }

        [ProtoMember(6, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool SuperSpeed
        {
            get;
            set;
        }
    }
}
