using System;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.ResourceKeys;

namespace DRASANEX.Sims4.Network.MTXCatalog
{
  /// <summary>
  /// A plain list of offer id strings; an empty list writes nothing.
  /// </summary>
  public class OfferList : ProtoMessageBaseReduce<OfferList>
  {
    [ProtoMember(1, ValueType=ValueTypes.String, Kind=LabelKinds.Repeated)]
    public String[] OfferId { get; set; }
  }
}
