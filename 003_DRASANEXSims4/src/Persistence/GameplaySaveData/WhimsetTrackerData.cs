/*
 * WhimsetTrackerData saves the active whims as repeated WhimData entries. WhimData is nested
 * inside it and requires both a whimset GUID and a SituationGoalData message, with an optional
 * duration that defaults to 0.
 */
using System;
using System.ComponentModel;
using DRASANEX.Sims4.Persistence.SituationPersistence;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Persistence.GameplaySaveData
{
    public class WhimsetTrackerData : ProtoMessageBaseReduce<WhimsetTrackerData>
    {
        public class WhimData : ProtoMessageBaseReduce<WhimData>
        {
            [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
            public ulong WhimsetGuid
            {
                get;
                set;
            }

            /// <summary>
            /// A required message field. If the goal is absent, the C# reference is left null, and
            /// under proto2 rules the whim is an incomplete message.
            /// </summary>
            [ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Required)]
            public SituationGoalData GoalData
            {
                get;
                set;
            }

            [ProtoMember(3, ValueTypes.UInt64)]
            [DefaultValue(0)]
            public ulong Duration
            {
                get;
                set;
            }
        }

        /// <summary>
        /// The list uses field number 4, while numbers 1 to 3 are not bound to any property in this
        /// class.
        /// </summary>
        [ProtoMember(4, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public WhimData[] ActiveWhims
        {
            get;
            set;
        }
    }
}
