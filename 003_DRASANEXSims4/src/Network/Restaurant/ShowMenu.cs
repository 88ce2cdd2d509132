/*
 * Describes a menu to display: a required Menu, the per-sim orders, the ids of the sims involved,
 * flags for chef and recommended orders, and a running bill total.
 */
namespace DRASANEX.Sims4.Network.Restaurant {
    using ProtoBuffer.Serialization;
    
    
    public class ShowMenu : ProtoMessageBaseReduce<ShowMenu> {

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public Menu Menu {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public SimOrder[] SimOrders {
            get;
            set;
        }

        /// <summary>
        /// Packed repeated uint64, so all ids travel in one length-delimited field. SimOrders
        /// entries also carry their own SimId, so the two lists hold ids independently.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(3, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind=global::ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode=global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] SimIds {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(4, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool ChefOrder {
            get;
            set;
        }

        /// <summary>
        /// Unsigned 32-bit total defaulting to 0; it cannot hold negative amounts, and its maximum
        /// is 4,294,967,295.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(5, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [global::System.ComponentModel.DefaultValue(0)]
        public uint RunningBillTotal {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(6, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool RecommendOrder {
            get;
            set;
        }
    }
}
