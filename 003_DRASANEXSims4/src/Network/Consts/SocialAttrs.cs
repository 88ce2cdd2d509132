using System;

namespace DRASANEX.Sims4.Network.Consts
{
    public enum SystemObjectIds
    {
        SystemGeneric = 1
    }

    public enum WWCEContentType
    {
        /// <summary>
        /// The number of each member is the value stored and sent, so reordering the members must
        /// not change their numbers.
        /// </summary>
        Household = 0,      // C Tworks + datastore. "context.id" is the ram storage id.
        Blueprint = 1,      // C Tworks + datastore. "context.id" is the ram storage id.
        Comment = 2,        // Not yet supported.
        Bio = 3,            // GPS only.
        Room = 4,           // C Tworks + datastore. "context.id" is the ram storage id.
    }

    public enum WWCEOpResult
    {
        Success = 0,
        CassandraError = 1,
        GpsError = 2,
    }

    public enum Service
    {
        Origin = 0,
        Cassandra = 1,
        Database = 2,
    }

    public enum SocialLotInvitationResult
    {
        NoInvitation = 0,
        AcceptFailed = 1,
        Success = 2,
    }


    // This enum is set to 1000 to avoid collisions with other system type ids.
    public enum SocialOpTypes : int
    {
        // Note if we get to the point where we break this value up into sections we might want to use sections like
        // 0 - 20 : represents server side context commands
        // 0 - 99 : represents server side commands that are designed for the client we'll never see
        // 100 - 199 : represents server side commands that are designed for the client that we might see
        // and then the client side commands:
        // 200-1000 : represents client to server commands
        
        PublicMin                                 =  0,
        /// <summary>
        /// AddFriend has the same value as PublicMin, so the public range starts exactly at its
        /// first command.
        /// </summary>
        AddFriend                                 =  0,
        AddIgnore                                 =  1,
        /// <summary>
        /// Codes 2, 8-9, 13-19, 27-30, 38-39 and 41-51 are unassigned inside the public range.
        /// </summary>
        ListFriend                                =  3,
        ListIgnore                                =  4,
        RemoveFriend                              =  5,
        RemoveIgnore                              =  6,
        GetPersonaMatches                         =  7,
        GetSocialWall                             = 10,
        PostSocialWall                            = 11,
        DeleteSocialWallComment                   = 12,
        FeedUpdate                                = 20,
        FeedSubscribe                             = 21,
        FeedUnsubscribe                           = 22,
        FeedList                                  = 23,
        GetFeed                                   = 24,
        FeedRemoveEntry                           = 25,
        FeedAddSubs                               = 26,
        ListInvite                                = 31,
        AcceptInvite                              = 32,
        AddInvite                                 = 33,
        InviteSent                                = 34,
        RejectInvite                              = 35,
        ListPendingInvites                        = 36,
        OriginError                               = 37,
        Search                                    = 40,
        GetStatTickerStats                        = 52,
        ReportComment                             = 53,
        GpsRequest                                = 54,   // UPDATED: Proxy for lightweight 
        ReportBio                                 = 55,
        HideComment                               = 56,   // UPDATED CLIENT-ONLY - SERVER PROXY TO GPS
        BroadcastHideComment                      = 57,   // UPDATED 
        CassandraTest                             = 58,
        CancelInvite                              = 59,
        ServiceDown                               = 60,
        ServiceUp                                 = 61,
        NotifyExchangeComment                     = 62,
        NotifyExchangeShowcased                   = 63,
        NotifyExchangeFavoriteAggregate           = 64,
        NotifyExchangeDownloadedAggregate         = 65,
        NotifyExchangeUpload                      = 66,
        NotifyExchangeFavorite                    = 67,
        NotifyExchangeGetFriendsAndSubs           = 68,
        FeedFailedTooMany                         = 69,
        GetPlayerBio                              = 70,
        SetPlayerBio                              = 71,
        NotifyProfileComment                      = 72,
        EnableConditionalTrace                    = 73,
        FailedThrottled                           = 74,
        FbEvent                                   = 75,
        DeleteFbEvent                             = 76,
        GetPlayerFollowers                        = 77,
        MobileHandleClose                         = 78,
        /// <summary>
        /// PublicMax equals MobileHandleClose (78). A new public command needs PublicMax raised to
        /// match, or a range check against PublicMax will leave it out.
        /// </summary>
        PublicMax                                 = 78,

        /// <summary>
        /// The private commands start at 1000, so they can never fall inside the public range of 0
        /// to 78.
        /// </summary>
        PrivMin                                   = 1000,
        /// <summary>
        /// Each private value is PrivMin plus an offset. For example, PrivRequestFriendList is 1000
        /// + 10 = 1010.
        /// </summary>
        PrivRequestFriendList                     = PrivMin + 10,
        PrivRequestFriendListResponse             = PrivMin + 11,
        PrivRequestInvitationQuery                = PrivMin + 12,
        PrivRequestInvitationQueryResponse        = PrivMin + 13,
        PrivRequestPendingInvites                 = PrivMin + 14,
        PrivRequestPendingInvitesResponse         = PrivMin + 15,
        PrivRequestNucleusIdFromPersona           = PrivMin + 16,
        PrivNucleusIdFromPersonaResponse          = PrivMin + 17,
        /// <summary>
        /// PrivMax equals the last private code, 1017, and must move with any code added after it.
        /// </summary>
        PrivMax                                   = PrivMin + 17,
        
    };

    public enum SocialErrorCodes : int
    {
        /// <summary>
        /// Zero means no error, so a default value reads as success.
        /// </summary>
        NoError = 0,
        TooBusy = 1,
        ObjectOwnerNotFound = 2,
        MalformedRequest = 3,
        NoPermission = 4,
        UserBanned = 5,
        UserBlocked = 6
    };

    public enum SocialRichDataType : int  // updated 11/30/12
    {
        // Text chunk
        Plaintext                 = 0,  // Text can be coded at chunkStart|chunkLength
        // Lists
        Persona                   = 1,  // ID and Name
        // Object(s)
        Sim                       = 31,
        /// <summary>
        /// The values are grouped in blocks: lists at 1, sims and families at 31 and up, places at
        /// 101 and up, items at 201 and up, and acquired items at 1001 and up.
        /// </summary>
        Family                    = 32,
        Neighborhood              = 101,
        ZoneInstance              = 102,
        Lot                       = 103,
        Object                    = 201,
        CasPart                   = 202,
        Blueprint                 = 203,
        MtxConsumable             = 204,
        Memory                    = 205,
        // Aquired item(s)
        Achievement               = 1001,
        Skill                     = 1002,
        Trait                     = 1003,
        Wish                      = 1004,
        Event                     = 1005,
        RelBit                    = 1006,
        Career                    = 1007,
    };
}
