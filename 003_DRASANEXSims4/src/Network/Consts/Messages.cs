/*
 * Holds the numeric codes shared by the network layer. MessageTypes identifies message and event
 * kinds, and the other enums number exchange gallery filters, sizes, operations, results and
 * reasons for changes in funds. Most values are assigned explicitly and grouped by feature, with
 * gaps between ranges, so source order does not follow numeric order. Several enums end with a Max
 * member that is one past their last real value.
 */
namespace DRASANEX.Sims4.Network.Consts
{
    /// <summary>
    /// Values are explicit and not contiguous, and some blocks appear out of numeric order. Check
    /// the whole enum for a number before adding one, because C# accepts two members with the same
    /// value without any error.
    /// </summary>
    public enum MessageTypes
    {
        /// <summary>
        /// MsgInvalid is 0, which is default(MessageTypes), so an unassigned MessageTypes field
        /// reads as MsgInvalid.
        /// </summary>
        MsgInvalid = 0,

        /// <summary>
        /// Numbering starts at 2, and 1 and 4 have no member, so casting either number yields a
        /// value with no name.
        /// </summary>
        MsgObjectUpdate = 2,
        MsgSimUpdate = 3,
        MsgObjectIsInteractable = 5,
        MsgPieMenuCreate = 6,
        MsgSelectableSimsUpdate = 7,
        MsgCommandUpdate = 8,
        MsgSimSimoleansUpdate = 9,
        MsgSimRelationshipUpdate = 10,
        MsgObjectsViewUpdate = 11,
        MsgDebugvisualizationLayerUpdateNotification = 12,
        MsgDebugvisualizationLayerContents = 13,
        MsgTravelMenuCreate = 14,
        MsgTravelMenuCancel = 15,
        MsgCameraFocusEvent = 16,
        MsgConnectionFailedNewsimSaveFail = 17,
        MsgPlumbbobOverrideKey = 18,

        /// <summary>
        /// 19 and 20 are unassigned. The interaction codes that follow are spread over 22 to 39,
        /// with further gaps.
        /// </summary>
        MsgSimServerResponseFailed = 21,

        MsgSimInteractionQueueViewAdd = 22,

        MsgSimInteractionsAdd = 23,
        MsgSimInteractionsUpdate = 24,
        MsgSimInteractionsRemove = 25,
        MsgSimInteractionsRemoveAll = 26,

        MsgSkillDifficultyCurve = 30,

        MsgSimInteractionMove = 35,
        MsgSimInteractionReplace = 36,

        MsgSimInteractionOutcome = 38,

        MsgSimInteractionLoot = 39,

        /// <summary>
        /// 40 to 42 cover dialog, notification and travel menu display, and 43 is unassigned.
        /// </summary>
        MsgUiDialogShow = 40,
        MsgUiNotificationShow = 41,
        MsgTravelMenuShow = 42,

        /// <summary>
        /// The zone connection codes run contiguously from 44 to 49.
        /// </summary>
        MsgZoneReservationAccepted = 44,
        MsgZoneReservationDenied = 45,
        MsgZoneConnected = 46,
        MsgZoneEntryFailed = 47,
        MsgZoneEntryDone = 48,
        MsgZoneDisconnected = 49,
        /// <summary>
        /// The Ns codes here run from 50 to 54. The block after them jumps to the 5000 range before
        /// numbering resumes at 55.
        /// </summary>
        MsgNsAvailableZonesInfo = 50,
        MsgNsBlueprintApplied = 51,
        MsgNsNeighborhoodUpdateResponse = 52,
        MsgNsZoneCreateResponse = 53,
        MsgNsNeighborhoodLoadResponse = 54,

        /// <summary>
        /// These 5000-range codes sit between 54 and 55 only in source order. Numerically, 5003 is
        /// missing, since the values go from 5002 to 5004.
        /// </summary>
        MsgNsUpdateZone = 5000,
        MsgCacheBlueprintApplied = 5001,
        MsgCacheNeighborhoodUpdateResponse = 5002,
        MsgCacheNeighborhoodLoadResponse = 5004,
        MsgCacheUpdateZone = 5005,
        MsgNsRenameZone = 5006,

