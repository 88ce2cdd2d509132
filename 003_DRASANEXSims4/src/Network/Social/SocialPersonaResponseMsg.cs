/*
 * A message that carries only a repeated list of persona strings under tag 1. A new instance holds
 * null for the list.
 */
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Social {


public class SocialPersonaResponseMsg : ProtoBuffer.Serialization.ProtoMessageBaseReduce<SocialPersonaResponseMsg> {
  [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.String, Kind=LabelKinds.Repeated)]
  public string[] Personas {
    get; 
    set; 
  }
}
}
