/*
 * A message with three required fields: a 64-bit SimId, a uint32 Progress and a float DisplayTime.
 * None of them carries a DefaultValue.
 */
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.UI {


public class BreakThroughMessage : ProtoBuffer.Serialization.ProtoMessageBaseReduce<BreakThroughMessage> {
  [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
  public ulong SimId {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.UInt32, Kind = LabelKinds.Required)]
  public uint Progress {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(3, ValueTypes.Float, Kind = LabelKinds.Required)]
  public float DisplayTime {
    get; 
    set; 
  }
}
}
