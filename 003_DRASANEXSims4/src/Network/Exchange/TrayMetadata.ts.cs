/*
 * Declares the protocol buffer message classes that carry shared items and their metadata. Each
 * class is a set of auto-properties whose ProtoMember attributes give a field number and a wire
 * type, and for lists whether they are repeated and packed. The messages nest: ExchangeListResults
 * holds ExchangeEnvelope entries, and each envelope, like ExchangeSocialEnvelope, carries a
 * TrayMetadata. That TrayMetadata's SpecificData holds blueprint, household or room metadata, and
 * household metadata holds TraySimMetadata entries, which in turn hold trait and aspiration
 * messages. Reading and writing come from the inherited ProtoMessageBaseReduce base, and the only
 * such call made here is in the TrayMetadata constructor that takes a stream. The classes share no
 * state, and constructors seed only a few values, so every other member starts at its C# default
 * of zero, false or null.
 */
using System;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network;
using DRASANEX.Sims4.Persistence.SimObjectAttributes;
using DRASANEX.Sims4.Network.ResourceKeys;
using DRASANEX.Sims4.Network.Consts;

namespace DRASANEX.Sims4.Network.Exchange
{
    /// <summary>
    /// Every message class here passes its own type as the type argument of ProtoMessageBaseReduce,
    /// and a new class copied from one of these needs that argument changed to itself. In the
    /// protocol buffers format a value is matched to a member by its field number, not by its name
    /// or declaration order. Renaming a property therefore keeps stored data readable, while
    /// changing or reusing a number does not.
    /// </summary>
    public class TrayBlueprintMetadata : ProtoBuffer.Serialization.ProtoMessageBaseReduce<TrayBlueprintMetadata>
    {
        /// <summary>
        /// System.ComponentModel.DefaultValue only records a value and assigns nothing. This
        /// constructor therefore sets the properties whose recorded default differs from the C#
        /// default, NumThumbnails 1 and GroundFloorIndex 2, so a new instance matches what the
        /// attributes state.
        /// </summary>
        public TrayBlueprintMetadata()
        {
            NumThumbnails = 1;
            // FrontSide is already 0 without this line; the assignment just mirrors its attribute.
            FrontSide = 0x0;
            GroundFloorIndex = 0x2;
        }

        #region Proto Members
        /// <summary>
        /// VenueType is a 64-bit varint stored apart from VenueTypeStringkey in field 11, and
        /// nothing in this class keeps the two consistent.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong VenueType { get; set; }

        /// <summary>
        /// SizeX and SizeZ are independent unsigned varints. Varints spend one byte per seven bits,
        /// so a small size such as 40 encodes in a single byte.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint SizeX { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint SizeZ { get; set; }

        /// <summary>
        /// PriceLevel and PriceValue are stored side by side as separate numbers, and neither is
        /// computed from the other here.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(4, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint PriceLevel { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(5, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint PriceValue { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(6, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint NumBedrooms { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(7, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint NumBathrooms { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(8, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint ArchitectureValue { get; set; }

