/*
 * Declares the protocol-buffer message types that make up saved gameplay state: per-slot world
 * data, per-account options and achievements, neighborhood population progress, and zone-director
 * records. Each class maps its properties to numbered fields through ProtoMember attributes that
 * give the wire type, label and packing. Larger messages nest smaller ones; for example,
 * GameplaySaveSlotData holds PersistableDramaScheduleService, which holds PersistableDramaNode and
 * CooldownDramaNode arrays. No class here has behaviour beyond property storage and constructors
 * that set initial values.
 */
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Persistence.GameplaySaveData
{
    /// <summary>
    /// Each message class passes itself as the type argument to ProtoMessageBaseReduce, so the base
    /// class is written against the concrete message type. The ProtoMember numbers are the field
    /// tags stored in saved data. Changing or reusing a tag changes how existing saves are read.
    /// </summary>
    public class ServiceNpcRecord : ProtoMessageBaseReduce<ServiceNpcRecord>
    {
        /// <summary>
        /// UInt64 is encoded as a varint, so small values stay short: a service type of 300 takes 2
        /// bytes, while any value of 2^63 or more takes 10.
        /// </summary>
        [ProtoMember(1, ValueTypes.UInt64)] [DefaultValue(0)] public ulong ServiceType { get; set; }
/// <summary>
/// Packed repeated Fixed64 stores all ids in one length-prefixed record at 8 bytes each: three
/// preferred sims give a 24-byte payload plus tag and length. Unlike the scalar fields, the arrays
/// have no DefaultValue, so a message with no entries can leave them null.
/// </summary>
[ProtoMember(2, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)] public ulong[] PreferredSimIds { get; set; }
[ProtoMember(3, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)] public ulong[] FiredSimIds { get; set; }
[DefaultValue(false)] [ProtoMember(4, ValueTypes.Bool)] public bool Hired { get; set; }
[DefaultValue(0)] [ProtoMember(5, ValueTypes.UInt64)] public ulong TimeLastStartedService { get; set; }
[ProtoMember(6, ValueTypes.Bool)] [DefaultValue(false)] public bool Recurring { get; set; }
[DefaultValue(0)] [ProtoMember(7, ValueTypes.UInt64)] public ulong TimeLastFinishedService { get; set; }
[ProtoMember(8, ValueTypes.UInt64)] [DefaultValue(0)] public ulong UserSpecifiedDataId { get; set; }

    }
    /// <summary>
    /// Pairs a bill source code with a cost amount. Both use varint encoding and default to 0.
    /// </summary>
    public class AdditionalBillCost : ProtoMessageBaseReduce<AdditionalBillCost>
    {
        [DefaultValue(0)] [ProtoMember(1, ValueTypes.UInt32)] public uint BillSource { get; set; }
[DefaultValue(0)] [ProtoMember(2, ValueTypes.UInt64)] public ulong Cost { get; set; }

    }
    /// <summary>
    /// Uid, the node type and the sim ids use Fixed64, which always takes 8 bytes whatever the
    /// value. SelectedTime and ClubId use varints instead.
    /// </summary>
    public class PersistableDramaNode : ProtoMessageBaseReduce<PersistableDramaNode>
    {
        [DefaultValue(0)] [ProtoMember(1, ValueTypes.Fixed64)] public ulong Uid { get; set; }
[DefaultValue(0)] [ProtoMember(2, ValueTypes.Fixed64)] public ulong NodeType { get; set; }
[DefaultValue(0)] [ProtoMember(3, ValueTypes.Fixed64)] public ulong ReceiverSimId { get; set; }
/// <summary>
/// Float is a 32-bit fixed-width wire value, so each score costs 4 bytes plus its tag.
/// </summary>
[DefaultValue(0)] [ProtoMember(4, ValueTypes.Float)] public float ReceiverScore { get; set; }
[DefaultValue(0)] [ProtoMember(5, ValueTypes.Fixed64)] public ulong SenderSimId { get; set; }
[DefaultValue(0)] [ProtoMember(6, ValueTypes.Float)] public float SenderScore { get; set; }
[DefaultValue(0)] [ProtoMember(7, ValueTypes.UInt64)] public ulong SelectedTime { get; set; }
/// <summary>
/// The DefaultValueAttribute constructor has several overloads, so a bare null would be ambiguous.
/// The (string)null cast selects one overload and still gives a null default for this byte array.
/// </summary>
[DefaultValue((string)null)] [ProtoMember(8, ValueTypes.Bytes)] public byte[] CustomData { get; set; }
[DefaultValue(0)] [ProtoMember(9, ValueTypes.Fixed64)] public ulong PickedSimId { get; set; }
[DefaultValue(0)] [ProtoMember(10, ValueTypes.UInt64)] public ulong ClubId { get; set; }

    }
    /// <summary>
    /// Holds only a packed list of ids. An empty list and an absent list carry the same information
    /// here.
    /// </summary>
    public class PersistableCallToActionService : ProtoMessageBaseReduce<PersistableCallToActionService>
    {
        [ProtoMember(1, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)] public ulong[] PermanentlyDisabledIds { get; set; }

    }
    /// <summary>
    /// Records a node type together with the time it completed, which is what the schedule's
    /// CooldownNodes list contains.
    /// </summary>
    public class CooldownDramaNode : ProtoMessageBaseReduce<CooldownDramaNode>
    {
        [ProtoMember(1, ValueTypes.Fixed64)] [DefaultValue(0)] public ulong NodeType { get; set; }
[DefaultValue(0)] [ProtoMember(2, ValueTypes.UInt64)] public ulong CompletedTime { get; set; }

    }
    /// <summary>
    /// Tags 1 and 3 share the PersistableDramaNode type, so a node's list membership depends only
    /// on the tag it is written under. DramaNodesOnPermanentCooldown holds bare Fixed64 values
    /// rather than full node messages.
    /// </summary>
    public class PersistableDramaScheduleService : ProtoMessageBaseReduce<PersistableDramaScheduleService>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)] public PersistableDramaNode[] DramaNodes { get; set; }
[ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)] public CooldownDramaNode[] CooldownNodes { get; set; }
[ProtoMember(3, ValueTypes.Message, Kind = LabelKinds.Repeated)] public PersistableDramaNode[] RunningNodes { get; set; }
[ProtoMember(4, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)] public ulong[] DramaNodesOnPermanentCooldown { get; set; }

    }
    /// <summary>
    /// The slot message that groups world time, camera, travel seed and the service sub-messages.
    /// Each reference-typed field defaults to null, so readers must allow any sub-message to be
    /// absent.
    /// </summary>
    public class GameplaySaveSlotData : ProtoMessageBaseReduce<GameplaySaveSlotData>
    {
        /// <summary>
        /// Both assignments give false, which equals the DefaultValue declared on those two
        /// properties.
        /// </summary>
        public GameplaySaveSlotData()
        {
            IsPhoneSilenced = false;
            EnableAutogenerationSameSexPreference = false;
        }

        [ProtoMember(1, ValueTypes.UInt64)] [DefaultValue(0)] public ulong WorldGameTime { get; set; }
/// <summary>
/// SituationSeedData is taken from a namespace outside this one, so its layout is set by that type
/// and not here.
/// </summary>
[ProtoMember(2, ValueTypes.Message)] [DefaultValue((string)null)] public SituationPersistence.SituationSeedData TravelSituationSeed { get; set; }
[ProtoMember(3, ValueTypes.Message)] [DefaultValue((string)null)] public GameplayCameraData CameraData { get; set; }
[ProtoMember(4, ValueTypes.Bool)] [DefaultValue(false)] public bool IsPhoneSilenced { get; set; }
[ProtoMember(5, ValueTypes.Fixed64)] [DefaultValue(0)] public ulong CareerChoicesSeed { get; set; }
[ProtoMember(6, ValueTypes.Bool)] [DefaultValue(false)] public bool EnableAutogenerationSameSexPreference { get; set; }
[ProtoMember(7, ValueTypes.Message)] [DefaultValue((string)null)] public PersistableClubService ClubService { get; set; }
[ProtoMember(8, ValueTypes.Message)] [DefaultValue((string)null)] public PersistableDramaScheduleService DramaScheduleService { get; set; }
[ProtoMember(9, ValueTypes.Message)] [DefaultValue((string)null)] public PersistableRelgraphService RelgraphService { get; set; }
[ProtoMember(10, ValueTypes.Message)] [DefaultValue((string)null)] public Network.Business.BusinessServiceData BusinessServiceData { get; set; }
[ProtoMember(11, ValueTypes.Message)] [DefaultValue((string)null)] public PersistableCallToActionService CallToActionService { get; set; }
/// <summary>
/// Tag 12 is a packed Fixed64 list stored directly on the slot, separate from the
/// DramaScheduleService sub-message at tag 8.
/// </summary>
[ProtoMember(12, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)] public ulong[] OnceOnlyDramaNodes { get; set; }

    }
    /// <summary>
    /// Wraps one opaque byte payload. This code neither reads nor checks its format.
    /// </summary>
    public class PersistableRelgraphService : ProtoMessageBaseReduce<PersistableRelgraphService>
    {
        [ProtoMember(1, ValueTypes.Bytes)] [DefaultValue((string)null)] public byte[] RelgraphData { get; set; }

    }
    /// <summary>
    /// TargetId, ZoneId and HouseholdId are fixed 8-byte values. The two positions are nested
    /// Vector3 messages that may be null.
    /// </summary>
    public class GameplayCameraData : ProtoMessageBaseReduce<GameplayCameraData>
    {
        [ProtoMember(1, ValueTypes.Fixed64)] [DefaultValue(0)] public ulong TargetId { get; set; }
[ProtoMember(2, ValueTypes.Message)] [DefaultValue((string)null)] public Network.Math.Vector3 TargetPosition { get; set; }
[ProtoMember(3, ValueTypes.Message)] [DefaultValue((string)null)] public Network.Math.Vector3 CameraPosition { get; set; }
[ProtoMember(4, ValueTypes.Bool)] [DefaultValue(false)] public bool FollowMode { get; set; }
[ProtoMember(5, ValueTypes.Fixed64)] [DefaultValue(0)] public ulong ZoneId { get; set; }
[ProtoMember(6, ValueTypes.Fixed64)] [DefaultValue(0)] public ulong HouseholdId { get; set; }

    }
    /// <summary>
    /// Tracks only the NPC population step for a neighborhood.
    /// </summary>
    public class GameplayNeighborhoodData : ProtoMessageBaseReduce<GameplayNeighborhoodData>
    {
        /// <summary>
        /// The members take implicit values 0 to 3 in declaration order. Inserting or reordering
        /// members would change how stored numbers map to states.
        /// </summary>
        public enum GameplayNeighborhoodDataNpcPopulationState
        {
            NotStarted,
            Started,
            DialogDisplayed,
            Completed,
        }


        /// <summary>
        /// Sets NotStarted, which is the enum's value 0 and also its declared DefaultValue, so a
        /// fresh object and a field read as absent agree.
        /// </summary>
        public GameplayNeighborhoodData()
        {
            NpcPopulationState = GameplayNeighborhoodDataNpcPopulationState.NotStarted;
        }

        [ProtoMember(1, ValueTypes.Enum)] [DefaultValue(GameplayNeighborhoodDataNpcPopulationState.NotStarted)] public GameplayNeighborhoodDataNpcPopulationState NpcPopulationState { get; set; }

    }
    /// <summary>
    /// Groups per-account achievement tracking, gameplay options and stored UI notifications.
    /// </summary>
    public class GameplayAccountData : ProtoMessageBaseReduce<GameplayAccountData>
    {
        [ProtoMember(1, ValueTypes.Message)] [DefaultValue((string)null)] public AccountEventDataTracker AchievementData { get; set; }
[ProtoMember(2, ValueTypes.Message)] [DefaultValue((string)null)] public GameplayOptions GameplayOptions { get; set; }
/// <summary>
/// Tags need not be contiguous. This repeated message field is bound to tag 8, so any other field
/// given tag 8 in this class would clash with it.
/// </summary>
[ProtoMember(8, ValueTypes.Message, Kind = LabelKinds.Repeated)] public Network.Dialog.UiDialogMessage[] GameNotification { get; set; }

    }
    /// <summary>
    /// Completed milestones and objectives are packed varint lists of uint ids. The event data
    /// sub-message uses a type from another namespace.
    /// </summary>
    public class AccountEventDataTracker : ProtoMessageBaseReduce<AccountEventDataTracker>
    {
        [ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)] public uint[] MilestonesCompleted { get; set; }