        /// <summary>
        /// Numbering resumes at 55 and continues to 58.
        /// </summary>
        MsgNeighborhoodTravelModeToggle = 55,
        MsgNsHouseholdAssignedToNeighborhood = 56,
        MsgNsNpcHouseholdAdded = 57,
        MsgNsNpcHouseholdRemoved = 58,

        /// <summary>
        /// 59 is unassigned. The CAS codes use 60, 61 and 66, with the inventory codes 62 to 64
        /// between them.
        /// </summary>
        MsgCasWorldInfoReceived = 60,
        MsgCasDisconnected = 61,

        MsgInventoryUpdate = 62,
        MsgSimInventoryItemUpdate = 63,
        MsgShowObjectInventory = 64,

        MsgCasTravelToAccepted = 66,
        /// <summary>
        /// 67 and 68 are unassigned, and 69 to 73 are the completion codes.
        /// </summary>
        MsgNbhDeleteComplete = 69,
        MsgZoneRenameComplete = 70,
        MsgFamilyDeleteComplete = 71,
        MsgZoneDescriptionUpdateComplete = 72,
        MsgZoneRoomCountsUpdateComplete = 73,

        /// <summary>
        /// The Sop block runs contiguously from 100 to 125. Above 125, Sop codes are mixed with
        /// sim, static data and other codes through 183.
        /// </summary>
        MsgSopAcceptInvite = 100,
        MsgSopAddInviteSuccess = 101,
        MsgSopAddFriendSuccess = 102,
        MsgSopAddIgnoreSuccess = 103,
        MsgSopFindFriend = 104,
        MsgSopInviteSent = 105,
        MsgSopListFriend = 106,
        MsgSopListIgnore = 107,
        MsgSopListInvite = 108,
        MsgSopListPendingInvite = 109,
        MsgSopRejectInvite = 110,
        MsgSopRemoveFriendSuccess = 111,
        MsgSopRemoveIgnoreSuccess = 112,
        MsgSopPersonaListReceived = 113,
        MsgSopSendMail = 114,
        MsgSopUnignoreReceived = 115,
        MsgSopGetWall = 116,
        MsgSopPostWall = 117,
        MsgSopDelWallpost = 118,
        MsgSopLikeWallpost = 119,
        MsgSopUnlikeWallpost = 120,
        MsgSopPostComment = 121,
        MsgSopDelComment = 122,
        MsgSopLikeComment = 123,
        MsgSopUnlikeComment = 124,
        MsgSopFeedUpdate = 125,
        MsgSimInteractionStart = 126,
        MsgSimInteractionEnd = 127,
        MsgResourcesStaticDataList = 128,
        MsgPipsStaticDataList = 129,
        MsgSimResourcesUpdate = 130,
        MsgPieMenuCategoriesStaticDataList = 131,
        MsgSimSkillUpdate = 132,
        MsgSopFeedSubscribe = 133,
        MsgSopFeedUnsubscribe = 134,
        MsgSopFeedList = 135,
        MsgSopSimsTravel = 136,
        MsgSimInteractionMixerOptionCommands = 137,
        MsgSimInteractionMixerOptionConning = 138,
        MsgSimInteractionMixerOptionPayouts = 139,
        MsgSimInteractionMixerOptionStates = 140,
        MsgSimInteractionMixerOptionClear = 141,
        MsgSimCommodityStaticDataList = 142,
        MsgSimCommodityUpdate = 143,
        MsgSopSearchResultsReceived = 144,
        MsgSopFriendInfoUpdate = 145,
        MsgSituationScoreUpdate = 146,
        MsgGsiOpen = 147,
        MsgSimLoadInfoResponse = 148,
        MsgUpdateFamilyInfoResponse = 149,
        MsgSopFriendsimcreated = 150,
        MsgSopFriendsimdeleted = 151,
        MsgSopFriendfamilycreated = 152,
        MsgSopFriendfamilydeleted = 153,
        MsgSopFriendzonecreated = 154,
        MsgSopFriendzonedeleted = 155,
        MsgSopFriendsimhome = 156,
        MsgUiDialogClose = 157,
        MsgMoodsStaticDataList = 158,
        MsgSimMoodUpdate = 159,
        MsgSimInteractionTurnStart = 160,
        /// <summary>
        /// 161 is unassigned, as numbering goes from 160 straight to 162.
        /// </summary>
        MsgSimInteractionLiabilityUpdate = 162,
        MsgSimCraftingLiabilityUpdate = 163,
        MsgSimAspirationTrackerUpdate = 164,
        MsgSimInteractionMixerLocked = 165,
        MsgSimGoalsStatusUpdate = 166,
        MsgSimSelectedAspirationUpdate = 167,
        MsgSopPostStatus = 168,
        MsgSopGetStatus = 169,
        MsgSimBuffUpdate = 170,
        MsgPhoneMenuCreate = 171,
        MsgLinkFamilyTemplate = 172,
        MsgAcctAchievementTrackerUpdate = 173,
        MsgAcctGoalsStatusUpdate = 174,
        MsgSopResponseplayertravelinfo = 175,
        MsgSopCancelFriendRequest = 176,
        MsgSimInteractionsQueueUpdate = 177,
        MsgSimInteractionQuickTimeMixerUpdate = 178,
        MsgSimRelHandshakeUpdate = 179,
        MsgObjectAudioPlaylistSkipToNext = 180,
        MsgGameSaveComplete = 181,
        MsgSimGenderPreferenceUpdate = 182,
        MsgUiPhoneRing = 183,

