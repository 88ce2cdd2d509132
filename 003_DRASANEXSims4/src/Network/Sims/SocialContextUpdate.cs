/*
 * Social context update carrying a single optional fixed 64-bit bit id that defaults to zero.
 */
namespace DRASANEX.Sims4.Network.Sims
{
    using pb = ProtoBuffer.Serialization;
    using System.ComponentModel;
    public class SocialContextUpdate : pb::ProtoMessageBaseReduce<SocialContextUpdate>
    {
        [pb::ProtoMember(1, pb::ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong BitId { get; set; }
    }
}
