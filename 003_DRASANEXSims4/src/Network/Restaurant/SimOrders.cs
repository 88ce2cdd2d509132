/*
 * Bundles a repeated list of SimOrder entries with a meal cost and a flag saying whether the
 * orders are a recommendation.
 */
namespace DRASANEX.Sims4.Network.Restaurant {
    using ProtoBuffer.Serialization;
    
    
    public class SimOrders : ProtoMessageBaseReduce<SimOrders> {

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public SimOrder[] Orders {
            get;
            set;
        }

        /// <summary>
        /// MealCost is an unsigned 32-bit value defaulting to 0. It is stored beside the orders and
        /// is not computed from them in this class.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [global::System.ComponentModel.DefaultValue(0)]
        public uint MealCost {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(3, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool IsRecommendation {
            get;
            set;
        }
    }
}