        /// <summary>
        /// 184 to 189 are the social invitation codes, including a query and its response.
        /// </summary>
        MsgSocialInvitationSent = 184,
        MsgSocialInvitationAccepted = 185,
        MsgSocialInvitationRejected = 186,
        MsgSocialInvitationCanceled = 187,
        MsgSocialInvitationQuery = 188,
        MsgSocialInvitationQueryResponse = 189,

        MsgSopNotification = 190,

        MsgTutorialTrigger = 191,

        MsgSopGetLikes = 192,
        MsgSimMemoryTriggerUpdate = 193,
        /// <summary>
        /// 194 is unassigned, as numbering goes from 193 straight to 195.
        /// </summary>
        MsgSelectCareerUi = 195,
        MsgSituationPrepare = 196,
        MsgSituationIdBatch = 197,
        MsgSituationDataBatch = 198,
        MsgSituationAssignJob = 199,
        MsgSituationJobSims = 200,

        MsgTutorialViewedList = 201,

        MsgMoveInMoveOut = 202,

        MsgCareerSituationEnable = 203,

        MsgRewardCount = 204,
        MsgRewardList = 205,
        MsgRewardPayout = 206,

        MsgUiScreenSlam = 207,

        /// <summary>
        /// The connection status codes are 208 to 212 and then 217 to 221. 213 to 216 are
        /// unassigned.
        /// </summary>
        MsgConnectionStatusDisconnected = 208,
        MsgConnectionStatusConnecting = 209,
        MsgConnectionStatusConnected = 210,
        MsgConnectionStatusDisconnecting = 211,
        MsgConnectionStatusLoginResponse = 212,
        MsgConnectionStatusOriginConnected = 217,
        MsgConnectionStatusOriginDisconnected = 218,
        MsgConnectionStatusExchangeConnected = 219,
        MsgConnectionStatusExchangeInitialized = 220,
        MsgConnectionStatusExchangeDisconnected = 221,

        MsgSimCollectibleItemUpdate = 222,

        MsgGameSaveLockUnlock = 223,

        MsgNsThumbnailObsolete = 224,

        MsgGameplayOptions = 225,

        MsgSocialContextUpdate = 226,

