/*
 * Declares the protobuf message classes for gameplay save data: a per-zone record, a per-household
 * record, and the smaller messages they nest (unpaid bills, medals, collections, retail, bucks,
 * clubs). Each property carries a ProtoMember attribute whose number is its identity in the stored
 * bytes and whose value type fixes its wire encoding; a DefaultValue attribute declares what an
 * unset scalar or message field holds. The classes hold no logic and share no state:
 * GameplayZoneData and GameplayHouseholdData sit at the top, and the rest appear only as fields or
 * repeated fields inside them or inside each other. Every class passes its own type as the generic
 * argument of the shared base.
 */
namespace DRASANEX.Sims4.Persistence.GameplaySaveData {
	#region Messages
	/// <summary>
	/// Per-zone record that combines clock values, ids captured at save time, and nested messages
	/// whose types live in other persistence and network namespaces. It uses field numbers 1 to 14
	/// with no gaps; a new field needs a number not used here.
	/// </summary>
	public class GameplayZoneData: ProtoBuffer.Serialization.ProtoMessageBaseReduce<GameplayZoneData> {
		/// <summary>
		/// UInt64 is a varint, so small tick counts take few bytes; changing the value type of an
		/// existing number stops older saves from decoding it the same way.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt64)]
		[System.ComponentModel.DefaultValue(0)]
		public ulong GameTime { get; set; }

		/// <summary>
		/// Kept as a raw uint rather than an enum, so any number round-trips and nothing here
		/// checks its range.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.UInt32)]
		[System.ComponentModel.DefaultValue(0)]
		public uint ClockSpeedMode { get; set; }

		/// <summary>
		/// A message field that defaults to null; the layout of its contents is governed entirely
		/// by the nested type.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.Message)]
		[System.ComponentModel.DefaultValue(null)]
		public DRASANEX.Sims4.Persistence.SituationPersistence.AllSituationData SituationsData { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(4, ProtoBuffer.Serialization.ValueTypes.Message)]
		[System.ComponentModel.DefaultValue(null)]
		public VenueData VenueData { get; set; }

		/// <summary>
		/// Fixed64 always takes eight bytes, which suits ids spread over the full 64-bit range,
		/// where a varint could need up to ten; switching this to UInt64 would change the wire type
		/// and break reading saves already written.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(5, ProtoBuffer.Serialization.ValueTypes.Fixed64)]
		[System.ComponentModel.DefaultValue(0)]
		public ulong ActiveHouseholdIdOnSave { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(6, ProtoBuffer.Serialization.ValueTypes.Fixed64)]
		[System.ComponentModel.DefaultValue(0)]
		public ulong LotOwnerHouseholdIdOnSave { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(7, ProtoBuffer.Serialization.ValueTypes.Fixed64)]
		[System.ComponentModel.DefaultValue(0)]
		public ulong VenueTypeIdOnSave { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(8, ProtoBuffer.Serialization.ValueTypes.Message)]
		[System.ComponentModel.DefaultValue(null)]
		public ZoneBedInfoData BedInfoData { get; set; }

		/// <summary>
		/// The trackers use numbers 9, 10, 11 and 14; declaration order in the class does not have
		/// to follow number order, since only the number identifies the field.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(9, ProtoBuffer.Serialization.ValueTypes.Message)]
		[System.ComponentModel.DefaultValue(null)]
		public DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistableCommodityTracker CommodityTracker { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(10, ProtoBuffer.Serialization.ValueTypes.Message)]
		[System.ComponentModel.DefaultValue(null)]
		public DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistableStatisticsTracker StatisticsTracker { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(11, ProtoBuffer.Serialization.ValueTypes.Message)]
		[System.ComponentModel.DefaultValue(null)]
		public DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistableSkillTracker SkillTracker { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(12, ProtoBuffer.Serialization.ValueTypes.Fixed64)]
		[System.ComponentModel.DefaultValue(0)]
		public ulong ActiveTravelGroupIdOnSave { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(13, ProtoBuffer.Serialization.ValueTypes.Message)]
		[System.ComponentModel.DefaultValue(null)]
		public EnsembleServiceData EnsembleServiceData { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(14, ProtoBuffer.Serialization.ValueTypes.Message)]
		[System.ComponentModel.DefaultValue(null)]
		public DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistableRankedStatisticTracker RankedStatisticTracker { get; set; }

	}

