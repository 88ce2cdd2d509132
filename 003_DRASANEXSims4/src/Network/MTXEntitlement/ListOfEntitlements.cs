using System;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.ResourceKeys;

namespace DRASANEX.Sims4.Network.MTXEntitlement
{
  /// <summary>
  /// Every entitlement field is Required, so a message missing any of the four fails to read.
  /// </summary>
  public class ListOfEntitlements : ProtoMessageBaseReduce<ListOfEntitlements>
  {
    [ProtoMember(1, ValueType=ValueTypes.Message, Kind=LabelKinds.Repeated)]
    public Entitlement[] Entitlements { get; set; }

    public class Entitlement : ProtoMessageBaseReduce<Entitlement>
    {
      [ProtoMember(1, ValueType=ValueTypes.UInt64, Kind=LabelKinds.Required)]
      public ulong Id { get; set; }

      [ProtoMember(2, ValueType=ValueTypes.UInt32, Kind=LabelKinds.Required)]
      public uint UseCount { get; set; }

      [ProtoMember(3, ValueType=ValueTypes.UInt64, Kind=LabelKinds.Required)]
      public ulong EntitlementId { get; set; }

      [ProtoMember(4, ValueType=ValueTypes.UInt32, Kind=LabelKinds.Required)]
      public uint EntitlementVersion { get; set; }
    }
  }
}
