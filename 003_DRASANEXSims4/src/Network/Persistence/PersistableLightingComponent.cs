using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Persistence
{
  /// <summary>
  /// DimmerSetting defaults to 0 and AutomationOn to false, and neither default is serialized.
  /// </summary>
  public class PersistableLightingComponent : ProtoMessageBaseReduce<PersistableLightingComponent>
  {

	  [ProtoMember(1, ValueType = ValueTypes.Float)]
	  [DefaultValue(0)]
    public float DimmerSetting { get; set; }

	  [ProtoMember(2, ValueType = ValueTypes.Bool)]
	  [DefaultValue(false)]
    public bool AutomationOn { get; set; }

  }
}