	/// <summary>
	/// One unpaid bill per lot; the household record holds a repeated list of these at field 21.
	/// </summary>
	public class LotUnpaidBillData: ProtoBuffer.Serialization.ProtoMessageBaseReduce<LotUnpaidBillData> {
		/// <summary>
		/// A uint cannot be negative and tops out at 4,294,967,295.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt32)]
		[System.ComponentModel.DefaultValue(0)]
		public uint MoneyAmount { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.Fixed64)]
		[System.ComponentModel.DefaultValue(0)]
		public ulong ZoneId { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.Fixed64)]
		[System.ComponentModel.DefaultValue(0)]
		public ulong SituationId { get; set; }

		/// <summary>
		/// Packed repeated Fixed64: every id goes into one length-delimited record at eight bytes
		/// each, so three ids give a 24-byte payload after a single tag and length. Repeated fields
		/// carry no DefaultValue because they have no single scalar default.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(4, ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind=ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode=ProtoBuffer.Serialization.ProtoPackMode.Packed)]
		public ulong[] SimIdsOnLot { get; set; }

	}

	/// <summary>
	/// Household-level record for bills, collections, retail, bucks, unlocks and home-zone values,
	/// with field numbers 1 to 25.
	/// </summary>
	public class GameplayHouseholdData: ProtoBuffer.Serialization.ProtoMessageBaseReduce<GameplayHouseholdData> {
		/// <summary>
		/// Makes a freshly built instance hold true, matching the DefaultValue on field 16; without
		/// this it would start false while its declared default says true, so an unset field would
		/// read differently depending on how the object was created.
		/// </summary>
		public GameplayHouseholdData() {
			SituationScoringEnabled = true;
		}

		[ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.Bool)]
		[System.ComponentModel.DefaultValue(false)]
		public bool CheatsEnabled { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.UInt32)]
		[System.ComponentModel.DefaultValue(0)]
		public uint OwnedObjectCount { get; set; }

		/// <summary>
		/// A repeated message field cannot be packed, so each record is written with its own tag.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.Message, Kind=ProtoBuffer.Serialization.LabelKinds.Repeated)]
		public ServiceNpcRecord[] ServiceNpcRecords { get; set; }

		/// <summary>
		/// Packed UInt32 varints vary in size by value: the elements 1 and 300 encode as 1 + 2 = 3
		/// payload bytes.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(4, ProtoBuffer.Serialization.ValueTypes.UInt32, Kind=ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode=ProtoBuffer.Serialization.ProtoPackMode.Packed)]
		public uint[] DelinquentUtilities { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(5, ProtoBuffer.Serialization.ValueTypes.Bool)]
		[System.ComponentModel.DefaultValue(false)]
		public bool CanDeliverBill { get; set; }

		/// <summary>
		/// Kept as UInt64 while MoneyAmount on an unpaid bill is uint, so the two do not share a
		/// range.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(6, ProtoBuffer.Serialization.ValueTypes.UInt64)]
		[System.ComponentModel.DefaultValue(0)]
		public ulong CurrentPaymentOwed { get; set; }

		/// <summary>
		/// The three timers at 7 to 9 are UInt64 varints with a default of 0.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(7, ProtoBuffer.Serialization.ValueTypes.UInt64)]
		[System.ComponentModel.DefaultValue(0)]
		public ulong BillTimer { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(8, ProtoBuffer.Serialization.ValueTypes.UInt64)]
		[System.ComponentModel.DefaultValue(0)]
		public ulong ShutoffTimer { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(9, ProtoBuffer.Serialization.ValueTypes.UInt64)]
		[System.ComponentModel.DefaultValue(0)]
		public ulong WarningTimer { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(10, ProtoBuffer.Serialization.ValueTypes.Message, Kind=ProtoBuffer.Serialization.LabelKinds.Repeated)]
		public AdditionalBillCost[] AdditionalBillCosts { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(11, ProtoBuffer.Serialization.ValueTypes.Message, Kind=ProtoBuffer.Serialization.LabelKinds.Repeated)]
		public CollectionData[] CollectionData { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(12, ProtoBuffer.Serialization.ValueTypes.Bool)]
		[System.ComponentModel.DefaultValue(false)]
		public bool PutBillInHiddenInventory { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(13, ProtoBuffer.Serialization.ValueTypes.UInt64)]
		[System.ComponentModel.DefaultValue(0)]
		public ulong BillableHouseholdValue { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(14, ProtoBuffer.Serialization.ValueTypes.Message, Kind=ProtoBuffer.Serialization.LabelKinds.Repeated)]
		public SituationEarnedMedals[] HighestEarnedSituationMedals { get; set; }

		/// <summary>
		/// Field 15 keeps unlocks as a packed list of plain ulongs, and field 17 keeps them as a
		/// ResourceKeyList; each number is decoded independently, so a reader fills whichever of
		/// the two is present in the data.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(15, ProtoBuffer.Serialization.ValueTypes.UInt64, Kind=ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode=ProtoBuffer.Serialization.ProtoPackMode.Packed)]
		public ulong[] BuildBuyUnlocks { get; set; }

		/// <summary>
		/// The only field in this class whose declared default is true; see the constructor.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(16, ProtoBuffer.Serialization.ValueTypes.Bool)]
		[System.ComponentModel.DefaultValue(true)]
		public bool SituationScoringEnabled { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(17, ProtoBuffer.Serialization.ValueTypes.Message)]
		[System.ComponentModel.DefaultValue(null)]
		public DRASANEX.Sims4.Network.ResourceKeys.ResourceKeyList BuildBuyUnlockList { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(18, ProtoBuffer.Serialization.ValueTypes.Message, Kind=ProtoBuffer.Serialization.LabelKinds.Repeated)]
		public RetailData[] RetailData { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(19, ProtoBuffer.Serialization.ValueTypes.Message, Kind=ProtoBuffer.Serialization.LabelKinds.Repeated)]
		public BucksData[] BucksData { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(20, ProtoBuffer.Serialization.ValueTypes.UInt32)]
		[System.ComponentModel.DefaultValue(0)]
		public uint AdditionalEmployeeSlots { get; set; }

		/// <summary>
		/// Holds entries of the LotUnpaidBillData type declared above.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(21, ProtoBuffer.Serialization.ValueTypes.Message, Kind=ProtoBuffer.Serialization.LabelKinds.Repeated)]
		public LotUnpaidBillData[] LotUnpaidBillData { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(22, ProtoBuffer.Serialization.ValueTypes.UInt64)]
		[System.ComponentModel.DefaultValue(0)]
		public ulong HomeWorldId { get; set; }

		/// <summary>
		/// HomeWorldId at 22 is a UInt64 varint but this id is Fixed64; each must keep the encoding
		/// its stored data was written with.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(23, ProtoBuffer.Serialization.ValueTypes.Fixed64)]
		[System.ComponentModel.DefaultValue(0)]
		public ulong LastPlayedHomeZoneId { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(24, ProtoBuffer.Serialization.ValueTypes.UInt64)]
		[System.ComponentModel.DefaultValue(0)]
		public ulong HomeZoneMoveInTicks { get; set; }

		/// <summary>
		/// Packed Fixed64 like the other id lists: eight bytes per id inside one record.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(25, ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind=ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode=ProtoBuffer.Serialization.ProtoPackMode.Packed)]
		public ulong[] AlwaysWelcomedSimIds { get; set; }

	}

	/// <summary>
	/// Pairs a situation id with a raw medal number; nothing here stops two entries from having the
	/// same SituationId.
	/// </summary>
	public class SituationEarnedMedals: ProtoBuffer.Serialization.ProtoMessageBaseReduce<SituationEarnedMedals> {
		[ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.Fixed64)]
		[System.ComponentModel.DefaultValue(0)]
		public ulong SituationId { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.UInt32)]
		[System.ComponentModel.DefaultValue(0)]
		public uint Medal { get; set; }

	}

	public class CollectionData: ProtoBuffer.Serialization.ProtoMessageBaseReduce<CollectionData> {
		/// <summary>
		/// Marked Required, so under proto2 rules a record lacking it is not fully initialized; for
		/// that reason it has no DefaultValue and must always be written.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt64, Kind=ProtoBuffer.Serialization.LabelKinds.Required)]
		public ulong CollectibleDefId { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.UInt64, Kind=ProtoBuffer.Serialization.LabelKinds.Required)]
		public ulong CollectionId { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.Bool)]
		[System.ComponentModel.DefaultValue(false)]
		public bool New { get; set; }

	}

	/// <summary>
	/// Retail state for one zone, identified by RetailZoneId, with nested payroll and
	/// funds-category types declared inside it.
	/// </summary>
	public class RetailData: ProtoBuffer.Serialization.ProtoMessageBaseReduce<RetailData> {
		[ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.Fixed64)]
		[System.ComponentModel.DefaultValue(0)]
		public ulong RetailZoneId { get; set; }

		/// <summary>
		/// Employee ids are packed Fixed64, eight bytes each.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind=ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode=ProtoBuffer.Serialization.ProtoPackMode.Packed)]
		public ulong[] EmployeeIds { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.Bool)]
		[System.ComponentModel.DefaultValue(false)]
		public bool IsOpen { get; set; }

		/// <summary>
		/// A protobuf float is a fixed four-byte single-precision value, so markup fractions keep
		/// float precision only.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(4, ProtoBuffer.Serialization.ValueTypes.Float)]
		[System.ComponentModel.DefaultValue(0)]
		public float Markup { get; set; }

		/// <summary>
		/// Signed Int32: negative funds are allowed, and in standard protobuf a negative int32 is
		/// sign-extended and written as a ten-byte varint.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(5, ProtoBuffer.Serialization.ValueTypes.Int32)]
		[System.ComponentModel.DefaultValue(0)]
		public int Funds { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(6, ProtoBuffer.Serialization.ValueTypes.Message)]
		[System.ComponentModel.DefaultValue(null)]
		public DRASANEX.Sims4.Persistence.SimObjectAttributes.MannequinSimData EmployeeUniformDataMale { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(7, ProtoBuffer.Serialization.ValueTypes.Message)]
		[System.ComponentModel.DefaultValue(null)]
		public DRASANEX.Sims4.Persistence.SimObjectAttributes.MannequinSimData EmployeeUniformDataFemale { get; set; }

		/// <summary>
		/// The element type is named through its outer class because it is declared nested inside
		/// RetailData.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(8, ProtoBuffer.Serialization.ValueTypes.Message, Kind=ProtoBuffer.Serialization.LabelKinds.Repeated)]
		public RetailData.RetailDataPayroll[] EmployeePayroll { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(9, ProtoBuffer.Serialization.ValueTypes.UInt64)]
		[System.ComponentModel.DefaultValue(0)]
		public ulong OpenTime { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(10, ProtoBuffer.Serialization.ValueTypes.Bool)]
		[System.ComponentModel.DefaultValue(false)]
		public bool GrandOpening { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(11, ProtoBuffer.Serialization.ValueTypes.Message, Kind=ProtoBuffer.Serialization.LabelKinds.Repeated)]
		public RetailData.RetailFundsCategoryEntry[] FundsCategoryTrackerData { get; set; }

		/// <summary>
		/// The daily counters at 12 to 14 are signed Int32 with a default of 0.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(12, ProtoBuffer.Serialization.ValueTypes.Int32)]
		[System.ComponentModel.DefaultValue(0)]
		public int DailyRevenue { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(13, ProtoBuffer.Serialization.ValueTypes.Int32)]
		[System.ComponentModel.DefaultValue(0)]
		public int DailyItemsSold { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(14, ProtoBuffer.Serialization.ValueTypes.Int32)]
		[System.ComponentModel.DefaultValue(0)]
		public int DailyEmployeeWages { get; set; }

		/// <summary>
		/// One payroll record per employee: the sim id, a clock-in time, and a repeated list of
		/// per-career-level hour entries.
		/// </summary>
		public class RetailDataPayroll: ProtoBuffer.Serialization.ProtoMessageBaseReduce<RetailData.RetailDataPayroll> {
			[ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.Fixed64)]
			[System.ComponentModel.DefaultValue(0)]
			public ulong SimId { get; set; }

			[ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.UInt64)]
			[System.ComponentModel.DefaultValue(0)]
			public ulong ClockInTime { get; set; }

			[ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.Message, Kind=ProtoBuffer.Serialization.LabelKinds.Repeated)]
			public RetailDataPayroll.RetailDataPayrollEntry[] PayrollData { get; set; }

			/// <summary>
			/// Splits the hours an employee worked by career level, one entry per level guid.
			/// </summary>
			public class RetailDataPayrollEntry: ProtoBuffer.Serialization.ProtoMessageBaseReduce<RetailData.RetailDataPayroll.RetailDataPayrollEntry> {
				[ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.Fixed64)]
				[System.ComponentModel.DefaultValue(0)]
				public ulong CareerLevelGuid { get; set; }

				/// <summary>
				/// Double is a fixed eight-byte value, so fractional hours such as 1.5 are stored
				/// exactly.
				/// </summary>
				[ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.Double)]
				[System.ComponentModel.DefaultValue(0)]
				public double HoursWorked { get; set; }

			}

		}

		/// <summary>
		/// Pairs a raw category number with a signed amount, so one category can show a negative
		/// total.
		/// </summary>
		public class RetailFundsCategoryEntry: ProtoBuffer.Serialization.ProtoMessageBaseReduce<RetailData.RetailFundsCategoryEntry> {
			[ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt32)]
			[System.ComponentModel.DefaultValue(0)]
			public uint FundsCategory { get; set; }

			[ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.Int32)]
			[System.ComponentModel.DefaultValue(0)]
			public int Amount { get; set; }

		}

	}

	/// <summary>
	/// Bucks balance of one bucks type with its unlocked perks; both the household record and Club
	/// reuse this message as a repeated field.
	/// </summary>
	public class BucksData: ProtoBuffer.Serialization.ProtoMessageBaseReduce<BucksData> {
		[ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt32)]
		[System.ComponentModel.DefaultValue(0)]
		public uint BucksType { get; set; }

		/// <summary>
		/// Unsigned, so the stored balance cannot go below zero.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.UInt32)]
		[System.ComponentModel.DefaultValue(0)]
		public uint Amount { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.Message, Kind=ProtoBuffer.Serialization.LabelKinds.Repeated)]
		public BucksData.UnlockedPerk[] UnlockedPerks { get; set; }

		/// <summary>
		/// One unlocked perk: perk number, unlock-reason number and remaining time, each a raw
		/// integer.
		/// </summary>
		public class UnlockedPerk: ProtoBuffer.Serialization.ProtoMessageBaseReduce<BucksData.UnlockedPerk> {
			[ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt32)]
			[System.ComponentModel.DefaultValue(0)]
			public uint Perk { get; set; }

			[ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.UInt32)]
			[System.ComponentModel.DefaultValue(0)]
			public uint UnlockReason { get; set; }

			/// <summary>
			/// UInt64 varint; 0 is both the default and the smallest encoding.
			/// </summary>
			[ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.UInt64)]
			[System.ComponentModel.DefaultValue(0)]
			public ulong TimeLeft { get; set; }

		}

	}

	/// <summary>
	/// Container for all clubs, with a seeding flag and a count kept separately from the repeated
	/// Clubs list; nothing here ties ClubCount to the length of Clubs.
	/// </summary>
	public class PersistableClubService: ProtoBuffer.Serialization.ProtoMessageBaseReduce<PersistableClubService> {
		/// <summary>
		/// Sets ClubCount to 0, the same value its DefaultValue declares.
		/// </summary>
		public PersistableClubService() {
			ClubCount = 0;
		}

		[ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.Bool)]
		[System.ComponentModel.DefaultValue(false)]
		public bool HasSeededClubs { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.UInt32)]
		[System.ComponentModel.DefaultValue(0)]
		public uint ClubCount { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.Message, Kind=ProtoBuffer.Serialization.LabelKinds.Repeated)]
		public Club[] Clubs { get; set; }

	}

	/// <summary>
	/// One club's full saved state: identity, text, icon, membership, rules, bucks, uniforms,
	/// outfit and hangout choices, with field numbers 1 to 23.
	/// </summary>
	public class Club: ProtoBuffer.Serialization.ProtoMessageBaseReduce<Club> {
		/// <summary>
		/// Required and stored as a UInt64 varint, whereas Leader at field 6 is Required but
		/// Fixed64; both must be present for a proto2 reader to treat the record as complete.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(1, ProtoBuffer.Serialization.ValueTypes.UInt64, Kind=ProtoBuffer.Serialization.LabelKinds.Required)]
		public ulong ClubId { get; set; }

		/// <summary>
		/// Strings go on the wire as length-prefixed UTF-8 and default to null when absent.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(2, ProtoBuffer.Serialization.ValueTypes.String)]
		[System.ComponentModel.DefaultValue(null)]
		public string Name { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(3, ProtoBuffer.Serialization.ValueTypes.Message)]
		[System.ComponentModel.DefaultValue(null)]
		public DRASANEX.Sims4.Network.ResourceKeys.ResourceKey Icon { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(4, ProtoBuffer.Serialization.ValueTypes.String)]
		[System.ComponentModel.DefaultValue(null)]
		public string Description { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(5, ProtoBuffer.Serialization.ValueTypes.Bool)]
		[System.ComponentModel.DefaultValue(false)]
		public bool InviteOnly { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(6, ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind=ProtoBuffer.Serialization.LabelKinds.Required)]
		public ulong Leader { get; set; }

		/// <summary>
		/// Members and RecentMembers at field 21 are both packed Fixed64 id lists, eight bytes per
		/// id.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(7, ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind=ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode=ProtoBuffer.Serialization.ProtoPackMode.Packed)]
		public ulong[] Members { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(8, ProtoBuffer.Serialization.ValueTypes.Message)]
		[System.ComponentModel.DefaultValue(null)]
		public DRASANEX.Sims4.Network.ResourceKeys.ResourceKey VenueType { get; set; }

		/// <summary>
		/// Criteria and conduct rules are repeated messages whose types come from the club network
		/// namespace.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(9, ProtoBuffer.Serialization.ValueTypes.Message, Kind=ProtoBuffer.Serialization.LabelKinds.Repeated)]
		public DRASANEX.Sims4.Network.Clubs.ClubCriteria[] MembershipCriteria { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(10, ProtoBuffer.Serialization.ValueTypes.Message, Kind=ProtoBuffer.Serialization.LabelKinds.Repeated)]
		public DRASANEX.Sims4.Network.Clubs.ClubConductRule[] ClubRules { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(11, ProtoBuffer.Serialization.ValueTypes.UInt32)]
		[System.ComponentModel.DefaultValue(0)]
		public uint AssociatedColor { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(12, ProtoBuffer.Serialization.ValueTypes.Message)]
		[System.ComponentModel.DefaultValue(null)]
		public DRASANEX.Sims4.Network.ResourceKeys.ResourceKey ClubSeed { get; set; }

		/// <summary>
		/// Reuses the household's BucksData message, so a club keeps its own bucks balances and
		/// perks.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(13, ProtoBuffer.Serialization.ValueTypes.Message, Kind=ProtoBuffer.Serialization.LabelKinds.Repeated)]
		public BucksData[] BucksData { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(14, ProtoBuffer.Serialization.ValueTypes.UInt32)]
		[System.ComponentModel.DefaultValue(0)]
		public uint AssociatedStyle { get; set; }

		/// <summary>
		/// Four uniform slots at fields 15 to 18, one per age and sex pairing named in the
		/// property, each a nullable nested message.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(15, ProtoBuffer.Serialization.ValueTypes.Message)]
		[System.ComponentModel.DefaultValue(null)]
		public DRASANEX.Sims4.Persistence.SimObjectAttributes.MannequinSimData ClubUniformAdultMale { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(16, ProtoBuffer.Serialization.ValueTypes.Message)]
		[System.ComponentModel.DefaultValue(null)]
		public DRASANEX.Sims4.Persistence.SimObjectAttributes.MannequinSimData ClubUniformChildMale { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(17, ProtoBuffer.Serialization.ValueTypes.Message)]
		[System.ComponentModel.DefaultValue(null)]
		public DRASANEX.Sims4.Persistence.SimObjectAttributes.MannequinSimData ClubUniformAdultFemale { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(18, ProtoBuffer.Serialization.ValueTypes.Message)]
		[System.ComponentModel.DefaultValue(null)]
		public DRASANEX.Sims4.Persistence.SimObjectAttributes.MannequinSimData ClubUniformChildFemale { get; set; }

		/// <summary>
		/// An Enum field is written as its integer value, so the member numbers below are the
		/// stored contract; the default 0 maps to NoOutfit.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(19, ProtoBuffer.Serialization.ValueTypes.Enum)]
		[System.ComponentModel.DefaultValue(0)]
		public Club.ClubOutfitSetting OutfitSetting { get; set; }
		/// <summary>
		/// Renumbering or reusing these values would change how existing saves are read; new
		/// members need new numbers.
		/// </summary>
		public enum ClubOutfitSetting {
			NoOutfit = 0,
			Style = 1,
			Color = 2,
			OutfitOverride = 3
		}
		/// <summary>
		/// Raw unsigned cap; nothing here compares it against the length of Members.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(20, ProtoBuffer.Serialization.ValueTypes.UInt32)]
		[System.ComponentModel.DefaultValue(0)]
		public uint MemberCap { get; set; }

		[ProtoBuffer.Serialization.ProtoMember(21, ProtoBuffer.Serialization.ValueTypes.Fixed64, Kind=ProtoBuffer.Serialization.LabelKinds.Repeated, PackMode=ProtoBuffer.Serialization.ProtoPackMode.Packed)]
		public ulong[] RecentMembers { get; set; }

		/// <summary>
		/// Stored as its integer value like OutfitSetting, with default 0 mapping to NoHangout.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(22, ProtoBuffer.Serialization.ValueTypes.Enum)]
		[System.ComponentModel.DefaultValue(0)]
		public Club.ClubHangoutSetting HangoutSetting { get; set; }
		/// <summary>
		/// The numbers 0 to 2 are what the save holds, so they must stay fixed once data has been
		/// written.
		/// </summary>
		public enum ClubHangoutSetting {
			NoHangout = 0,
			Venue = 1,
			Lot = 2
		}
		/// <summary>
		/// Fixed64 zone id with a default of 0; it is stored whatever HangoutSetting holds, and
		/// nothing here links the two.
		/// </summary>
		[ProtoBuffer.Serialization.ProtoMember(23, ProtoBuffer.Serialization.ValueTypes.Fixed64)]
		[System.ComponentModel.DefaultValue(0)]
		public ulong HangoutZoneId { get; set; }
	}
	#endregion
}
