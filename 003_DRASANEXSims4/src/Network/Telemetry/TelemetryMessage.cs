/*
 * A telemetry event message with four required uint32 fields (Module, Group, Name and Timestamp)
 * and a repeated list of TelemetryAttribute values.
 */
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Telemetry {


public class TelemetryMessage : ProtoBuffer.Serialization.ProtoMessageBaseReduce<TelemetryMessage> {
  [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
  public uint Module {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.UInt32, Kind = LabelKinds.Required)]
  public uint Group {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(3, ValueTypes.UInt32, Kind = LabelKinds.Required)]
  public uint Name {
    get; 
    set; 
  }
  /// <summary>
  /// Fixed32 always writes exactly four bytes instead of a varint, so a timestamp takes the same
  /// space whatever its value.
  /// </summary>
  [ProtoBuffer.Serialization.ProtoMember(4, ValueTypes.Fixed32, Kind = LabelKinds.Required)]
  public uint Timestamp {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(5, ValueTypes.Message, Kind=LabelKinds.Repeated)]
  public TelemetryAttribute[] Attrs {
    get; 
    set; 
  }
}
}
