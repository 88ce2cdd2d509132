using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Social {


/// <summary>
/// Reports the outcome of an invitation, with ActionSuccess false when not sent.
/// </summary>
public class SocialInviteResponseMessage : ProtoBuffer.Serialization.ProtoMessageBaseReduce<SocialInviteResponseMessage> {
  [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.@string)]
  [System.ComponentModel.DefaultValue(null)]
  public string Invitationid {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.uint32)]
  [System.ComponentModel.DefaultValue(0)]
  public uint Invitationtype {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(3, ValueTypes.uint64)]
  [System.ComponentModel.DefaultValue(0)]
  public ulong Inviternucleusid {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(4, ValueTypes.uint64)]
  [System.ComponentModel.DefaultValue(0)]
  public ulong Accepternucleusid {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(5, ValueTypes.@bool)]
  [System.ComponentModel.DefaultValue(false)]
  public bool ActionSuccess {
    get; 
    set; 
  }
}
}
