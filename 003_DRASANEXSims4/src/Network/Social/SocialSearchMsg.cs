/*
 * A search message that pairs a prefix string under tag 1 with a repeated list of
 * LocalizedStringToken results under tag 2. The results list is null until assigned.
 */
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Social {


public class SocialSearchMsg : ProtoBuffer.Serialization.ProtoMessageBaseReduce<SocialSearchMsg> {
  [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.String)]
  [System.ComponentModel.DefaultValue(null)]
  public string Prefix {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.Message, Kind=LabelKinds.Repeated)]
  public LocalizedStringToken[] SearchResults {
    get; 
    set; 
  }
}
}