[ProtoMember(2, ValueTypes.UInt32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)] public uint[] ObjectivesCompleted { get; set; }
[ProtoMember(3, ValueTypes.Message)] [DefaultValue((string)null)] public SimObjectAttributes.EventDataObject Data { get; set; }

    }
    public class GameplayOptions : ProtoMessageBaseReduce<GameplayOptions>
    {
        /// <summary>
        /// Off is 0 and Full is 3. Undefined is last, at 4, so adding a member before it would
        /// renumber it.
        /// </summary>
        public enum GameplayOptionsAutonomyLevel
        {
            Off,
            Limited,
            Medium,
            Full,
            Undefined,
        }


        public enum GameplayOptionsSimLifeSpan
        {
            Short,
            Normal,
            Long,
        }


        public enum SimAgeEnabled
        {
            Disabled,
            Enabled,
            ForActiveFamily,
        }


        /// <summary>
        /// Without these assignments a new object would take the language defaults, for example
        /// AutonomyLevel 0 (Off), SimLifeSpan 0 (Short) and false for every bool. Those would
        /// contradict the DefaultValue attributes below, which name Full (3), Normal (1) and true.
        /// Each assignment mirrors the DefaultValue on its property, so the two must be changed
        /// together.
        /// </summary>
        public GameplayOptions()
        {
            AutonomyLevel = GameplayOptionsAutonomyLevel.Full;
            SelectedSimAutonomyEnabled = true;
            SimLifeSpan = GameplayOptionsSimLifeSpan.Normal;
            AgingEnabled = true;
            LessonsEnabled = true;
            TutorialSituationEnabled = true;
            ResetLessons = false;
            AllowAging = SimAgeEnabled.Enabled;
            UnplayedAgingEnabled = true;
            NpcPopulationEnabled = true;
        }

        /// <summary>
        /// The enum is stored by its number: Full goes onto the wire as 3.
        /// </summary>
        [ProtoMember(1, ValueTypes.Enum)] [DefaultValue(GameplayOptionsAutonomyLevel.Full)] public GameplayOptionsAutonomyLevel AutonomyLevel { get; set; }
[ProtoMember(2, ValueTypes.Bool)] [DefaultValue(true)] public bool SelectedSimAutonomyEnabled { get; set; }
[ProtoMember(3, ValueTypes.Enum)] [DefaultValue(GameplayOptionsSimLifeSpan.Normal)] public GameplayOptionsSimLifeSpan SimLifeSpan { get; set; }
[ProtoMember(4, ValueTypes.Bool)] [DefaultValue(true)] public bool AgingEnabled { get; set; }
[ProtoMember(5, ValueTypes.Bool)] [DefaultValue(true)] public bool LessonsEnabled { get; set; }
[ProtoMember(6, ValueTypes.Bool)] [DefaultValue(true)] public bool TutorialSituationEnabled { get; set; }
[ProtoMember(7, ValueTypes.Bool)] [DefaultValue(false)] public bool ResetLessons { get; set; }
/// <summary>
/// AllowAging uses the three-way SimAgeEnabled enum, where Enabled is 1, alongside the separate
/// AgingEnabled bool at tag 4.
/// </summary>
[ProtoMember(8, ValueTypes.Enum)] [DefaultValue(SimAgeEnabled.Enabled)] public SimAgeEnabled AllowAging { get; set; }
[ProtoMember(9, ValueTypes.Bool)] [DefaultValue(true)] public bool UnplayedAgingEnabled { get; set; }
[ProtoMember(10, ValueTypes.Bool)] [DefaultValue(true)] public bool NpcPopulationEnabled { get; set; }

    }
    /// <summary>
    /// Groups table seating, daily specials and group orders. LastDailySpecialAbsoluteDay is a
    /// signed Int32 varint, so a negative value would encode as 10 bytes.
    /// </summary>
    public class RestaurantZoneDirectorData : ProtoMessageBaseReduce<RestaurantZoneDirectorData>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)] public RestaurantZoneDirectorDataTableGroup[] TableGroup { get; set; }
