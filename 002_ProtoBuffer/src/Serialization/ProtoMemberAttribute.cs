/*
 * Marks a property or field with its protobuf field number and, if given, its value type, label
 * kind and packing. Details left unset default to Unknown, Optional and NotSet.
 */
using System;

namespace ProtoBuffer.Serialization
{
  [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
  public class ProtoMemberAttribute : Attribute
  {
    public ProtoMemberAttribute(int number)
    {
      this.Number = number;
      this.DataType = ValueTypes.Unknown;
      this.Kind = LabelKinds.Optional;
      this.PackMode = ProtoPackMode.NotSet;
    }
    public ProtoMemberAttribute(int number, ValueTypes dataType)
    {
      this.Number = number;
      this.DataType = dataType;
      this.Kind = LabelKinds.Optional;
      this.PackMode = ProtoPackMode.NotSet;
    }
    public int Number { get; }
    /// <summary>
    /// Outside code can set this only through ValueType, which reads and writes the same value, so
    /// it can be given as a named attribute argument.
    /// </summary>
    public ValueTypes DataType { get; private set; }
    /// <summary>
    /// The named form of DataType.
    /// </summary>
    public ValueTypes ValueType { get { return DataType; } set { DataType = value; } }
    public LabelKinds Kind { get; set; }
    public ProtoPackMode PackMode { get; set; }
  }
}
