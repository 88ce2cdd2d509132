/*
 * A single-field message that holds only a CassandraTestCode value, encoded as an enum under tag 1
 * and defaulting to the enum's zero value.
 */
using DRASANEX.Sims4.Network.Consts;
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Social {


public class SocialCassandraTest : ProtoBuffer.Serialization.ProtoMessageBaseReduce<SocialCassandraTest> {
  [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.Enum)]
  [System.ComponentModel.DefaultValue(0)]
  public CassandraTestCode Opcode {
    get; 
    set; 
  }
}
}
