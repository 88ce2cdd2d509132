/*
 * Protobuf message pairing a timeout bit id hash (varint field 1) with a float elapsed time;
 * PersistableRelationship holds a repeated list of these.
 */
using ProtoBuffer.Serialization;
using System;

namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    public class Timeout : ProtoMessageBaseReduce<Timeout>
    {
        [ProtoMember(1, ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong TimeoutBitIdHash { get; set; }

        [ProtoMember(2, ValueTypes.Float)]
        [System.ComponentModel.DefaultValue(0)]
        public float ElapsedTime { get; set; }
    }
}