[DefaultValue(0)] [ProtoMember(2, ValueTypes.Int32)] public int LastDailySpecialAbsoluteDay { get; set; }
[ProtoMember(3, ValueTypes.Message, Kind = LabelKinds.Repeated)] public SavedDailySpecial[] SavedDailySpecials { get; set; }
[ProtoMember(4, ValueTypes.Message, Kind = LabelKinds.Repeated)] public GroupOrder[] GroupOrders { get; set; }

        /// <summary>
        /// TableId is labelled Required and has no DefaultValue. In proto2 rules, a table group
        /// without it is not a fully initialized message.
        /// </summary>
        public class RestaurantZoneDirectorDataTableGroup : ProtoMessageBaseReduce<RestaurantZoneDirectorDataTableGroup>
        {
            [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)] public ulong TableId { get; set; }
[ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)] public SimSeat[] SimSeats { get; set; }

            public class SimSeat : ProtoMessageBaseReduce<SimSeat>
            {
                /// <summary>
                /// SimId is required in the same way, while PartIndex is optional and defaults to
                /// 0.
                /// </summary>
                [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)] public ulong SimId { get; set; }
[DefaultValue(0)] [ProtoMember(2, ValueTypes.UInt32)] public uint PartIndex { get; set; }

            }
        }
        public class SavedDailySpecial : ProtoMessageBaseReduce<SavedDailySpecial>
        {
            [DefaultValue(0)] [ProtoMember(1, ValueTypes.UInt32)] public uint CourseTag { get; set; }
[DefaultValue(0)] [ProtoMember(2, ValueTypes.UInt64)] public ulong RecipeId { get; set; }

        }
        /// <summary>
        /// An order refers to the situation by SituationId and holds several tables and per-sim
        /// food and drink entries. Staff and serving object ids use fixed 8-byte encoding.
        /// </summary>
        public class GroupOrder : ProtoMessageBaseReduce<GroupOrder>
        {
            [DefaultValue(0)] [ProtoMember(1, ValueTypes.UInt32)] public uint OrderId { get; set; }
[DefaultValue(0)] [ProtoMember(2, ValueTypes.Fixed64)] public ulong SituationId { get; set; }
[DefaultValue(0)] [ProtoMember(3, ValueTypes.UInt32)] public uint OrderStatus { get; set; }
[DefaultValue(0)] [ProtoMember(4, ValueTypes.UInt32)] public uint CurrentBucket { get; set; }
/// <summary>
/// Lists every table the order covers, packed at 8 bytes per id.
/// </summary>
[ProtoMember(5, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)] public ulong[] TableIds { get; set; }
[ProtoMember(6, ValueTypes.Message, Kind = LabelKinds.Repeated)] public FoodAndDrink[] SimOrders { get; set; }
[DefaultValue(0)] [ProtoMember(7, ValueTypes.Fixed64)] public ulong AssignedWaitstaffId { get; set; }
[ProtoMember(8, ValueTypes.Fixed64)] [DefaultValue(0)] public ulong AssignedChefId { get; set; }
[ProtoMember(9, ValueTypes.Fixed64)] [DefaultValue(0)] public ulong ServingObjectId { get; set; }
[ProtoMember(10, ValueTypes.Bool)] [DefaultValue(false)] public bool IsComplimentary { get; set; }

            /// <summary>
            /// One entry per sim. FoodRecipeId and DrinkRecipeId are separate fields that each
            /// default to 0.
            /// </summary>
            public class FoodAndDrink : ProtoMessageBaseReduce<FoodAndDrink>
            {
                [ProtoMember(1, ValueTypes.Fixed64)] [DefaultValue(0)] public ulong SimId { get; set; }
[ProtoMember(2, ValueTypes.Fixed64)] [DefaultValue(0)] public ulong FoodRecipeId { get; set; }
[ProtoMember(3, ValueTypes.Fixed64)] [DefaultValue(0)] public ulong DrinkRecipeId { get; set; }
[ProtoMember(4, ValueTypes.UInt32)] [DefaultValue(0)] public uint RecommendationState { get; set; }

            }
        }
    }
    /// <summary>
    /// Groups objects, resource keys, component states and a location under one uint Guid.
    /// </summary>
    public class ZoneDirectorCleanupActionData : ProtoMessageBaseReduce<ZoneDirectorCleanupActionData>
    {
        /// <summary>
        /// Assigns 0U to match the DefaultValue(0) on Guid. A uint already starts at 0 without this
        /// assignment.
        /// </summary>
        public ZoneDirectorCleanupActionData()
        {
            Guid = 0U;
        }

        [DefaultValue(0)] [ProtoMember(1, ValueTypes.UInt32)] public uint Guid { get; set; }
[ProtoMember(2, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)] public ulong[] ObjectIds { get; set; }
[ProtoMember(3, ValueTypes.Message, Kind = LabelKinds.Repeated)] public Network.ResourceKeys.ResourceKey[] ResourceKeys { get; set; }
[ProtoMember(4, ValueTypes.Message, Kind = LabelKinds.Repeated)] public SimObjectAttributes.StateComponentState[] States { get; set; }
[ProtoMember(5, ValueTypes.Message)] [DefaultValue((string)null)] public Network.Routing.Location Location { get; set; }

    }
    /// <summary>
    /// Links one situation-list Guid to the situation ids recorded for it.
    /// </summary>
    public class ZoneDirectorSituationData : ProtoMessageBaseReduce<ZoneDirectorSituationData>
    {
        [DefaultValue(0)] [ProtoMember(1, ValueTypes.UInt32)] public uint SituationListGuid { get; set; }
/// <summary>
/// Unlike the Fixed64 id lists elsewhere, these ids are packed varints, so each takes between 1 and
/// 10 bytes depending on its size.
/// </summary>
[ProtoMember(2, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)] public ulong[] SituationIds { get; set; }

    }
}
