/*
 * Groups a repeated list of SimOrder records at field 1; SimOrders and ShowMenu reuse the same
 * record type.
 */
namespace DRASANEX.Sims4.Network.Restaurant {
    using ProtoBuffer.Serialization;
    
    
    public class Order : ProtoMessageBaseReduce<Order> {

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public SimOrder[] SimOrders {
            get;
            set;
        }
    }
}
