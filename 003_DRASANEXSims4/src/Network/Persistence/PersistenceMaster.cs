/*
 * Declares a tree of serializable message classes with no logic of their own. The root
 * PersistenceMaster holds a list of PersistableData records. Each record is tagged by a required
 * DATA_TYPE and carries payload messages whose field numbers are 21000 plus a tag value. Payloads
 * nest further messages: trackers hold repeated entries keyed by 64-bit ids or hashes with float
 * values, and the sim-info attribute payload bundles several trackers again as its own numbered
 * fields. Every class derives from ProtoMessageBaseReduce over itself, and the
 * ProtoMemberAttribute field numbers, value types and labels fix the encoded layout, so existing
 * numbers must stay stable for stored data to decode.
 */
namespace DRASANEX.Sims4.Network.Persistence {
    using System;
    using ProtoBuffer.Serialization;
    
    
    /// <summary>
    /// Root message whose only content is the Data list, so a master built with an unset or empty
    /// array carries no records at all.
    /// </summary>
    public class PersistenceMaster : ProtoMessageBaseReduce<PersistenceMaster> {

        /// <summary>
        /// Field 1 is Repeated, so each array element is written as its own occurrence of field 1
        /// in array order; nothing here stops two records from sharing the same Type.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public PersistableData[] Data {
            get;
            set;
        }
        
        /// <summary>
        /// Tagged record whose payload field numbers are built from the tag: the property at field
        /// 21000 + (int)Type is the one matching Type, for example SimInfoAttribute (1) pairs with
        /// field 21001.
        /// </summary>
        public class PersistableData : ProtoMessageBaseReduce<PersistableData> {
            
            /// <summary>
            /// These numeric values are what gets encoded for Type, so renumbering or reusing one
            /// would make stored records decode as another kind. A new kind needs an unused number
            /// here and a payload property at the matching 21000-based field.
            /// </summary>
            public enum DATA_TYPE {
                
                /// <summary>
                /// Values run from 1 to 21 without gaps, one for each of the twenty-one payload
                /// properties below (fields 21001 to 21021).
                /// </summary>
                SimInfoAttribute = 1,
                
                StateComponent = 2,
                
                RelationshipTracker = 3,
                
                /// <summary>
                /// Relationship (4) and RelationshipTracker (3) differ in shape: the first pairs
                /// with a single PersistableRelationship, and the second pairs with a tracker
                /// holding an array of them.
                /// </summary>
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
            }

            /// <summary>
            /// Type is the only Required field of the record, so a record written without it is not
            /// a complete message, while every payload may be left out.
            /// </summary>
            [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, global::ProtoBuffer.Serialization.ValueTypes.Enum, Kind=global::ProtoBuffer.Serialization.LabelKinds.Required)]
            public PersistableData.DATA_TYPE Type {
                get;
                set;
            }

            /// <summary>
            /// Each payload is Optional: a record holds the one that Type selects, and the others
            /// are absent.
            /// </summary>
            [global::ProtoBuffer.Serialization.ProtoMemberAttribute(21001, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Optional)]
            public PersistableSimInfoAttributes PersistableData_PersistableSimInfoAttributes {
                get;
                set;
            }

            /// <summary>
            /// Worked mapping: StateComponent has value 2, so its payload travels in field 21000 +
            /// 2 = 21002 as this PersistableStateComponent.
            /// </summary>
            [global::ProtoBuffer.Serialization.ProtoMemberAttribute(21002, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Optional)]
            public PersistableStateComponent PersistableData_PersistableStateComponent {
                get;
                set;
            }

            [global::ProtoBuffer.Serialization.ProtoMemberAttribute(21003, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Optional)]
            public PersistableRelationshipTracker PersistableData_PersistableRelationshipTracker {
                get;
                set;
            }

            /// <summary>
            /// Relationship is value 4, so it maps to 21004. It carries one PersistableRelationship
            /// directly, while field 21003 wraps the same type in a list, so one relationship shape
            /// appears both alone and inside a tracker.
            /// </summary>
            [global::ProtoBuffer.Serialization.ProtoMemberAttribute(21004, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Optional)]
            public PersistableRelationship PersistableData_PersistableRelationship {
                get;
                set;
            }

            /// <summary>
            /// CommodityTracker is value 5, so it maps to 21005. The same
            /// PersistableCommodityTracker type is also field 2 of PersistableSimInfoAttributes, so
            /// commodity data can arrive by either path.
            /// </summary>
            [global::ProtoBuffer.Serialization.ProtoMemberAttribute(21005, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Optional)]
            public PersistableCommodityTracker PersistableData_PersistableCommodityTracker {
                get;
                set;
            }

            [global::ProtoBuffer.Serialization.ProtoMemberAttribute(21006, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Optional)]
            public PersistableStatisticsTracker PersistableData_PersistableStatisticsTracker {
                get;
                set;
            }

            [global::ProtoBuffer.Serialization.ProtoMemberAttribute(21007, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Optional)]
            public PersistableObjectPreferences PersistableData_PersistableObjectPreferences {
                get;
                set;
            }

