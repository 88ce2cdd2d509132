using System;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Persistence
{
	/// <summary>
	/// Same element type as the preference list, but it lives under its own message so the two
	/// lists stay distinct on the wire.
	/// </summary>
	public class PersistableObjectOwnership : ProtoMessageBaseReduce<PersistableObjectOwnership>
	{

	  [ProtoMember(1, Kind=LabelKinds.Repeated, ValueType=ValueTypes.Message)]
    public ObjectPreference[] OwnedObject { get; set; }

	}
}
