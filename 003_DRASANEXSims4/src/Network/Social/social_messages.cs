/*
 * Declares the social-feature protobuf contracts: friend lookups, persona-to-id resolution, wall
 * comments, feed items, followers, petitions and broadcast wrappers. Each class derives from
 * ProtoMessageBaseReduce, and each property's ProtoMember attribute gives its field tag, wire type
 * and label. DefaultValue gives the value an unset field is taken to hold. SocialControlMessage
 * ties most of them together. It has a required opcode and one optional slot for each payload
 * type. Several payloads nest further messages, such as feed items inside a feed-wall request, so
 * one control message can carry a whole tree.
 */
using ProtoBuffer;
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Consts;
using DRASANEX.Sims4.Network.Exchange;

namespace DRASANEX.Sims4.Network.Social
{
    /// <summary>
    /// Asks for friend-list data. All five fields are optional and fall back to 0 or null when
    /// absent. The @ prefixes only mark verbatim identifiers and do not change the property names.
    /// </summary>
    public class SocialFriendListRequestMessage : ProtoMessageBaseReduce<SocialFriendListRequestMessage>
    {
        [DefaultValue(0), ProtoMember(1, ValueTypes.UInt64)]
        public ulong @AccountId { get; set; }

        [ProtoMember(2, ValueTypes.UInt64), DefaultValue(0)]
        public ulong @FriendId { get; set; }

        [ProtoMember(3, ValueTypes.String), DefaultValue(null)]
        public string @AddressStr { get; set; }

        [DefaultValue(null), ProtoMember(4, ValueTypes.String)]
        public string @ObjectStr { get; set; }

        [DefaultValue(0), ProtoMember(5, ValueTypes.UInt64)]
        public ulong @ReplyProxyId { get; set; }
    }

    /// <summary>
    /// Carries a persona name to be resolved to a numeric id. Requestid sits at tag 1 and MessageId
    /// at tag 3, the same tags used by SocialNucleusIdFromPersonaResponse, so those values line up
    /// between the two.
    /// </summary>
    public class SocialRequestNucleusIdFromPersona : ProtoMessageBaseReduce<SocialRequestNucleusIdFromPersona>
    {
        [DefaultValue(0), ProtoMember(1, ValueTypes.UInt64)]
        public ulong Requestid { get; set; }

        [ProtoMember(2, ValueTypes.String), DefaultValue(null)]
        public string PersonaName { get; set; }

        /// <summary>
        /// The attribute default is an int 0 while the property is uint. Unset, the field reads as
        /// zero.
        /// </summary>
        [DefaultValue((int) 0), ProtoMember(3, ValueTypes.UInt32)]
        public uint @MessageId { get; set; }
    }

    /// <summary>
    /// Reply side of the persona lookup. Nucleusid at tag 2 holds the resolved id, and the other
    /// two fields match the request's tags.
    /// </summary>
    public class SocialNucleusIdFromPersonaResponse : ProtoMessageBaseReduce<SocialNucleusIdFromPersonaResponse>
    {
        [ProtoMember(1, ValueTypes.UInt64), DefaultValue(0)]
        public ulong Requestid { get; set; }

        [DefaultValue(0), ProtoMember(2, ValueTypes.UInt64)]
        public ulong Nucleusid { get; set; }

        [DefaultValue((int) 0), ProtoMember(3, ValueTypes.UInt32)]
        public uint @MessageId { get; set; }
    }

    /// <summary>
    /// Wraps a single ExchangeSocialEnvelope as a nested length-delimited message at tag 1. It
    /// stays null when absent.
    /// </summary>
    public class SocialExchangeMessage : ProtoMessageBaseReduce<SocialExchangeMessage>
    {
        [ProtoMember(1, ValueTypes.Message), DefaultValue(null)]
        public ExchangeSocialEnvelope @Envelope { get; set; }
    }

    /// <summary>
    /// Holds any number of opaque byte blobs. Each array element is written as its own tag-1 bytes
    /// field, in array order.
    /// </summary>
    public class SocialFollowersMessage : ProtoMessageBaseReduce<SocialFollowersMessage>
    {
        [ProtoMember(1, ValueTypes.Bytes, Kind = LabelKinds.Repeated)]
        public byte[][] @SfimBlob { get; set; }
    }

    /// <summary>
    /// One entry in a social feed. Its metadata, author and follower details are optional
    /// submessages and scalars.
    /// </summary>
    public class SocialFeedItemMessage : ProtoMessageBaseReduce<SocialFeedItemMessage>
    {
        [ProtoMember(1, ValueTypes.Bytes), DefaultValue(null)]
        public byte[] @FeedId { get; set; }

