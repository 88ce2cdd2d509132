/*
 * Defines a billing request that lists item GUIDs as repeated strings, and a response carrying a
 * single enum result code whose declared default is the enum's zero value.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Network.BillingClient {
  #region Messages
  public class BillingClientRequest : ProtoMessageBaseReduce<BillingClientRequest> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.String, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
    public string[] ItemGuid { get; set; }
  }
  
  public class BillingClientResponse : ProtoMessageBaseReduce<BillingClientResponse> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Enum)]
    [DefaultValue(0)]
    public BillingClientResponseType ResponseCode { get; set; }
  }
  #endregion
}
