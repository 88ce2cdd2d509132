using System;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Persistence
{
	/// <summary>
	/// ParentIds is packed Fixed64, which takes eight bytes per id; for example, two parents use a
	/// 16-byte payload.
	/// </summary>
	public class PersistablePregnancyTracker : ProtoMessageBaseReduce<PersistablePregnancyTracker>
	{

	  [ProtoMember(1, ValueType=ValueTypes.Float)]
	  [DefaultValue(0)]
    public float Seed { get; set; }

	  [ProtoMember(2, ValueType=ValueTypes.Fixed64, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
    public UInt64[] ParentIds { get; set; }

	}
}