        MsgUiLotDisplayInfo = 227,

        MsgUiHouseholdDisplayInfo = 228,

        MsgInventoryItemUpdate = 229,

        MsgOpenInventory = 230,

        MsgSituationLocations = 231,

        MsgLocalizedStringValidate = 232,

        MsgShowMapView = 233,
        MsgShowPlexView = 234,

        /// <summary>
        /// 235 to 237 are unassigned, so after 234 the next code is 238.
        /// </summary>
        MsgAvailableSimsForTravel = 238,
        MsgTravelSimsToZone = 239,

        /// <summary>
        /// 240 to 242 are the last codes before the 300 range, and 243 to 299 are unassigned.
        /// </summary>
        MsgConnectivityJustGotOnlineServices = 240,
        MsgConnectivityJustLostOnlineServices = 241,
        MsgConnectivityOnlineError = 242,

        // Travel group related messages
        MsgExtendVacation = 310,
        /// <summary>
        /// This block starts at 310, so the travel group codes sit numerically between the exchange
        /// codes 300 to 309 listed below and 315.
        /// </summary>
        MsgTravelGroupDeleted = 311,
        MsgTravelGroupUpdated = 312,
        MsgSimBuffClearAll = 313,

        /// <summary>
        /// 314 is the last code of this block. The next number, 315, belongs to the exchange block.
        /// </summary>
        MsgUiShowFamilyTree = 314,

        // Exchange events
        MsgSopNotifyExchangeFavorite = 300,
        MsgSopNotifyExchangeUpload = 301,
        MsgSopFeedFailedTooMany = 302,
        MsgSopGetFeed = 303,
        MsgSopGetSocialWall = 304,
        MsgSopPostSocialWall = 305,
        MsgSopDeleteSocialWallComment = 306,
        MsgSopGetPlayerBio = 307,
        MsgSopSetPlayerBio = 308,
        MsgSopDeleteFeedEntry = 309,
        /// <summary>
        /// 315 follows 309 in source but skips 310 to 314, which the travel group block above
        /// already uses.
        /// </summary>
        MsgSopGetPlayerFollowers = 315,

        /// <summary>
        /// Codes 401 to 407 form their own block. 316 to 400 are unassigned.
        /// </summary>
        MsgRetailManageEmployees = 401,
        MsgGameplayPerkList = 402,
        MsgRetailMarkupMultiplier = 403,
        MsgRetailOwnedLotCount = 404,
        MsgSellRetailLot = 405,
        MsgGameSaveCheatLock = 406,
        MsgManageEmployeesDialog = 407,

        /// <summary>
        /// Members from 500 onward are named Event rather than Msg, and 500 to 502 are contiguous.
        /// </summary>
        EventMessage = 500,
        EventGameClockSetGameTimeOffset = 501,
        EventSimClockSetSimSecondsRatio = 502,

        // create families
        EventCasCreateFamilyRequest = 600,
        EventCasCreateFamilyAccept = 601,
        EventCasCreateFamilyReject = 602,

        // add sims
        EventCasAddSimRequest = 603,
        EventCasAddSimAccept = 604,
        EventCasAddSimReject = 605,

        // modify sim
        EventCasModifySimRequest = 606,
        EventCasModifySimAccept = 607,
        EventCasModifySimReject = 608,

        // remove sim
        EventCasRemoveSimRequest = 609,
        EventCasRemoveSimAccept = 610,
        EventCasRemoveSimReject = 611,

        // blueprints
        EventBbOp = 706,

