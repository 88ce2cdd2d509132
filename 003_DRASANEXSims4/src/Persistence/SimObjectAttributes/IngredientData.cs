/*
 * One ingredient used in a crafting run: a nested PersistenceMaster record and an InSimInventory
 * flag; CraftingProcess keeps these as a repeated list.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;
    using System.ComponentModel;

    public class IngredientData : ProtoMessageBaseReduce<IngredientData>
    {
        [ProtoMember(1, ValueTypes.Message)]
        [DefaultValue(null)]
        public PersistenceMaster Data { get; set; }
        
        [ProtoMember(2, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool InSimInventory { get; set; }
    }
}
