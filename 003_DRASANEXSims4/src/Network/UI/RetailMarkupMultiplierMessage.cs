/*
 * A message that wraps a repeated list of RetailMarkupMultiplierEntry values under tag 1. A new
 * instance holds null rather than an empty array.
 */
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.UI {


public class RetailMarkupMultiplierMessage : ProtoBuffer.Serialization.ProtoMessageBaseReduce<RetailMarkupMultiplierMessage> {
  [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.Message, Kind=LabelKinds.Repeated)]
  public RetailMarkupMultiplierEntry[] MarkupMultipliers {
    get; 
    set; 
  }
}
}
