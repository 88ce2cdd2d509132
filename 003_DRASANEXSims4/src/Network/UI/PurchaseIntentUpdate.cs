/*
 * A message for one sim's purchase intent. It holds a required sim id, required current and target
 * uint32 values, and an optional ShowContinuously flag that defaults to false.
 */
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.UI {


public class PurchaseIntentUpdate : ProtoBuffer.Serialization.ProtoMessageBaseReduce<PurchaseIntentUpdate> {
  [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
  public ulong SimId {
    get; 
    set; 
  }
  /// <summary>
  /// Both values are unsigned, so neither can go below zero.
  /// </summary>
  [ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.UInt32, Kind = LabelKinds.Required)]
  public uint CurrValue {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(3, ValueTypes.UInt32, Kind = LabelKinds.Required)]
  public uint TargetValue {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(4, ValueTypes.Bool)]
  [System.ComponentModel.DefaultValue(false)]
  public bool ShowContinuously {
    get; 
    set; 
  }
}
}
