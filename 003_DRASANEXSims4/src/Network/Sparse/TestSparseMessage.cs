/*
 * Two test messages with scattered tag numbers. TestSparseMessage mixes scalars, packed repeated
 * ints, strings and nested messages under tags 1 to 7, 10, 11, 20 and 21. It embeds
 * TestSparseMessage2 both as a single field and as a list. TestSparseMessage2 puts its
 * SparseMessageData at tag 2002 and a string at tag 2, and both classes hold a SparseMessageData
 * sub-message.
 */
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Sparse {


public class TestSparseMessage : ProtoBuffer.Serialization.ProtoMessageBaseReduce<TestSparseMessage> {
  [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.Message)]
  [System.ComponentModel.DefaultValue(null)]
  public SparseMessageData SparseData {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.Int32)]
  [System.ComponentModel.DefaultValue(0)]
  public int IntFieldA {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(3, ValueTypes.Int32)]
  [System.ComponentModel.DefaultValue(0)]
  public int IntFieldB {
    get; 
    set; 
  }
  /// <summary>
  /// DefaultValue only records a default for tools and serializers and assigns nothing, so the
  /// constructor must set IntFieldC and IntFieldD to 10 itself.
  /// </summary>
  [ProtoBuffer.Serialization.ProtoMember(4, ValueTypes.Int32)]
  [System.ComponentModel.DefaultValue(10)]
  public int IntFieldC {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(5, ValueTypes.Int32)]
  [System.ComponentModel.DefaultValue(10)]
  public int IntFieldD {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(6, ValueTypes.Int32, Kind=LabelKinds.Repeated, PackMode=ProtoBuffer.Serialization.ProtoPackMode.Packed)]
  public int[] IntRepA {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(7, ValueTypes.Int32, Kind=LabelKinds.Repeated, PackMode=ProtoBuffer.Serialization.ProtoPackMode.Packed)]
  public int[] IntRepB {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(20, ValueTypes.String)]
  [System.ComponentModel.DefaultValue(null)]
  public string StrField {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(21, ValueTypes.String, Kind=LabelKinds.Repeated)]
  public string[] StrRep {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(10, ValueTypes.Message)]
  [System.ComponentModel.DefaultValue(null)]
  public TestSparseMessage2 SparseMsgOpt {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(11, ValueTypes.Message, Kind=LabelKinds.Repeated)]
  public TestSparseMessage2[] SparseMsgRep {
    get; 
    set; 
  }
  /// <summary>
  /// Without these assignments a new instance would hold 0 in IntFieldC and IntFieldD, which
  /// disagrees with their declared default of 10. IntFieldA and IntFieldB are set to 0, the value
  /// they already start with.
  /// </summary>
  public TestSparseMessage() {
    this.IntFieldA = 0;
    this.IntFieldB = 0;
    this.IntFieldC = 10;
    this.IntFieldD = 10;
  }
}

public class TestSparseMessage2 : ProtoBuffer.Serialization.ProtoMessageBaseReduce<TestSparseMessage2> {
  [ProtoBuffer.Serialization.ProtoMember(2002, ValueTypes.Message)]
  [System.ComponentModel.DefaultValue(null)]
  public SparseMessageData SparseData {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.String)]
  [System.ComponentModel.DefaultValue(null)]
  public string StrField {
    get; 
    set; 
  }
}
}
