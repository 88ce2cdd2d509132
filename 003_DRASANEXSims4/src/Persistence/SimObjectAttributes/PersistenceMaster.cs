using ProtoBuffer.Serialization;
using System;

namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
	/// <summary>
	/// Top-level container for per-object persisted data; each entry pairs a DATA_TYPE tag with its
	/// payload message.
	/// </summary>
	public class PersistenceMaster : ProtoMessageBaseReduce<PersistenceMaster>
	{
		[ProtoMember(1, ValueTypes.Message, Kind=LabelKinds.Repeated)]
		public PersistenceMaster.PersistableData[] Data
		{
			get;
			set;
		}
		public class PersistableData : ProtoMessageBaseReduce<PersistenceMaster.PersistableData>
		{
			/// <summary>
			/// These numbers are written to saves, so existing values must never be renumbered or
			/// reused. The numbering jumps from 38 to 42.
			/// </summary>
			public enum DATA_TYPE
			{
				SimInfoAttribute = 1,
				StateComponent = 2,
				RelationshipTracker = 3,
				Relationship = 4,
				CommodityTracker = 5,
				StatisticsTracker = 6,
				ObjectPreferences = 7,
				CraftingComponent = 8,
				ObjectOwnership = 9,
				Stereo = 10,
				InventoryItemComponent = 11,
				LightingComponent = 12,
				EventDataTracker = 13,
				NameComponent = 14,
				StoredSimInfoComponent = 15,
				PregnancyTracker = 16,
				SimPermissions = 17,
				TraitTracker = 18,
				CanvasComponent = 19,
				DeathTracker = 20,
				OwnableComponent = 21,
				FlowingPuddleComponent = 22,
				AdventureTracker = 23,
				StatisticComponent = 24,
				GenealogyTracker = 25,
				ObjectRelationshipComponent = 26,
				SimKnowledge = 27,
				ObjectAgeComponent = 28,
				GardeningComponent = 29,
				SpawnerComponent = 30,
				OccultTracker = 31,
				MannequinComponent = 32,
				AppearanceTracker = 33,
				RetailComponent = 34,
				PortalLockingComponent = 35,
				StoryProgressionTracker = 36,
				ParentToSimHeadComponent = 37,
				StolenComponent = 38,
				/// <summary>
				/// RankedStatistic is 42, matching the last payload field number 21042 below.
				/// </summary>
				RankedStatistic = 42
			}
			/// <summary>
			/// Required field: a message without a Type is not a complete PersistableData.
			/// </summary>
			[ProtoMember(1, ValueTypes.Enum, Kind=LabelKinds.Required)]
			public PersistenceMaster.PersistableData.DATA_TYPE Type
			{
				get;
				set;
			}
			/// <summary>
			/// Payload field numbers start at 21001 and most follow the DATA_TYPE value (21000 +
			/// value). Several do not: SimKnowledge is 21026 though its type is 27, and
			/// AppearanceTracker is 21036 though its type is 33. So the mapping cannot be computed
			/// from the enum and must be read from each attribute.
			/// </summary>
			[ProtoMember(21001, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableSimInfoAttributes PersistableData_PersistableSimInfoAttributes
			{
				get;
				set;
			}
			[ProtoMember(21002, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableStateComponent PersistableData_PersistableStateComponent
			{
				get;
				set;
			}
			[ProtoMember(21003, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableRelationshipTracker PersistableData_PersistableRelationshipTracker
			{
				get;
				set;
			}
			[ProtoMember(21004, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableRelationship PersistableData_PersistableRelationship
			{
				get;
				set;
			}
			/// <summary>
			/// Tag 21026 sits out of numeric order here; declaration order does not change the wire
			/// tag.
			/// </summary>
			[ProtoMember(21026, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public SimKnowledge PersistableData_SimKnowledge
			{
				get;
				set;
			}
			[ProtoMember(21005, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableCommodityTracker PersistableData_PersistableCommodityTracker
			{
				get;
				set;
			}
			[ProtoMember(21006, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableStatisticsTracker PersistableData_PersistableStatisticsTracker
			{
				get;
				set;
			}
			/// <summary>
			/// Skill tracker payload at 21025 has no matching DATA_TYPE member in the enum above.
			/// </summary>
			[ProtoMember(21025, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableSkillTracker PersistableData_PersistableSkillTracker
			{
				get;
				set;
			}
			[ProtoMember(21007, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableObjectPreferences PersistableData_PersistableObjectPreferences
			{
				get;
				set;
			}
			[ProtoMember(21008, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableCraftingComponent PersistableData_PersistableCraftingComponent
			{
				get;
				set;
			}
			[ProtoMember(21009, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableObjectOwnership PersistableData_PersistableObjectOwnership
			{
				get;
				set;
			}
			[ProtoMember(21010, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableStereo PersistableData_PersistableStereo
			{
				get;
				set;
			}
			[ProtoMember(21011, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableInventoryItemComponent PersistableData_PersistableInventoryItemComponent
			{
				get;
				set;
			}
			[ProtoMember(21012, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableLightingComponent PersistableData_PersistableLightingComponent
			{
				get;
				set;
			}
			[ProtoMember(21013, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableEventDataTracker PersistableData_PersistableEventDataTracker
			{
				get;
				set;
			}
			[ProtoMember(21014, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableNameComponent PersistableData_PersistableNameComponent
			{
				get;
				set;
			}
			[ProtoMember(21015, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableStoredSimInfoComponent PersistableData_PersistableStoredSimInfoComponent
			{
				get;
				set;
			}
			[ProtoMember(21016, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistablePregnancyTracker PersistableData_PersistablePregnancyTracker
			{
				get;
				set;
			}
			[ProtoMember(21017, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableSimPermissions PersistableData_PersistableSimPermissions
			{
				get;
				set;
			}
			[ProtoMember(21018, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableTraitTracker PersistableData_PersistableTraitTracker
			{
				get;
				set;
			}
			[ProtoMember(21019, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableCanvasComponent PersistableData_PersistableCanvasComponent
			{
				get;
				set;
			}
			[ProtoMember(21020, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableDeathTracker PersistableData_PersistableDeathTracker
			{
				get;
				set;
			}
			[ProtoMember(21021, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableOwnableComponent PersistableData_PersistableOwnableComponent
			{
				get;
				set;
			}
			[ProtoMember(21022, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableFlowingPuddleComponent PersistableData_PersistableFlowingPuddleComponent
			{
				get;
				set;
			}
			[ProtoMember(21023, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableAdventureTracker PersistableData_PersistableAdventureTracker
			{
				get;
				set;
			}
			/// <summary>
			/// Field 21036 although AppearanceTracker is type 33; 21033 belongs to the occult
			/// tracker.
			/// </summary>
			[ProtoMember(21036, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableAppearanceTracker PersistableData_PersistableAppearanceTracker
			{
				get;
				set;
			}
			[ProtoMember(21024, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableGenealogyTracker PersistableData_PersistableGenealogyTracker
			{
				get;
				set;
			}
			[ProtoMember(21027, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableObjectRelationshipComponent PersistableData_PersistableObjectRelationshipComponent
			{
				get;
				set;
			}
			[ProtoMember(21028, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableObjectAgeComponent PersistableData_PersistableObjectAgeComponent
			{
				get;
				set;
			}
			[ProtoMember(21029, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableGardeningComponent PersistableData_PersistableGardeningComponent
			{
				get;
				set;
			}
			/// <summary>
			/// Unlock, royalty and notebook payloads (21030, 21032, 21035) have no DATA_TYPE member
			/// in the enum.
			/// </summary>
			[ProtoMember(21030, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableUnlockTracker PersistableData_PersistableUnlockTracker
			{
				get;
				set;
			}
			[ProtoMember(21031, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableSpawnerComponent PersistableData_PersistableSpawnerComponent
			{
				get;
				set;
			}
			[ProtoMember(21032, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableRoyaltyTracker PersistableData_PersistableRoyaltyTracker
			{
				get;
				set;
			}
			[ProtoMember(21033, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableOccultTracker PersistableData_PersistableOccultTracker
			{
				get;
				set;
			}
			[ProtoMember(21034, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableMannequinComponent PersistableData_PersistableMannequinComponent
			{
				get;
				set;
			}
			[ProtoMember(21035, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableNotebookTracker PersistableData_PersistableNotebookTracker
			{
				get;
				set;
			}
			[ProtoMember(21037, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableRetailComponent PersistableData_PersistableRetailComponent
			{
				get;
				set;
			}
			[ProtoMember(21038, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistablePortalLockingComponent PersistableData_PersistablePortalLockingComponent
			{
				get;
				set;
			}
			/// <summary>
			/// 21040 is declared before 21039; tag numbers, not source order, determine the
			/// encoding.
			/// </summary>
			[ProtoMember(21040, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableParentToSimHeadComponent PersistableData_PersistableParentToSimHeadComponent
			{
				get;
				set;
			}
			[ProtoMember(21039, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableStoryProgressionTracker PersistableData_PersistableStoryProgressionTracker
			{
				get;
				set;
			}
			[ProtoMember(21041, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableStolenComponent PersistableData_PersistableStolenComponent
			{
				get;
				set;
			}
			[ProtoMember(21042, ValueTypes.Message, Kind=LabelKinds.Optional)]
			public PersistableRankedStatisticTracker PersistableData_PersistableRankedStatisticTracker
			{
				get;
				set;
			}
		}
	}
}
