/*
 * Describes a field that holds a nested message: its type is always Message, its default value is
 * always null, and fields lists the nested message's own field descriptions.
 */
using System;
using System.Diagnostics;

namespace ProtoBuffer.Serialization
{
  [DebuggerDisplay("number: {number}, kind: {kind}, type: {type}, name: {name}")]
  public class ProtoMessageInfo : IProtoFieldInfo
  {
    public int number { get; set; }
    public LabelKinds kind { get; set; }
    public ValueTypes type { get { return ValueTypes.Message; } }
    public ProtoFieldInfo[] fields { get; set; }
    public string name { get; set; }
    public Type message_type { get; set; }
    public object default_value { get { return null; } }
  }
}
