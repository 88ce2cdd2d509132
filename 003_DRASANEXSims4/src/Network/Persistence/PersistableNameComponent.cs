using System;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Persistence
{
	public class PersistableNameComponent : ProtoMessageBaseReduce<PersistableNameComponent>
	{

	  [ProtoMember(1, ValueType=ValueTypes.String)]
	  [DefaultValue(null)]
    public string Name { get; set; }
	  
	  [ProtoMember(2, ValueType=ValueTypes.String)]
	  [DefaultValue(null)]
    public string Description { get; set; }

	}
}
