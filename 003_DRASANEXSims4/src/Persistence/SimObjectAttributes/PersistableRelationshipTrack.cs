/*
 * Protobuf message for one relationship track, holding its id, a float value, a visibility flag
 * and the ticks until decay begins.
 */
using ProtoBuffer.Serialization;
using System;

namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    public class PersistableRelationshipTrack : ProtoMessageBaseReduce<PersistableRelationshipTrack>
    {
        /// <summary>
        /// Setting -1 makes a new instance match the declared default of -1 for
        /// TicksUntilDecayBegins; without it the float would start at 0.
        /// </summary>
        public PersistableRelationshipTrack()
        {
            TicksUntilDecayBegins = -1f;
        }

        [ProtoMember(1, ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong TrackId { get; set; }

        [ProtoMember(2, ValueTypes.Float)]
        [System.ComponentModel.DefaultValue(0)]
        public float Value { get; set; }

        [ProtoMember(3, ValueTypes.Bool)]
        [System.ComponentModel.DefaultValue(false)]
        public bool Visible { get; set; }

        [ProtoMember(4, ValueTypes.Float)]
        [System.ComponentModel.DefaultValue(-1)]
        public float TicksUntilDecayBegins { get; set; }
    }
}
