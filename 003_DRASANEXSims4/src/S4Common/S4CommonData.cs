/*
 * Defines small protobuf-style messages for id lists, game instance info, user entitlements,
 * achievements, a shopping cart, wrapped 64-bit values, household Sim ids and a weekly schedule.
 * Each class tags its properties with field numbers and wire types and gets its reading and
 * writing from the shared ProtoMessageBaseReduce base. Several messages nest others through
 * repeated message fields: UserEntitlementMap holds UserEntitlement, AchievementMsg holds
 * AchievementList, which holds AchievementItem, and Schedule holds ScheduleEntry.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;

#pragma warning disable 1591
namespace DRASANEX.Sims4.S4Common
{
  
  public class IdList : ProtoMessageBaseReduce<IdList>
  {
    /// <summary>
    /// A packed repeated Fixed64 puts all ids in one length-delimited field at eight bytes each, so
    /// three ids take 24 bytes of payload plus one tag and one length.
    /// </summary>
    [ProtoMember(1, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
    public ulong[] Ids { get; set; }
  }
  
  public class GameInstanceInfoPB : ProtoMessageBaseReduce<GameInstanceInfoPB>
  {
    /// <summary>
    /// Required and written as a varint, unlike the Fixed64 ZoneId in SituationSeedData.
    /// </summary>
    [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
    public ulong ZoneId { get; set; }

    [ProtoMember(2, ValueTypes.UInt32)]
    [DefaultValueAttribute(0)]
    public uint WorldId { get; set; }

    ///  neighborhood name
    [ProtoMember(3, ValueTypes.String)]
    [DefaultValueAttribute(null)]
    public string NeighborhoodName { get; set; }

    ///  zone name
    [ProtoMember(4, ValueTypes.String)]
    [DefaultValueAttribute(null)]
    public string ZoneName { get; set; }

    [ProtoMember(5, ValueTypes.UInt64)]
    [DefaultValueAttribute(0)]
    public ulong ZoneSessionId { get; set; }
  }
  
  public class UserEntitlement : ProtoMessageBaseReduce<UserEntitlement>
  {
    /// <summary>
    /// DefaultValueAttribute sets nothing at runtime, so the constructor assigns the declared
    /// values itself: 0 for ViewState and 100 for InstallState. Without this, a new entitlement
    /// would hold 0 for InstallState.
    /// </summary>
    public UserEntitlement()
    {
      ViewState = 0U;
      InstallState = 100U;
    }
    
    	[ProtoMember(1, ValueTypes.UInt64)]
    	[DefaultValueAttribute(0)]
    	public ulong EntitlementId { get; set; }

    	[ProtoMember(2, ValueTypes.UInt32)]
    	[DefaultValueAttribute(0)]
    	public uint Version { get; set; }

    	[ProtoMember(3, ValueTypes.UInt64)]
    	[DefaultValueAttribute(0)]
    	public ulong ProductId { get; set; }

    	[ProtoMember(4, ValueTypes.UInt64)]
    	[DefaultValueAttribute(0)]
    	public ulong LastModifiedDate { get; set; }
    	
    	[ProtoMember(5, ValueTypes.UInt64)]
    	[DefaultValueAttribute(0)]
    	public ulong ProductSku { get; set; }
    
    	[ProtoMember(6, ValueTypes.UInt32)]
    	[DefaultValueAttribute(0)]
    	public uint ViewState { get; set; }

    	[ProtoMember(7, ValueTypes.UInt32)]
    	[DefaultValueAttribute(100)]
    	public uint InstallState { get; set; }
  }
  
  public class UserEntitlementMap : ProtoMessageBaseReduce<UserEntitlementMap>
  {
    
    	[ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
    	public UserEntitlement[] Entitlements { get; set; }

    	/// <summary>
    	/// The map keeps its own LastModifiedDate next to the one on each entitlement, and both are
    	/// UInt64.
    	/// </summary>
    	[ProtoMember(2, ValueTypes.UInt64)]
    	[DefaultValueAttribute(0)]
    	public ulong LastModifiedDate { get; set; }
  }

  public class AchievementItem : ProtoMessageBaseReduce<AchievementItem>
  {
	
	/// <summary>
	/// Id and the three counters that follow are unsigned varints defaulting to 0, and the string
	/// fields after them default to null.
	/// </summary>
	[ProtoMember(1, ValueTypes.UInt32)]
	[DefaultValueAttribute(0)]
	public uint Id {get;set;}

  	[ProtoMember(2, ValueTypes.UInt32)]
    [DefaultValueAttribute(0)]
    public uint Progress {get;set;}

    [ProtoMember(3, ValueTypes.UInt32)]
    [DefaultValueAttribute(0)]
    public uint Totalpoints {get;set;}

    [ProtoMember(4, ValueTypes.UInt32)]
    [DefaultValueAttribute(0)]
    public uint Repeatcount {get;set;}

    [ProtoMember(5, ValueTypes.String)]
    [DefaultValueAttribute(null)]
    public string Name {get;set;}

    [ProtoMember(6, ValueTypes.String)]
    [DefaultValueAttribute(null)]
    public string Desc {get;set;}

    [ProtoMember(7, ValueTypes.String)]
    [DefaultValueAttribute(null)]
    public string Howto {get;set;}

    [ProtoMember(8, ValueTypes.String)]
    [DefaultValueAttribute(null)]
    public string Imageid {get;set;}

    [ProtoMember(9, ValueTypes.UInt64)]
    [DefaultValueAttribute(0)]
    public ulong Grantdate {get;set;}

    [ProtoMember(10, ValueTypes.UInt64)]
    [DefaultValueAttribute(0)]
    public ulong Expiredate {get;set;}

  }

  public class AchievementList : ProtoMessageBaseReduce<AchievementList>
  {

    [ProtoMember(1, ValueTypes.String)]
    [DefaultValueAttribute(null)]
    public string Name {get;set;}

  	[ProtoMember(2, ValueTypes.String)]
    [DefaultValueAttribute(null)]
    public string Gamename {get;set;}

    [ProtoMember(3, ValueTypes.Message, Kind = LabelKinds.Repeated)]
    public AchievementItem[] Achievements {get;set;}
  }

  public class AchievementMsg : ProtoMessageBaseReduce<AchievementMsg>
  {
    /// <summary>
    /// Signed, unlike the other numbers in these achievement messages, so a negative result code
    /// can be carried.
    /// </summary>
    [ProtoMember(1, ValueTypes.Int32)]
    [DefaultValueAttribute(0)]
    public int Resultcode {get;set;}

  	[ProtoMember(2, ValueTypes.UInt32)]
    [DefaultValueAttribute(0)]
    public uint Mode {get;set;}

    /// <summary>
    /// Each list holds its own name and game name plus repeated AchievementItem entries.
    /// </summary>
    [ProtoMember(3, ValueTypes.Message, Kind = LabelKinds.Repeated)]
    public AchievementList[] Lists {get;set;}

  }
  // user shopping cart item entry
  public class UserShoppingCartItem : ProtoMessageBaseReduce<UserShoppingCartItem>
  {
    /// <summary>
    /// The tag appears in two forms, as text here and as a UInt64 in IentitlementTag at field 6;
    /// nothing in this class keeps them in step.
    /// </summary>
    [ProtoMember(1, ValueTypes.String)]
    [DefaultValueAttribute(null)]
    public string EntitlementTag { get; set; }

    [ProtoMember(2, ValueTypes.String)]
    [DefaultValueAttribute(null)]
    public string OfferId { get; set; }

    [ProtoMember(3, ValueTypes.UInt32)]
    [DefaultValueAttribute(0)]
    public uint Quantity { get; set; }

    /// <summary>
    /// OverridePrice and UnitPrice are 64-bit doubles defaulting to 0, and this class does no
    /// arithmetic on them.
    /// </summary>
    [ProtoMember(4, ValueTypes.Double)]
    [DefaultValueAttribute(0)]
    public double OverridePrice { get; set; }

    [ProtoMember(5, ValueTypes.Double)]
    [DefaultValueAttribute(0)]
    public double UnitPrice { get; set; }

    [ProtoMember(6, ValueTypes.UInt64)]
    [DefaultValueAttribute(0)]
    public ulong IentitlementTag { get; set; }

    [ProtoMember(7, ValueTypes.UInt64)]
    [DefaultValueAttribute(0)]
    public ulong EntryId { get; set; }
  }

  // user shopping cart
  public class UserShoppingCart : ProtoMessageBaseReduce<UserShoppingCart>
  {
    [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
    public UserShoppingCartItem[] Items { get; set; }

    /// <summary>
    /// Stored as a string here, whereas UserEntitlementMap keeps LastModifiedDate as a UInt64.
    /// </summary>
    [ProtoMember(2, ValueTypes.String)]
    [DefaultValueAttribute(null)]
    public string LastModifiedDate { get; set; }
  }
  
  public class Uint64Value : ProtoMessageBaseReduce<Uint64Value>
  {
    /// <summary>
    /// Uint64List wraps each number in this message rather than packing them, so every element
    /// costs its own tag, length and inner field tag, unlike the packed Ids in IdList.
    /// </summary>
    [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
    public ulong Value { get; set; }
  }
  
  public class Uint64List : ProtoMessageBaseReduce<Uint64List>
  {
    [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
    public Uint64Value[] Values { get; set; }
  }
  
  public class HouseholdSimIds : ProtoMessageBaseReduce<HouseholdSimIds>
  {
    [ProtoMember(1, ValueTypes.Fixed64)]
    [DefaultValueAttribute(0)]
    public ulong HouseholdId { get; set; }

    /// <summary>
    /// Uses the same packed Fixed64 layout as IdList, paired with a household id.
    /// </summary>
    [ProtoMember(2, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
    public ulong[] SimIds { get; set; }
  }
  
  
  public class Schedule : ProtoMessageBaseReduce<Schedule>
  {
    [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
    public Schedule.ScheduleEntry[] ScheduleEntries { get; set; }
    
    public class ScheduleEntry : ProtoMessageBaseReduce<Schedule.ScheduleEntry>
    {
      /// <summary>
      /// A repeated enum written packed, so all days of one entry share a single length-delimited
      /// field of varints.
      /// </summary>
      [ProtoMember(1, ValueTypes.Enum, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
      public Schedule.ScheduleEntry.ScheduleDay[] Days { get; set; }

      [ProtoMember(2, ValueTypes.UInt32)]
      [DefaultValueAttribute(0)]
      public uint StartHour { get; set; }

      [ProtoMember(3, ValueTypes.UInt32)]
      [DefaultValueAttribute(0)]
      public uint StartMinute { get; set; }

      /// <summary>
      /// The start is split into hour and minute, but the duration is a single float.
      /// </summary>
      [ProtoMember(4, ValueTypes.Float)]
      [DefaultValueAttribute(0)]
      public float Duration { get; set; }
      
      public enum ScheduleDay
      {
        /// <summary>
        /// The values run from Sunday at 0 to Saturday at 6, the same order and numbers as
        /// System.DayOfWeek, so a cast between the two keeps the day.
        /// </summary>
        Sunday = 0,
        Monday = 1,
        Tuesday = 2,
        Wednesday = 3,
        Thursday = 4,
        Friday = 5,
        Saturday = 6,
      }
    }
  }
}
#pragma warning restore 1591
