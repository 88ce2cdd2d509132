using System;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Persistence
{
	/// <summary>
	/// Wire layout for a list of object preferences; each entry pairs a tag with an object id.
	/// </summary>
	public class PersistableObjectPreferences : ProtoMessageBaseReduce<PersistableObjectPreferences>
	{

	  /// <summary>
	  /// Repeated message field; an empty or null array writes nothing, so readers must accept a
	  /// missing list.
	  /// </summary>
	  [ProtoMember(1, Kind=LabelKinds.Repeated, ValueType=ValueTypes.Message)]
    public ObjectPreference[] Preferences { get; set; }

	}
}
