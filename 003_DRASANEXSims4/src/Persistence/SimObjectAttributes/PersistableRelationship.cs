/*
 * Protobuf message for one relationship toward a target id: a float value, packed bit ids, nested
 * timeouts, tracks, knowledge and bit-added buff lists, and a last-update time. Field numbers 1 to
 * 8 identify each value on the wire, so changing any of them would stop earlier data from being
 * read correctly.
 */
using ProtoBuffer.Serialization;
using System;

namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    public class PersistableRelationship : ProtoMessageBaseReduce<PersistableRelationship>
    {
        [ProtoMember(1, ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong TargetId { get; set; }

        [ProtoMember(2, ValueTypes.Float)]
        [System.ComponentModel.DefaultValue(0)]
        public float Value { get; set; }

        [ProtoMember(3, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] Bits { get; set; }

        [ProtoMember(4, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public Timeout[] Timeouts { get; set; }

        [ProtoMember(5, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public PersistableRelationshipTrack[] Tracks { get; set; }

        /// <summary>
        /// Knowledge is the only non-repeated nested message here, and its declared default is
        /// null.
        /// </summary>
        [ProtoMember(6, ValueTypes.Message)]
        [System.ComponentModel.DefaultValue(null)]
        public SimKnowledge Knowledge { get; set; }

        [ProtoMember(7, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public BitAddedBuffList[] BitAddedBuffs { get; set; }

        [ProtoMember(8, ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong LastUpdateTime { get; set; }
    }
}
