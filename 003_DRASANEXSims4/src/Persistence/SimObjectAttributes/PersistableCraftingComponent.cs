/*
 * Top-level crafting state of an object: a nested CraftingProcess, which defaults to null, plus
 * two flags, UseBaseRecipe and IsFinalProduct, both defaulting to false.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;
    using System.ComponentModel;

    public class PersistableCraftingComponent : ProtoMessageBaseReduce<PersistableCraftingComponent>
    {
        [ProtoMember(1, ValueTypes.Message)]
        [DefaultValue(null)]
        public CraftingProcess Process { get; set; }
        
        [ProtoMember(2, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool UseBaseRecipe { get; set; }
        
        [ProtoMember(3, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool IsFinalProduct { get; set; }
        
    }
}
