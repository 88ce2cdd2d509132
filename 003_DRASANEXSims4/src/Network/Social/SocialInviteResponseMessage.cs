/*
 * A message that describes an invitation response: the invitation's string id and numeric type,
 * the nucleus ids of the inviter and the accepter, and whether the action succeeded.
 */
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Social {


public class SocialInviteResponseMessage : ProtoBuffer.Serialization.ProtoMessageBaseReduce<SocialInviteResponseMessage> {
  [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.String)]
  [System.ComponentModel.DefaultValue(null)]
  public string Invitationid {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.UInt32)]
  [System.ComponentModel.DefaultValue(0)]
  public uint Invitationtype {
    get; 
    set; 
  }
  /// <summary>
  /// Tags 3 and 4 hold the two account ids as unsigned 64-bit values. Swapping these tags would
  /// swap inviter and accepter when existing encoded data is read.
  /// </summary>
  [ProtoBuffer.Serialization.ProtoMember(3, ValueTypes.UInt64)]
  [System.ComponentModel.DefaultValue(0)]
  public ulong Inviternucleusid {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(4, ValueTypes.UInt64)]
  [System.ComponentModel.DefaultValue(0)]
  public ulong Accepternucleusid {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(5, ValueTypes.Bool)]
  [System.ComponentModel.DefaultValue(false)]
  public bool ActionSuccess {
    get; 
    set; 
  }
}
}
