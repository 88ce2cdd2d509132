/*
 * Protobuf message with an optional account id and four packed repeated arrays: goal ids, signed
 * values, signed objectives and money flags.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Area
{
    public class AcctGoalsStatusUpdate : ProtoMessageBaseReduce<AcctGoalsStatusUpdate>
    {
        [ProtoMember(1, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong AccountId
        {
            get;
            set;
        }

        /// <summary>
        /// Packed encoding writes all elements of one array as a single length-delimited record
        /// instead of one tagged record per element.
        /// </summary>
        [ProtoMember(2, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] GoalsUpdated
        {
            get;
            set;
        }

        /// <summary>
        /// Nothing in this class links the four arrays by index or checks that their lengths match.
        /// Any pairing between them is up to the code that fills them.
        /// </summary>
        [ProtoMember(3, ValueTypes.Int64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public long[] GoalValues
        {
            get;
            set;
        }

        [ProtoMember(4, ValueTypes.Int64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public long[] GoalObjectives
        {
            get;
            set;
        }

        [ProtoMember(5, ValueTypes.Bool, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public bool[] GoalsThatAreMoney
        {
            get;
            set;
        }
    }
}
