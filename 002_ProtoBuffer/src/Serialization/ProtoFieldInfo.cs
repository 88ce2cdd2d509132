/*
 * Describes one protobuf field for the reader and writer: its number, label kind, value type,
 * packing flag and the name of the property it maps to. It can also hold a nested message type and
 * a default value, which the constructors leave unset.
 */
using System;
using System.Diagnostics;

namespace ProtoBuffer.Serialization
{
  [DebuggerDisplay("number: {number}, kind: {kind}, type: {type}, ispacked: {ispacked}, name: {name}")]
  public class ProtoFieldInfo : IProtoFieldInfo
  {
    public int number { get; set; }
    public LabelKinds kind { get; set; }
    public ValueTypes type { get; set; }
    public bool ispacked { get; set; }
    public string name { get; set; }
    public Type message_type { get; set; }
    public object default_value { get; set; }
    public ProtoFieldInfo() { }

    public ProtoFieldInfo(int number, ValueTypes type = ValueTypes.Int32, LabelKinds kind = LabelKinds.Optional, bool ispacked = false, string name = null)
    {
      this.number = number;
      this.type = type;
      this.kind = kind;
      this.ispacked = ispacked;
      this.name = name;
    }

    /// <summary>
    /// This overload is chosen when the third argument is a string, since a string does not convert
    /// to LabelKinds; the kind is then Optional and packing is off.
    /// </summary>
    public ProtoFieldInfo(int number, ValueTypes type = ValueTypes.Int32, string name = null)
    {
      this.number = number;
      this.type = type;
      this.kind = LabelKinds.Optional;
      this.ispacked = false;
      this.name = name;
    }


  }
}
