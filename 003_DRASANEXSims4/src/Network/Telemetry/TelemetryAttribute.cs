/*
 * A typed telemetry value made of a required numeric Name and a required Type. It also has six
 * optional value fields, one for each non-None member of TelemetryAttributeType, under tags 3 to
 * 8.
 */
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Telemetry {


public class TelemetryAttribute : ProtoBuffer.Serialization.ProtoMessageBaseReduce<TelemetryAttribute> {
  /// <summary>
  /// Name is a uint32 number, not text. Like Type, it is marked required and has no DefaultValue.
  /// </summary>
  [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
  public uint Name {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.Enum, Kind = LabelKinds.Required)]
  public TelemetryAttribute.TelemetryAttributeType Type {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(3, ValueTypes.Bool)]
  [System.ComponentModel.DefaultValue(false)]
  public bool Boolval {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(4, ValueTypes.Int32)]
  [System.ComponentModel.DefaultValue(0)]
  public int Int32val {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(5, ValueTypes.UInt32)]
  [System.ComponentModel.DefaultValue(0)]
  public uint Uint32val {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(6, ValueTypes.Float)]
  [System.ComponentModel.DefaultValue(0)]
  public float Floatval {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(7, ValueTypes.String)]
  [System.ComponentModel.DefaultValue(null)]
  public string Stringval {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(8, ValueTypes.UInt64)]
  [System.ComponentModel.DefaultValue(0)]
  public ulong Uint64val {
    get; 
    set; 
  }
  /// <summary>
  /// Members count up from None = 0, so Bool = 1 through Uint64 = 6. Each kind's value property
  /// sits at tag kind + 2; for example, Float = 4 maps to Floatval at tag 6.
  /// </summary>
  public enum TelemetryAttributeType {
    None,
    Bool,
    Int32,
    Uint32,
    Float,
    String,
    Uint64,
}
}
}
