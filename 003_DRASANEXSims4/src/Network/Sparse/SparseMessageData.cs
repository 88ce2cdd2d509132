/*
 * A message that holds a packed repeated list of int32 values in SetFields, alongside a nested
 * FieldNumbers enum.
 */
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Sparse {


public class SparseMessageData : ProtoBuffer.Serialization.ProtoMessageBaseReduce<SparseMessageData> {
  [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.Int32, Kind=LabelKinds.Repeated, PackMode=ProtoBuffer.Serialization.ProtoPackMode.Packed)]
  public int[] SetFields {
    get; 
    set; 
  }
  /// <summary>
  /// Of this enum's values, 1 and 2002 equal the tags at which TestSparseMessage and
  /// TestSparseMessage2 store their SparseData.
  /// </summary>
  public enum FieldNumbers {
    Zero = 1,
    One = 15,
    Two = 2002,
  }
}
}
