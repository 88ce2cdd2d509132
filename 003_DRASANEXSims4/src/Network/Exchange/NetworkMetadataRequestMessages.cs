/*
 * Declares protobuf message contracts for the exchange network layer, each encoded through
 * ProtoMessageBaseReduce with its own class as the type argument. The classes only hold
 * properties, so every wire detail lives in the ProtoMember attributes. The number in each
 * attribute identifies a field on the wire, not the property name or order, and the ValueTypes
 * argument fixes its encoding, so changing either breaks compatibility with any peer using the
 * same schema. Several messages embed others as length-delimited submessages: a nested counter and
 * identifier pair, repeated player statistics, repeated stat tickers and repeated items with
 * status.
 */
using System;
using System.ComponentModel;
using DRASANEX.Sims4.Network.Consts;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Exchange
{
    /// <summary>
    /// Combines a string term, an item-type enum, a byte identifier and a uint32 count; enums
    /// travel as varints, so the enum's numeric values, not its member names, must match the peer.
    /// </summary>
    public class ExchangeSearchRequest : ProtoMessageBaseReduce<ExchangeSearchRequest>
    {
        [ProtoMember(1, ValueTypes.String)]
        [DefaultValue(null)]
        public string MatchTerm { get; set; }
        [ProtoMember(2, ValueTypes.Enum)]
        [DefaultValue(0)]
        public ExchangeItemTypes Type { get; set; }
        /// <summary>
        /// The bytes wire type stores a length prefix, so an identifier of any length, including
        /// zero, is kept intact.
        /// </summary>
        [ProtoMember(3, ValueTypes.Bytes)]
        [DefaultValue(null)]
        public byte[] LastUuid { get; set; }
        [ProtoMember(4, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint MaxResults { get; set; }
    }

    /// <summary>
    /// Tag 1 holds the nested ExchangeFetchFromValue as one embedded message, so its counter and
    /// identifier travel together in a single length-delimited field rather than as two top-level
    /// tags.
    /// </summary>
    public class ExchangeFetchByStatRequest : ProtoMessageBaseReduce<ExchangeFetchByStatRequest>
    {
        [ProtoMember(1, ValueTypes.Message)]
        [DefaultValue(null)]
        public ExchangeFetchFromValue ValueFetch { get; set; }
        [ProtoMember(2, ValueTypes.Enum)]
        [DefaultValue(0)]
        public ExchangeItemTypes Type { get; set; }
        [ProtoMember(3, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint MaxResults { get; set; }

        /// <summary>
        /// Declared inside ExchangeFetchByStatRequest, so other code names it
        /// ExchangeFetchByStatRequest.ExchangeFetchFromValue; its tags 1 and 2 are numbered
        /// independently of the outer message's tags.
        /// </summary>
        public class ExchangeFetchFromValue : ProtoMessageBaseReduce<ExchangeFetchFromValue>
        {
            [ProtoMember(1, ValueTypes.UInt32)]
            [DefaultValue(0)]
            public uint CounterValue { get; set; }
            [ProtoMember(2, ValueTypes.Bytes)]
            [DefaultValue(null)]
            public byte[] Uuid { get; set; }
        }
    }

    /// <summary>
    /// Uses the same tag numbers and encodings as ExchangeSearchRequest (string 1, enum 2, bytes 3,
    /// uint32 4), so the bytes of one decode as the other even though they are distinct C# types.
    /// </summary>
    public class ExchangeFetchKeywordRequest : ProtoMessageBaseReduce<ExchangeFetchKeywordRequest>
    {
        [ProtoMember(1, ValueTypes.String)]
        [DefaultValue(null)]
        public string Keyword { get; set; }
        [ProtoMember(2, ValueTypes.Enum)]
        [DefaultValue(0)]
        public ExchangeItemTypes Type { get; set; }
        [ProtoMember(3, ValueTypes.Bytes)]
        [DefaultValue(null)]
        public byte[] Uuid { get; set; }
        [ProtoMember(4, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint MaxResults { get; set; }
    }

    /// <summary>
    /// Puts the byte identifier at tag 1 and the count at tag 3, unlike the four-field layout of
    /// ExchangeFetchKeywordRequest, so these two messages cannot be decoded as each other.
    /// </summary>
    public class ExchangeFetchRecentRequest : ProtoMessageBaseReduce<ExchangeFetchRecentRequest>
    {
        [ProtoMember(1, ValueTypes.Bytes)]
        [DefaultValue(null)]
        public byte[] Uuid { get; set; }
        [ProtoMember(2, ValueTypes.Enum)]
        [DefaultValue(0)]
        public ExchangeItemTypes Type { get; set; }
        [ProtoMember(3, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint MaxResults { get; set; }
    }

    public class ExchangeGetUpdatedStats : ProtoMessageBaseReduce<ExchangeGetUpdatedStats>
    {
        /// <summary>
        /// Each element is written as its own tag-1 entry; protobuf cannot pack repeated bytes, so
        /// no PackMode is set, and the jagged array lets each identifier have its own length.
        /// </summary>
        [ProtoMember(1, ValueTypes.Bytes, Kind = LabelKinds.Repeated)]
        public byte[][] Uuids { get; set; }
    }

    /// <summary>
    /// Holds a single prefix string at tag 1 and a repeated string list at tag 2 in one message
    /// type.
    /// </summary>
    public class ExchangeGetPrefixMatch : ProtoMessageBaseReduce<ExchangeGetPrefixMatch>
    {
        [ProtoMember(1, ValueTypes.String)]
        [DefaultValue(null)]
        public string Prefix { get; set; }
        /// <summary>
        /// Each element is written as a separate tag-2 entry in array order, so decoding keeps the
        /// order in which the strings were sent.
        /// </summary>
        [ProtoMember(2, ValueTypes.String, Kind = LabelKinds.Repeated)]
        public string[] Matches { get; set; }
    }

    /// <summary>
    /// The widest message here, with 22 tags: tags 1, 4, 9 and 11 to 15 are enums, while Venue,
    /// RoomType, Sku, Language, Modded, Locked and Nucleusid are plain uint64 values that the type
    /// system does not restrict.
    /// </summary>
    public class ExchangeCombinedSearch : ProtoMessageBaseReduce<ExchangeCombinedSearch>
    {
        [ProtoMember(1, ValueTypes.Enum)]
        [DefaultValue(0)]
        public ExchangeGalleryFilter Filter { get; set; }
        [ProtoMember(2, ValueTypes.String)]
        [DefaultValue(null)]
        public string Persona { get; set; }
        [ProtoMember(3, ValueTypes.String)]
        [DefaultValue(null)]
        public string Keyword { get; set; }
        [ProtoMember(4, ValueTypes.Enum)]
        [DefaultValue(0)]
        public ExchangeItemTypes Type { get; set; }
        [ProtoMember(5, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong Venue { get; set; }
        [ProtoMember(6, ValueTypes.Bytes)]
        [DefaultValue(null)]
        public byte[] Uuid { get; set; }
        [ProtoMember(7, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint CounterValue { get; set; }
        [ProtoMember(8, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint MaxResults { get; set; }
        [ProtoMember(9, ValueTypes.Enum)]
        [DefaultValue(0)]
        public ExchangeContentType ContentType { get; set; }
        [ProtoMember(10, ValueTypes.String)]
        [DefaultValue(null)]
        public string Hashtag { get; set; }
        /// <summary>
        /// SimSize, LotSize and RoomSize share the ExchangeGallerySecondaryFilter enum type but
        /// keep separate tags 11, 12 and 13, so each size filter is set and encoded independently.
        /// </summary>
        [ProtoMember(11, ValueTypes.Enum)]
        [DefaultValue(0)]
        public ExchangeGallerySecondaryFilter SimSize { get; set; }
        [ProtoMember(12, ValueTypes.Enum)]
        [DefaultValue(0)]
        public ExchangeGallerySecondaryFilter LotSize { get; set; }
        [ProtoMember(13, ValueTypes.Enum)]
        [DefaultValue(0)]
        public ExchangeGallerySecondaryFilter RoomSize { get; set; }
        [ProtoMember(14, ValueTypes.Enum)]
        [DefaultValue(0)]
        public ExchangeGalleryWallHeight RoomHeight { get; set; }
        [ProtoMember(15, ValueTypes.Enum)]
        [DefaultValue(0)]
        public ExchangeGalleryPriceRange PriceRange { get; set; }
        [ProtoMember(16, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong RoomType { get; set; }
        [ProtoMember(17, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong Sku { get; set; }
        [ProtoMember(18, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong Language { get; set; }
        /// <summary>
        /// Modded and Locked are declared as uint64 rather than bool, so each can carry any 64-bit
        /// value, not just 0 or 1.
        /// </summary>
        [ProtoMember(19, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong Modded { get; set; }
        [ProtoMember(20, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong Locked { get; set; }
        [ProtoMember(21, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong Nucleusid { get; set; }
        /// <summary>
        /// The only bool in this message; on the wire it is a varint holding 0 or 1.
        /// </summary>
        [ProtoMember(22, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool ExcludeReported { get; set; }
    }

    /// <summary>
    /// All four fields are scalars: two uint64 range bounds, a uint64 count and a bool, with no
    /// nested messages.
    /// </summary>
    public class ExchangeTestParameters : ProtoMessageBaseReduce<ExchangeTestParameters>
    {
        [ProtoMember(1, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong MaxEntries { get; set; }
        [ProtoMember(2, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool Broadcast { get; set; }
        [ProtoMember(3, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong LowRange { get; set; }
        [ProtoMember(4, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong HighRange { get; set; }
    }

    public class ExchangeSocialMessage : ProtoMessageBaseReduce<ExchangeSocialMessage>
    {
        /// <summary>
        /// Packed mode writes all Friends values as one length-delimited block under tag 1; for
        /// example, three ids become one tag, one byte-length and three back-to-back varints
        /// instead of three tagged entries.
        /// </summary>
        [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] Friends { get; set; }
        /// <summary>
        /// Packed the same way as Friends but under tag 2, so the two id lists stay separate on the
        /// wire.
        /// </summary>
        [ProtoMember(2, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] Subscriptions { get; set; }
        [ProtoMember(3, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool Added { get; set; }
    }

    /// <summary>
    /// Carries two uint64 account ids and two persona strings, an offense code and text, a content
    /// reference, and an embedded TrayMetadata submessage at tag 11.
    /// </summary>
    public class ExchangeWWCEMessage : ProtoMessageBaseReduce<ExchangeWWCEMessage>
    {
        [ProtoMember(1, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong Requestid { get; set; }
        [ProtoMember(2, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong ReporterNucleusid { get; set; }
        [ProtoMember(3, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong ReportedNucleusid { get; set; }
        [ProtoMember(4, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint OffenseField { get; set; }
        [ProtoMember(5, ValueTypes.String)]
        [DefaultValue(null)]
        public string OffenseDescription { get; set; }
        [ProtoMember(6, ValueTypes.String)]
        [DefaultValue(null)]
        public string ContentUuid { get; set; }
        /// <summary>
        /// This ContentType is a raw uint32, not the ExchangeContentType enum used in
        /// ExchangeCombinedSearch; both encode as varints, but moving a value between them needs an
        /// explicit cast in code.
        /// </summary>
        [ProtoMember(7, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint ContentType { get; set; }
        /// <summary>
        /// CommentId is raw bytes while ContentUuid at tag 6 is a string; protobuf requires string
        /// fields to hold valid UTF-8, whereas bytes may hold any values.
        /// </summary>
        [ProtoMember(8, ValueTypes.Bytes)]
        [DefaultValue(null)]
        public byte[] CommentId { get; set; }
        [ProtoMember(9, ValueTypes.String)]
        [DefaultValue(null)]
        public string ReporterPersona { get; set; }
        [ProtoMember(10, ValueTypes.String)]
        [DefaultValue(null)]
        public string ReportedPersona { get; set; }
        /// <summary>
        /// Embedded as a length-delimited submessage whose own tag numbers are independent of this
        /// message's.
        /// </summary>
        [ProtoMember(11, ValueTypes.Message)]
        [DefaultValue(null)]
        public TrayMetadata ContentMetadata { get; set; }
        [ProtoMember(12, ValueTypes.String)]
        [DefaultValue(null)]
        public string Locale { get; set; }
        [ProtoMember(13, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong BioPersonaId { get; set; }
    }

    /// <summary>
    /// Reuses the ContentUuid string and uint32 ContentType pair from ExchangeWWCEMessage, but at
    /// tags 2 and 3 here instead of 6 and 7, so field numbers do not carry over between the two.
    /// </summary>
    public class ExchangeWWCEHideMessage : ProtoMessageBaseReduce<ExchangeWWCEHideMessage>
    {
        [ProtoMember(1, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool Hide { get; set; }
        [ProtoMember(2, ValueTypes.String)]
        [DefaultValue(null)]
        public string ContentUuid { get; set; }
        [ProtoMember(3, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint ContentType { get; set; }
    }

    public class ExchangeWWCEKickMessage : ProtoMessageBaseReduce<ExchangeWWCEKickMessage>
    {
        [ProtoMember(1, ValueTypes.String)]
        [DefaultValue(null)]
        public string Persona { get; set; }
    }

    /// <summary>
    /// OpResult is the only enum here; ContentType stays a raw uint32 as in the other WWCE
    /// messages, and ContentGuid is a string at tag 3.
    /// </summary>
    public class ExchangeWWCEResponse : ProtoMessageBaseReduce<ExchangeWWCEResponse>
    {
        [ProtoMember(1, ValueTypes.String)]
        [DefaultValue(null)]
        public string PetitionGuid { get; set; }
        [ProtoMember(2, ValueTypes.Enum)]
        [DefaultValue(0)]
        public WWCEOpResult OpResult { get; set; }
        [ProtoMember(3, ValueTypes.String)]
        [DefaultValue(null)]
        public string ContentGuid { get; set; }
        [ProtoMember(4, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint ContentType { get; set; }
    }

    /// <summary>
    /// Pairs a uint64 player id at tag 1 with a name string at tag 2.
    /// </summary>
    public class ExchangeFetchPlayerInfoMessage : ProtoMessageBaseReduce<ExchangeFetchPlayerInfoMessage>
    {
        [ProtoMember(1, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong Playerid { get; set; }
        [ProtoMember(2, ValueTypes.String)]
        [DefaultValue(null)]
        public string Playername { get; set; }
    }

    /// <summary>
    /// Four uint32 counters follow a uint64 id; this type is also the repeated element of
    /// ExchangeFetchSubcriptionStats, so changing its tags changes that message's encoding as well.
    /// </summary>
    public class ExchangeFetchPlayerStatistics : ProtoMessageBaseReduce<ExchangeFetchPlayerStatistics>
    {
        [ProtoMember(1, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong Playerid { get; set; }
        [ProtoMember(2, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Downloads { get; set; }
        [ProtoMember(3, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Shared { get; set; }
        [ProtoMember(4, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Followers { get; set; }
        [ProtoMember(5, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Communityevent1 { get; set; }
    }

    public class ExchangeFetchSubcriptionStats : ProtoMessageBaseReduce<ExchangeFetchSubcriptionStats>
    {
        /// <summary>
        /// Each array element is written as its own tag-1 submessage, so one message can carry
        /// statistics for many players in array order.
        /// </summary>
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public ExchangeFetchPlayerStatistics[] Fetchplayerstats { get; set; }
    }

    public class ExchangeHashtagTrendsMessage : ProtoMessageBaseReduce<ExchangeHashtagTrendsMessage>
    {
        [ProtoMember(1, ValueTypes.String, Kind = LabelKinds.Repeated)]
        public string[] Results { get; set; }
    }

    /// <summary>
    /// A string at tag 1 paired with a uint32 at tag 2, with no nested types.
    /// </summary>
    public class ExchangeModerateMessage : ProtoMessageBaseReduce<ExchangeModerateMessage>
    {
        [ProtoMember(1, ValueTypes.String)]
        [DefaultValue(null)]
        public string Tag { get; set; }
        [ProtoMember(2, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Value { get; set; }
    }

    /// <summary>
    /// Both fields are uint32; Type is a raw number rather than an enum, so the type system does
    /// not check which values are meaningful.
    /// </summary>
    public class ExchangeStatTicker : ProtoMessageBaseReduce<ExchangeStatTicker>
    {
        [ProtoMember(1, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Type { get; set; }
        [ProtoMember(2, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Value { get; set; }
    }

    public class ExchangeStatTickerMessage : ProtoMessageBaseReduce<ExchangeStatTickerMessage>
    {
        /// <summary>
        /// Each ExchangeStatTicker is written as its own tag-1 submessage, keeping every Type and
        /// Value pair together.
        /// </summary>
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public ExchangeStatTicker[] Data { get; set; }
    }

    /// <summary>
    /// Same shape as ExchangeGetUpdatedStats, repeated bytes at tag 1, so the two messages have
    /// identical encodings.
    /// </summary>
    public class ExchangeGetSharedItemsByIdMessage : ProtoMessageBaseReduce<ExchangeGetSharedItemsByIdMessage>
    {
        [ProtoMember(1, ValueTypes.Bytes, Kind = LabelKinds.Repeated)]
        public byte[][] RemoteIds { get; set; }
    }

    /// <summary>
    /// RemoteId and TimestampId are both length-delimited byte arrays at tags 1 and 3, with a
    /// uint32 status code between them at tag 2.
    /// </summary>
    public class ExchangeItemWithStatus : ProtoMessageBaseReduce<ExchangeItemWithStatus>
    {
        [ProtoMember(1, ValueTypes.Bytes)]
        [DefaultValue(null)]
        public byte[] RemoteId { get; set; }
        [ProtoMember(2, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint StatusCode { get; set; }
        [ProtoMember(3, ValueTypes.Bytes)]
        [DefaultValue(null)]
        public byte[] TimestampId { get; set; }
    }

    /// <summary>
    /// Combines repeated ExchangeItemWithStatus submessages at tag 1 with a uint32 limit at tag 2
    /// and a byte-array marker at tag 3.
    /// </summary>
    public class ExchangeItemListWebMessage : ProtoMessageBaseReduce<ExchangeItemListWebMessage>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public ExchangeItemWithStatus[] Items { get; set; }
        [ProtoMember(2, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint MaxItems { get; set; }
        [ProtoMember(3, ValueTypes.Bytes)]
        [DefaultValue(null)]
        public byte[] LastItem { get; set; }
    }

    /// <summary>
    /// A uint64 identifier at tag 1 and a string at tag 2; the string is not parsed or checked
    /// here.
    /// </summary>
    public class ExchangeRecommendationEngineResult : ProtoMessageBaseReduce<ExchangeRecommendationEngineResult>
    {
        [ProtoMember(1, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong RecommendationEngineSegmentId { get; set; }
        [ProtoMember(2, ValueTypes.String)]
        [DefaultValue(null)]
        public string RecommendationEngineUrl { get; set; }
    }
}
