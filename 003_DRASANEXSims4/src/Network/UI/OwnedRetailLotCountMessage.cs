/*
 * A single-field message that carries one required uint32 owned lot count under tag 1.
 */
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.UI {


public class OwnedRetailLotCountMessage : ProtoBuffer.Serialization.ProtoMessageBaseReduce<OwnedRetailLotCountMessage> {
  [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
  public uint OwnedLotCount {
    get; 
    set; 
  }
}
}
