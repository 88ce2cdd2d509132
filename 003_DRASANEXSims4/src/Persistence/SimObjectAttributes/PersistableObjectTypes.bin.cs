/*
 * Declares protocol-buffer message classes that hold saved per-object and per-sim state: canvas,
 * ownership, puddles, age, gardening, spawners, unlocks and royalties, plus trackers for careers,
 * genealogy, adventures, appearance and death. Each class derives from ProtoMessageBaseReduce<T>
 * with itself as T. Each property carries a ProtoMember attribute whose first argument is its wire
 * tag and whose second picks the encoding. Container messages such as PersistableSimCareers,
 * PersistableSimCareer and PersistableGardeningComponent hold other classes as single or repeated
 * message fields, so serialization descends from the outer message into its children. The only
 * code beyond properties is three constructors that set initial values; the tag numbers and
 * encodings define how saved bytes map back to properties.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes {
#pragma warning disable 0168
using ProtoBuffer;
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;
/// <summary>
/// Canvas state: four 64-bit texture ids encoded as unsigned varints, a reveal level, an effect
/// value and a timestamp kept as text.
/// </summary>
public class PersistableCanvasComponent : ProtoMessageBaseReduce<PersistableCanvasComponent>
#pragma warning disable 1591
{
	/// <summary>
	/// Sets Effect to 4294967295, which is uint.MaxValue (all 32 bits set), so a new instance
	/// starts at the value the DefaultValue attribute on Effect declares instead of the 0 an
	/// auto-property would otherwise hold.
	/// </summary>
	public PersistableCanvasComponent()
	{
		this.Effect = (uint)4294967295;
	}
	[global::ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.UInt64)]
	[DefaultValue(0)]
	public ulong TextureId { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.UInt32)]
	[DefaultValue(0)]
	public uint RevealLevel { get; set; }
	/// <summary>
	/// Effect is the one field in this class whose declared default is not 0, so the constructor
	/// value and this attribute have to be changed together to stay in step.
	/// </summary>
	[global::ProtoBuffer.Serialization.ProtoMember(3, ValueTypes.UInt32)]
	[DefaultValue((uint)4294967295)]
	public uint Effect { get; set; }
	/// <summary>
	/// TimeStamp is stored as a string, not a number; its declared default is null.
	/// </summary>
	[global::ProtoBuffer.Serialization.ProtoMember(4, ValueTypes.String)]
	[DefaultValue(default(string))]
	public string TimeStamp { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(5, ValueTypes.UInt64)]
	[DefaultValue(0)]
	public ulong StageTextureId { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(6, ValueTypes.UInt64)]
	[DefaultValue(0)]
	public ulong OverlayTextureId { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(7, ValueTypes.UInt64)]
	[DefaultValue(0)]
	public ulong RevealTextureId { get; set; }
}
/// <summary>
/// Death record of a type code and a time, both unsigned varints with a declared default of 0.
/// </summary>
public class PersistableDeathTracker : ProtoMessageBaseReduce<PersistableDeathTracker>
#pragma warning disable 1591
{
	[global::ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.UInt32)]
	[DefaultValue(0)]
	public uint DeathType { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.UInt64)]
	[DefaultValue(0)]
	public ulong DeathTime { get; set; }
}
/// <summary>
/// Owner ids for a sim and for a household, plus a custom name string whose declared default is
/// null.
/// </summary>
public class PersistableOwnableComponent : ProtoMessageBaseReduce<PersistableOwnableComponent>
#pragma warning disable 1591
{
	[global::ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.UInt64)]
	[DefaultValue(0)]
	public ulong SimOwnerId { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.UInt64)]
	[DefaultValue(0)]
	public ulong HouseholdOwnerId { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(3, ValueTypes.String)]
	[DefaultValue(default(string))]
	public string CustomName { get; set; }
}
public class PersistableFlowingPuddleComponent : ProtoMessageBaseReduce<PersistableFlowingPuddleComponent>
#pragma warning disable 1591
{
	/// <summary>
	/// Sets IsActive to false, which equals both the bool default and the DefaultValue declared on
	/// the property.
	/// </summary>
	public PersistableFlowingPuddleComponent()
	{
		this.IsActive = false;
	}
	/// <summary>
	/// Packed repeated field: all ids go into one length-delimited record under tag 1, e.g. ids 1,
	/// 2 and 300 become varints of 1, 1 and 2 bytes in a 4-byte payload.
	/// </summary>
	[global::ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
	public ulong[] PuddleIds { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.Bool)]
	[DefaultValue(false)]
	public bool IsActive { get; set; }
}
/// <summary>
/// Holds a repeated list of AdventureMomentPair messages, each linking an adventure id to a moment
/// id.
/// </summary>
public class PersistableAdventureTracker : ProtoMessageBaseReduce<PersistableAdventureTracker>
#pragma warning disable 1591
{
	[global::ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
	public PersistableAdventureTracker.AdventureMomentPair[] Adventures { get; set; }
	public class AdventureMomentPair : ProtoMessageBaseReduce<PersistableAdventureTracker.AdventureMomentPair>
	{
		/// <summary>
		/// Both fields of a pair are marked Required, so every encoded pair is expected to carry
		/// tags 1 and 2; under proto2 rules a message missing a required field fails to parse.
		/// </summary>
		[global::ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
		public ulong AdventureId { get; set; }
		[global::ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.UInt64, Kind = LabelKinds.Required)]
		public ulong AdventureMomentId { get; set; }
	}
}
/// <summary>
/// Holds a repeated list of appearance modifiers, each a 64-bit guid paired with a 32-bit seed.
/// </summary>
public class PersistableAppearanceTracker : ProtoMessageBaseReduce<PersistableAppearanceTracker>
#pragma warning disable 1591
{
	[global::ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
	public PersistableAppearanceTracker.AppearanceTrackerModifier[] AppearanceModifiers { get; set; }
	public class AppearanceTrackerModifier : ProtoMessageBaseReduce<PersistableAppearanceTracker.AppearanceTrackerModifier>
	{
		[global::ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong Guid { get; set; }
		[global::ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint Seed { get; set; }
	}
}
/// <summary>
/// Past-career record. Tags 1 to 4 share names and types with tags 1 to 4 of PersistableSimCareer,
/// but OvermaxLevel is tag 7 here and tag 21 there, so the two messages agree on tags only for
/// those first four fields.
/// </summary>
public class CareerHistoryEntry : ProtoMessageBaseReduce<CareerHistoryEntry>
#pragma warning disable 1591
{
	[global::ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.UInt64)]
	[DefaultValue(0)]
	public ulong CareerUid { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.UInt64)]
	[DefaultValue(0)]
	public ulong TrackUid { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(3, ValueTypes.UInt32)]
	[DefaultValue(0)]
	public uint TrackLevel { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(4, ValueTypes.UInt32)]
	[DefaultValue(0)]
	public uint UserDisplayLevel { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(5, ValueTypes.UInt64)]
	[DefaultValue(0)]
	public ulong TimeLeft { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(6, ValueTypes.UInt32)]
	[DefaultValue(0)]
	public uint HighestLevel { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(7, ValueTypes.UInt32)]
	[DefaultValue(0)]
	public uint OvermaxLevel { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(8, ValueTypes.UInt32)]
	[DefaultValue(0)]
	public uint DailyPay { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(9, ValueTypes.UInt32)]
	[DefaultValue(0)]
	public uint DaysWorked { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(10, ValueTypes.UInt32)]
	[DefaultValue(0)]
	public uint ActiveDaysWorked { get; set; }
}
/// <summary>
/// One scheduled career event: its id, the zone it needs, a situation id and a state code.
/// </summary>
public class CareerEventData : ProtoMessageBaseReduce<CareerEventData>
#pragma warning disable 1591
{
	[global::ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.UInt64)]
	[DefaultValue(0)]
	public ulong CareerEventId { get; set; }
	/// <summary>
	/// Fixed64 always takes 8 bytes, while a UInt64 varint takes 1 to 10; e.g. a value of 5 costs 1
	/// byte as a varint but 8 here, and a value at or above 2^63 costs 10 bytes as a varint but
	/// still 8 here.
	/// </summary>
	[global::ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.Fixed64)]
	[DefaultValue(0)]
	public ulong RequiredZoneId { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(3, ValueTypes.UInt64)]
	[DefaultValue(0)]
	public ulong EventSituationId { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(4, ValueTypes.UInt32)]
	[DefaultValue(0)]
	public uint State { get; set; }
}
/// <summary>
/// Groups a repeated list of CareerEventData with one nested situation seed message from the
/// SituationPersistence namespace; the seed's declared default is null.
/// </summary>
public class CareerEventManagerData : ProtoMessageBaseReduce<CareerEventManagerData>
#pragma warning disable 1591
{
	[global::ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
	public CareerEventData[] CareerEvents { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.Message)]
	[DefaultValue(default(global::DRASANEX.Sims4.Persistence.SituationPersistence.SituationSeedData))]
	public global::DRASANEX.Sims4.Persistence.SituationPersistence.SituationSeedData ScorableSituationSeed { get; set; }
}
/// <summary>
/// Detective case state; every id and the case start time use the fixed 8-byte encoding rather than
/// varints.
/// </summary>
public class DetectiveCareerData : ProtoMessageBaseReduce<DetectiveCareerData>
#pragma warning disable 1591
{
	[global::ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.Fixed64)]
	[DefaultValue(0)]
	public ulong ActiveCriminalSimId { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.Fixed64)]
	[DefaultValue(0)]
	public ulong CrimeSceneEventId { get; set; }
	/// <summary>
	/// A packed list of fixed64 values has a payload of exactly 8 bytes per element, e.g. 3 clue
	/// ids give 24 bytes; used and unused clues are kept in separate lists under tags 3 and 4.
	/// </summary>
	[global::ProtoBuffer.Serialization.ProtoMember(3, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
	public ulong[] UnusedClueIds { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(4, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
	public ulong[] UsedClueIds { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(5, ValueTypes.Fixed64)]
	[DefaultValue(0)]
	public ulong CaseStartTimeInMinutes { get; set; }
}
/// <summary>
/// Cooldown entry pairing a career event id with a day number.
/// </summary>
public class CareerEventCooldown : ProtoMessageBaseReduce<CareerEventCooldown>
#pragma warning disable 1591
{
	[global::ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.Fixed64)]
	[DefaultValue(0)]
	public ulong CareerEventId { get; set; }
	/// <summary>
	/// Day is a signed Int32 varint: a negative value is sign-extended to 64 bits and takes 10
	/// bytes, e.g. -1 costs 10 bytes while 1 costs 1.
	/// </summary>
	[global::ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.Int32)]
	[DefaultValue(default(int))]
	public int Day { get; set; }
}
/// <summary>
/// Full state of one career: ids, levels, work-session times, performance values, day-off reasons,
/// nested event and detective data, cooldowns and assignment lists, under tags 1 to 29.
/// </summary>
public class PersistableSimCareer : ProtoMessageBaseReduce<PersistableSimCareer>
#pragma warning disable 1591
{
	/// <summary>
	/// Sets ShouldRestoreCareerState to false, matching both the bool default and the DefaultValue
	/// declared on tag 27.
	/// </summary>
	public PersistableSimCareer()
	{
		this.ShouldRestoreCareerState = false;
	}
	[global::ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.UInt64)]
	[DefaultValue(0)]
	public ulong CareerUid { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.UInt64)]
	[DefaultValue(0)]
	public ulong TrackUid { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(3, ValueTypes.UInt32)]
	[DefaultValue(0)]
	public uint TrackLevel { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(4, ValueTypes.UInt32)]
	[DefaultValue(0)]
	public uint UserDisplayLevel { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(5, ValueTypes.Bool)]
	[DefaultValue(default(bool))]
	public bool AttendedWork { get; set; }
	/// <summary>
	/// The three work-performance values are Float fields, each encoded in a fixed 4 bytes
	/// regardless of value.
	/// </summary>
	[global::ProtoBuffer.Serialization.ProtoMember(6, ValueTypes.Float)]
	[DefaultValue(0)]
	public float BaseWorkPerformance { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(7, ValueTypes.Float)]
	[DefaultValue(0)]
	public float PositiveWorkPerformance { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(8, ValueTypes.Float)]
	[DefaultValue(0)]
	public float NegativeWorkPerformance { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(9, ValueTypes.UInt64)]
	[DefaultValue(0)]
	public ulong CompanyNameHash { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(10, ValueTypes.UInt64)]
	[DefaultValue(0)]
	public ulong CurrentWorkStart { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(11, ValueTypes.UInt64)]
	[DefaultValue(0)]
	public ulong CurrentWorkEnd { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(12, ValueTypes.UInt64)]
	[DefaultValue(0)]
	public ulong CurrentWorkDuration { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(13, ValueTypes.Fixed64)]
	[DefaultValue(0)]
	public ulong ActiveSituationId { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(14, ValueTypes.Fixed64)]
	[DefaultValue(0)]
	public ulong CareerSituationGuid { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(15, ValueTypes.Bool)]
	[DefaultValue(default(bool))]
	public bool CalledInSick { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(16, ValueTypes.Bool)]
	[DefaultValue(default(bool))]
	public bool PendingPromotion { get; set; }
	/// <summary>
	/// JoinTime is a signed Int64 varint, so as with any negative varint a negative time takes 10
	/// bytes.
	/// </summary>
	[global::ProtoBuffer.Serialization.ProtoMember(17, ValueTypes.Int64)]
	[DefaultValue(0)]
	public long JoinTime { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(18, ValueTypes.UInt32)]
	[DefaultValue(0)]
	public uint TakingDayOffReason { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(19, ValueTypes.UInt32)]
	[DefaultValue(0)]
	public uint RequestedDayOffReason { get; set; }
	/// <summary>
	/// Nested message under tag 20 with declared default null; the property shares its type's name,
	/// and the full namespace in the declaration names the type without ambiguity.
	/// </summary>
	[global::ProtoBuffer.Serialization.ProtoMember(20, ValueTypes.Message)]
	[DefaultValue(default(DRASANEX.Sims4.Persistence.SimObjectAttributes.CareerEventManagerData))]
	public DRASANEX.Sims4.Persistence.SimObjectAttributes.CareerEventManagerData CareerEventManagerData { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(21, ValueTypes.UInt32)]
	[DefaultValue(0)]
	public uint OvermaxLevel { get; set; }
	/// <summary>
	/// Detective data is a nested message under tag 22 with declared default null.
	/// </summary>
	[global::ProtoBuffer.Serialization.ProtoMember(22, ValueTypes.Message)]
	[DefaultValue(default(DRASANEX.Sims4.Persistence.SimObjectAttributes.DetectiveCareerData))]
	public DRASANEX.Sims4.Persistence.SimObjectAttributes.DetectiveCareerData DetectiveData { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(23, ValueTypes.Bool)]
	[DefaultValue(default(bool))]
	public bool CareerSessionExtended { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(24, ValueTypes.Fixed64)]
	[DefaultValue(0)]
	public ulong ZoneId { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(25, ValueTypes.Bool)]
	[DefaultValue(default(bool))]
	public bool HasAttendedFirstDay { get; set; }
	/// <summary>
	/// Repeated message field: each cooldown is written as its own length-delimited record under
	/// tag 26, since message fields are not packed.
	/// </summary>
	[global::ProtoBuffer.Serialization.ProtoMember(26, ValueTypes.Message, Kind = LabelKinds.Repeated)]
	public DRASANEX.Sims4.Persistence.SimObjectAttributes.CareerEventCooldown[] CareerEventCooldowns { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(27, ValueTypes.Bool)]
	[DefaultValue(default(bool))]
	public bool ShouldRestoreCareerState { get; set; }
	/// <summary>
	/// Offered and active assignment ids are separate packed varint lists under tags 28 and 29.
	/// </summary>
	[global::ProtoBuffer.Serialization.ProtoMember(28, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
	public ulong[] OfferedAssignments { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(29, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
	public ulong[] ActiveAssignments { get; set; }
}
/// <summary>
/// Top-level career container: current careers and career history as repeated messages, plus one
/// retirement career id.
/// </summary>
public class PersistableSimCareers : ProtoMessageBaseReduce<PersistableSimCareers>
#pragma warning disable 1591
{
	[global::ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
	public PersistableSimCareer[] Careers { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
	public CareerHistoryEntry[] CareerHistory { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(3, ValueTypes.UInt64)]
	[DefaultValue(0)]
	public ulong RetirementCareerUid { get; set; }
}
public class FamilyRelation : ProtoMessageBaseReduce<FamilyRelation>
#pragma warning disable 1591
{
	/// <summary>
	/// Both fields are Required; RelationType is an enum of type RelationshipIndex written as the
	/// varint of its numeric value.
	/// </summary>
	[global::ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.Enum, Kind = LabelKinds.Required)]
	public RelationshipIndex RelationType { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.UInt64, Kind = LabelKinds.Required)]
	public ulong SimId { get; set; }
}
/// <summary>
/// A sim's genealogy as a repeated list of FamilyRelation entries, each naming a relation type and
/// the related sim id.
/// </summary>
public class PersistableGenealogyTracker : ProtoMessageBaseReduce<PersistableGenealogyTracker>
#pragma warning disable 1591
{
	[global::ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
	public FamilyRelation[] FamilyRelations { get; set; }
}
/// <summary>
/// One object-to-sim relationship: a required sim id and a required float value.
/// </summary>
public class ObjectRelationship : ProtoMessageBaseReduce<ObjectRelationship>
#pragma warning disable 1591
{
	[global::ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
	public ulong SimId { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.Float, Kind = LabelKinds.Required)]
	public float Value { get; set; }
}
/// <summary>
/// Holds a repeated list of ObjectRelationship entries, one record under tag 1 per entry.
/// </summary>
public class PersistableObjectRelationshipComponent : ProtoMessageBaseReduce<PersistableObjectRelationshipComponent>
#pragma warning disable 1591
{
	[global::ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
	public ObjectRelationship[] Relationships { get; set; }
}
/// <summary>
/// Object age together with the tick at which it was saved, both unsigned 64-bit varints.
/// </summary>
public class PersistableObjectAgeComponent : ProtoMessageBaseReduce<PersistableObjectAgeComponent>
#pragma warning disable 1591
{
	[global::ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.UInt64)]
	[DefaultValue(0)]
	public ulong Age { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.UInt64)]
	[DefaultValue(0)]
	public ulong SavedTick { get; set; }
}
/// <summary>
/// A fruit spawner: a definition id plus saved fruit state.
/// </summary>
public class FruitSpawner : ProtoMessageBaseReduce<FruitSpawner>
#pragma warning disable 1591
{
	[global::ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.UInt64)]
	[DefaultValue(0)]
	public ulong DefinitionId { get; set; }
	/// <summary>
	/// FruitSaveData nests a PersistenceMaster message from this namespace, so each spawner carries
	/// its own embedded persistence message; declared default null.
	/// </summary>
	[global::ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.Message)]
	[DefaultValue(default(DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistenceMaster))]
	public DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistenceMaster FruitSaveData { get; set; }
}
/// <summary>
/// Gardening state as a repeated list of FruitSpawner messages.
/// </summary>
public class PersistableGardeningComponent : ProtoMessageBaseReduce<PersistableGardeningComponent>
#pragma warning disable 1591
{
	[global::ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
	public FruitSpawner[] FruitSpawners { get; set; }
}
/// <summary>
/// One unlock record: an instance id, an instance type and an optional custom name string.
/// </summary>
public class UnlockData : ProtoMessageBaseReduce<UnlockData>
#pragma warning disable 1591
{
	[global::ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.UInt64)]
	[DefaultValue(0)]
	public ulong UnlockInstanceId { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.UInt64)]
	[DefaultValue(0)]
	public ulong UnlockInstanceType { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(3, ValueTypes.String)]
	[DefaultValue(default(string))]
	public string CustomName { get; set; }
}
/// <summary>
/// Holds every UnlockData entry as a repeated message field under tag 1.
/// </summary>
public class PersistableUnlockTracker : ProtoMessageBaseReduce<PersistableUnlockTracker>
#pragma warning disable 1591
{
	[global::ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
	public UnlockData[] UnlockDataList { get; set; }
}
/// <summary>
/// Spawner state: packed ids of spawned objects, an initialized flag, a spawn index and a reset
/// counter.
/// </summary>
public class PersistableSpawnerComponent : ProtoMessageBaseReduce<PersistableSpawnerComponent>
#pragma warning disable 1591
{
	[global::ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
	public ulong[] SpawnedObjIds { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.Bool)]
	[DefaultValue(default(bool))]
	public bool SpawnerInitialized { get; set; }
	/// <summary>
	/// SpawnerDataSpawnIndex is a signed Int32 varint, so a negative index is encoded in 10 bytes,
	/// the same as Day in CareerEventCooldown.
	/// </summary>
	[global::ProtoBuffer.Serialization.ProtoMember(3, ValueTypes.Int32)]
	[DefaultValue(default(int))]
	public int SpawnerDataSpawnIndex { get; set; }
	[global::ProtoBuffer.Serialization.ProtoMember(4, ValueTypes.UInt32)]
	[DefaultValue(0)]
	public uint TimesCommodityReset { get; set; }
}
/// <summary>
/// Holds a repeated list of Royalty entries, each a type code, a 64-bit guid, a localized name, a
/// multiplier and a current payment.
/// </summary>
public class PersistableRoyaltyTracker : ProtoMessageBaseReduce<PersistableRoyaltyTracker>
#pragma warning disable 1591
{
	[global::ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
	public PersistableRoyaltyTracker.Royalty[] Royalties { get; set; }
	public class Royalty : ProtoMessageBaseReduce<PersistableRoyaltyTracker.Royalty>
	{
		[global::ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint RoyaltyType { get; set; }
		[global::ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong RoyaltyGuid64 { get; set; }
		/// <summary>
		/// EntryName nests a LocalizedString message from the Network.Localization namespace;
		/// declared default null.
		/// </summary>
		[global::ProtoBuffer.Serialization.ProtoMember(3, ValueTypes.Message)]
		[DefaultValue(default(DRASANEX.Sims4.Network.Localization.LocalizedString))]
		public DRASANEX.Sims4.Network.Localization.LocalizedString EntryName { get; set; }
		/// <summary>
		/// Multiplier is a 4-byte Float field, while CurrentPayment below is an unsigned 32-bit
		/// varint.
		/// </summary>
		[global::ProtoBuffer.Serialization.ProtoMember(4, ValueTypes.Float)]
		[DefaultValue(0)]
		public float Multiplier { get; set; }
		[global::ProtoBuffer.Serialization.ProtoMember(5, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint CurrentPayment { get; set; }
	}
}
}
