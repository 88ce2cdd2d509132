/*
 * Defines the saved form of a running situation as a tree of protobuf-style messages, with each
 * property tagged with its field number and wire type. SituationSeedData is the root. It holds the
 * situation's identity, its Sim assignments, job and role-state pairs, optional simple and complex
 * seedling payloads, and a goal tracker. The tracker nests chains, minor goals, a main goal and
 * completed goals, where each completed goal pairs a SituationGoalData with a chosen goal set id.
 * These classes hold no logic of their own; reading and writing come from the
 * ProtoMessageBaseReduce base they share.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;

#pragma warning disable 1591
namespace DRASANEX.Sims4.Persistence.SituationPersistence
{
  public class SituationGoalData : ProtoMessageBaseReduce<SituationGoalData>
  {
    /// <summary>
    /// This field is required, so a valid serialized goal must carry it. Fixed64 always writes
    /// eight bytes, unlike varint UInt64 fields such as CompletedTime.
    /// </summary>
    [ProtoMember(1, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
    public ulong GoalTypeId { get; set; }

    [ProtoMember(2, ValueTypes.Fixed64)]
    [DefaultValueAttribute(0)]
    public ulong ActorId { get; set; }

    [ProtoMember(3, ValueTypes.UInt32)]
    [DefaultValueAttribute(0)]
    public uint Count { get; set; }

    [ProtoMember(4, ValueTypes.Bool)]
    [DefaultValueAttribute(false)]
    public bool Completed { get; set; }

    [ProtoMember(5, ValueTypes.Fixed64)]
    [DefaultValueAttribute(0)]
    public ulong ChainId { get; set; }

    /// <summary>
    /// Holds opaque bytes whose layout is not defined in this class; the declared default is null.
    /// </summary>
    [ProtoMember(6, ValueTypes.Bytes)]
    [DefaultValueAttribute(null)]
    public byte[] CustomData { get; set; }

    [ProtoMember(7, ValueTypes.Bool)]
    [DefaultValueAttribute(false)]
    public bool Locked { get; set; }

    /// <summary>
    /// Written as a varint, so small values take fewer bytes than the Fixed64 id fields around it.
    /// </summary>
    [ProtoMember(8, ValueTypes.UInt64)]
    [DefaultValueAttribute(0)]
    public ulong CompletedTime { get; set; }

    [ProtoMember(9, ValueTypes.Fixed64)]
    [DefaultValueAttribute(0)]
    public ulong TargetId { get; set; }

    [ProtoMember(10, ValueTypes.Fixed64)]
    [DefaultValueAttribute(0)]
    public ulong SecondaryTargetId { get; set; }
  }


  public class CompletedSituationGoalData : ProtoMessageBaseReduce<CompletedSituationGoalData>
  {
    /// <summary>
    /// A nested goal record whose default is null, so readers of CompletedGoals should allow an
    /// entry that has none.
    /// </summary>
    [ProtoMember(1, ValueTypes.Message)]
    [DefaultValueAttribute(null)]
    public SituationGoalData SituationGoal { get; set; }

    [ProtoMember(2, ValueTypes.Fixed64)]
    [DefaultValueAttribute(0)]
    public ulong ChosenGoalSetTypeId { get; set; }
  }


  public class SituationGoalChainData : ProtoMessageBaseReduce<SituationGoalChainData>
  {
    /// <summary>
    /// DefaultValueAttribute only declares a default and sets nothing, so the constructor assigns
    /// -1 to make a new chain match it instead of the int default of 0.
    /// </summary>
    public SituationGoalChainData() {DisplayPosition = -1;}

    [ProtoMember(1, ValueTypes.Fixed64)]
    [DefaultValueAttribute(0)]
    public ulong StartingGoalSetTypeId { get; set; }

    [ProtoMember(2, ValueTypes.Fixed64)]
    [DefaultValueAttribute(0)]
    public ulong ChosenGoalSetTypeId { get; set; }

    [ProtoMember(3, ValueTypes.Fixed64)]
    [DefaultValueAttribute(0)]
    public ulong ChainId { get; set; }

    /// <summary>
    /// This field is a signed Int32 so that -1 can be stored; in protobuf varint encoding a
    /// negative Int32 takes ten bytes.
    /// </summary>
    [ProtoMember(4, ValueTypes.Int32)]
    [DefaultValueAttribute(-1)]
    public int DisplayPosition { get; set; }
  }


  public class SituationGoalTrackerData : ProtoMessageBaseReduce<SituationGoalTrackerData>
  {
    [ProtoMember(1, ValueTypes.Bool)]
    [DefaultValueAttribute(false)]
    public bool HasOfferedGoals { get; set; }

    [ProtoMember(2, ValueTypes.Fixed64)]
    [DefaultValueAttribute(0)]
    public ulong InheritedTargetId { get; set; }

    /// <summary>
    /// Chains, MinorGoals and CompletedGoals are repeated message fields with one nested message
    /// per array element, and unlike the scalar fields they declare no default.
    /// </summary>
    [ProtoMember(3, ValueTypes.Message, Kind = LabelKinds.Repeated)]
    public SituationGoalChainData[] Chains { get; set; }

    [ProtoMember(4, ValueTypes.Message, Kind = LabelKinds.Repeated)]
    public SituationGoalData[] MinorGoals { get; set; }

    [ProtoMember(5, ValueTypes.Message)]
    [DefaultValueAttribute(null)]
    public SituationGoalData MainGoal { get; set; }

    [ProtoMember(6, ValueTypes.Message, Kind = LabelKinds.Repeated)]
    public CompletedSituationGoalData[] CompletedGoals { get; set; }
  }


  public class SituationAssignmentData : ProtoMessageBaseReduce<SituationAssignmentData>
  {
    /// <summary>
    /// SimId and JobTypeId are the only required fields here; the rest are optional with declared
    /// defaults.
    /// </summary>
    [ProtoMember(1, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
    public ulong SimId { get; set; }

    [ProtoMember(2, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
    public ulong JobTypeId { get; set; }

    /// <summary>
    /// Purpose, SpawningOption, RequestPriority and CommonBlacklistCategories are plain unsigned
    /// numbers; this class gives them no meaning.
    /// </summary>
    [ProtoMember(3, ValueTypes.UInt32)]
    [DefaultValueAttribute(0)]
    public uint Purpose { get; set; }

    [ProtoMember(4, ValueTypes.Fixed64)]
    [DefaultValueAttribute(0)]
    public ulong RoleStateTypeId { get; set; }

    [ProtoMember(5, ValueTypes.UInt32)]
    [DefaultValueAttribute(0)]
    public uint SpawningOption { get; set; }

    [ProtoMember(6, ValueTypes.UInt32)]
    [DefaultValueAttribute(0)]
    public uint RequestPriority { get; set; }

    [ProtoMember(7, ValueTypes.Bool)]
    [DefaultValueAttribute(false)]
    public bool ExpectationPreference { get; set; }

    [ProtoMember(8, ValueTypes.Bool)]
    [DefaultValueAttribute(false)]
    public bool AcceptAlternateSim { get; set; }

    [ProtoMember(9, ValueTypes.UInt32)]
    [DefaultValueAttribute(0)]
    public uint CommonBlacklistCategories { get; set; }

    [ProtoMember(10, ValueTypes.Bool)]
    [DefaultValueAttribute(false)]
    public bool ElevatedImportanceOverride { get; set; }
  }


  // Structure for holding information specific to saved situations that are not using complex seeding.
  public class SituationSimpleSeedlingData : ProtoMessageBaseReduce<SituationSimpleSeedlingData>
  {
    /// <summary>
    /// An unsigned index, so 0 is both the first phase and the declared default.
    /// </summary>
    [ProtoMember(1, ValueTypes.UInt32)]
    [DefaultValueAttribute(0)]
    public uint PhaseIndex { get; set; }

    /// <summary>
    /// Stored as a 32-bit float, like Duration and Score in SituationSeedData.
    /// </summary>
    [ProtoMember(2, ValueTypes.Float)]
    [DefaultValueAttribute(0)]
    public float RemainingPhaseTime { get; set; }
  }


  // Structure for holding information specific to saved situations that use complex seeding.
  public class SituationComplexSeedlingData : ProtoMessageBaseReduce<SituationComplexSeedlingData>
  {
    [ProtoMember(1, ValueTypes.Bytes)]
    [DefaultValueAttribute(null)]
    public byte[] SituationCustomData { get; set; }

    [ProtoMember(2, ValueTypes.Bytes)]
    [DefaultValueAttribute(null)]
    public byte[] StateCustomData { get; set; }
  }


  public class SituationJobAndRoleState : ProtoMessageBaseReduce<SituationJobAndRoleState>
  {
    /// <summary>
    /// Both ids are required, so every valid entry in JobsAndRoleStates names a job and a role
    /// state; the emotional loot id is optional.
    /// </summary>
    [ProtoMember(1, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
    public ulong JobTypeId { get; set; }

    [ProtoMember(2, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
    public ulong RoleStateTypeId { get; set; }

    [ProtoMember(3, ValueTypes.Fixed64)]
    [DefaultValueAttribute(0)]
    public ulong EmotionalLootActionsTypeId { get; set; }
  }


  public class SituationSeedData : ProtoMessageBaseReduce<SituationSeedData>
  {
    /// <summary>
    /// As with DisplayPosition, the attribute sets nothing, so the constructor assigns true to
    /// match DefaultValueAttribute(true). Without this, a new seed would start with
    /// MainGoalVisibility false.
    /// </summary>
    public SituationSeedData()
    {
      MainGoalVisibility = true;
    }

    /// <summary>
    /// SituationTypeId and SituationId are the only required fields of the seed.
    /// </summary>
    [ProtoMember(1, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
    public ulong SituationTypeId { get; set; }

    [ProtoMember(2, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
    public ulong SituationId { get; set; }

    [ProtoMember(3, ValueTypes.UInt32)]
    [DefaultValueAttribute(0)]
    public uint SeedPurpose { get; set; }

    [ProtoMember(4, ValueTypes.Bool)]
    [DefaultValueAttribute(false)]
    public bool InviteOnly { get; set; }

    [ProtoMember(5, ValueTypes.Fixed64)]
    [DefaultValueAttribute(0)]
    public ulong HostSimId { get; set; }

    [ProtoMember(6, ValueTypes.Message, Kind = LabelKinds.Repeated)]
    public SituationAssignmentData[] Assignments { get; set; }

    [ProtoMember(7, ValueTypes.Bool)]
    [DefaultValueAttribute(false)]
    public bool UserFacing { get; set; }

    [ProtoMember(8, ValueTypes.Float)]
    [DefaultValueAttribute(0)]
    public float Duration { get; set; }

    /// <summary>
    /// This ZoneId is Fixed64, while GameInstanceInfoPB writes its ZoneId as a varint UInt64, so
    /// the two encode the same kind of id differently on the wire.
    /// </summary>
    [ProtoMember(9, ValueTypes.Fixed64)]
    [DefaultValueAttribute(0)]
    public ulong ZoneId { get; set; }

    [ProtoMember(10, ValueTypes.Message, Kind = LabelKinds.Repeated)]
    public SituationJobAndRoleState[] JobsAndRoleStates { get; set; }

    [ProtoMember(11, ValueTypes.UInt64)]
    [DefaultValueAttribute(0)]
    public ulong CreateTime { get; set; }

    [ProtoMember(12, ValueTypes.Float)]
    [DefaultValueAttribute(0)]
    public float Score { get; set; }

    /// <summary>
    /// Nothing here limits a seed to just one of SimpleData and ComplexData; both are optional and
    /// default to null.
    /// </summary>
    [ProtoMember(13, ValueTypes.Message)]
    [DefaultValueAttribute(null)]
    public SituationSimpleSeedlingData SimpleData { get; set; }

    [ProtoMember(14, ValueTypes.Message)]
    [DefaultValueAttribute(null)]
    public SituationComplexSeedlingData ComplexData { get; set; }

    [ProtoMember(15, ValueTypes.Fixed64)]
    [DefaultValueAttribute(0)]
    public ulong FilterRequestingSimId { get; set; }

    [ProtoMember(16, ValueTypes.Message)]
    [DefaultValueAttribute(null)]
    public SituationGoalTrackerData GoalTrackerData { get; set; }

    [ProtoMember(17, ValueTypes.UInt64)]
    [DefaultValueAttribute(0)]
    public ulong StartTime { get; set; }

    [ProtoMember(18, ValueTypes.Fixed64)]
    [DefaultValueAttribute(0)]
    public ulong ActiveHouseholdId { get; set; }

    [ProtoMember(19, ValueTypes.Bool)]
    [DefaultValueAttribute(false)]
    public bool ScoringEnabled { get; set; }

    [ProtoMember(20, ValueTypes.Bool)]
    [DefaultValueAttribute(true)]
    public bool MainGoalVisibility { get; set; }
  }
}
#pragma warning restore 1591
