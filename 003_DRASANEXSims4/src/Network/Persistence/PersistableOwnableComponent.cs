using System;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Persistence;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Persistence
{
	/// <summary>
	/// Household and sim owners are stored separately; zero means that owner is not set.
	/// </summary>
	public class PersistableOwnableComponent : ProtoMessageBaseReduce<PersistableOwnableComponent>
	{

	  [ProtoMember(1, ValueType=ValueTypes.UInt64)]
	  [DefaultValue(0)]
    public ulong OwnerHouseholdId { get; set; }

	  [ProtoMember(2, ValueType=ValueTypes.UInt64)]
	  [DefaultValue(0)]
    public ulong OwnerSimId { get; set; }

	}
}
