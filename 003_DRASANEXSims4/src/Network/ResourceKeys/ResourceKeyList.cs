/*
 * Wraps a repeated list of ResourceKey messages as field 1, so a set of keys can travel as one
 * message.
 */
namespace DRASANEX.Sims4.Network.ResourceKeys {
    using ProtoBuffer.Serialization;
    
    
    public class ResourceKeyList : ProtoMessageBaseReduce<ResourceKeyList> {

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public ResourceKey[] ResourceKeys {
            get;
            set;
        }
    }
}
