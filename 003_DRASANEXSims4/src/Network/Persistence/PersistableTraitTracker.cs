using System;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Persistence
{
	public class PersistableTraitTracker : ProtoMessageBaseReduce<PersistableTraitTracker>
	{

	  [ProtoMember(1, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed, ValueType=ValueTypes.UInt32)]
    public UInt32[] TraitIds { get; set; }

	}
}
