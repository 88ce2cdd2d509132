/*
 * A protocol-buffer message that carries an optional numeric error code under tag 1 and an
 * optional error text under tag 2, defaulting to 0 and null.
 */
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Social {


public class OriginErrorMessage : ProtoBuffer.Serialization.ProtoMessageBaseReduce<OriginErrorMessage> {
  [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.UInt32)]
  [System.ComponentModel.DefaultValue(0)]
  public uint Errorcode {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.String)]
  [System.ComponentModel.DefaultValue(null)]
  public string Errormessage {
    get; 
    set; 
  }
}
}
