/*
 * Declares the protocol-buffer messages used around a zone connection. They carry the
 * zone-connected payload with game-instance info, lot versions and neighborhood lots; an address,
 * port and optional zone for an open request; and an account's completed achievements and
 * objectives. Each class is plain data, and its attributes give every property a wire tag, an
 * encoding and whether it is required, repeated or optional with a declared default. Only
 * ZoneConnectedData refers to other classes here: it holds ZoneConnectedLotVersionData and
 * ConnectedNeighborhoodLot entries as repeated fields. Nothing here validates values.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.S4Common;
namespace DRASANEX.Sims4.Network.Area {
  #region Messages
  /// <summary>
  /// Pairs a 32-bit lot id with a 64-bit version number. Both fields are Required, so each entry in
  /// ZoneConnectedData.LotVersions is expected to carry both.
  /// </summary>
  public class ZoneConnectedLotVersionData : ProtoMessageBaseReduce<ZoneConnectedLotVersionData> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public uint LotID { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public ulong Version { get; set; }
  }
  
  /// <summary>
  /// Links a 32-bit lot id to a 64-bit zone instance id, and both fields are Required.
  /// </summary>
  public class ConnectedNeighborhoodLot : ProtoMessageBaseReduce<ConnectedNeighborhoodLot> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public uint LotId { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public ulong ZoneInstanceId { get; set; }
  }
  
  public class ZoneConnectedData : ProtoMessageBaseReduce<ZoneConnectedData> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public GameInstanceInfoPB InstanceInfo { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public uint ActiveLotTemplateId { get; set; }
    
    /// <summary>
    /// Repeated message fields write each element as its own tagged entry, and protobuf keeps
    /// element order, so the array order on the sender is the order the receiver reads.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
    public ZoneConnectedLotVersionData[] LotVersions { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(4, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
    public ConnectedNeighborhoodLot[] NeighborhoodLots { get; set; }
  }
  
  public class GSI_Open : ProtoMessageBaseReduce<GSI_Open> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.String, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public string Ip { get; set; }
    
    /// <summary>
    /// Port is carried as a 32-bit unsigned value, and nothing in this class limits it to the
    /// 0–65535 range of a network port.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public uint Port { get; set; }
    
    /// <summary>
    /// Tags 3 and 4 are optional, unlike Ip and Port; ZoneId declares 0 and AdditionalParams
    /// declares null as its default.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong ZoneId { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(4, global::ProtoBuffer.Serialization.ValueTypes.String)]
    [DefaultValue(null)]
    public string AdditionalParams { get; set; }
  }
  
  public class AchievementTrackerUpdate : ProtoMessageBaseReduce<AchievementTrackerUpdate> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong AccountId { get; set; }
    
    /// <summary>
    /// Packed repeated: in protobuf encoding all values of the array go into one length-delimited
    /// record under the tag, instead of one record per value. ObjectivesCompleted below is encoded
    /// the same way under tag 3.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
    public ulong[] AchievementsCompleted { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
    public ulong[] ObjectivesCompleted { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(4, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool InitMessage { get; set; }
  }
  #endregion
}
