/*
 * Saves interaction state. SuperInteractionSaveState groups the running Interactions at field 1,
 * an optional TransitioningInteraction at field 2 and QueuedInteractions at field 3. Both lists
 * reuse the InteractionSaveData element. TransitioningInteraction wraps one InteractionSaveData
 * and adds three posture ids. InteractionSaveData requires only its Interaction id; target,
 * source, priority, part-group index and start time are optional and default to 0.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Persistence.GameplaySaveData
{
    public class InteractionSaveData : ProtoMessageBaseReduce<InteractionSaveData>
    {
        /// <summary>
        /// The only required field in this file; under proto2 rules, a saved interaction without it
        /// is not a complete message.
        /// </summary>
        [ProtoMember(1, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
        public ulong Interaction
        {
            get;
            set;
        }

        [ProtoMember(2, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong TargetId
        {
            get;
            set;
        }

        [ProtoMember(3, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Source
        {
            get;
            set;
        }

        [ProtoMember(4, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Priority
        {
            get;
            set;
        }

        [ProtoMember(5, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint TargetPartGroupIndex
        {
            get;
            set;
        }

        /// <summary>
        /// StartTime is a varint UInt64, whereas the id fields in this file use fixed eight-byte
        /// encoding.
        /// </summary>
        [ProtoMember(6, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong StartTime
        {
            get;
            set;
        }
    }

    public class TransitioningInteraction : ProtoMessageBaseReduce<TransitioningInteraction>
    {
        [ProtoMember(1, ValueTypes.Message)]
        [DefaultValue(null)]
        public InteractionSaveData BaseInteractionData
        {
            get;
            set;
        }

        /// <summary>
        /// Three posture ids, each Fixed64 defaulting to 0, stored next to the wrapped interaction
        /// data rather than inside it.
        /// </summary>
        [ProtoMember(2, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong PostureAspectBody
        {
            get;
            set;
        }

        [ProtoMember(3, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong PostureCarryLeft
        {
            get;
            set;
        }

        [ProtoMember(4, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong PostureCarryRight
        {
            get;
            set;
        }
    }

    public class SuperInteractionSaveState : ProtoMessageBaseReduce<SuperInteractionSaveState>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public InteractionSaveData[] Interactions
        {
            get;
            set;
        }

        [ProtoMember(2, ValueTypes.Message)]
        [DefaultValue(null)]
        public TransitioningInteraction TransitioningInteraction
        {
            get;
            set;
        }

        /// <summary>
        /// Same element type as Interactions, so the field number alone (1 or 3) tells which list
        /// an entry belongs to.
        /// </summary>
        [ProtoMember(3, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public InteractionSaveData[] QueuedInteractions
        {
            get;
            set;
        }
    }
}
