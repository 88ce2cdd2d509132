using System;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Persistence.SimObjectAttributes;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Persistence
{
	/// <summary>
	/// SimId is Fixed64 and always eight bytes, while other trackers write sim ids as varints.
	/// </summary>
	public class PersistableStoredSimInfoComponent : ProtoMessageBaseReduce<PersistableStoredSimInfoComponent>
	{

	  [ProtoMember(1, ValueType=ValueTypes.Fixed64)]
	  [DefaultValue(0)]
    public ulong SimId { get; set; }

	  [ProtoMember(2, ValueType=ValueTypes.Message)]
	  [DefaultValue(null)]
    public SimInfoNameData SimInfoNameData { get; set; }

	}
}
