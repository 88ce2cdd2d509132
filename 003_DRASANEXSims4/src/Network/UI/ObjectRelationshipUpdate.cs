/*
 * A message that reports a float relationship value toward a target object id. It is tagged with
 * an UpdateType of Start, Update or Stop.
 */
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.UI {


public class ObjectRelationshipUpdate : ProtoBuffer.Serialization.ProtoMessageBaseReduce<ObjectRelationshipUpdate> {
  [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.Enum)]
  [System.ComponentModel.DefaultValue(ObjectRelationshipUpdate.UpdateType.Update)]
  public ObjectRelationshipUpdate.UpdateType Type {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.UInt64)]
  [System.ComponentModel.DefaultValue(0)]
  public ulong TargetId {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(3, ValueTypes.Float)]
  [System.ComponentModel.DefaultValue(0)]
  public float Value {
    get; 
    set; 
  }
  /// <summary>
  /// UpdateType counts from Start = 0, so an unassigned Type would read Start. The constructor sets
  /// Update to match the declared default.
  /// </summary>
  public ObjectRelationshipUpdate() {
    this.Type = ObjectRelationshipUpdate.UpdateType.Update;
  }
  public enum UpdateType {
    Start,
    Update,
    Stop,
  }
}
}