        /// <summary>
        /// 707 and 709 are unassigned. After 706 this block continues at 708 and 710, then runs
        /// contiguously from 711 to 734.
        /// </summary>
        EventBbLotDataUpdate = 708,
        EventBbLotDelete = 710,
        EventBbLotCreate = 711,
        EventBbLotOwnershipData = 712,
        EventCommandResponse = 713,
        EventListvarsResponse = 714,
        EventFriendListSent = 715,
        EventFriendStatus = 716,
        EventFriendLocation = 717,
        EventIgnoreListSent = 718,
        EventBbOpFail = 719,
        EventPersonaListReceived = 720,
        EventFriendAddedSuccess = 721,
        EventIgnoreAddedSuccess = 722,
        EventBbLotClear = 723,
        EventBbLotBlueprintMetadata = 724,
        EventBbHouseholdInventoryUpdate = 725,
        EventBbHouseholdInventoryAdd = 726,
        EventBbHouseholdInventoryRemove = 727,
        EventBbUndoredoStateChange = 728,
        EventBbInitForceExit = 729,
        EventBbForceExit = 730,
        EventBbLotUpdateFeatureLayer = 731,
        EventBbUpdateGameplayUnlocks = 732,
        EventBbLotTemplateObjectsData = 733,
        EventBbLotTraitsUpdated = 734,
    }

    /// <summary>
    /// Two test codes, numbered explicitly as 0 and 1.
    /// </summary>
    public enum CassandraTestCode
    {
        CloseSocket = 0,
        DelayMsgProcessing = 1
    }

    /// <summary>
    /// There are no explicit values, so Catalog is 0 and Entitlements is 1.
    /// </summary>
    public enum MtxOpsTypes
    {
        Catalog,
        Entitlements
    }

    /// <summary>
    /// Holds two separate ranges in one enum: content types starting at 0 and tray filters starting
    /// at 10.
    /// </summary>
    public enum ExchangeContentType
    {
        EgtInvalidType = 0,
        EgtFriendsAndSubscribersContent = 1,
        EgtGlobalContent = 2,
        EgtLorroliaCuratedContent = 3,
        EgtRecommendedContent = 4,
        /// <summary>
        /// EgtMax has no explicit value, so it takes 5, one more than EgtRecommendedContent at 4.
        /// It is one past the last content type, and 6 to 9 stay unused before the tray range.
        /// </summary>
        EgtMax,

        EtrayInvalid = 10,
        EtrayShowAll = 11,
        EtrayShowOnlyMine = 12,
        EtrayShowOnlyOthers = 13,
        /// <summary>
        /// EtrayMax at 14 is likewise one past the last tray value, 13.
        /// </summary>
        EtrayMax = 14
    }

    public enum ExchangeGalleryFilter
    {
        TopFavorites = 0,
        TopDownloads = 1,
        SevenDayFavorites = 2,
        SevenDayDownloads = 3,
        RecentItems = 4,
        FlaggedItems = 5,
        RandomItems = 6,
        /// <summary>
        /// FilterMax is 7, one past RandomItems at 6, so it equals the number of real filters.
        /// </summary>
        FilterMax = 7
    }

    public enum ExchangeGalleryPriceRange
    {
        PriceRangeAll = 0,
        PriceRangeOne = 1,
        PriceRangeTwo = 2,
        PriceRangeThree = 3,
        PriceRangeFour = 4,
        PriceRangeFive = 5,
        PriceRangeSix = 6,
        PriceRangeSeven = 7,
        /// <summary>
        /// PriceMax is 8, one past PriceRangeSeven. With PriceRangeAll at 0, there are eight values
        /// below it.
        /// </summary>
        PriceMax = 8
    }

    public enum ExchangeGalleryWallHeight
    {
        UpTo5Meters = 0,
        UpTo4Meters = 1,
        UpTo3Meters = 2,
        /// <summary>
        /// Max is 3, one past the three height limits 0 to 2.
        /// </summary>
        Max = 3,
    }

    public enum ExchangeItemTypes
    {
        InvalidType = 0,
        Household = 1,
        Blueprint = 2,
        Room = 3,
        /// <summary>
        /// AllTypes at 4 is a value of its own, not a bitwise combination of the others.
        /// </summary>
        AllTypes = 4,
        /// <summary>
        /// ItemTypeMax at 5 is one past AllTypes.
        /// </summary>
        ItemTypeMax = 5
    }

