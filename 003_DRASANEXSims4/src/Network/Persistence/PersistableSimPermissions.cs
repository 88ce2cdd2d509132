using System;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Persistence
{
	public class PersistableSimPermissions : ProtoMessageBaseReduce<PersistableSimPermissions>
	{

	  [ProtoMember(1, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed, ValueType=ValueTypes.UInt64)]
    public UInt64[] EnabledPermissions { get; set; }

	}
}
