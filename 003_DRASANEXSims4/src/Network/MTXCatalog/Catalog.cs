using System;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.ResourceKeys;
using DRASANEX.Sims4.Network.MTXCatalog;

namespace DRASANEX.Sims4.Network.MTXCatalog
{
  /// <summary>
  /// Timestamp is required, so every catalog message must carry it, even when it has no products.
  /// </summary>
  public class Catalog : ProtoMessageBaseReduce<Catalog>
  {
    [ProtoMember(1, ValueType=ValueTypes.UInt64, Kind=LabelKinds.Required)]
    public UInt64 Timestamp { get; set; }

    [ProtoMember(2, Kind=LabelKinds.Repeated, ValueType=ValueTypes.Message)]
    public Product[] Products { get; set; }
  }
}
