/*
 * Defines the exchange control message: a required Opcode, an optional Result, and optional
 * sub-message fields numbered 3 to 27, each of its own message type. Every sub-message property is
 * null on a new instance. Nothing in the class requires that exactly one of them is set, or that
 * the one set matches Opcode, so readers have to look at Opcode and then null-check the field they
 * expect. As with the other message classes, the ProtoMember field numbers and wire types define
 * the encoded layout and cannot change without breaking existing data.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuffer.Serialization;
using global::ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Exchange;
using DRASANEX.Sims4.Network.Consts;
using DRASANEX.Sims4.Network;
using DRASANEX.Sims4.Persistence.GameplaySaveData;
using DRASANEX.Sims4.Network.DistributorOps;

namespace DRASANEX.Sims4.Network.Exchange {
  /// <summary>
  /// A single message class for exchange traffic, with 25 optional sub-message fields, each holding
  /// a different payload type.
  /// </summary>
  public class ExchangeControlMessage : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<ExchangeControlMessage> {
    /// <summary>
    /// Required and initialized to 0, so a new message already carries the numeric value 0 of
    /// ExchangeOpTypes before any opcode has been chosen.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Enum, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public DRASANEX.Sims4.Network.Consts.ExchangeOpTypes Opcode { get; set; } = default(DRASANEX.Sims4.Network.Consts.ExchangeOpTypes);

    /// <summary>
    /// Optional result code; the initializer and DefaultValue both give 0 when the field is absent.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.Enum)]
    [global::System.ComponentModel.DefaultValue(0)]
    public DRASANEX.Sims4.Network.Consts.ExchangeOpResult Result { get; set; } = default(DRASANEX.Sims4.Network.Consts.ExchangeOpResult);

    /// <summary>
    /// Every sub-message field from here on follows one pattern: optional, null by default, with
    /// DefaultValue recording null as the default.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.Message)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public ExchangeEnvelope Envelope { get; set; } = default(ExchangeEnvelope);

    [global::ProtoBuffer.Serialization.ProtoMember(4, global::ProtoBuffer.Serialization.ValueTypes.Message)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public ExchangeListResults Getlistmsg { get; set; } = default(ExchangeListResults);

    [global::ProtoBuffer.Serialization.ProtoMember(5, global::ProtoBuffer.Serialization.ValueTypes.Message)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public ExchangeWebserverUri Webserveruri { get; set; } = default(ExchangeWebserverUri);

    [global::ProtoBuffer.Serialization.ProtoMember(6, global::ProtoBuffer.Serialization.ValueTypes.Message)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public ExchangeSearchRequest Searchrequestmsg { get; set; } = default(ExchangeSearchRequest);

    [global::ProtoBuffer.Serialization.ProtoMember(7, global::ProtoBuffer.Serialization.ValueTypes.Message)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public ExchangeFetchByStatRequest Fetchbystatmsg { get; set; } = default(ExchangeFetchByStatRequest);

    [global::ProtoBuffer.Serialization.ProtoMember(8, global::ProtoBuffer.Serialization.ValueTypes.Message)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public ExchangeGetUpdatedStats Getupdatedstatsmsg { get; set; } = default(ExchangeGetUpdatedStats);

    [global::ProtoBuffer.Serialization.ProtoMember(9, global::ProtoBuffer.Serialization.ValueTypes.Message)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public ExchangeGetPrefixMatch Getprefixmatch { get; set; } = default(ExchangeGetPrefixMatch);

    [global::ProtoBuffer.Serialization.ProtoMember(10, global::ProtoBuffer.Serialization.ValueTypes.Message)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public ExchangeFetchKeywordRequest Fetchkeywordmsg { get; set; } = default(ExchangeFetchKeywordRequest);

    [global::ProtoBuffer.Serialization.ProtoMember(11, global::ProtoBuffer.Serialization.ValueTypes.Message)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public ExchangeFetchRecentRequest Fetchrecentmsg { get; set; } = default(ExchangeFetchRecentRequest);

    [global::ProtoBuffer.Serialization.ProtoMember(12, global::ProtoBuffer.Serialization.ValueTypes.Message)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public ExchangeCombinedSearch Combinedsearchmsg { get; set; } = default(ExchangeCombinedSearch);

    [global::ProtoBuffer.Serialization.ProtoMember(13, global::ProtoBuffer.Serialization.ValueTypes.Message)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public ExchangeTestParameters Exchangetest { get; set; } = default(ExchangeTestParameters);

    [global::ProtoBuffer.Serialization.ProtoMember(14, global::ProtoBuffer.Serialization.ValueTypes.Message)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public ExchangeSocialMessage Exchangesocial { get; set; } = default(ExchangeSocialMessage);

    /// <summary>
    /// Fields 15, 16, 17 and 26 all use ExchangeWWCE types; the kick message sits at 26, apart from
    /// the other three, so field numbers do not follow the grouping of the names.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(15, global::ProtoBuffer.Serialization.ValueTypes.Message)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public ExchangeWWCEMessage Wwcemsg { get; set; } = default(ExchangeWWCEMessage);

    [global::ProtoBuffer.Serialization.ProtoMember(16, global::ProtoBuffer.Serialization.ValueTypes.Message)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public ExchangeWWCEResponse Wwceresponse { get; set; } = default(ExchangeWWCEResponse);

    [global::ProtoBuffer.Serialization.ProtoMember(17, global::ProtoBuffer.Serialization.ValueTypes.Message)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public ExchangeWWCEHideMessage Wwcehidemsg { get; set; } = default(ExchangeWWCEHideMessage);

    [global::ProtoBuffer.Serialization.ProtoMember(18, global::ProtoBuffer.Serialization.ValueTypes.Message)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public ExchangeFetchPlayerInfoMessage Fetchplayerinfomsg { get; set; } = default(ExchangeFetchPlayerInfoMessage);

    [global::ProtoBuffer.Serialization.ProtoMember(19, global::ProtoBuffer.Serialization.ValueTypes.Message)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public ExchangeFetchPlayerStatistics Fetchplayerstats { get; set; } = default(ExchangeFetchPlayerStatistics);

    [global::ProtoBuffer.Serialization.ProtoMember(20, global::ProtoBuffer.Serialization.ValueTypes.Message)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public ExchangeFetchSubcriptionStats SubscribersStats { get; set; } = default(ExchangeFetchSubcriptionStats);

    [global::ProtoBuffer.Serialization.ProtoMember(21, global::ProtoBuffer.Serialization.ValueTypes.Message)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public ExchangeHashtagTrendsMessage Hashtagtrends { get; set; } = default(ExchangeHashtagTrendsMessage);

    [global::ProtoBuffer.Serialization.ProtoMember(22, global::ProtoBuffer.Serialization.ValueTypes.Message)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public ExchangeModerateMessage Moderatemsg { get; set; } = default(ExchangeModerateMessage);

    [global::ProtoBuffer.Serialization.ProtoMember(23, global::ProtoBuffer.Serialization.ValueTypes.Message)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public ExchangeStatTickerMessage StatTickers { get; set; } = default(ExchangeStatTickerMessage);

    /// <summary>
    /// Fields 24 and 25 pair a request for shared items by id with an item list message type.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(24, global::ProtoBuffer.Serialization.ValueTypes.Message)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public ExchangeGetSharedItemsByIdMessage ItemsRequest { get; set; } = default(ExchangeGetSharedItemsByIdMessage);

    [global::ProtoBuffer.Serialization.ProtoMember(25, global::ProtoBuffer.Serialization.ValueTypes.Message)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public ExchangeItemListWebMessage ItemWeblist { get; set; } = default(ExchangeItemListWebMessage);

    [global::ProtoBuffer.Serialization.ProtoMember(26, global::ProtoBuffer.Serialization.ValueTypes.Message)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public ExchangeWWCEKickMessage Wwcekickmsg { get; set; } = default(ExchangeWWCEKickMessage);

    /// <summary>
    /// Field 27 is the highest number in use here; any further field needs a number that is not
    /// already taken in this class.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(27, global::ProtoBuffer.Serialization.ValueTypes.Message)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public ExchangeRecommendationEngineResult RecommendationEngineResult { get; set; } = default(ExchangeRecommendationEngineResult);
  }
  

}

#endregion Designer generated code