            [global::ProtoBuffer.Serialization.ProtoMemberAttribute(21008, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Optional)]
            public PersistableCraftingComponent PersistableData_PersistableCraftingComponent {
                get;
                set;
            }

            [global::ProtoBuffer.Serialization.ProtoMemberAttribute(21009, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Optional)]
            public PersistableObjectOwnership PersistableData_PersistableObjectOwnership {
                get;
                set;
            }

            [global::ProtoBuffer.Serialization.ProtoMemberAttribute(21010, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Optional)]
            public PersistableStereo PersistableData_PersistableStereo {
                get;
                set;
            }

            [global::ProtoBuffer.Serialization.ProtoMemberAttribute(21011, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Optional)]
            public PersistableInventoryItemComponent PersistableData_PersistableInventoryItemComponent {
                get;
                set;
            }

            [global::ProtoBuffer.Serialization.ProtoMemberAttribute(21012, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Optional)]
            public PersistableLightingComponent PersistableData_PersistableLightingComponent {
                get;
                set;
            }

            [global::ProtoBuffer.Serialization.ProtoMemberAttribute(21013, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Optional)]
            public PersistableEventDataTracker PersistableData_PersistableEventDataTracker {
                get;
                set;
            }

            [global::ProtoBuffer.Serialization.ProtoMemberAttribute(21014, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Optional)]
            public PersistableNameComponent PersistableData_PersistableNameComponent {
                get;
                set;
            }

            [global::ProtoBuffer.Serialization.ProtoMemberAttribute(21015, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Optional)]
            public PersistableStoredSimInfoComponent PersistableData_PersistableStoredSimInfoComponent {
                get;
                set;
            }

            /// <summary>
            /// PregnancyTracker is value 16, so it maps to 21016. Its type is also field 8 inside
            /// PersistableSimInfoAttributes, so readers that handle both paths must expect it in
            /// either place.
            /// </summary>
            [global::ProtoBuffer.Serialization.ProtoMemberAttribute(21016, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Optional)]
            public PersistablePregnancyTracker PersistableData_PersistablePregnancyTracker {
                get;
                set;
            }

            [global::ProtoBuffer.Serialization.ProtoMemberAttribute(21017, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Optional)]
            public PersistableSimPermissions PersistableData_PersistableSimPermissions {
                get;
                set;
            }

            [global::ProtoBuffer.Serialization.ProtoMemberAttribute(21018, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Optional)]
            public PersistableTraitTracker PersistableData_PersistableTraitTracker {
                get;
                set;
            }

            [global::ProtoBuffer.Serialization.ProtoMemberAttribute(21019, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Optional)]
            public PersistableCanvasComponent PersistableData_PersistableCanvasComponent {
                get;
                set;
            }

            /// <summary>
            /// DeathTracker is value 20, so it maps to 21020. It reappears as field 7 of
            /// PersistableSimInfoAttributes, where the numbering follows that message's own 1-to-10
            /// order rather than the enum.
            /// </summary>
            [global::ProtoBuffer.Serialization.ProtoMemberAttribute(21020, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Optional)]
            public PersistableDeathTracker PersistableData_PersistableDeathTracker {
                get;
                set;
            }

