/*
 * Defines saved business state as nested protocol-buffer messages. BusinessServiceData holds
 * BusinessTrackerData entries, each tagged with a household id and a business type. Each tracker
 * holds BusinessManagerData entries pairing a ZoneId with its BusinessSaveData, plus markup and
 * customer modifiers and extra employee slots per employee type. BusinessSaveData carries open
 * state, funds, per-category fund amounts, daily, session and lifetime counters, and sub-messages
 * for employees, restaurant, buff buckets and customers. The last two classes report an employee's
 * skill and whether a zone meets its minimum employee requirement.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Localization;
namespace DRASANEX.Sims4.Network.Business {
  #region Messages
  public class BusinessSaveData : ProtoMessageBaseReduce<BusinessSaveData> {
    /// <summary>
    /// A nested entry pairing a funds category number with a signed amount. BusinessSaveData stores
    /// a repeated list of these under tag 7, and the encoding itself does not stop a category from
    /// appearing more than once.
    /// </summary>
    public class BusinessFundsCategoryEntry : ProtoMessageBaseReduce<BusinessFundsCategoryEntry> {
      [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
      [DefaultValue(0)]
      public uint FundsCategory { get; set; }
      
      [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.Int32)]
      [DefaultValue(0)]
      public int Amount { get; set; }
    }
    
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool IsOpen { get; set; }
    
    /// <summary>
    /// Funds is a signed Int32 and can hold negative values; the per-category amounts are Int32 as
    /// well.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.Int32)]
    [DefaultValue(0)]
    public int Funds { get; set; }
    
    /// <summary>
    /// Markup and StarRatingValue are floats with a declared default of 0, and no range is enforced
    /// for either here.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.Float)]
    [DefaultValue(0)]
    public float Markup { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(4, global::ProtoBuffer.Serialization.ValueTypes.Message)]
    [DefaultValue(null)]
    public EmployeeBusinessData EmployeePayroll { get; set; }
    
    /// <summary>
    /// OpenTime and LastOffLotUpdate are UInt64 values, and this message does not define their time
    /// unit.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(5, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong OpenTime { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(6, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool GrandOpening { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(7, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
    public BusinessSaveData.BusinessFundsCategoryEntry[] FundsCategoryTrackerData { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(8, global::ProtoBuffer.Serialization.ValueTypes.Int32)]
    [DefaultValue(0)]
    public int DailyRevenue { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(9, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
    [DefaultValue(0)]
    public uint DailyItemsSold { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(10, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
    [DefaultValue(0)]
    public uint LifetimeCustomersServed { get; set; }
    
    /// <summary>
    /// An optional sub-message whose declared default is null.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(11, global::ProtoBuffer.Serialization.ValueTypes.Message)]
    [DefaultValue(null)]
    public RestaurantSaveData RestaurantSaveData { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(12, global::ProtoBuffer.Serialization.ValueTypes.Float)]
    [DefaultValue(0)]
    public float StarRatingValue { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(13, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
    public BusinessBuffBucketTotal[] BuffBucketTotals { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(14, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
    public CustomerBusinessData[] CustomerData { get; set; }
    
    /// <summary>
    /// Tag 16 is not assigned in this class: tags run from 1 to 15, then 17 and 18. Only the tag
    /// number, not declaration order, identifies a field on the wire.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(15, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
    [DefaultValue(0)]
    public uint SessionCustomersServed { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(17, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong LastOffLotUpdate { get; set; }
    
    /// <summary>
    /// BuffBucketSize is stored next to the repeated BuffBucketTotals, but nothing here ties the
    /// array length to it.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(18, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
    [DefaultValue(0)]
    public uint BuffBucketSize { get; set; }
  }
  
  public class BusinessServiceData : ProtoMessageBaseReduce<BusinessServiceData> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
    public BusinessTrackerData[] BusinessTrackerData { get; set; }
  }
  
  /// <summary>
  /// EmployeeType is Fixed64, which protobuf always writes as eight bytes, while
  /// AdditionalSlotCount is a varint whose size grows with its value.
  /// </summary>
  public class AdditionalEmployeeSlotData : ProtoMessageBaseReduce<AdditionalEmployeeSlotData> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Fixed64)]
    [DefaultValue(0)]
    public ulong EmployeeType { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
    [DefaultValue(0)]
    public uint AdditionalSlotCount { get; set; }
  }
  
  /// <summary>
  /// HouseholdId and BusinessType use Fixed64, always eight bytes on the wire, rather than the
  /// varint UInt64 used by the time fields of BusinessSaveData.
  /// </summary>
  public class BusinessTrackerData : ProtoMessageBaseReduce<BusinessTrackerData> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Fixed64)]
    [DefaultValue(0)]
    public ulong HouseholdId { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.Fixed64)]
    [DefaultValue(0)]
    public ulong BusinessType { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
    public BusinessManagerData[] BusinessManagerData { get; set; }
    
    /// <summary>
    /// AdditionalCustomerCount is a float, not an integer, so it can hold fractional values; both
    /// it and AdditionalMarkupMultiplier default to 0.
    /// </summary>
    [global::ProtoBuffer.Serialization.ProtoMember(4, global::ProtoBuffer.Serialization.ValueTypes.Float)]
    [DefaultValue(0)]
    public float AdditionalMarkupMultiplier { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(5, global::ProtoBuffer.Serialization.ValueTypes.Float)]
    [DefaultValue(0)]
    public float AdditionalCustomerCount { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(6, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind = global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
    public AdditionalEmployeeSlotData[] AdditionalEmployeeSlotData { get; set; }
  }
  
  /// <summary>
  /// Links one zone, by its Fixed64 ZoneId, to a BusinessSaveData. This nesting gives the path from
  /// BusinessServiceData through a tracker down to a single saved business.
  /// </summary>
  public class BusinessManagerData : ProtoMessageBaseReduce<BusinessManagerData> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Fixed64)]
    [DefaultValue(0)]
    public ulong ZoneId { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.Message)]
    [DefaultValue(null)]
    public BusinessSaveData BusinessData { get; set; }
  }
  
  /// <summary>
  /// Only SkillId is Required; the points, the tooltip and the two flags are optional. SkillTooltip
  /// is a LocalizedString message from the localization namespace.
  /// </summary>
  public class ManageEmployeeSkillData : ProtoMessageBaseReduce<ManageEmployeeSkillData> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public ulong SkillId { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
    [DefaultValue(0)]
    public uint CurrPoints { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.Message)]
    [DefaultValue(null)]
    public LocalizedString SkillTooltip { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(4, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool IsTraining { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(5, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool HasSkilledUp { get; set; }
  }
  
  /// <summary>
  /// ZoneId is Fixed64 here, as in BusinessManagerData, so a zone id uses the same eight-byte
  /// encoding in both messages.
  /// </summary>
  public class MinEmployeeReqMetUpdate : ProtoMessageBaseReduce<MinEmployeeReqMetUpdate> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.Fixed64)]
    [DefaultValue(0)]
    public ulong ZoneId { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool MinimumEmployeeRequirementsMet { get; set; }
  }
  #endregion
}