        /// <summary>
        /// An unset enum field falls back to the SocialOpTypes-style zero value of
        /// SocialFeedItemType.
        /// </summary>
        [DefaultValue(0), ProtoMember(2, ValueTypes.Enum)]
        public SocialFeedItemType @FeedType { get; set; }

        [ProtoMember(3, ValueTypes.Message), DefaultValue(null)]
        public TrayMetadata @Metadata { get; set; }

        [DefaultValue(0), ProtoMember(4, ValueTypes.UInt64)]
        public ulong @Nucleusid { get; set; }

        [ProtoMember(5, ValueTypes.String), DefaultValue(null)]
        public string @Persona { get; set; }

        [DefaultValue(0), ProtoMember(6, ValueTypes.UInt64)]
        public ulong @Quantity { get; set; }

        [DefaultValue(0), ProtoMember(7, ValueTypes.UInt64)]
        public ulong @FollowerNucleusid { get; set; }

        [DefaultValue(null), ProtoMember(8, ValueTypes.String)]
        public string @FollowerPersona { get; set; }

        /// <summary>
        /// Embeds a SocialFollowersMessage, so a feed item can carry a nested list of follower
        /// blobs.
        /// </summary>
        [DefaultValue(null), ProtoMember(9, ValueTypes.Message)]
        public SocialFollowersMessage @FollowersBlob { get; set; }
    }

    /// <summary>
    /// Feed entry whose payload is kept as raw bytes in Data rather than as typed fields.
    /// </summary>
    public class SocialFeedItemUnserializedMessage : ProtoMessageBaseReduce<SocialFeedItemUnserializedMessage>
    {
        [DefaultValue(null), ProtoMember(1, ValueTypes.Bytes)]
        public byte[] @FeedId { get; set; }

        [DefaultValue(null), ProtoMember(2, ValueTypes.Bytes)]
        public byte[] @Data { get; set; }

        /// <summary>
        /// Zero is the unset value here, so a count override of 0 cannot be told apart from no
        /// override on the wire.
        /// </summary>
        [DefaultValue(0), ProtoMember(3, ValueTypes.UInt64)]
        public ulong @CountOverride { get; set; }
    }

    /// <summary>
    /// Single wall comment. The id is a byte array, and the author is given both as a numeric id
    /// and as a persona string.
    /// </summary>
    public class SocialWallCommentMessage : ProtoMessageBaseReduce<SocialWallCommentMessage>
    {
        [ProtoMember(1, ValueTypes.Bytes), DefaultValue(null)]
        public byte[] @Uuid { get; set; }

        [ProtoMember(2, ValueTypes.UInt64), DefaultValue(0)]
        public ulong @AuthorId { get; set; }

        [ProtoMember(3, ValueTypes.String), DefaultValue(null)]
        public string @AuthorPersona { get; set; }

        [DefaultValue(null), ProtoMember(4, ValueTypes.String)]
        public string @Message { get; set; }
    }

    /// <summary>
    /// Doubles as the request and the result for fetching wall comments. The paging inputs are the
    /// starting uuid and the result count, and the returned comments come back in Messages.
    /// </summary>
    public class SocialGetWallCommentsMessage : ProtoMessageBaseReduce<SocialGetWallCommentsMessage>
    {
        [DefaultValue(0), ProtoMember(1, ValueTypes.UInt64)]
        public ulong @Nucleusid { get; set; }

        [ProtoMember(2, ValueTypes.Bytes), DefaultValue(null)]
        public byte[] @GalleryId { get; set; }

        [DefaultValue(null), ProtoMember(3, ValueTypes.Bytes)]
        public byte[] @StartingUuid { get; set; }

        /// <summary>
        /// Like the other uint fields declared with an int default, this reads as 0 when unset.
        /// </summary>
        [DefaultValue((int) 0), ProtoMember(4, ValueTypes.UInt32)]
        public uint @NumResults { get; set; }

