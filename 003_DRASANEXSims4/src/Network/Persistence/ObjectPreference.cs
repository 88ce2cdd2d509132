using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Persistence
{
  /// <summary>
  /// Shared by the preference and ownership lists; changing a field here changes both wire formats.
  /// </summary>
  public class ObjectPreference : ProtoMessageBaseReduce<ObjectPreference>
  {

	  [ProtoMember(1, ValueType=ValueTypes.UInt32)]
	  [DefaultValue(0)]
    public uint Tag { get; set; }

	  [ProtoMember(2, ValueType=ValueTypes.UInt64)]
	  [DefaultValue(0)]
    public ulong ObjectId { get; set;}

  }
}
