/*
 * Pairs an outfit index with optional mannequin sim data; the index is a required field.
 */
namespace DRASANEX.Sims4.Network.Restaurant {
    using DRASANEX.Sims4.Persistence.SimObjectAttributes;
    using ProtoBuffer.Serialization;
    
    
    public class CareerOutfit : ProtoMessageBaseReduce<CareerOutfit> {
        
        /// <summary>
        /// Sets OutfitIndex to 0 explicitly, the same value as its DefaultValue, so a new instance
        /// always has the required field filled.
        /// </summary>
        public CareerOutfit() {
            OutfitIndex = 0;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, global::ProtoBuffer.Serialization.ValueTypes.UInt32, Kind=global::ProtoBuffer.Serialization.LabelKinds.Required)]
        [global::System.ComponentModel.DefaultValue(0)]
        public uint OutfitIndex {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public MannequinSimData Mannequin {
            get;
            set;
        }
    }
}
