/*
 * Defines protocol-buffer message classes for distributor operations. An Operation carries a
 * required OperationType tag and an untyped Data byte array, and an OperationList groups any
 * number of them. ObjectCreate, SocialGroupCreate and PartyCreate each hold a required
 * OperationList, so one operation's payload can nest a further batch of operations. The other
 * classes are flat payloads for object, social group, club and party events. Nothing here links a
 * given OperationType to one of these payload classes, and only the ProtoMember attributes bind
 * each property to its field number, wire type and label, so those numbers must stay fixed for
 * encoded data to decode.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuffer.Serialization;
using global::ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Consts;
using DRASANEX.Sims4.Network.DistributorOps;
using DRASANEX.Sims4.Network;
using DRASANEX.Sims4.Persistence.GameplaySaveData;
using DRASANEX.Sims4.Network.Exchange;

namespace DRASANEX.Sims4.Network.DistributorOps {
  /// <summary>
  /// Each Operation pairs a kind of operation with optional payload bytes, a message-type context,
  /// a channel mask and extra channels; every field except Type may be left unset.
  /// </summary>
  public class Operation : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<Operation> {
    /// <summary>
    /// Type is the only required field. It has no initializer, so a new Operation holds 0 until it
    /// is assigned, and 0 is not a member of OperationType, whose lowest value is ObjectDelete = 1.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Enum, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public DRASANEX.Sims4.Network.DistributorOps.Operation.OperationType Type { get; set; }

    /// <summary>
    /// Data stays null until assigned; at this level its bytes are opaque, and this class neither
    /// parses them nor checks them against Type.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.Bytes)]
    [global::System.ComponentModel.DefaultValue((string)null)]
    public byte[] Data { get; set; } = default(byte[]);

    /// <summary>
    /// DataContext gets 0 from both the initializer and the DefaultValue attribute; if one of them
    /// changes, the other has to follow or a new instance and the declared default would differ.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.Enum)]
    [global::System.ComponentModel.DefaultValue(0)]
    public DRASANEX.Sims4.Network.Consts.MessageTypes DataContext { get; set; } = default(DRASANEX.Sims4.Network.Consts.MessageTypes);

    /// <summary>
    /// Encoded as Fixed32, so the mask always takes four bytes on the wire rather than a
    /// variable-length integer; it is 0 when unset.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(4, global::ProtoBuffer.Serialization.ValueTypes.Fixed32)]
    [global::System.ComponentModel.DefaultValue(0)]
    public uint PrimaryChannelMaskOverride { get; set; } = default(uint);

    /// <summary>
    /// Repeated field with no initializer: on a new instance AdditionalChannels is null, not an
    /// empty array, so readers must check for null before iterating.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(5, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
    public DRASANEX.Sims4.Network.Consts.OperationChannel[] AdditionalChannels { get; set; }
    
    /// <summary>
    /// The numeric values are the wire values of Type, so none may be renumbered or reused. The
    /// range has gaps and no member for 0: for example 13 is skipped between SetScale = 12 and
    /// SetSlot = 14, and values jump from 213 to 250, from 276 to 300 and from 322 to 400.
    /// </summary>
    public enum OperationType {
      ObjectDelete = 1,
      SetTransform = 2,
      SetLocation = 3,
      SetModel = 4,
      SetRig = 5,
      SetSimName = 6,
      RouteCancel = 7,
      SetFootprint = 8,
      RouteUpdate = 9,
      Focus = 10,
      FocusNonBlocking = 11,
      SetScale = 12,
      SetSlot = 14,
      SetActorData = 15,
      UiUpdate = 16,
      SetInteractable = 17,
      SoundStop = 18,
      SetSortOrder = 19,
      VfxStop = 20,
      SetSimActive = 21,
      SetSimOutfit = 22,
      SetTint = 23,
      SetOpacity = 24,
      SetGeometryState = 25,
      SetVisibility = 26,
      SetMaterialState = 27,
      ArbInitialUpdate = 28,
      SetAudioEffects = 29,
      SetVoicePitch = 30,
      SetSkinTone = 31,
      Loot = 32,
      SetSimGameplayFilterFx = 33,
      Arb = 34,
      FollowRoute = 35,
      SoundStart = 36,
      VfxStart = 37,
      EnablePendingHeadline = 38,
      DisablePendingHeadline = 39,
      SocialGroupUpdate = 40,
      ObjectCreate = 41,
      SocialGroupCreate = 42,
      SimInfoCreate = 43,
      SocialGroupDelete = 44,
      SimInfoDelete = 45,
      LootPlumbbob = 46,
      LootPip = 47,
      SetVoiceActor = 48,
      SetPhysique = 49,
      ClientCreate = 50,
      ClientDelete = 51,
      SetThumbnail = 52,
      AddBalloon = 53,
      ReSlotPlumbbob = 54,
      SetFacialAttributes = 55,
      SetActiveResources = 56,
      SetUiObjectMetadata = 57,
      SetParentType = 58,
      SimCommodityUpdate = 59,
      SituationStart = 60,
      SituationEnd = 61,
      SituationSimJobChanged = 62,
      SituationScoreUpdated = 63,
      VideoSetPlaylist = 64,
      SetLightDimmer = 65,
      SetCensorState = 66,
      FadeOpacity = 67,
      PartyCreate = 68,
      PartyUpdate = 69,
      PartyDelete = 70,
      SetMoney = 71,
      SetPainting = 72,
      HouseholdCreate = 73,
      HouseholdDelete = 74,
      SetObjectDefStateIndex = 75,
      SetValue = 76,
      SetSimAge = 77,
      SetSimAgeProgress = 78,
      SetSimGender = 79,
      ObjectReset = 80,
      PartyKickout = 81,
      PartyTurnUpdate = 82,
      SetSimCurrentSkillId = 83,
      ChangeSimOutfit = 84,
      SetSimDeathType = 85,
      SetGameTime = 86,
      SetCareer = 87,
      SetTraits = 88,
      SetSimSleep = 89,
      SetAccountId = 90,
      SetIsNpc = 91,
      SituationGoalsUpdate = 92,
      SituationLevelUpdate = 93,
      SituationSimJoined = 94,
      SituationSimLeft = 95,
      InteractionProgressUpdate = 96,
      SetSimGeneticData = 97,
      SetPrimaryAspiration = 98,
      SetCurrentWhims = 99,
      SetWhimComplete = 100,
      SetWhimBucks = 101,
      SetPregnancyProgress = 102,
      TravelBringToZone = 103,
      TravelSwitchToZone = 104,
      UpdateFootprintStatus = 105,
      CollectionHouseholdUpdate = 106,
      SetFirstName = 107,
      SetLastName = 108,
      SetPersona = 109,
      SetRelatedObjects = 110,
      PreloadSimOutfit = 111,
      SimSkillProgress = 112,
      SimUpdate = 113,
      SimInteractionQueueViewAdd = 114,
      SimInteractionsAdd = 115,
      SimInteractionsUpdate = 116,
      SimInteractionsRemove = 117,
      SimInteractionsRemoveAll = 118,
      SimServerResponseFailed = 119,
      SelectableSimsUpdate = 120,
      SimRelationshipUpdate = 121,
      SimRelHandshakeUpdate = 122,
      SimSimoleansUpdate = 123,
      SimInteractionMove = 124,
      SimInteractionReplace = 125,
      SimInteractionQuickTimeMixerUpdate = 126,
      SimInteractionStart = 127,
      SimInteractionEnd = 128,
      SimInteractionLiabilityUpdate = 129,
      SimCraftingLiabilityUpdate = 130,
      PieMenuCategoriesStaticDataList = 131,
      SimSkillUpdate = 132,
      SimBuffUpdate = 133,
      UiDialogShow = 134,
      SimInteractionTurnStart = 135,
      SimMoodUpdate = 136,
      SimAspirationTrackerUpdate = 137,
      SimGoalsStatusUpdate = 138,
      InventoryUpdate = 139,
      SimInventoryItemUpdate = 140,
      ShowObjectInventory = 141,
      PhoneMenuCreate = 142,
      UiPhoneRing = 143,
      ObjectAudioPlaylistSkipToNext = 144,
      AcctAchievementTrackerUpdate = 145,
      AcctGoalsStatusUpdate = 146,
      SimGenderPreferenceUpdate = 147,
      TutorialTrigger = 148,
      TutorialViewedList = 149,
      SimMemoryTriggerUpdate = 150,
      SelectCareerUi = 151,
      CareerSituationEnable = 152,
      SimCollectibleItemUpdate = 153,
      ObjectIsInteractable = 154,
      PieMenuCreate = 155,
      InventoryCountUpdate = 156,
      TravelMenuInfo = 157,
      TravelMenuShow = 158,
      SimCommodityProgressUpdate = 159,
      SocialContextUpdate = 160,
      SetAtWorkInfo = 161,
      SimSatisfactionRewards = 162,
      SetFullNameKey = 163,
      SimTransferRequest = 164,
      SetWallsUpOrDown = 165,
      UiNotificationShow = 166,
      SetCanLiveDrag = 167,
      LiveDragStart = 168,
      LiveDragEnd = 169,
      LiveDragCancel = 170,
      SetSinged = 171,
      InventoryItemUpdate = 172,
      SetPhoneSilence = 173,
      LifeEventSend = 174,
      OpenInventory = 175,
      SetBabySkinTone = 176,
      MsgSimPersonalityAssignment = 177,
      SetAwayAction = 178,
      SetLightColor = 179,
      UiLightColorShow = 180,
      SetVoiceEffect = 181,
      SimRelationshipDelete = 182,
      SetObjectDefinitionId = 183,
      SimRelativeLotLocation = 184,
      TutorialTipSatisfy = 185,
      FocusCamera = 186,
      SetSimAgeProgressTooltipData = 187,
      TravelViewHouseholdsInfo = 188,
      SetIsGhost = 189,
      TravelGroupCreate = 190,
      TravelGroupDelete = 191,
      SetGrubby = 192,
      SetOwnerId = 193,
      SetBuildbuyUseFlags = 194,
      SimBuffClearAll = 195,
      MoveHouseholdIntoLotFromGallery = 196,
      TravelGroupList = 197,
      SetSimHeadline = 198,
      ShowFamilyTree = 199,
      BuildBuyLockUnlock = 200,
      SetMulticolor = 201,
      VfxSetState = 202,
      StartEnsemble = 203,
      UpdateEnsemble = 204,
      EndEnsemble = 205,
      SetDisplayNumber = 206,
      SetVfxMask = 207,
      SetOverrideDialogPitch = 208,
      InitCameraShake = 209,
      SetCallToAction = 210,
      PlumbbobOverrideKey = 211,
      SimCommodityListUpdate = 212,
      SimSkillDelete = 213,
      /// <summary>
      /// Values resume at 250 after SimSkillDelete = 213; the numbers 214 to 249 belong to no
      /// member, so a received value in that range has no named constant.
      /// </summary>
      SetOccultTypes = 250,
      SetCurrentOccultTypes = 251,
      NotebookView = 252,
      EndOfWorkday = 253,
      SetMannequinData = 254,
      RetailSummaryDialog = 255,
      InterrogationProgressUpdate = 256,
      BreakThroughMessage = 257,
      SetMannequinPose = 258,
      SetFadeablePartOpacity = 259,
      FadeFadeablePartOpacity = 260,
      CustomizableObjectDataList = 261,
      TakePhoto = 262,
      MakeMemoryFromPhoto = 263,
      SituationTimeUpdate = 264,
      SetStandinModel = 265,
      /// <summary>
      /// 266 is unassigned; SetStandinModel = 265 is followed directly by SetBuckFunds = 267.
      /// </summary>
      SetBuckFunds = 267,
      SetRetailFunds = 268,
      SetRetailDailyItemsSold = 269,
      SetRetailDailyOutgoingCosts = 270,
      SetRetailDailyNetProfit = 271,
      SetRetailStoreOpen = 272,
      RetailBalanceTransferDialog = 273,
      PurchaseIntentUpdate = 274,
      SetAura = 275,
      SetLightMaterialStates = 276,
      StartClubGathering = 300,
      UpdateClubGathering = 301,
      EndClubGathering = 302,
      SendClubInfo = 303,
      SendClubBuildingInfo = 304,
      SendClubMembershipCriteriaValidation = 305,
      SendClubValidation = 306,
      AskAboutClubsDialog = 307,
      SendClubInteractionRuleStatus = 308,
      ShowClubInfoUi = 309,
      SocialGroupTargetUpdate = 310,
      /// <summary>
      /// Numbering jumps from 310 to 320 here, and after DisplayCareerTooltip = 322 it jumps to
      /// SetSpecies = 400.
      /// </summary>
      DynamicSignView = 320,
      ObjectRelationshipUpdate = 321,
      DisplayCareerTooltip = 322,
      SetSpecies = 400,
      /// <summary>
      /// The last block runs from 500 to 519, and HouseholdUpdate = 519 is the highest value
      /// defined.
      /// </summary>
      RestaurantShowMenu = 500,
      BusinessCustomerAdd = 501,
      BusinessCustomerRemove = 502,
      BusinessCustomerReviewEvent = 503,
      BusinessSummaryDialog = 504,
      SetBusinessData = 505,
      BusinessOpenUpdate = 506,
      BusinessFundsUpdate = 507,
      BusinessProfitUpdate = 508,
      RestaurantDataUpdate = 509,
      ReviewDataUpdate = 510,
      BusinessDailyItemsSoldUpdate = 511,
      BusinessDailyOutgoingCostsUpdate = 512,
      BusinessDailyCustomersServedUpdate = 513,
      BusinessMarkupDataUpdate = 514,
      BusinessAdvertisementDataUpdate = 515,
      BusinessEmployeeMinRequirementUpdate = 516,
      RankedStatisticProgress = 517,
      RankedStatisticChange = 518,
      HouseholdUpdate = 519,
    }
    

  }
  
  /// <summary>
  /// OperationList is the container that lets operations travel as a batch and nest inside
  /// ObjectCreate, SocialGroupCreate and PartyCreate.
  /// </summary>
  public class OperationList : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<OperationList> {
    /// <summary>
    /// Repeated message field. The array keeps the order in which operations were placed in it, and
    /// it is null rather than empty on a new instance.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
    public DRASANEX.Sims4.Network.DistributorOps.Operation[] Operations { get; set; }
    
  }
  
  /// <summary>
  /// Payload for creating an object: a packed list of component ids, a required nested
  /// OperationList, a required definition id and two flags.
  /// </summary>
  public class ObjectCreate : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<ObjectCreate> {
    /// <summary>
    /// Packed encoding writes all component values together in one length-delimited field instead
    /// of one tag per value; the array is null until assigned.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
    public uint[] Components { get; set; }
    
    /// <summary>
    /// Required, so an encoded ObjectCreate carries a nested batch of operations; the property has
    /// no initializer and is null until set.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public DRASANEX.Sims4.Network.DistributorOps.OperationList OperationList { get; set; }

    /// <summary>
    /// DefId is required and has no DefaultValue attribute; its initializer leaves it at 0 until a
    /// definition id is assigned.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public ulong DefId { get; set; } = default(ulong);

    /// <summary>
    /// Defaults to true through both the initializer and DefaultValue(true), so only setting it to
    /// false moves it off the default.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(4, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
    [global::System.ComponentModel.DefaultValue(true)]
    public bool VisibleToAutomation { get; set; } = true;

    /// <summary>
    /// Defaults to false; the initializer and the attribute agree.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(5, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool NotifyOnLoad { get; set; } = false;
  }
  
  /// <summary>
  /// The only field is FadeDuration, a 32-bit float that defaults to 0.
  /// </summary>
  public class ObjectDelete : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<ObjectDelete> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Float)]
    [global::System.ComponentModel.DefaultValue(0)]
    public float FadeDuration { get; set; } = default(float);
  }
  
  /// <summary>
  /// ObjectId is the only field and it is required, encoded as a variable-length unsigned 64-bit
  /// integer.
  /// </summary>
  public class ObjectReset : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<ObjectReset> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public ulong ObjectId { get; set; } = default(ulong);
    
  }
  
  /// <summary>
  /// Holds only a required OperationList, the same nesting as ObjectCreate without the extra
  /// fields.
  /// </summary>
  public class SocialGroupCreate : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<SocialGroupCreate> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public DRASANEX.Sims4.Network.DistributorOps.OperationList OperationList { get; set; }
    
  }

  /// <summary>
  /// Lists the members of a social group, one SocialGroupMember entry per member.
  /// </summary>
  public class SocialGroupUpdate : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<SocialGroupUpdate> {
    public class SocialGroupMember : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<SocialGroupMember> {
        /// <summary>
        /// SimId is required and Fixed64, so it always takes eight bytes on the wire.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public ulong SimId { get; set; } = default(ulong);

        /// <summary>
        /// Optional Fixed64 field that reads as 0 when it is absent.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.Fixed64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong SocialContextBitId { get; set; } = default(ulong);
    }
    
    /// <summary>
    /// Members has no initializer and is null until assigned.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
    public SocialGroupUpdate.SocialGroupMember[] Members { get; set; }
    
  }
  
  /// <summary>
  /// Both ids are optional Fixed64 fields defaulting to 0, so an empty message decodes with SimId
  /// and TargetId both 0.
  /// </summary>
  public class SocialGroupTargetUpdate : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<SocialGroupTargetUpdate> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Fixed64)]
    [global::System.ComponentModel.DefaultValue(0)]
    public ulong SimId { get; set; } = default(ulong);

    [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.Fixed64)]
    [global::System.ComponentModel.DefaultValue(0)]
    public ulong TargetId { get; set; } = default(ulong);
  }
  
  /// <summary>
  /// Carries one required club id.
  /// </summary>
  public class StartClubGathering : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<StartClubGathering> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public ulong ClubId { get; set; } = default(ulong);

  }
 
  /// <summary>
  /// Changes one club gathering by adding or removing a single member per message.
  /// </summary>
  public class UpdateClubGathering : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<UpdateClubGathering> {
    /// <summary>
    /// AddMember is 0, so an unset ClubUpdateType reads as AddMember.
    /// </summary>
    public enum UpdateType {
      AddMember = 0,
      RemoveMember = 1,
    }
    

    /// <summary>
    /// Optional. default(UpdateClubGathering.UpdateType) evaluates to AddMember, so a message
    /// without this field is treated as an add.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Enum)]
    [global::System.ComponentModel.DefaultValue(default(UpdateClubGathering.UpdateType))]
    public UpdateClubGathering.UpdateType ClubUpdateType { get; set; } = default(UpdateClubGathering.UpdateType);

    /// <summary>
    /// ClubId and MemberId are both required and singular, so changing several members takes
    /// several messages.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public ulong ClubId { get; set; } = default(ulong);

    [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public ulong MemberId { get; set; } = default(ulong);
    
  }
  
  /// <summary>
  /// Ends the gathering for one required club id.
  /// </summary>
  public class EndClubGathering : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<EndClubGathering> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public ulong ClubId { get; set; } = default(ulong);
  }

  /// <summary>
  /// Adds, removes or updates a batch of clubs, and one MessageType applies to every club in the
  /// array.
  /// </summary>
  public class ClubInfo : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<ClubInfo> {
    public enum ClubMessageType {
      Add = 0,
      Remove = 1,
      Update = 2,
    }
    

    /// <summary>
    /// Required with no initializer, so a new ClubInfo holds Add, the 0 member, until it is set.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Enum, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public ClubInfo.ClubMessageType MessageType { get; set; }

    /// <summary>
    /// Reuses the Club type from the gameplay save data namespace, so its field layout is shared
    /// between saved data and this message.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
    public DRASANEX.Sims4.Persistence.GameplaySaveData.Club[] Clubs { get; set; }
    
  }
  
  /// <summary>
  /// Reports membership criteria failures, with one FailureInfo for each sim that failed.
  /// </summary>
  public class ClubMembershipCriteriaValidation : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<ClubMembershipCriteriaValidation> {
    public class FailureInfo : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<FailureInfo> {
        [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong FailedSimId { get; set; } = default(ulong);

        /// <summary>
        /// Packed repeated ids of the criteria that this sim failed; null until assigned.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
        public uint[] FailedCriteriaIds { get; set; }
        
    }
    

    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
    public ClubMembershipCriteriaValidation.FailureInfo[] FailureInfos { get; set; }
    
  }
  
  /// <summary>
  /// The converse shape of ClubMembershipCriteriaValidation: one sim id together with the several
  /// clubs it failed for.
  /// </summary>
  public class ClubValidation : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<ClubValidation> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
    [global::System.ComponentModel.DefaultValue(0)]
    public ulong FailedSimId { get; set; } = default(ulong);

    /// <summary>
    /// Packed repeated 64-bit club ids, null until assigned.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
    public ulong[] FailedClubIds { get; set; }
    
  }
  
  /// <summary>
  /// Pairs one sim id with a packed list of club ids.
  /// </summary>
  public class AskAboutClubsDialog : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<AskAboutClubsDialog> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
    [global::System.ComponentModel.DefaultValue(0)]
    public ulong SimId { get; set; } = default(ulong);

    [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
    public ulong[] ClubIds { get; set; }
    
  }
  
  /// <summary>
  /// SimId is required; BrbSimIds is a packed list of further sim ids attached to this member and
  /// is null until set.
  /// </summary>
  public class PartyMember : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<PartyMember> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public ulong SimId { get; set; } = default(ulong);

    [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode = global::ProtoBuffer.Serialization.ProtoPackMode.Packed)]
    public ulong[] BrbSimIds { get; set; }
    
  }
  
  /// <summary>
  /// As with SocialGroupCreate, creation is expressed as a required nested OperationList.
  /// </summary>
  public class PartyCreate : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<PartyCreate> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public DRASANEX.Sims4.Network.DistributorOps.OperationList OperationList { get; set; }
  }
  
  /// <summary>
  /// Updates carry PartyMember entries directly rather than a nested OperationList.
  /// </summary>
  public class PartyUpdate : global::ProtoBuffer.Serialization.ProtoMessageBaseReduce<PartyUpdate> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
    public DRASANEX.Sims4.Network.DistributorOps.PartyMember[] PartyMembers { get; set; }

  }
}

#endregion Designer generated code
