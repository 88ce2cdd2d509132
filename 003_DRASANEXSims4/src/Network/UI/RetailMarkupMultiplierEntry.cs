/*
 * One markup option: a required LocalizedString name, an optional float multiplier that defaults
 * to 0 and an IsSelected flag that defaults to false. Name is the only field here without a
 * DefaultValue.
 */
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.UI {


public class RetailMarkupMultiplierEntry : ProtoBuffer.Serialization.ProtoMessageBaseReduce<RetailMarkupMultiplierEntry> {
  [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Required)]
  public LocalizedString Name {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.Float)]
  [System.ComponentModel.DefaultValue(0)]
  public float Multiplier {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(3, ValueTypes.Bool)]
  [System.ComponentModel.DefaultValue(false)]
  public bool IsSelected {
    get; 
    set; 
  }
}
}
