/*
 * Declares the interaction queue messages. Interaction describes one queued interaction with its
 * icons, state flags, pipeline stage, queue state and participants. InteractionsAdd and
 * InteractionsUpdate each pair a Sim id with a list of Interaction entries, and
 * InteractionMixerOptionAdd describes one mixer option. Field numbers are sparse, and each number,
 * not its place in the class, identifies a field on the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.UI;
using DRASANEX.Sims4.Network.Consts;
namespace DRASANEX.Sims4.Network.Sims
{
  public class Interaction : ProtoMessageBaseReduce<Interaction>
  {
    /// <summary>
    /// The enum is sent as its integer value. Simple = 0 is also the default that VisualType
    /// declares.
    /// </summary>
    public enum InteractionVisualType
    {
      Simple,
      Parent,
      Mixer,
      Posture
    }

    /// <summary>
    /// Interaction has four required fields: InteractionId, InsertAfterId, Canceled and Cancelable.
    /// A message that lacks any of them does not meet the schema.
    /// </summary>
    [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
    public ulong InteractionId { get; set; }

    [ProtoMember(2, ValueTypes.UInt64, Kind = LabelKinds.Required)]
    public ulong InsertAfterId { get; set; }

    [ProtoMember(3, ValueTypes.Message)]
    [DefaultValue(null)]
    public IconInfo IconInfo { get; set; }

    /// <summary>
    /// Canceled and Cancelable are required even though false is an ordinary value, so both must
    /// appear in every serialized Interaction.
    /// </summary>
    [ProtoMember(4, ValueTypes.Bool, Kind = LabelKinds.Required)]
    public bool Canceled { get; set; }

    [ProtoMember(5, ValueTypes.Bool, Kind = LabelKinds.Required)]
    public bool Cancelable { get; set; }

    [ProtoMember(7, ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool IsPending { get; set; }

    [ProtoMember(8, ValueTypes.UInt32)]
    [DefaultValue(0)]
    public uint Priority { get; set; }

    [ProtoMember(9, ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool IsGuaranteed { get; set; }

    [ProtoMember(12, ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool Visible { get; set; }

    [ProtoMember(13, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong SuperId { get; set; }

    [ProtoMember(14, ValueTypes.Enum)]
    [DefaultValue(0)]
    public Interaction.InteractionVisualType VisualType { get; set; }

    /// <summary>
    /// Fixed64 always encodes the id as eight bytes whatever its size, unlike varint fields such as
    /// InteractionId.
    /// </summary>
    [ProtoMember(15, ValueTypes.Fixed64)]
    [DefaultValue(0)]
    public ulong InitiatingId { get; set; }

    /// <summary>
    /// The packed Fixed64 block takes eight bytes per id, so three ids make a 24-byte payload.
    /// </summary>
    [ProtoMember(16, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
    public ulong[] InteractionsToBeCanceled { get; set; }

    [ProtoMember(23, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong SkillId { get; set; }

    [ProtoMember(26, ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool IsPrimary { get; set; }

    /// <summary>
    /// PipelineProgress and QueueUiState default to the enum member numbered 0.
    /// </summary>
    [ProtoMember(29, ValueTypes.Enum)]
    [DefaultValue(0)]
    public IQ_PipelineStage PipelineProgress { get; set; }

    [ProtoMember(30, ValueTypes.Enum)]
    [DefaultValue(0)]
    public IQ_UI_State QueueUiState { get; set; }

    [ProtoMember(32, ValueTypes.Message)]
    [DefaultValue(null)]
    public ManagerObjectId TargetManagerObjectId { get; set; }

    /// <summary>
    /// Each ManagerObjectId entry is written with its own tag, and the array is null until set.
    /// </summary>
    [ProtoMember(33, ValueTypes.Message, Kind = LabelKinds.Repeated)]
    public ManagerObjectId[] ParticipantManagerObjectIds { get; set; }

    [ProtoMember(34, ValueTypes.Fixed64)]
    [DefaultValue(0)]
    public ulong StcBitId { get; set; }

    [ProtoMember(35, ValueTypes.Message)]
    [DefaultValue(null)]
    public IconInfo SuperIconInfo { get; set; }

    [ProtoMember(36, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
    public ulong[] MoodList { get; set; }
  }
  /// <summary>
  /// InteractionsAdd and InteractionsUpdate have identical fields, so only the message type tells
  /// them apart.
  /// </summary>
  public class InteractionsAdd : ProtoMessageBaseReduce<InteractionsAdd>
  {
    [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
    public ulong SimId { get; set; }

    [ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
    public Interaction[] Interactions { get; set; }
  }
  public class InteractionsUpdate : ProtoMessageBaseReduce<InteractionsUpdate>
  {
    [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
    public ulong SimId { get; set; }

    [ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
    public Interaction[] Interactions { get; set; }
  }
  /// <summary>
  /// InteractionMixerOptionAdd requires MixerId, IconInfo and State; all its other fields are
  /// optional.
  /// </summary>
  public class InteractionMixerOptionAdd : ProtoMessageBaseReduce<InteractionMixerOptionAdd>
  {
    [ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
    public uint MixerId { get; set; }

    [ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Required)]
    public IconInfo IconInfo { get; set; }

    [ProtoMember(3, ValueTypes.Enum, Kind = LabelKinds.Required)]
    public MixerStateTypes State { get; set; }

    [ProtoMember(4, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong InteractionId { get; set; }

    [ProtoMember(5, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong AutonomyPick { get; set; }

    [ProtoMember(6, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong SkillId { get; set; }

    [ProtoMember(12, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong MixerTarget { get; set; }

    [ProtoMember(13, ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool TargetIsSocialGroup { get; set; }

    /// <summary>
    /// InsertAfterId is a 32-bit UInt32 here, unlike the 64-bit field of the same name in
    /// Interaction, so it cannot hold values above 4294967295.
    /// </summary>
    [ProtoMember(14, ValueTypes.UInt32)]
    [DefaultValue(0)]
    public uint InsertAfterId { get; set; }

    [ProtoMember(16, ValueTypes.Float)]
    [DefaultValue(0)]
    public float SuccessChance { get; set; }

    [ProtoMember(18, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong AffordanceId { get; set; }

    [ProtoMember(19, ValueTypes.Message)]
    [DefaultValue(null)]
    public DRASANEX.Sims4.Network.Localization.LocalizedString DisplayNameMultiTarget { get; set; }

    [ProtoMember(20, ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool TargetIsGroup { get; set; }
  }
}
