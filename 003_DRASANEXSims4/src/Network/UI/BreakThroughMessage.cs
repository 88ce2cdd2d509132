using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.UI {


/// <summary>
/// Every field is required, so a message missing any of the three cannot be treated as complete.
/// </summary>
public class BreakThroughMessage : ProtoBuffer.Serialization.ProtoMessageBaseReduce<BreakThroughMessage> {
  [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.uint64, Kind = LabelKinds.required)]
  public ulong SimId {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.uint32, Kind = LabelKinds.required)]
  public uint Progress {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(3, ValueTypes.float32, Kind = LabelKinds.required)]
  public float DisplayTime {
    get; 
    set; 
  }
}
}
