/*
 * Holds the saved state of one crafting run as a protocol-buffer message. It carries recipe and
 * phase ids, the crafter's id and names, a statistics tracker, the ingredients used, an
 * inscription and a crafted value, and its nested messages reuse other types in this namespace.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;
    using System.ComponentModel;

    public class CraftingProcess : ProtoMessageBaseReduce<CraftingProcess>
    {
        [ProtoMember(1, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong RecipeId { get; set; }
        
        [ProtoMember(2, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint PhaseId { get; set; }
        
        [ProtoMember(3, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint PreviousPhaseId { get; set; }
        
        /// <summary>
        /// Fixed64 writes this value as eight bytes every time rather than as a varint.
        /// </summary>
        [ProtoMember(4, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong CurrentIco { get; set; }
        
        /// <summary>
        /// Field number 5 is not declared here; a new field must take a number no stored data
        /// already uses so that existing data decodes unchanged.
        /// </summary>
        [ProtoMember(6, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong CrafterSimId { get; set; }
        
        [ProtoMember(7, ValueTypes.Message)]
        [DefaultValue(null)]
        public PersistableStatisticsTracker StatisticTracker { get; set; }
        
        [ProtoMember(8, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public IngredientData[] UsedIngredients { get; set; }
        
        [ProtoMember(9, ValueTypes.String)]
        [DefaultValue(null)]
        public string Inscription { get; set; }
        
        [ProtoMember(10, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint CraftedValue { get; set; }
        
        [ProtoMember(11, ValueTypes.Message)]
        [DefaultValue(null)]
        public SimInfoNameData CrafterInfo { get; set; }
    }
}