    /// <summary>
    /// Three groups share this enum in separate thousands: sim counts from 1001, lot sizes from
    /// 2001 and room sizes from 3000.
    /// </summary>
    public enum ExchangeGallerySecondaryFilter
    {
        OneSim = 1001,
        TwoToThreeSims = 1002,
        FourToSixSims = 1003,
        SeventoeightSims = 1004,

        // LotSizeFilters
        SmallLot = 2001,
        MediumLot = 2002,
        LargeLot = 2003,
        ExtraLargeLot = 2004,
        _50x40Lot = 2005,
        _40x20Lot = 2006,
        _30x30Lot = 2007,
        _20x20Lot = 2008,
        _64x64Lot = 2009,

        // RoomSizeFilters
        SmallRoom = 3000,
        MediumRoom = 3001,
        LargeRoom = 3002,
        ExtraLargeRoom = 3003,

        /// <summary>
        /// SizeMax at 3004 is one past the last room value only, not past the sim or lot ranges.
        /// </summary>
        SizeMax = 3004,
    }

    /// <summary>
    /// Values 1, 2 and 4 are distinct powers of two, but the enum has no [Flags] attribute. A
    /// combined value such as 3 therefore prints as a number from ToString.
    /// </summary>
    public enum ExchangeSKUTypes
    {
        CasDemo = 1,
        BaseGame = 2,
        Test = 4
    }

    /// <summary>
    /// Operation codes are grouped in separated ranges: 0 to 34, then blocks starting at 200, 400,
    /// 500, 1000, 2000 and 3000.
    /// </summary>
    public enum ExchangeOpTypes
    {
        /// <summary>
        /// Values run without gaps from GetShared at 0 up to BatchSetModFlag at 34, across the
        /// commented groups below.
        /// </summary>
        GetShared = 0,
        AddShared = 1,
        RemoveShared = 2,
        GetFavorites = 3,
        AddFavorite = 4,
        RemoveFavorite = 5,
        GetShowcased = 6,
        AddShowcased = 7,
        RemoveShowcased = 8,
        AddDownload = 9,
        GetServerUrl = 10,
        RefreshStats = 11,
        GetTopFavorites = 12,
        GetTopDownloads = 13,
        GetSevenDayFavorites = 14,
        GetSevenDayDownloads = 15,

        // Upload Op Types
        GetSharedByOriginid = 16,
        GetFavoritesByOriginid = 17,
        GetShowcasedByOriginid = 18,
        GetByRemoteId = 19,
        GetByMostRecent = 20,
        GetAutocompletePrefix = 21,
        SendLorroliaNotification = 22,
        GetGallery = 23,
        GetGalleryNextpage = 24,

        GetPersonaNameByOriginid = 25,

        //Trending hashtags
        GetTrendingHashtags = 26,

        GetUserBlockedList = 27,

        // save for later OpTypes
        AddSaveforlaterList = 28,
        GetSaveforlaterList = 29,
        RemoveSaveforlaterList = 30,
        GetDownloadhistory = 31,

        FlagGallery = 32,
        SetModdedCheat = 33,
        BatchSetModFlag = 34,

        // Subscriptions OpTypes
        FriendsAndSubscribers = 200,
        UpdateSubscribedStatus = 201,
        Moderate = 202,

        /// <summary>
        /// 400 to 405 form one block, and 203 to 399 are unassigned.
        /// </summary>
        WwceSendRequest = 400,
        WwceRequestResponse = 401,
        WwceHideRequest = 402,
        WwceKickRequest = 403,

        // Stat service
        GetProfileStatistics = 500,
        GetSubscribersStats = 501,
        GetStatTickerStats = 502,
        GetEventStatistics = 503,
        UpdateEventStatistics = 504,

        /// <summary>
        /// 1000 to 1002 follow 504 directly in source, with 505 to 999 unassigned.
        /// </summary>
        TestPrepopulate     = 1000,
        TestServerindex     = 1001,
        ServerSendClientMsg = 1002,

        EnableConditionalTrace = 2000,

