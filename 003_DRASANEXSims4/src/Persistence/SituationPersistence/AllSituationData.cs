/*
 * Protobuf message holding repeated situation seed data and two situation ids.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Persistence.SituationPersistence
{
    public class AllSituationData : ProtoMessageBaseReduce<AllSituationData>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public SituationSeedData[] Seeds { get; set; }

        /// <summary>
        /// Because this is declared Fixed64 rather than UInt64, protobuf writes it as eight fixed
        /// bytes instead of a varint.
        /// </summary>
        [ProtoMember(2, ValueTypes.Fixed64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong LeaveSituationId { get; set; }

        [ProtoMember(3, ValueTypes.Fixed64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong LeaveNowSituationId { get; set; }
    }
}
