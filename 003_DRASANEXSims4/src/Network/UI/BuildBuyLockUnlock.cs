/*
 * A message that holds a build-buy locked flag and a LocalizedString reason. The reason stays null
 * until it is set.
 */
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.UI {


public class BuildBuyLockUnlock : ProtoBuffer.Serialization.ProtoMessageBaseReduce<BuildBuyLockUnlock> {
  [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.Bool)]
  [System.ComponentModel.DefaultValue(false)]
  public bool BuildBuyLocked {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.Message)]
  [System.ComponentModel.DefaultValue(null)]
  public LocalizedString Reason {
    get; 
    set; 
  }
  /// <summary>
  /// The constructor assigns false to match the declared DefaultValue. A bool already starts false,
  /// so this changes nothing.
  /// </summary>
  public BuildBuyLockUnlock() {
    this.BuildBuyLocked = false;
  }
}
}
