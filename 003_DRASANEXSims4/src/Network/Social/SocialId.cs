/*
 * An identity message that combines a persona string, the 64-bit S4guid, a GuidDescriptor string
 * and a 64-bit NucleusId. Every field is optional with a null or zero default, and
 * SocialFeedSubMessage embeds this type as a sub-message.
 */
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Social {


public class SocialId : ProtoBuffer.Serialization.ProtoMessageBaseReduce<SocialId> {
  [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.String)]
  [System.ComponentModel.DefaultValue(null)]
  public string Persona {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.UInt64)]
  [System.ComponentModel.DefaultValue(0)]
  public ulong S4guid {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(3, ValueTypes.String)]
  [System.ComponentModel.DefaultValue(null)]
  public string GuidDescriptor {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(4, ValueTypes.UInt64)]
  [System.ComponentModel.DefaultValue(0)]
  public ulong NucleusId {
    get; 
    set; 
  }
}
}
