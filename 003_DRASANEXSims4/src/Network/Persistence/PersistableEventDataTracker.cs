using System;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.ResourceKeys;
using DRASANEX.Sims4.Network.Persistence;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Persistence
{
	/// <summary>
	/// The packed repeated fields write every id in a single length-delimited block; readers must
	/// accept that packed form.
	/// </summary>
	public class PersistableEventDataTracker : ProtoMessageBaseReduce<PersistableEventDataTracker>
	{

	  [ProtoMember(1, ValueType=ValueTypes.UInt64, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
    public ulong[] MilestonesCompleted { get; set; }

	  [ProtoMember(2, ValueType=ValueTypes.UInt64, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
    public ulong[] ObjectivesCompleted { get; set; }

	  /// <summary>
	  /// Null means there are no event counters to save.
	  /// </summary>
	  [ProtoMember(3, ValueType=ValueTypes.Message)]
	  [DefaultValue(null)]
    public EventDataObject Data { get; set; }

	  [ProtoMember(4, ValueType=ValueTypes.UInt64, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
    public ulong[] UnlockedHiddenAspirationTracks { get; set; }

	}
}
