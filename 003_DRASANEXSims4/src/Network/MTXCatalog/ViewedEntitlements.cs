/*
 * Wraps a repeated list of EntitlementNotification messages, each written as its own tag 1 field.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.MTXCatalog
{
    public class ViewedEntitlements : ProtoMessageBaseReduce<ViewedEntitlements> 
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)] 
        public EntitlementNotification[] Entitlements { get; set; }      
    }
}
