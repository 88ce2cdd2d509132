/*
 * Declares the protobuf message shapes for a family record. AccountFamilyData carries the
 * household fields and its Sim list, FamilyData wraps one of them with last-played values, and
 * AccountFamilyDataPatch pairs a family id with an old family id. Each ProtoMember attribute maps
 * a property to a wire field number and type, so the number decides how a value is written and
 * read, not the order of declaration. Optional fields carry a DefaultValue and required ones do
 * not.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Persistence.FileSerialization;
namespace DRASANEX.Sims4.Network.Sims
{
  /// <summary>
  /// Accountid is the only required field in this message; every other field is optional or
  /// repeated.
  /// </summary>
  public class AccountFamilyData : ProtoMessageBaseReduce<AccountFamilyData>
  {
    [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
    public ulong Accountid { get; set; }

    [ProtoMember(2, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong Familyid { get; set; }

    [ProtoMember(3, ValueTypes.String)]
    [DefaultValue(null)]
    public string Familyname { get; set; }

    [ProtoMember(4, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong Money { get; set; }

    [ProtoMember(5, ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool Dirty { get; set; }

    /// <summary>
    /// Sim has no initializer, so it stays null until assigned. Repeated message fields cannot be
    /// packed, so each SimData is written as its own field-6 entry.
    /// </summary>
    [ProtoMember(6, ValueTypes.Message, Kind = LabelKinds.Repeated)]
    public DRASANEX.Sims4.Persistence.FileSerialization.SimData[] Sim { get; set; }

    [ProtoMember(7, ValueTypes.UInt32)]
    [DefaultValue(0)]
    public uint Responsecode { get; set; }

    [ProtoMember(8, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong Familyzoneid { get; set; }

    [ProtoMember(9, ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool IsNpc { get; set; }

    [ProtoMember(10, ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool IsNew { get; set; }

    [ProtoMember(11, ValueTypes.String)]
    [DefaultValue(null)]
    public string Description { get; set; }

    /// <summary>
    /// HashtagDescription is declared between fields 11 and 12 but uses number 19. Moving the
    /// property does not change how it is encoded, while renumbering it would stop data written
    /// under 19 from being read into it.
    /// </summary>
    [ProtoMember(19, ValueTypes.String)]
    [DefaultValue(null)]
    public string HashtagDescription { get; set; }

    [ProtoMember(12, ValueTypes.Message)]
    [DefaultValue(null)]
    public DRASANEX.Sims4.Persistence.FileSerialization.ObjectList Inventory { get; set; }

    [ProtoMember(13, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong LastModifiedTime { get; set; }

    [ProtoMember(14, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong OriginalCreatorId { get; set; }

    [ProtoMember(15, ValueTypes.String)]
    [DefaultValue(null)]
    public string OriginalCreatorString { get; set; }

    /// <summary>
    /// A bytes field goes on the wire as a length-prefixed blob; its declared default is null.
    /// </summary>
    [ProtoMember(16, ValueTypes.Bytes)]
    [DefaultValue(null)]
    public byte[] OriginalCreatorUuid { get; set; }

    [ProtoMember(17, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong ModifierId { get; set; }

    [ProtoMember(18, ValueTypes.String)]
    [DefaultValue(null)]
    public string ModifierString { get; set; }

    [ProtoMember(20, ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool Hidden { get; set; }

    [ProtoMember(21, ValueTypes.Message)]
    [DefaultValue(null)]
    public DRASANEX.Sims4.Persistence.FileSerialization.RewardPartList RewardInventory { get; set; }

    [ProtoMember(22, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong StarterRefId { get; set; }
  }
  /// <summary>
  /// FamilyData nests one complete AccountFamilyData, Sims included, as required field 1.
  /// </summary>
  public class FamilyData : ProtoMessageBaseReduce<FamilyData>
  {
    [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Required)]
    public AccountFamilyData FamilyAccount { get; set; }

    [ProtoMember(2, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong LastplayedIdx { get; set; }

    [ProtoMember(3, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong LastplayedSimid { get; set; }

    [ProtoMember(4, ValueTypes.Float)]
    [DefaultValue(0)]
    public float LastplayedSimtime { get; set; }

    [ProtoMember(5, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong HomezoneId { get; set; }
  }
  /// <summary>
  /// Both ids are required 64-bit values encoded as varints.
  /// </summary>
  public class AccountFamilyDataPatch : ProtoMessageBaseReduce<AccountFamilyDataPatch>
  {
    [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
    public ulong Familyid { get; set; }

    [ProtoMember(2, ValueTypes.UInt64, Kind = LabelKinds.Required)]
    public ulong Oldfamilyid { get; set; }
  }
}
