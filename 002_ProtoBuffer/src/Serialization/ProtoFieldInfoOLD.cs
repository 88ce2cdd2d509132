/*
 * A struct form of the field description with public fields and no nested message type or default
 * value. Copies are independent, and a default instance has number 0 and a null name.
 */
using System;
using System.Diagnostics;

namespace ProtoBuffer.Serialization
{
  [DebuggerDisplay("number: {number}, kind: {kind}, type: {type}, name: {name}")]
  public struct ProtoFieldInfoOLD
  {
    public int number;
    public LabelKinds kind;
    public ValueTypes type;
    public bool ispacked;
    public string name;

    public ProtoFieldInfoOLD(int number, ValueTypes type = ValueTypes.Int32, LabelKinds kind = LabelKinds.Optional, bool ispacked = false, string name = null)
    {
      this.number = number;
      this.type = type;
      this.kind = kind;
      this.ispacked = ispacked;
      this.name = name;
    }

    public ProtoFieldInfoOLD(int number, ValueTypes type = ValueTypes.Int32, string name = null)
    {
      this.number = number;
      this.type = type;
      this.kind = LabelKinds.Optional;
      this.ispacked = false;
      this.name = name;
    }
  }
}
