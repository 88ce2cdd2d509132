/*
 * Declares build/buy messages. They cover lot identity and per-account lot ownership, a full lot
 * description, an error report for a failed operation, undo/redo availability, and the payload for
 * applying a blueprint. Each class is plain tagged data, with no logic beyond one constructor, and
 * the Vector3 in LotDescription comes from the math messages namespace. Required fields must be
 * present in every encoded message, while fields with a DefaultValue are optional. No class here
 * refers to another class in this file, so each is encoded on its own.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Math;
namespace DRASANEX.Sims4.Network.BuildBuy {
  #region Messages
  public class LotId : ProtoMessageBaseReduce<LotId> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public uint Id { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong Household { get; set; }
  }
  
  public class LotOwnershipList : ProtoMessageBaseReduce<LotOwnershipList> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public ulong AccountId { get; set; }
    
    /// <summary>
    /// A packed repeated list of bare 32-bit lot ids. It holds uint values rather than LotId
    /// messages, so no household is carried per lot, and packing writes every id inside one
    /// length-delimited record under tag 2.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
    public uint[] LotId { get; set; }
  }
  
  /// <summary>
  /// Tags 1 to 9 are all Required, so a description must carry the id, position, rotation, both
  /// tile sizes, owner family, level range and playable flag. Tags 10 to 13 are optional with 0 as
  /// their default.
  /// </summary>
  public class LotDescription : ProtoMessageBaseReduce<LotDescription> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public uint Id { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public Vector3 Position { get; set; }
    
    /// <summary>
    /// Rotation is a single float, and this message sets no unit or reference direction for it.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.Float, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public float Rotation { get; set; }
    
    /// <summary>
    /// Tile sizes and levels are signed Int32 varints. In protobuf a negative Int32 takes ten bytes
    /// on the wire, so these fields are compact only for non-negative values.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(4, global::ProtoBuffer.Serialization.ValueTypes.Int32, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public int TilesizeX { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(5, global::ProtoBuffer.Serialization.ValueTypes.Int32, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public int TilesizeZ { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(6, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public ulong OwnerFamilyId { get; set; }
    
    /// <summary>
    /// MinLevel and MaxLevel are independent fields, and nothing here keeps MinLevel at or below
    /// MaxLevel.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(7, global::ProtoBuffer.Serialization.ValueTypes.Int32, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public int MinLevel { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(8, global::ProtoBuffer.Serialization.ValueTypes.Int32, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public int MaxLevel { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(9, global::ProtoBuffer.Serialization.ValueTypes.Bool, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public bool PlayableLot { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(10, global::ProtoBuffer.Serialization.ValueTypes.Int32)]
    [DefaultValue(0)]
    public int LotPrice { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(11, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong BlueprintId { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(12, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
    [DefaultValue(0)]
    public uint ActivePlex { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(13, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
    [DefaultValue(0)]
    public uint BuildingType { get; set; }
  }
  
  /// <summary>
  /// Carries a numeric ErrorCode and an OpId, both Required; neither value is interpreted in this
  /// message.
  /// </summary>
  public class BBOpFailed : ProtoMessageBaseReduce<BBOpFailed> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public uint ErrorCode { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public uint OpId { get; set; }
  }
  
  /// <summary>
  /// Both flags are Required, so every message states undo and redo availability together rather
  /// than one at a time.
  /// </summary>
  public class BBUndoRedoState : ProtoMessageBaseReduce<BBUndoRedoState> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Bool, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public bool CanUndo { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.Bool, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public bool CanRedo { get; set; }
  }
  
  /// <summary>
  /// None of its twenty fields is Required, so a sender may fill any subset. LotTraits is the only
  /// repeated field.
  /// </summary>
  public class ApplyBlueprintData : ProtoMessageBaseReduce<ApplyBlueprintData> {
    /// <summary>
    /// Sets FrontSide to 0, the same value its DefaultValue attribute declares, so a new instance
    /// starts at the declared default for that field.
    /// </summary>
    public ApplyBlueprintData() {
      FrontSide = 0;
    }
    
    /// <summary>
    /// The blueprint arrives as an opaque Bytes field, and this message does not parse or check its
    /// contents.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Bytes)]
    [DefaultValue(null)]
    public byte[] BlueprintData { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool Furnished { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool SellOldFurniture { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(4, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong ZoneId { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(5, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong BlueprintId { get; set; }
    
    /// <summary>
    /// DeltaFunds is a signed Int64, so it can hold negative amounts. Under plain Int64 varint
    /// encoding, any negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(6, global::ProtoBuffer.Serialization.ValueTypes.Int64)]
    [DefaultValue(0)]
    public long DeltaFunds { get; set; }
    
    /// <summary>
    /// SizeX, SizeZ and the bedroom and bathroom counts are signed Int32 with 0 as their declared
    /// default, and nothing bounds them here.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(7, global::ProtoBuffer.Serialization.ValueTypes.Int32)]
    [DefaultValue(0)]
    public int SizeX { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(8, global::ProtoBuffer.Serialization.ValueTypes.Int32)]
    [DefaultValue(0)]
    public int SizeZ { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(9, global::ProtoBuffer.Serialization.ValueTypes.Int32)]
    [DefaultValue(0)]
    public int BedroomCount { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(10, global::ProtoBuffer.Serialization.ValueTypes.Int32)]
    [DefaultValue(0)]
    public int BathroomCount { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(11, global::ProtoBuffer.Serialization.ValueTypes.Int32)]
    [DefaultValue(0)]
    public int FrontSide { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(12, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong RegionId { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(13, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool AllowCustomTextures { get; set; }
    
    /// <summary>
    /// CreatorUuid is raw bytes while CreatorId is a 64-bit number. Both can be sent side by side,
    /// and neither is checked against the other.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(14, global::ProtoBuffer.Serialization.ValueTypes.Bytes)]
    [DefaultValue(null)]
    public byte[] CreatorUuid { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(15, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong CreatorId { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(16, global::ProtoBuffer.Serialization.ValueTypes.String)]
    [DefaultValue(null)]
    public string CreatorName { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(17, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong ModifierId { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(18, global::ProtoBuffer.Serialization.ValueTypes.String)]
    [DefaultValue(null)]
    public string ModifierName { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(19, global::ProtoBuffer.Serialization.ValueTypes.String)]
    [DefaultValue(null)]
    public string ZoneName { get; set; }
    
    /// <summary>
    /// Packed repeated 64-bit trait ids, written as one length-delimited record under tag 20.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(20, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
    public ulong[] LotTraits { get; set; }
  }
  #endregion
}
