/*
 * A message that pairs an owner's SocialId with a list of subscriptions. Each SubscriptionObject
 * carries a name, its own SocialId and optional SubscriptionFlags. The flags hold a hidden bit and
 * a packed list of filter type numbers.
 */
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Social {


public class SocialFeedSubMessage : ProtoBuffer.Serialization.ProtoMessageBaseReduce<SocialFeedSubMessage> {
  [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.Message)]
  [System.ComponentModel.DefaultValue(null)]
  public SocialId OwnerId {
    get; 
    set; 
  }
  /// <summary>
  /// This repeated field has no initializer, so a new instance holds null rather than an empty
  /// array.
  /// </summary>
  [ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.Message, Kind=LabelKinds.Repeated)]
  public SocialFeedSubMessage.SubscriptionObject[] Subscriptions {
    get; 
    set; 
  }
  public class SubscriptionFlags : ProtoBuffer.Serialization.ProtoMessageBaseReduce<SocialFeedSubMessage.SubscriptionFlags> {
    [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.Bool)]
    [System.ComponentModel.DefaultValue(false)]
    public bool Hidden {
      get; 
      set; 
    }
    /// <summary>
    /// Packed encoding writes all the uint32 values in one length-delimited block instead of one
    /// tagged entry per value.
    /// </summary>
    [ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.UInt32, Kind=LabelKinds.Repeated, PackMode=ProtoBuffer.Serialization.ProtoPackMode.Packed)]
    public uint[] FilterTypes {
      get; 
      set; 
    }
  }
  public class SubscriptionObject : ProtoBuffer.Serialization.ProtoMessageBaseReduce<SocialFeedSubMessage.SubscriptionObject> {
    [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.String)]
    [System.ComponentModel.DefaultValue(null)]
    public string Name {
      get; 
      set; 
    }
    [ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.Message)]
    [System.ComponentModel.DefaultValue(null)]
    public SocialId Id {
      get; 
      set; 
    }
    /// <summary>
    /// Tags jump from 2 to 4, so tag 3 is not used in this class.
    /// </summary>
    [ProtoBuffer.Serialization.ProtoMember(4, ValueTypes.Message)]
    [System.ComponentModel.DefaultValue(null)]
    public SocialFeedSubMessage.SubscriptionFlags Flags {
      get; 
      set; 
    }
  }
}
}
