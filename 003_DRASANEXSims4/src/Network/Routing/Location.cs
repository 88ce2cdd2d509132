/*
 * Routing location message in which every field is optional; it places something by Transform and
 * level, optionally relative to a parent id with joint and slot hashes, and on a SurfaceId. There
 * is no constructor, so each number starts at zero and both message fields start at null, which
 * matches their DefaultValue attributes.
 */
namespace DRASANEX.Sims4.Network.Routing
{
    using System.ComponentModel;
    using pb = ProtoBuffer.Serialization;
    using Localization;
    using Math;
    public class Location : pb::ProtoMessageBaseReduce<Location>
    {
        [pb::ProtoMember(1, pb::ValueTypes.Message)]
        [DefaultValue(null)]
        public Transform Transform { get; set; }
        [pb::ProtoMember(2, pb::ValueTypes.Int32)]
        [DefaultValue(0)]
        public int Level { get; set; }
        [pb::ProtoMember(3, pb::ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong ParentId { get; set; }
        [pb::ProtoMember(4, pb::ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint JointNameHash { get; set; }
        [pb::ProtoMember(5, pb::ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint SlotHash { get; set; }
        [pb::ProtoMember(6, pb::ValueTypes.Message)]
        [DefaultValue(null)]
        public SurfaceId SurfaceId { get; set; }
    }
}