            /// <summary>
            /// The last kind, OwnableComponent (21), sits at 21021. A kind added after it would
            /// take enum value 22 and payload field 21022 to keep the 21000 offset.
            /// </summary>
            [global::ProtoBuffer.Serialization.ProtoMemberAttribute(21021, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Optional)]
            public PersistableOwnableComponent PersistableData_PersistableOwnableComponent {
                get;
                set;
            }
        }
    }
    
    /// <summary>
    /// Groups ten tracker-style payloads as fields 1 to 10: the same message types that records of
    /// types 3, 5, 6, 7, 9, 13, 20, 16, 17 and 18 carry on their own. Its field numbers are local
    /// to this message, so they need not match either the enum or the 21000-based fields.
    /// </summary>
    public class PersistableSimInfoAttributes : ProtoMessageBaseReduce<PersistableSimInfoAttributes> {

        /// <summary>
        /// Unlike PersistableData's payloads, these fields give no explicit Kind. Each declares a
        /// null default, and as reference-type properties each stays null when not set.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public PersistableRelationshipTracker RelationshipTracker {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public PersistableCommodityTracker CommodityTracker {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(3, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public PersistableStatisticsTracker StatisticsTracker {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(4, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public PersistableObjectPreferences ObjectPreferences {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(5, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public PersistableObjectOwnership ObjectOwnership {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(6, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public PersistableEventDataTracker EventDataTracker {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(7, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public PersistableDeathTracker DeathTracker {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(8, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public PersistablePregnancyTracker PregnancyTracker {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(9, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public PersistableSimPermissions SimPermissions {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(10, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public PersistableTraitTracker TraitTracker {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Holds a list of state entries; each pairs a state's name hash with the hash of the value it
    /// currently has, as StateComponentState below.
    /// </summary>
    public class PersistableStateComponent : ProtoMessageBaseReduce<PersistableStateComponent> {

        /// <summary>
        /// Each array element is one occurrence of field 1; nothing in this class prevents two
        /// entries with the same StateNameHash.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public StateComponentState[] States {
            get;
            set;
        }
    }
    
    /// <summary>
    /// The tracker form of relationship data: one PersistableRelationship per element, each naming
    /// its counterpart by TargetId.
    /// </summary>
    public class PersistableRelationshipTracker : ProtoMessageBaseReduce<PersistableRelationshipTracker> {

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public PersistableRelationship[] Relationships {
            get;
            set;
        }
    }
    
    /// <summary>
    /// One relationship record to the target in TargetId. It combines a float Value, a list of bit
    /// ids, a list of timeouts and per-track values, all under fields 1 to 5.
    /// </summary>
    public class PersistableRelationship : ProtoMessageBaseReduce<PersistableRelationship> {

        /// <summary>
        /// TargetId and Value declare 0 as their default. A record read without them leaves both at
        /// 0, the same as the C# default for ulong and float.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong TargetId {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, global::ProtoBuffer.Serialization.ValueTypes.Float)]
        [global::System.ComponentModel.DefaultValue(0)]
        public float Value {
            get;
            set;
        }

        /// <summary>
        /// Bits uses Packed mode, so all ids are written together as one length-delimited run of
        /// varints under a single field-3 tag rather than one tagged entry per id, which keeps long
        /// lists smaller.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(3, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind=global::ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode=global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] Bits {
            get;
            set;
        }

        /// <summary>
        /// Timeouts and Tracks are repeated sub-messages, written as one occurrence of field 4 or
        /// field 5 per array element, in array order.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(4, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public Timeout[] Timeouts {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(5, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public PersistableRelationshipTrack[] Tracks {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Pairs a 64-bit hash (TimeoutBitIdHash) with a float ElapsedTime; it has no meaning outside a
    /// PersistableRelationship's Timeouts list.
    /// </summary>
    public class Timeout : ProtoMessageBaseReduce<Timeout> {

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong TimeoutBitIdHash {
            get;
            set;
        }

        /// <summary>
        /// ElapsedTime is a 32-bit float holding about seven significant digits. For example,
        /// 123456.789 is stored as 123456.7890625, whose spacing of 1/128 at that size limits
        /// precision to roughly two decimals.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, global::ProtoBuffer.Serialization.ValueTypes.Float)]
        [global::System.ComponentModel.DefaultValue(0)]
        public float ElapsedTime {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Pairs a 64-bit TrackId with a float Value. A PersistableRelationship holds one of these per
    /// entry in its Tracks list.
    /// </summary>
    public class PersistableRelationshipTrack : ProtoMessageBaseReduce<PersistableRelationshipTrack> {

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong TrackId {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, global::ProtoBuffer.Serialization.ValueTypes.Float)]
        [global::System.ComponentModel.DefaultValue(0)]
        public float Value {
            get;
            set;
        }
    }
    
    /// <summary>
    /// A list of Commodity entries, each keyed by a 64-bit NameHash with a float Value, written as
    /// repeated field 1.
    /// </summary>
    public class PersistableCommodityTracker : ProtoMessageBaseReduce<PersistableCommodityTracker> {

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public Commodity[] Commodities {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Commodity and Statistic use an identical layout (UInt64 at field 1, Float at field 2), so
    /// their encodings cannot be told apart by shape alone. Only the enclosing tracker's type says
    /// which one a list holds.
    /// </summary>
    public class Commodity : ProtoMessageBaseReduce<Commodity> {

        /// <summary>
        /// The key is stored only as a 64-bit hash, not a name; duplicate hashes within one tracker
        /// are not checked here.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong NameHash {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, global::ProtoBuffer.Serialization.ValueTypes.Float)]
        [global::System.ComponentModel.DefaultValue(0)]
        public float Value {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Mirrors PersistableCommodityTracker's layout with Statistic entries; keeping it a separate
    /// type lets C# code tell the two lists apart.
    /// </summary>
    public class PersistableStatisticsTracker : ProtoMessageBaseReduce<PersistableStatisticsTracker> {

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public Statistic[] Statistics {
            get;
            set;
        }
    }
    
    public class Statistic : ProtoMessageBaseReduce<Statistic> {

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong NameHash {
            get;
            set;
        }

        /// <summary>
        /// As with Commodity, Value defaults to 0, so an entry read without field 2 cannot be told
        /// apart from one stored as exactly 0.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, global::ProtoBuffer.Serialization.ValueTypes.Float)]
        [global::System.ComponentModel.DefaultValue(0)]
        public float Value {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Stores both the state and its chosen value only as 64-bit hashes, so this message holds no
    /// readable names. Turning them back into names needs a lookup elsewhere.
    /// </summary>
    public class StateComponentState : ProtoMessageBaseReduce<StateComponentState> {

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong StateNameHash {
            get;
            set;
        }

        /// <summary>
        /// ValueNameHash defaults to 0 like StateNameHash, so an entry missing field 2 reads as a
        /// state whose value hash is 0.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong ValueNameHash {
            get;
            set;
        }
    }
}
