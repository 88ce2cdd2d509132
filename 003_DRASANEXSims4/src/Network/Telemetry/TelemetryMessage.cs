using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Telemetry {


/// <summary>
/// One telemetry event named by three required numeric ids plus a timestamp.
/// </summary>
public class TelemetryMessage : ProtoBuffer.Serialization.ProtoMessageBaseReduce<TelemetryMessage> {
  [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.uint32, Kind = LabelKinds.required)]
  public uint Module {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.uint32, Kind = LabelKinds.required)]
  public uint Group {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(3, ValueTypes.uint32, Kind = LabelKinds.required)]
  public uint Name {
    get; 
    set; 
  }
  /// <summary>
  /// Encoded as fixed32, so it always takes four bytes whatever the value.
  /// </summary>
  [ProtoBuffer.Serialization.ProtoMember(4, ValueTypes.fixed32, Kind = LabelKinds.required)]
  public uint Timestamp {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(5, ValueTypes.message, Kind=LabelKinds.repeated)]
  public TelemetryAttribute[] Attrs {
    get; 
    set; 
  }
}
}
