/*
 * Identifies a routing surface by an unsigned 64-bit primary id, a signed secondary id and a type
 * code. The constructor starts Type at 1, matching its DefaultValue, while both ids start at zero.
 */
namespace DRASANEX.Sims4.Network.Routing
{
    using pb = ProtoBuffer.Serialization;
    using System.ComponentModel;
    public class SurfaceId : pb::ProtoMessageBaseReduce<SurfaceId>
    {
        public SurfaceId()
        {
            this.PrimaryId = default(global::System.UInt64);
            this.SecondaryId = default(global::System.Int32);
            this.Type = 1;
        }
        [pb::ProtoMember(1, pb::ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong PrimaryId { get; set; }
        [pb::ProtoMember(2, pb::ValueTypes.Int32)]
        [DefaultValue(0)]
        public int SecondaryId { get; set; }
        [pb::ProtoMember(3, pb::ValueTypes.UInt32)]
        [DefaultValue(1)]
        public uint Type { get; set; }
    }
}