        ReGetSegment = 3000,
        ReGetRecommendations = 3001,
    }

    /// <summary>
    /// Max is 5, one past Webmetadata at 4.
    /// </summary>
    public enum DownloadExchangeType
    {
        SmallThumb = 0,
        LargeThumb = 1,
        Payloaddata = 2,
        ExtraThumbs = 3,

        Webmetadata = 4,

        Max = 5
    }

    /// <summary>
    /// Result codes are contiguous from Success at 0 to Msg at 13, so any other number has no name.
    /// </summary>
    public enum ExchangeOpResult
    {
        Success = 0,
        UploadFailed = 1,
        NotFound = 2,
        InvalidOp = 3,
        ReplaywriteFail = 4,
        DeleteFailed = 5,
        FileTooLarge = 6,
        PersonaNotFound = 7,
        TrendLookupFailure = 8,
        Banned = 9,
        Timeout = 10,
        FailThrottle = 11,
        IgnoreError = 12,
        Msg = 13
    }

    /// <summary>
    /// Telemetry and Funds members share the values 1 to 23 one-for-one, so each pair is one value
    /// under two names. Enum.ToString or Enum.GetName may return either name for such a value, and
    /// a switch cannot list both names as separate cases.
    /// </summary>
    public enum ModifiedFundsEvent
    {
        /// <summary>
        /// Undefined is 0, which is default(ModifiedFundsEvent).
        /// </summary>
        Undefined = 0,
        TelemetryInteractionCost = 1,
        TelemetryInteractionReward = 2,
        TelemetryEventCost = 3,
        TelemetryEventReward = 4,
        TelemetryObjectBuy = 5,
        TelemetryObjectSell = 6,
        TelemetryStructureBuy = 7,
        TelemetryStructureSell = 8,
        TelemetryCasBuy = 9,
        TelemetryBlueprintConstructed = 10,
        TelemetryLotBuy = 11,
        TelemetryLotSell = 12,
        TelemetryHouseholdTransferGain = 13,
        TelemetryHouseholdTransferLoss = 14,
        TelemetrySimPointsExchanged = 15,
        TelemetrySimWalletFunded = 16,
        TelemetrySimWalletEmptied = 17,
        TelemetryCraftingCost = 18,
        TelemetryMoneyCheat = 19,
        TelemetryMoneyCareer = 20,
        TelemetryMoneyAspirationReward = 21,
        TelemetryMoneyRoyalty = 22,
        TelemetryMoneyFireInsurance = 23,

        /// <summary>
        /// From here each Funds name repeats a Telemetry value. For example, FundsObjectBuy and
        /// TelemetryObjectBuy are both 5, so == treats them as equal.
        /// </summary>
        FundsInteractionCost = 1,
        FundsInteractionReward = 2,
        FundsEventCost = 3,
        FundsEventReward = 4,
        FundsObjectBuy = 5,
        FundsObjectSell = 6,
        FundsStructureBuy = 7,
        FundsStructureSell = 8,
        FundsCasBuy = 9,
        FundsBlueprintConstructed = 10,
        FundsLotBuy = 11,
        FundsLotSell = 12,
        FundsHouseholdTransferGain = 13,
        FundsHouseholdTransferLoss = 14,
        FundsSimPointsExchanged = 15,
        FundsSimWalletFunded = 16,
        FundsSimWalletEmptied = 17,
        FundsCraftingCost = 18,
        FundsMoneyCheat = 19,
        FundsMoneyCareer = 20,
        FundsMoneyAspirationReward = 21,
        FundsMoneyRoyalty = 22,
        FundsMoneyFireInsurance = 23,
        /// <summary>
        /// 24 to 28 exist only under Funds names, so each of these values has exactly one name.
        /// </summary>
        FundsMoneyVacation = 24,
        FundsRetailItemBuy = 25,
        FundsRetailProfits = 26,
        FundsRetailTransferGain = 27,
        FundsRetailTransferLoss = 28
    }
}
