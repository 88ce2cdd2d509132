/*
 * Holds a restaurant's setup: an attire id, a preset id, an optional custom Menu and a repeated
 * list of CareerOutfit entries, all as optional fields.
 */
namespace DRASANEX.Sims4.Network.Restaurant {
    using System;
    using ProtoBuffer.Serialization;
    
    
    public class RestaurantConfiguration : ProtoMessageBaseReduce<RestaurantConfiguration> {
        /// <summary>
        /// Values come in male and female pairs for each role, with male even and female odd: chef
        /// is 0 and 1, waiter is 2 and 3, and host is 4 and 5.
        /// </summary>
        public enum RestaurantOutfitType {
            
            MaleChef = 0,
            
            FemaleChef = 1,
            
            MaleWaiter = 2,
            
            FemaleWaiter = 3,
            
            MaleHost = 4,
            
            FemaleHost = 5,
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [global::System.ComponentModel.DefaultValue(0)]
        public uint AttireId {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong PresetId {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(3, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public Menu CustomMenu {
            get;
            set;
        }

        /// <summary>
        /// Each CareerOutfit carries its own required OutfitIndex alongside optional mannequin
        /// data.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(4, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public CareerOutfit[] Outfits {
            get;
            set;
        }
    }
}
