using System;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.ResourceKeys;
using DRASANEX.Sims4.Network.Persistence;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Persistence
{
	/// <summary>
	/// Crafting state saved on an object; the field numbers are the wire contract and must not be
	/// reused or renumbered.
	/// </summary>
	public class PersistableCraftingComponent : ProtoMessageBaseReduce<PersistableCraftingComponent>
	{

	  /// <summary>
	  /// Null means no crafting is in progress, and the field is then left off the wire.
	  /// </summary>
	  [ProtoMember(1, ValueType=ValueTypes.Message)]
	  [DefaultValue(null)]
    public CraftingProcess Process { get; set; }

	  /// <summary>
	  /// False is the default, so only true values take up space in the message.
	  /// </summary>
	  [ProtoMember(2, ValueType=ValueTypes.Bool)]
	  [DefaultValue(false)]
    public bool UseBaseRecipe { get; set; }

	  [ProtoMember(3, ValueType=ValueTypes.Bool)]
	  [DefaultValue(false)]
    public bool IsFinalProduct { get; set; }

	}
}
