using System;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Persistence
{
	/// <summary>
	/// Progress of a single craft; field 5 is skipped, and that number must stay unused so older
	/// data still reads.
	/// </summary>
	public class CraftingProcess : ProtoMessageBaseReduce<CraftingProcess>
	{

	  [ProtoMember(1, ValueType=ValueTypes.UInt64)]
	  [DefaultValue(0)]
    public ulong RecipeId { get; set; }
	  
	  /// <summary>
	  /// PhaseId and PreviousPhaseId together let a load resume a phase transition in the right
	  /// order.
	  /// </summary>
	  [ProtoMember(2, ValueType=ValueTypes.UInt32)]
	  [DefaultValue(0)]
    public uint PhaseId { get; set; }
	  
	  [ProtoMember(3, ValueType=ValueTypes.UInt32)]
	  [DefaultValue(0)]
    public uint PreviousPhaseId { get; set; }
	  
	  /// <summary>
	  /// Fixed64 always takes eight bytes, unlike the varint ids around it, so a reader must decode
	  /// it as fixed width.
	  /// </summary>
	  [ProtoMember(4, ValueType=ValueTypes.Fixed64)]
	  [DefaultValue(0)]
    public ulong CurrentIco { get; set; }

	  [ProtoMember(6, ValueType=ValueTypes.UInt64)]
	  [DefaultValue(0)]
    public ulong CrafterSimId { get; set; }

	  /// <summary>
	  /// Null leaves the nested statistics message out entirely.
	  /// </summary>
	  [ProtoMember(7, ValueType=ValueTypes.Message)]
	  [DefaultValue(null)]
    public PersistableStatisticsTracker StatisticTracker { get; set; }

	}
}
