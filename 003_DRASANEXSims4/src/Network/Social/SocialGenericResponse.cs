/*
 * A response message that holds a uint error value, a SocialOpTypes message type and two raw byte
 * arrays, one for a post id and one for its parent's id.
 */
using DRASANEX.Sims4.Network.Consts;
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Social {


public class SocialGenericResponse : ProtoBuffer.Serialization.ProtoMessageBaseReduce<SocialGenericResponse> {
  [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.UInt32)]
  [System.ComponentModel.DefaultValue(0)]
  public uint Error {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.Enum)]
  [System.ComponentModel.DefaultValue(0)]
  public SocialOpTypes MsgType {
    get; 
    set; 
  }
  /// <summary>
  /// PostId and PostParentId are opaque bytes that default to null, not to an empty array.
  /// </summary>
  [ProtoBuffer.Serialization.ProtoMember(3, ValueTypes.Bytes)]
  [System.ComponentModel.DefaultValue(null)]
  public byte[] PostId {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(4, ValueTypes.Bytes)]
  [System.ComponentModel.DefaultValue(null)]
  public byte[] PostParentId {
    get; 
    set; 
  }
}
}
