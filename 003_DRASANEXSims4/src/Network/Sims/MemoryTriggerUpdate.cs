/*
 * Per-Sim memory trigger message with a required sim id and trigger flag, plus an optional timeout
 * and memory id that both default to zero when not sent.
 */
namespace DRASANEX.Sims4.Network.Sims
{
    using pb = ProtoBuffer.Serialization;
    using System.ComponentModel;
    public class MemoryTriggerUpdate : pb::ProtoMessageBaseReduce<MemoryTriggerUpdate>
    {
        [pb::ProtoMember(1, pb::ValueTypes.UInt64, Kind = pb::LabelKinds.Required)]
        public ulong SimId { get; set; }
        [pb::ProtoMember(2, pb::ValueTypes.Bool, Kind = pb::LabelKinds.Required)]
        public bool TriggerMemory { get; set; }
        [pb::ProtoMember(3, pb::ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong Timeout { get; set; }

        [pb::ProtoMember(4, pb::ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong MemoryId { get; set; }
    }
}
