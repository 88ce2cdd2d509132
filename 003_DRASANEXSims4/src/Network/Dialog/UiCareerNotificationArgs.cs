/*
 * Career details that travel inside a notification: ids for the career, its track and the sim, two
 * level numbers, paid time off and an optional work schedule. Every numeric field defaults to 0
 * and the schedule defaults to null.
 */
using DRASANEX.Sims4.Network.UI;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Dialog
{
    public class UiCareerNotificationArgs : ProtoMessageBaseReduce<UiCareerNotificationArgs>
    {
        [ProtoMember(1, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong CareerUid { get; set; }

        /// <summary>
        /// CareerLevel and UserCareerLevel are separate fields, each defaulting to 0, and nothing
        /// in this class keeps the two in step.
        /// </summary>
        [ProtoMember(2, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint CareerLevel { get; set; }

        [ProtoMember(3, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong CareerTrack { get; set; }

        [ProtoMember(4, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint UserCareerLevel { get; set; }

        [ProtoMember(5, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong SimId { get; set; }

        [ProtoMember(6, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint PaidTimeOffAvailable { get; set; }

        /// <summary>
        /// Nested S4Common.Schedule message that is left null when no schedule is sent.
        /// </summary>
        [ProtoMember(7, ValueTypes.Message)]
        [DefaultValue(null)]
        public S4Common.Schedule WorkSchedule { get; set; }
    }
}
