/*
 * A message that wraps a repeated list of PlayerInfo entries, each encoded as its own sub-message.
 * Each entry holds an account name and notes, an OnlinePresenceStatus, a second status string, a
 * nucleus id, a bio and two flags about reporting and blocking.
 */
using DRASANEX.Sims4.Network.Consts;
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Social {


public class SocialPlayerInfoList : ProtoBuffer.Serialization.ProtoMessageBaseReduce<SocialPlayerInfoList> {
  /// <summary>
  /// Players has no initializer, so an instance built without setting it holds null. A repeated
  /// field with no elements writes nothing on the wire.
  /// </summary>
  [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.Message, Kind=LabelKinds.Repeated)]
  public SocialPlayerInfoList.PlayerInfo[] Players {
    get; 
    set; 
  }
  public class PlayerInfo : ProtoBuffer.Serialization.ProtoMessageBaseReduce<SocialPlayerInfoList.PlayerInfo> {
    [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.String)]
    [System.ComponentModel.DefaultValue(null)]
    public string AccountName {
      get; 
      set; 
    }
    [ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.String)]
    [System.ComponentModel.DefaultValue(null)]
    public string AccountNotes {
      get; 
      set; 
    }
    [ProtoBuffer.Serialization.ProtoMember(3, ValueTypes.Enum)]
    [System.ComponentModel.DefaultValue(0)]
    public OnlinePresenceStatus Presence {
      get; 
      set; 
    }
    [ProtoBuffer.Serialization.ProtoMember(4, ValueTypes.String)]
    [System.ComponentModel.DefaultValue(null)]
    public string OnlineStatus2 {
      get; 
      set; 
    }
    /// <summary>
    /// Tags jump from 4 to 9, so numbers 5 to 8 are not used in PlayerInfo.
    /// </summary>
    [ProtoBuffer.Serialization.ProtoMember(9, ValueTypes.UInt64)]
    [System.ComponentModel.DefaultValue(0)]
    public ulong NucleusId {
      get; 
      set; 
    }
    [ProtoBuffer.Serialization.ProtoMember(10, ValueTypes.String)]
    [System.ComponentModel.DefaultValue(null)]
    public string PlayerBio {
      get; 
      set; 
    }
    [ProtoBuffer.Serialization.ProtoMember(11, ValueTypes.Bool)]
    [System.ComponentModel.DefaultValue(false)]
    public bool ExcludeReported {
      get; 
      set; 
    }
    [ProtoBuffer.Serialization.ProtoMember(12, ValueTypes.Bool)]
    [System.ComponentModel.DefaultValue(false)]
    public bool IsUserBlocked {
      get; 
      set; 
    }
  }
}
}
