using System;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Persistence
{
	/// <summary>
	/// Zero for both fields is the default and leaves nothing on the wire.
	/// </summary>
	public class PersistableDeathTracker : ProtoMessageBaseReduce<PersistableDeathTracker>
	{

	  [ProtoMember(1, ValueType=ValueTypes.UInt32)]
	  [DefaultValue(0)]
    public uint DeathType { get; set; }

	  [ProtoMember(2, ValueType=ValueTypes.UInt64)]
	  [DefaultValue(0)]
    public ulong DeathTime { get; set; }

	}
}
