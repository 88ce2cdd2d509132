/*
 * Protobuf message held by PersistableRelationship as Knowledge, containing packed trait ids, a
 * separate uint trait count, a career flag and packed stats.
 */
using ProtoBuffer.Serialization;
using System;

namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    public class SimKnowledge : ProtoMessageBaseReduce<SimKnowledge>
    {
        [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] TraitIds { get; set; }

        /// <summary>
        /// NumTraits is stored apart from TraitIds, and nothing here ties it to the length of that
        /// array.
        /// </summary>
        [ProtoMember(2, ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint NumTraits { get; set; }

        [ProtoMember(3, ValueTypes.Bool)]
        [System.ComponentModel.DefaultValue(false)]
        public bool KnowsCareer { get; set; }

        [ProtoMember(4, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] Stats { get; set; }
    }
}