        /// <summary>
        /// Repeated message fields take no DefaultValue, so Messages stays null when no comments
        /// are present.
        /// </summary>
        [ProtoMember(5, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public SocialWallCommentMessage[] @Messages { get; set; }

        [ProtoMember(6, ValueTypes.Bool), DefaultValue(false)]
        public bool @Hidden { get; set; }

        [DefaultValue(false), ProtoMember(7, ValueTypes.Bool)]
        public bool @ExcludeReported { get; set; }
    }

    /// <summary>
    /// Posts one comment to the wall named by Nucleusid and GalleryId. The comment body rides as a
    /// nested SocialWallCommentMessage.
    /// </summary>
    public class SocialPostWallCommentMessage : ProtoMessageBaseReduce<SocialPostWallCommentMessage>
    {
        [DefaultValue(0), ProtoMember(1, ValueTypes.UInt64)]
        public ulong @Nucleusid { get; set; }

        [DefaultValue(null), ProtoMember(2, ValueTypes.Bytes)]
        public byte[] @GalleryId { get; set; }

        [ProtoMember(3, ValueTypes.Message), DefaultValue(null)]
        public SocialWallCommentMessage @Message { get; set; }
    }

    /// <summary>
    /// Identifies the comment to delete by wall owner, gallery and comment uuid. All three fields
    /// are optional on the wire.
    /// </summary>
    public class SocialDeleteWallCommentMessage : ProtoMessageBaseReduce<SocialDeleteWallCommentMessage>
    {
        [DefaultValue(0), ProtoMember(1, ValueTypes.UInt64)]
        public ulong @Nucleusid { get; set; }

        [DefaultValue(null), ProtoMember(2, ValueTypes.Bytes)]
        public byte[] @GalleryId { get; set; }

        [ProtoMember(3, ValueTypes.Bytes), DefaultValue(null)]
        public byte[] @Uuid { get; set; }
    }

    /// <summary>
    /// Feed-wall page. EndingUuid and NumItems describe the page, and both typed and unserialized
    /// feed items can be returned side by side.
    /// </summary>
    public class SocialRequestFeedWallMessage : ProtoMessageBaseReduce<SocialRequestFeedWallMessage>
    {
        [DefaultValue(null), ProtoMember(1, ValueTypes.Bytes)]
        public byte[] @EndingUuid { get; set; }

        [ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public SocialFeedItemMessage[] @Messages { get; set; }

        /// <summary>
        /// Each element is encoded as its own tag-3 nested message, separate from the tag-2 typed
        /// items.
        /// </summary>
        [ProtoMember(3, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public SocialFeedItemUnserializedMessage[] @UnserializedMessages { get; set; }

        [DefaultValue((int) 0), ProtoMember(4, ValueTypes.UInt32)]
        public uint @NumItems { get; set; }
    }

    /// <summary>
    /// Requests a page of followers. PrevLastPersona and NumRequest are the paging inputs.
    /// </summary>
    public class SocialRequestFollowersMessage : ProtoMessageBaseReduce<SocialRequestFollowersMessage>
    {
        [ProtoMember(1, ValueTypes.UInt64), DefaultValue(0)]
        public ulong Playerid { get; set; }

        [ProtoMember(2, ValueTypes.String), DefaultValue(null)]
        public string Id { get; set; }

        [DefaultValue(null), ProtoMember(3, ValueTypes.String)]
        public string PrevLastPersona { get; set; }

        [DefaultValue((int) 0), ProtoMember(4, ValueTypes.UInt32)]
        public uint NumRequest { get; set; }
    }

    /// <summary>
    /// Follower page reply. Index and TotalFollowerCount sit beside the list, so a caller can
    /// compare how many followers it has seen against the total.
    /// </summary>
    public class SocialResponseFollowersMessage : ProtoMessageBaseReduce<SocialResponseFollowersMessage>
    {
        [ProtoMember(1, ValueTypes.UInt64), DefaultValue(0)]
        public ulong Nucleusid { get; set; }

        /// <summary>
        /// Each PlayerFollower is written as its own tag-2 nested message.
        /// </summary>
        [ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public SocialResponseFollowersMessage.PlayerFollower[] Followerslist { get; set; }

        [DefaultValue((int) 0), ProtoMember(3, ValueTypes.UInt32)]
        public uint Index { get; set; }

        [ProtoMember(4, ValueTypes.UInt32), DefaultValue((int) 0)]
        public uint TotalFollowerCount { get; set; }

        /// <summary>
        /// Nested contract for one follower entry. It is serialized through its own
        /// ProtoMessageBaseReduce base like the top-level types.
        /// </summary>
        public class PlayerFollower : ProtoMessageBaseReduce<SocialResponseFollowersMessage.PlayerFollower>
        {
            [DefaultValue(0), ProtoMember(1, ValueTypes.UInt64)]
            public ulong FollowerId { get; set; }

            [DefaultValue(null), ProtoMember(2, ValueTypes.Bytes)]
            public byte[] Id { get; set; }

            [ProtoMember(3, ValueTypes.String), DefaultValue(null)]
            public string FollowerPersona { get; set; }

            [DefaultValue((int) 0), ProtoMember(4, ValueTypes.UInt32)]
            public uint NumFollowers { get; set; }
        }
    }

    /// <summary>
    /// Petition about a comment, identified by its byte id and a string key.
    /// </summary>
    public class SocialCommentPetitionMessage : ProtoMessageBaseReduce<SocialCommentPetitionMessage>
    {
        [ProtoMember(1, ValueTypes.UInt64), DefaultValue(0)]
        public ulong Nucleusid { get; set; }

        [DefaultValue(null), ProtoMember(2, ValueTypes.Bytes)]
        public byte[] Commentid { get; set; }

        [ProtoMember(3, ValueTypes.String), DefaultValue(null)]
        public string CommentKey { get; set; }
    }

    /// <summary>
    /// Petition about a bio. It carries two ids: the sender's, and the one whose bio is referenced.
    /// </summary>
    public class SocialBioPetitionMessage : ProtoMessageBaseReduce<SocialBioPetitionMessage>
    {
        [DefaultValue(0), ProtoMember(1, ValueTypes.UInt64)]
        public ulong Nucleusid { get; set; }

        [ProtoMember(2, ValueTypes.UInt64), DefaultValue(0)]
        public ulong BioNucleusid { get; set; }
    }

    /// <summary>
    /// Names a single feed item for removal by its byte id.
    /// </summary>
    public class SocialFeedRemovalMessage : ProtoMessageBaseReduce<SocialFeedRemovalMessage>
    {
        [DefaultValue(null), ProtoMember(1, ValueTypes.Bytes)]
        public byte[] @FeedId { get; set; }
    }

    /// <summary>
    /// Envelope for social operations. The opcode is required, and each possible payload has its
    /// own optional submessage slot, so a reader checks which slots are non-null.
    /// </summary>
    public class SocialControlMessage : ProtoMessageBaseReduce<SocialControlMessage>
    {
        /// <summary>
        /// Required means a message without an opcode does not satisfy the contract. Subop below is
        /// optional and falls back to zero.
        /// </summary>
        [ProtoMember(1, ValueTypes.Enum, Kind = LabelKinds.Required)]
        public SocialOpTypes @Opcode { get; set; }

        [ProtoMember(2, ValueTypes.Enum), DefaultValue(0)]
        public SocialOpTypes @Subop { get; set; }

        [ProtoMember(3, ValueTypes.UInt64), DefaultValue(0)]
        public ulong @TransactionId { get; set; }

        /// <summary>
        /// Tag 100 still serializes in field order by number, not declaration order. Its key is
        /// (100 &lt;&lt; 3) | 0 = 800, which takes two varint bytes, while tags 1–15 fit in one.
        /// </summary>
        [ProtoMember(100, ValueTypes.UInt32), DefaultValue((int) 0)]
        public uint @Result { get; set; }

        /// <summary>
        /// Tags 4 through 27 below each hold a different payload type. Any number of them can be
        /// set at once, since nothing here enforces a single payload.
        /// </summary>
        [DefaultValue(null), ProtoMember(4, ValueTypes.Message)]
        public SocialGetWallCommentsMessage Getwallcommentsmsg { get; set; }

        [ProtoMember(5, ValueTypes.Message), DefaultValue(null)]
        public SocialPostWallCommentMessage Postwallcommentmsg { get; set; }

        [ProtoMember(6, ValueTypes.Message), DefaultValue(null)]
        public SocialDeleteWallCommentMessage Deletewallcommentmsg { get; set; }

        [ProtoMember(7, ValueTypes.Message), DefaultValue(null)]
        public SocialFriendMsg Friendmsg { get; set; }

        [ProtoMember(8, ValueTypes.Message), DefaultValue(null)]
        public SocialGenericResponse Genericresponse { get; set; }

        [DefaultValue(null), ProtoMember(9, ValueTypes.Message)]
        public SocialPlayerInfoList Playerinfo { get; set; }

        [ProtoMember(10, ValueTypes.Message), DefaultValue(null)]
        public SocialFeedSubMessage Feedsubmsg { get; set; }

        [ProtoMember(11, ValueTypes.Message), DefaultValue(null)]
        public SocialSearchMsg Searchresultmsg { get; set; }

        [DefaultValue(null), ProtoMember(12, ValueTypes.Message)]
        public SocialInviteResponseMessage Inviteresponsemsg { get; set; }

        [DefaultValue(null), ProtoMember(13, ValueTypes.Message)]
        public OriginErrorMessage Originerror { get; set; }

        [DefaultValue(null), ProtoMember(14, ValueTypes.Message)]
        public SocialCassandraTest Socialcassandratest { get; set; }

        [ProtoMember(15, ValueTypes.Message), DefaultValue(null)]
        public SocialFriendListRequestMessage Socialfriendlistrequestmsg { get; set; }

        [DefaultValue(null), ProtoMember(16, ValueTypes.Message)]
        public SocialRequestNucleusIdFromPersona Socialrequestnucleusidfrompersona { get; set; }

        [DefaultValue(null), ProtoMember(17, ValueTypes.Message)]
        public SocialNucleusIdFromPersonaResponse Socialnucleusidfrompersonaresponse { get; set; }

        [ProtoMember(18, ValueTypes.Message), DefaultValue(null)]
        public SocialExchangeMessage Socialexchangemessage { get; set; }

        [DefaultValue(null), ProtoMember(19, ValueTypes.Message)]
        public SocialRequestFeedWallMessage Socialrequestfeedwallmessage { get; set; }

        [ProtoMember(21, ValueTypes.Message), DefaultValue(null)]
        public ExchangeStatTickerMessage StatTickers { get; set; }

        [DefaultValue(null), ProtoMember(22, ValueTypes.Message)]
        public SocialCommentPetitionMessage CommentPetitionMsg { get; set; }

        [DefaultValue(null), ProtoMember(23, ValueTypes.Message)]
        public SocialFeedRemovalMessage Feedremovalmsg { get; set; }

        [DefaultValue(null), ProtoMember(24, ValueTypes.Message)]
        public SocialBioPetitionMessage BioPetitionMsg { get; set; }

        [DefaultValue(null), ProtoMember(25, ValueTypes.Message)]
        public SocialFacebookEventMessage FbEventMsg { get; set; }

        [ProtoMember(26, ValueTypes.Message), DefaultValue(null)]
        public SocialRequestFollowersMessage RequestfollowersMsg { get; set; }

        [DefaultValue(null), ProtoMember(27, ValueTypes.Message)]
        public SocialResponseFollowersMessage ResponsefollowersMsg { get; set; }
    }

    /// <summary>
    /// Names one cache entry by index and byte key.
    /// </summary>
    public class SocialInvalidateMsg : ProtoMessageBaseReduce<SocialInvalidateMsg>
    {
        [ProtoMember(1, ValueTypes.UInt32), DefaultValue((int) 0)]
        public uint CacheIndex { get; set; }

        [DefaultValue(null), ProtoMember(2, ValueTypes.Bytes)]
        public byte[] Key { get; set; }
    }

    /// <summary>
    /// Pairs a control message with the friend ids it is broadcast to.
    /// </summary>
    public class SocialControlQueueBroadcastMessage : ProtoMessageBaseReduce<SocialControlQueueBroadcastMessage>
    {
        [DefaultValue(null), ProtoMember(1, ValueTypes.Message)]
        public SocialControlMessage Control { get; set; }

        /// <summary>
        /// Packed encoding writes all ids as one tag-3 length-delimited field of concatenated
        /// varints, instead of one tagged field per id.
        /// </summary>
        [ProtoMember(3, ValueTypes.UInt64, PackMode = ProtoPackMode.Packed, Kind = LabelKinds.Repeated)]
        public ulong[] FriendIds { get; set; }
    }

    /// <summary>
    /// Carries a numeric event type and the Sim ids it applies to.
    /// </summary>
    public class LifeEventMessage : ProtoMessageBaseReduce<LifeEventMessage>
    {
        [ProtoMember(1, ValueTypes.UInt32), DefaultValue((int) 0)]
        public uint Type { get; set; }

        /// <summary>
        /// Packed Fixed64 makes the payload length exactly 8 × count bytes. Three Sim ids give a
        /// 24-byte body after the tag and length prefix.
        /// </summary>
        [ProtoMember(2, ValueTypes.Fixed64, PackMode = ProtoPackMode.Packed, Kind = LabelKinds.Repeated)]
        public ulong[] SimIds { get; set; }
    }

    /// <summary>
    /// All three string fields are Required, so none may be left unset in a valid message.
    /// </summary>
    public class SocialFacebookEventMessage : ProtoMessageBaseReduce<SocialFacebookEventMessage>
    {
        [ProtoMember(1, ValueTypes.String, Kind = LabelKinds.Required)]
        public string ObjectId { get; set; }

        [ProtoMember(2, ValueTypes.String, Kind = LabelKinds.Required)]
        public string AccessToken { get; set; }

        [ProtoMember(3, ValueTypes.String, Kind = LabelKinds.Required)]
        public string Guid { get; set; }
    }
}