        /// <summary>
        /// The declared default of 1 matches the constructor, so an instance built without
        /// arguments and never assigned reports one thumbnail, not zero.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(9, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(1)]
        public uint NumThumbnails { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(10, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint FrontSide { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(11, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint VenueTypeStringkey { get; set; }

        /// <summary>
        /// The default of 2 is set in the constructor, so a fresh instance has GroundFloorIndex 2
        /// rather than 0.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(12, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(2)]
        public uint GroundFloorIndex { get; set; }

        /// <summary>
        /// Packed repeated means all elements go into one length-delimited field 13 entry as
        /// consecutive varints, not one tagged entry per element. No constructor creates the array,
        /// so it stays null until it is assigned or read.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(13, ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public uint[] OptionalRuleSatisfiedStringkeys { get; set; }

        /// <summary>
        /// Fixed64 writes each element as exactly eight bytes whatever its value. With packing,
        /// three lot traits take a 24-byte block plus the tag and length.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(14, ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] LotTraits { get; set; }

        /// <summary>
        /// Field 15 is the highest number with a one-byte tag (15 &lt;&lt; 3 = 120, under 128);
        /// numbers from 16 up need two tag bytes.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(15, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint BuildingType { get; set; }
        #endregion
    }

    /// <summary>
    /// A flat message of seven unsigned numbers. It has no constructor, so every member starts at
    /// zero, which matches its DefaultValue attributes.
    /// </summary>
    public class TrayRoomBlueprintMetadata : ProtoBuffer.Serialization.ProtoMessageBaseReduce<TrayRoomBlueprintMetadata>
    {
        #region Proto Members
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint RoomType { get; set; }

        /// <summary>
        /// SizeX and SizeZ reuse names from TrayBlueprintMetadata but are separate fields of this
        /// message, because field numbers only have to be unique within one message class.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint SizeX { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint SizeZ { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(4, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint PriceValue { get; set; }

        /// <summary>
        /// Height is field 5 and PriceLevel field 6, an order unlike the blueprint message; each
        /// message is numbered and encoded on its own.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(5, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint Height { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(6, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint PriceLevel { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(7, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint RoomTypeStringkey { get; set; }
        #endregion
    }

    /// <summary>
    /// Pairs each numeric hash with a string: NameHash with NameString, DescriptionHash with
    /// DescriptionString, and DescriptionOriginHash with DescriptionOriginString. Each half is a
    /// separate optional field and nothing here fills one from the other, so a reader may find
    /// either, both or neither.
    /// </summary>
    public class WebTraitTracker : ProtoBuffer.Serialization.ProtoMessageBaseReduce<WebTraitTracker>
    {
        #region Proto Members
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint NameHash { get; set; }

        /// <summary>
        /// An instance that never had this field set holds null, not an empty string, so readers
        /// must handle null.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.String)]
        [System.ComponentModel.DefaultValue((string)null)]
        public string NameString { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint DescriptionHash { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(4, ProtoBuffer.Serialization.ValueTypes.String)]
        [System.ComponentModel.DefaultValue((string)null)]
        public string DescriptionString { get; set; }

        /// <summary>
        /// A nested ResourceKey message, encoded as one length-delimited entry; it is null until
        /// assigned, so readers need a null check.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(5, ProtoBuffer.Serialization.ValueTypes.Message)]
        [System.ComponentModel.DefaultValue((DRASANEX.Sims4.Network.ResourceKeys.ResourceKey)null)]
        public DRASANEX.Sims4.Network.ResourceKeys.ResourceKey IconKey { get; set; }

        /// <summary>
        /// TraitType is the only signed 64-bit member in this file. Plain int64 varint encoding
        /// writes any negative value in the full ten bytes.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(6, ProtoBuffer.Serialization.ValueTypes.Int64)]
        [System.ComponentModel.DefaultValue(0)]
        public long TraitType { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(7, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint DescriptionOriginHash { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(8, ProtoBuffer.Serialization.ValueTypes.String)]
        [System.ComponentModel.DefaultValue((string)null)]
        public string DescriptionOriginString { get; set; }

        /// <summary>
        /// A second icon key, encoded independently of IconKey, so either can be present without
        /// the other.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(9, ProtoBuffer.Serialization.ValueTypes.Message)]
        [System.ComponentModel.DefaultValue((DRASANEX.Sims4.Network.ResourceKeys.ResourceKey)null)]
        public DRASANEX.Sims4.Network.ResourceKeys.ResourceKey CasSelectedIconKey { get; set; }
        #endregion
    }

    /// <summary>
    /// Uses the same hash-and-string pairing as WebTraitTracker for display and description text,
    /// plus two icon keys and an embedded WebTraitTracker. A full entry therefore nests three
    /// messages inside it.
    /// </summary>
    public class WebAspirationInfo : ProtoBuffer.Serialization.ProtoMessageBaseReduce<WebAspirationInfo>
    {
        #region Proto Members
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint DisplayHash { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.String)]
        [System.ComponentModel.DefaultValue((string)null)]
        public string DisplayString { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint DescriptionHash { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(4, ProtoBuffer.Serialization.ValueTypes.String)]
        [System.ComponentModel.DefaultValue((string)null)]
        public string DescriptionString { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(5, ProtoBuffer.Serialization.ValueTypes.Message)]
        [System.ComponentModel.DefaultValue((DRASANEX.Sims4.Network.ResourceKeys.ResourceKey)null)]
        public DRASANEX.Sims4.Network.ResourceKeys.ResourceKey Icon { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(6, ProtoBuffer.Serialization.ValueTypes.Message)]
        [System.ComponentModel.DefaultValue((DRASANEX.Sims4.Network.ResourceKeys.ResourceKey)null)]
        public DRASANEX.Sims4.Network.ResourceKeys.ResourceKey IconHighRes { get; set; }

        /// <summary>
        /// Embeds a single WebTraitTracker, the same type that TraySimMetadata lists in its
        /// repeated WebTraitTracker field.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(7, ProtoBuffer.Serialization.ValueTypes.Message)]
        [System.ComponentModel.DefaultValue((WebTraitTracker)null)]
        public WebTraitTracker PrimaryTrait { get; set; }
        #endregion
    }
    /// <summary>
    /// The element type of TrayHouseholdMetadata.SimData. It combines types from
    /// SimObjectAttributes (TraitTracker, GenealogyTracker, SimRelationships) with the
    /// WebTraitTracker and WebAspirationInfo messages of this namespace.
    /// </summary>
    public class TraySimMetadata : ProtoBuffer.Serialization.ProtoMessageBaseReduce<TraySimMetadata>
    {
        #region Proto Members

        /// <summary>
        /// TraitTracker and the repeated WebTraitTracker field are separate fields of different
        /// types, and nothing in this class copies between them.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.Message)]
        [System.ComponentModel.DefaultValue((DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistableTraitTracker)null)]
        public DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistableTraitTracker TraitTracker { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.Message)]
        [System.ComponentModel.DefaultValue((DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistableGenealogyTracker)null)]
        public DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistableGenealogyTracker GenealogyTracker { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.String)]
        [System.ComponentModel.DefaultValue((string)null)]
        public string FirstName { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(4, ProtoBuffer.Serialization.ValueTypes.String)]
        [System.ComponentModel.DefaultValue((string)null)]
        public string LastName { get; set; }

        /// <summary>
        /// Id and AspirationId are 64-bit varints, and AspirationId is stored apart from the
        /// WebAspirationInfo message in field 11.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(5, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong Id { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(6, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint Gender { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(7, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong AspirationId { get; set; }

        /// <summary>
        /// Repeated message fields cannot be packed, so each FamilyRelation is written as its own
        /// field 8 entry. The array is null until assigned.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(8, ProtoBuffer.Serialization.ValueTypes.Message, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public DRASANEX.Sims4.Persistence.SimObjectAttributes.FamilyRelation[] SimRelationships { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(9, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint Age { get; set; }

        /// <summary>
        /// This property has the same name as its element type. Because its type is an array, a
        /// bare WebTraitTracker in an expression inside this class binds to this property, not to
        /// the type.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(10, ProtoBuffer.Serialization.ValueTypes.Message, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public DRASANEX.Sims4.Network.Exchange.WebTraitTracker[] WebTraitTracker { get; set; }

        /// <summary>
        /// A single embedded message, not repeated like field 10, and null until assigned.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(11, ProtoBuffer.Serialization.ValueTypes.Message)]
        [System.ComponentModel.DefaultValue((DRASANEX.Sims4.Network.Exchange.WebAspirationInfo)null)]
        public DRASANEX.Sims4.Network.Exchange.WebAspirationInfo WebAspirationInfo { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(12, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint Species { get; set; }

        /// <summary>
        /// A bool encodes as a one-byte varint, 0 or 1. With a default of false, an unset flag and
        /// an explicit false read back the same.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(13, ProtoBuffer.Serialization.ValueTypes.Bool)]
        [System.ComponentModel.DefaultValue(false)]
        public bool IsCustomGender { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(14, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint OccultTypes { get; set; }
        #endregion
    }

    /// <summary>
    /// FamilySize, SimData and PendingBabies are stored separately. Nothing here checks that
    /// FamilySize equals SimData.Length, so code should not assume the two agree.
    /// </summary>
    public class TrayHouseholdMetadata : ProtoBuffer.Serialization.ProtoMessageBaseReduce<TrayHouseholdMetadata>
    {
        #region Proto Members
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint FamilySize { get; set; }

        /// <summary>
        /// Each TraySimMetadata is written as its own field 2 entry, and repeated fields keep their
        /// array order on the wire.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.Message, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public DRASANEX.Sims4.Network.Exchange.TraySimMetadata[] SimData { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint PendingBabies { get; set; }
        #endregion
    }

    /// <summary>
    /// Carries common identity, creator and counter fields, plus a SpecificData message in field 10
    /// for the rest. ExchangeEnvelope and ExchangeSocialEnvelope both embed this class.
    /// </summary>
    public class TrayMetadata : ProtoBuffer.Serialization.ProtoMessageBaseReduce<TrayMetadata>
    {
        /// <summary>
        /// Holds only a packed uint list, the same shape as
        /// ExchangeEnvelopeThumbnailMessage.ThumbnailInfo; SpecificData embeds it as Xti.
        /// </summary>
        public class ExtraThumbnailInfo : ProtoBuffer.Serialization.ProtoMessageBaseReduce<TrayMetadata.ExtraThumbnailInfo>
        {
            #region Proto Members
            [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = ProtoBuffer.Serialization.ProtoPackMode.Packed)]
            public uint[] ThumbnailInfo { get; set; }
            #endregion
        }

        /// <summary>
        /// Enum members encode as their numeric values. V000 goes out as 0 in one byte, and
        /// CurrentVersion as 2525, which needs a two-byte varint.
        /// </summary>
        public enum TrayMetadataVersion
        {
            V000 = 0x00,

            CurrentVersion = 2525
        }

        /// <summary>
        /// Holds optional blueprint, household and room messages beside flags, counts and two
        /// version fields. The message does not enforce that only one of BpMetadata, HhMetadata and
        /// RoMetadata is set.
        /// </summary>
        public class SpecificData : ProtoBuffer.Serialization.ProtoMessageBaseReduce<TrayMetadata.SpecificData>
        {
            /// <summary>
            /// Sets both version members to zero, matching their DefaultValue attributes; these are
            /// also the C# defaults, so a new instance reads the same either way.
            /// </summary>
            public SpecificData()
            {
                VersionOBSOLETE = TrayMetadata.TrayMetadataVersion.V000;
                Version = 0;
            }
            #region Proto Members
            [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.Message)]
            [System.ComponentModel.DefaultValue((DRASANEX.Sims4.Network.Exchange.TrayBlueprintMetadata)null)]
            public DRASANEX.Sims4.Network.Exchange.TrayBlueprintMetadata BpMetadata { get; set; }

            [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.Message)]
            [System.ComponentModel.DefaultValue((DRASANEX.Sims4.Network.Exchange.TrayHouseholdMetadata)null)]
            public DRASANEX.Sims4.Network.Exchange.TrayHouseholdMetadata HhMetadata { get; set; }

            /// <summary>
            /// RoMetadata is declared here but numbered 7, after fields 1 to 6. Values are matched
            /// by number, so moving this declaration does not change which data it receives.
            /// </summary>
            [ProtoBuffer.Serialization.ProtoMember(7, ProtoBuffer.Serialization.ValueTypes.Message)]
            [System.ComponentModel.DefaultValue((DRASANEX.Sims4.Network.Exchange.TrayRoomBlueprintMetadata)null)]
            public DRASANEX.Sims4.Network.Exchange.TrayRoomBlueprintMetadata RoMetadata { get; set; }

            [ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.Bool)]
            [System.ComponentModel.DefaultValue(false)]
            public bool IsHidden { get; set; }

            [ProtoBuffer.Serialization.ProtoMember(4, ProtoBuffer.Serialization.ValueTypes.Bool)]
            [System.ComponentModel.DefaultValue(false)]
            public bool IsDownloadtemp { get; set; }

            [ProtoBuffer.Serialization.ProtoMember(5, ProtoBuffer.Serialization.ValueTypes.Bool)]
            [System.ComponentModel.DefaultValue(false)]
            public bool IsModdedContent { get; set; }

            /// <summary>
            /// Embeds ExtraThumbnailInfo, which is null until assigned.
            /// </summary>
            [ProtoBuffer.Serialization.ProtoMember(6, ProtoBuffer.Serialization.ValueTypes.Message)]
            [System.ComponentModel.DefaultValue((TrayMetadata.ExtraThumbnailInfo)null)]
            public TrayMetadata.ExtraThumbnailInfo Xti { get; set; }

            [ProtoBuffer.Serialization.ProtoMember(8, ProtoBuffer.Serialization.ValueTypes.String)]
            [System.ComponentModel.DefaultValue((string)null)]
            public string DescriptionHashtags { get; set; }

            [ProtoBuffer.Serialization.ProtoMember(9, ProtoBuffer.Serialization.ValueTypes.UInt64)]
            [System.ComponentModel.DefaultValue(0)]
            public ulong LanguageId { get; set; }

            [ProtoBuffer.Serialization.ProtoMember(10, ProtoBuffer.Serialization.ValueTypes.UInt64)]
            [System.ComponentModel.DefaultValue(0)]
            public ulong SkuId { get; set; }

            [ProtoBuffer.Serialization.ProtoMember(11, ProtoBuffer.Serialization.ValueTypes.Bool)]
            [System.ComponentModel.DefaultValue(false)]
            public bool IsLorroliaContent { get; set; }

            /// <summary>
            /// A 32-bit count, so it can record at most 4,294,967,295. Nothing here compares it
            /// with the length of any payload.
            /// </summary>
            [ProtoBuffer.Serialization.ProtoMember(12, ProtoBuffer.Serialization.ValueTypes.UInt32)]
            [System.ComponentModel.DefaultValue(0)]
            public uint Payloadsize { get; set; }

            [ProtoBuffer.Serialization.ProtoMember(13, ProtoBuffer.Serialization.ValueTypes.Bool)]
            [System.ComponentModel.DefaultValue(false)]
            public bool WasReported { get; set; }

            [ProtoBuffer.Serialization.ProtoMember(14, ProtoBuffer.Serialization.ValueTypes.Bool)]
            [System.ComponentModel.DefaultValue(false)]
            public bool WasReviewedAndCleared { get; set; }

            [ProtoBuffer.Serialization.ProtoMember(15, ProtoBuffer.Serialization.ValueTypes.Bool)]
            [System.ComponentModel.DefaultValue(false)]
            public bool IsImageModdedContent { get; set; }

            /// <summary>
            /// Field numbers 1000 and 1001 sit far above the others. They need a two-byte tag (1000
            /// &lt;&lt; 3 = 8000, under 16384), and a new member must not reuse them.
            /// </summary>
            [ProtoBuffer.Serialization.ProtoMember(1000, ProtoBuffer.Serialization.ValueTypes.Enum)]
            [System.ComponentModel.DefaultValue((DRASANEX.Sims4.Network.Exchange.TrayMetadata.TrayMetadataVersion)DRASANEX.Sims4.Network.Exchange.TrayMetadata.TrayMetadataVersion.V000)]
            public DRASANEX.Sims4.Network.Exchange.TrayMetadata.TrayMetadataVersion VersionOBSOLETE { get; set; }

            /// <summary>
            /// A plain uint beside the enum-typed VersionOBSOLETE; both default to zero, and
            /// nothing here sets one from the other.
            /// </summary>
            [ProtoBuffer.Serialization.ProtoMember(1001, ProtoBuffer.Serialization.ValueTypes.UInt32)]
            [System.ComponentModel.DefaultValue(0)]
            public uint Version { get; set; }
            #endregion
        }

        /// <summary>
        /// Leaves every property at its C# default, so callers fill it by assignment or by
        /// deserializing later.
        /// </summary>
        public TrayMetadata() { }
        /// <summary>
        /// Builds the object and fills it from the stream through the inherited Deserialize. Any
        /// exception that Deserialize throws propagates out of this constructor, so no half-built
        /// instance reaches the caller.
        /// </summary>
        public TrayMetadata(System.IO.Stream stream)
            : base()
        {
            Deserialize(stream);
        }

        #region Proto Members
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong Id { get; set; }

        /// <summary>
        /// Uses the ExchangeItemTypes enum and defaults to 0. Nothing here ties its value to which
        /// of SpecificData's BpMetadata, HhMetadata or RoMetadata is filled.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.Enum)]
        [System.ComponentModel.DefaultValue(0)]
        public DRASANEX.Sims4.Network.Consts.ExchangeItemTypes Type { get; set; }

        /// <summary>
        /// RemoteId, like CreatorUuid, is a raw byte array that stays null until assigned; the
        /// message sets no length for it.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.Bytes)]
        [System.ComponentModel.DefaultValue((byte[])null)]
        public byte[] RemoteId { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(4, ProtoBuffer.Serialization.ValueTypes.String)]
        [System.ComponentModel.DefaultValue((string)null)]
        public string Name { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(5, ProtoBuffer.Serialization.ValueTypes.String)]
        [System.ComponentModel.DefaultValue((string)null)]
        public string Description { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(6, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong CreatorId { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(7, ProtoBuffer.Serialization.ValueTypes.String)]
        [System.ComponentModel.DefaultValue((string)null)]
        public string CreatorName { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(8, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong Favorites { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(9, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong Downloads { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(10, ProtoBuffer.Serialization.ValueTypes.Message)]
        [System.ComponentModel.DefaultValue((TrayMetadata.SpecificData)null)]
        public TrayMetadata.SpecificData Metadata { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(11, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong ItemTimestamp { get; set; }

        /// <summary>
        /// A packed list of 64-bit varints, null until assigned.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(12, ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] MtxIds { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(13, ProtoBuffer.Serialization.ValueTypes.Bytes)]
        [System.ComponentModel.DefaultValue((byte[])null)]
        public byte[] CreatorUuid { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(14, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong ModifierId { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(15, ProtoBuffer.Serialization.ValueTypes.String)]
        [System.ComponentModel.DefaultValue((string)null)]
        public string ModifierName { get; set; }

        /// <summary>
        /// Field 16 is the first member here whose tag takes two bytes.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(16, ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public uint[] MetaInfo { get; set; }

        /// <summary>
        /// A signed Int32. Under protocol buffers rules a negative value is sign-extended and
        /// written as a ten-byte varint.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(17, ProtoBuffer.Serialization.ValueTypes.Int32)]
        [System.ComponentModel.DefaultValue((int)0)]
        public int VerifyCode { get; set; }

        /// <summary>
        /// Numbering jumps from 17 to 20 and from 21 to 25, so any new member needs a number not
        /// already used in this message.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(20, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint CustomImageCount { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(21, ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint MannequinCount { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(25, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong IndexedCounter { get; set; }
        #endregion
    }

    /// <summary>
    /// A single packed list of 64-bit ids, which ExchangeEnvelope embeds as ProductIds.
    /// </summary>
    public class ExchangeItemPrerequisites : ProtoBuffer.Serialization.ProtoMessageBaseReduce<ExchangeItemPrerequisites>
    {
        #region Proto Members
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public ulong[] Item { get; set; }
        #endregion
    }
    
    public class ExchangeEnvelope : ProtoBuffer.Serialization.ProtoMessageBaseReduce<ExchangeEnvelope>
    {
        /// <summary>
        /// ThumbnailInfo and ThumbnailData are separate repeated fields. Nothing here keeps their
        /// lengths equal, so code that pairs them by index must check both.
        /// </summary>
        public class ExchangeEnvelopeThumbnailMessage : ProtoBuffer.Serialization.ProtoMessageBaseReduce<ExchangeEnvelope.ExchangeEnvelopeThumbnailMessage>
        {
            #region Proto Members
            [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = ProtoBuffer.Serialization.ProtoPackMode.Packed)]
            public uint[] ThumbnailInfo { get; set; }

            /// <summary>
            /// Repeated bytes cannot be packed, so each byte array is its own length-delimited
            /// field 2 entry.
            /// </summary>
            [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.Bytes, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated)]
            public byte[][] ThumbnailData { get; set; }
            #endregion
        }

        #region Proto Members
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.Bytes)]
        [System.ComponentModel.DefaultValue((byte[])null)]
        public byte[] Uuid { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.String)]
        [System.ComponentModel.DefaultValue((string)null)]
        public string Owner { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.Message)]
        [System.ComponentModel.DefaultValue((ExchangeItemPrerequisites)null)]
        public ExchangeItemPrerequisites ProductIds { get; set; }

        /// <summary>
        /// SmallThumbnail, LargeThumbnail and Payload are byte fields that this class carries
        /// without parsing.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(4, ProtoBuffer.Serialization.ValueTypes.Bytes)]
        [System.ComponentModel.DefaultValue((byte[])null)]
        public byte[] SmallThumbnail { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(5, ProtoBuffer.Serialization.ValueTypes.Bytes)]
        [System.ComponentModel.DefaultValue((byte[])null)]
        public byte[] LargeThumbnail { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(6, ProtoBuffer.Serialization.ValueTypes.Bytes)]
        [System.ComponentModel.DefaultValue((byte[])null)]
        public byte[] Payload { get; set; }

        /// <summary>
        /// Embeds a full TrayMetadata, so Metadata.Metadata reaches its SpecificData.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(7, ProtoBuffer.Serialization.ValueTypes.Message)]
        [System.ComponentModel.DefaultValue((TrayMetadata)null)]
        public TrayMetadata Metadata { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(8, ProtoBuffer.Serialization.ValueTypes.Message)]
        [System.ComponentModel.DefaultValue((ExchangeEnvelope.ExchangeEnvelopeThumbnailMessage)null)]
        public ExchangeEnvelope.ExchangeEnvelopeThumbnailMessage ThumbnailMessage { get; set; }
        #endregion
    }

    /// <summary>
    /// Another wrapper around TrayMetadata, whose fields start at number 2, with no field 1.
    /// </summary>
    public class ExchangeSocialEnvelope : ProtoBuffer.Serialization.ProtoMessageBaseReduce<ExchangeSocialEnvelope>
    {
        #region Proto Members
        /// <summary>
        /// Nucleusid is the only member in this file marked Required. A ulong cannot be null, so
        /// the C# object always holds a value, 0 if it was never set.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = ProtoBuffer.Serialization.LabelKinds.Required)]
        public ulong Nucleusid { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.String)]
        [System.ComponentModel.DefaultValue((string)null)]
        public string Owner { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(4, ProtoBuffer.Serialization.ValueTypes.Message)]
        [System.ComponentModel.DefaultValue((TrayMetadata)null)]
        public TrayMetadata Metadata { get; set; }

        [ProtoBuffer.Serialization.ProtoMember(5, ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [System.ComponentModel.DefaultValue(0)]
        public ulong Quantity { get; set; }

        /// <summary>
        /// Raw bytes, null until assigned.
        /// </summary>
        [ProtoBuffer.Serialization.ProtoMember(6, ProtoBuffer.Serialization.ValueTypes.Bytes)]
        [System.ComponentModel.DefaultValue((byte[])null)]
        public byte[] Feedid { get; set; }
        #endregion
    }

    /// <summary>
    /// Each ExchangeEnvelope in Results is written as its own field 1 entry in array order, and
    /// Results is null until assigned or read.
    /// </summary>
    public class ExchangeListResults : ProtoBuffer.Serialization.ProtoMessageBaseReduce<ExchangeListResults>
    {
        #region Proto Members
        [ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.Message, Kind = ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public ExchangeEnvelope[] Results { get; set; }
        #endregion
    }
}
