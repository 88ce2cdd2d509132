/*
 * Struct form of the nested-message description, with public fields, a type fixed to Message and
 * no CLR message type.
 */
using System.Diagnostics;

namespace ProtoBuffer.Serialization
{
  [DebuggerDisplay("number: {number}, kind: {kind}, type: {type}, name: {name}")]
  public struct ProtoMessageInfoOLD
  {
    public int number;
    public LabelKinds kind;
    public ValueTypes type { get { return ValueTypes.Message; } }
    public ProtoFieldInfo[] fields;
    public string name;
  }
}
