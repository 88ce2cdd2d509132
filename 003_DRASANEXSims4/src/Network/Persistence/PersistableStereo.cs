using System;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Persistence
{
	/// <summary>
	/// Holds only the selected channel; zero is the default and is not written.
	/// </summary>
	public class PersistableStereo : ProtoMessageBaseReduce<PersistableStereo>
	{

	  [ProtoMember(1, ValueType=ValueTypes.UInt64)]
	  [DefaultValue(0)]
    public ulong Channel { get; set; }

	}
}
