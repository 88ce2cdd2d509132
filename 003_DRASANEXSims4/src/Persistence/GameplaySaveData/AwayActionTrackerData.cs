/*
 * Describes away-action state as protobuf messages. AwayActionTrackerData holds at most one
 * AwayActionData, at field 1, which pairs an action id with a target sim id.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Persistence.GameplaySaveData
{
    public class AwayActionData : ProtoMessageBaseReduce<AwayActionData>
    {
        /// <summary>
        /// Both ids are Fixed64, so each takes eight bytes whatever its value; the declared default
        /// is 0.
        /// </summary>
        [ProtoMember(1, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong AwayActionId
        {
            get;
            set;
        }

        [ProtoMember(2, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong TargetSimId
        {
            get;
            set;
        }
    }

    public class AwayActionTrackerData : ProtoMessageBaseReduce<AwayActionTrackerData>
    {
        [ProtoMember(1, ValueTypes.Message)]
        [DefaultValue(null)]
        public AwayActionData AwayAction
        {
            get;
            set;
        }
    }
}
