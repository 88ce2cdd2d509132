using System;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Persistence
{
	/// <summary>
	/// Zero in either field is the default and is omitted from the message.
	/// </summary>
	public class PersistableInventoryItemComponent : ProtoMessageBaseReduce<PersistableInventoryItemComponent>
	{

	  [ProtoMember(1, ValueType=ValueTypes.UInt32)]
	  [DefaultValue(0)]
    public uint InventoryType { get; set; }
	  
	  [ProtoMember(2, ValueType=ValueTypes.UInt64)]
	  [DefaultValue(0)]
    public ulong OwnerId { get; set; }

	}
}
