/*
 * Records an inventory item's type, owner id, stack count and claiming flag.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;
    using System.ComponentModel;

    public class PersistableInventoryItemComponent : ProtoMessageBaseReduce<PersistableInventoryItemComponent>
    {
        public PersistableInventoryItemComponent()
        {
            // DefaultValue only describes a default and sets nothing, so the constructor puts
            // StackCount at 1 to match it; a new item therefore counts as a stack of one.
            this.StackCount = 1U;
        }
        
        [ProtoMember(1, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint InventoryType { get; set; }
        
        [ProtoMember(2, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong OwnerId { get; set; }
        
        [ProtoMember(3, ValueTypes.UInt32)]
        [DefaultValue(1)]
        public uint StackCount { get; set; }
        
        [ProtoMember(4, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool RequiresClaiming { get; set; }
    }
}
