/*
 * A message with six optional fields under tags 1 to 6 in declaration order: two 64-bit ids (SimId
 * and Nucleusid), three strings (Note, Prefix and Persona) and a CheatForce flag.
 */
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Social {


public class SocialFriendMsg : ProtoBuffer.Serialization.ProtoMessageBaseReduce<SocialFriendMsg> {
  [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.UInt64)]
  [System.ComponentModel.DefaultValue(0)]
  public ulong SimId {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.UInt64)]
  [System.ComponentModel.DefaultValue(0)]
  public ulong Nucleusid {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(3, ValueTypes.String)]
  [System.ComponentModel.DefaultValue(null)]
  public string Note {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(4, ValueTypes.String)]
  [System.ComponentModel.DefaultValue(null)]
  public string Prefix {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(5, ValueTypes.String)]
  [System.ComponentModel.DefaultValue(null)]
  public string Persona {
    get; 
    set; 
  }
  /// <summary>
  /// Tag numbers identify fields on the wire, so changing any of them breaks reading data encoded
  /// under the old numbers.
  /// </summary>
  [ProtoBuffer.Serialization.ProtoMember(6, ValueTypes.Bool)]
  [System.ComponentModel.DefaultValue(false)]
  public bool CheatForce {
    get; 
    set; 
  }
}
}
