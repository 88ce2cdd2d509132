/*
 * Full snapshot of one business for a zone: name, open state, funds, profit, review data, icon,
 * markup, daily totals, timing, and whether minimum employee requirements are met. Restaurant and
 * retail details nest as their own messages. Single-value update messages in this namespace each
 * carry one slice of the same data, such as markup or funds.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.ResourceKeys;

namespace DRASANEX.Sims4.Network.Business
{
	public class SetBusinessData : ProtoMessageBaseReduce<SetBusinessData>
	{
		[ProtoMember(1, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong ZoneId { get; set; }

		[ProtoMember(2, ValueTypes.String)]
		[DefaultValue(null)]
		public string Name { get; set; }

		[ProtoMember(3, ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool IsOpen { get; set; }

		[ProtoMember(4, ValueTypes.Int32)]
		[DefaultValue(0)]
		public int Funds { get; set; }

		[ProtoMember(5, ValueTypes.Message)]
		[DefaultValue(null)]
		public ReviewDataUpdate ReviewData { get; set; }

		[ProtoMember(6, ValueTypes.Int32)]
		[DefaultValue(0)]
		public int NetProfit { get; set; }

		[ProtoMember(7, ValueTypes.Message)]
		[DefaultValue(null)]
		public ResourceKey Icon { get; set; }

		[ProtoMember(9, ValueTypes.Float)]
		[DefaultValue(0)]
		public float MarkupChosen { get; set; }

		[ProtoMember(10, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong TimeOpened { get; set; }

		[ProtoMember(11, ValueTypes.Int32)]
		[DefaultValue(0)]
		public int DailyRevenue { get; set; }

		[ProtoMember(12, ValueTypes.Int32)]
		[DefaultValue(0)]
		public int DailyItemsSold { get; set; }

		[ProtoMember(13, ValueTypes.Int32)]
		[DefaultValue(0)]
		public int DailyOutgoingCosts { get; set; }

		[ProtoMember(14, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong OpenTime { get; set; }

		/// <summary>
		/// Fields are matched on the wire by number, not by declaration order, so listing 17 and 18
		/// before 15 and 16 changes nothing; renumbering any member breaks compatibility with the
		/// other side.
		/// </summary>
		[ProtoMember(17, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint DailyCustomersServed { get; set; }

		[ProtoMember(18, ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool MinimumEmployeeRequirementsMet { get; set; }

		/// <summary>
		/// Both sub-messages default to null; a snapshot can hold either one, both or neither.
		/// </summary>
		[ProtoMember(15, ValueTypes.Message)]
		[DefaultValue(null)]
		public RestaurantBusinessDataUpdate RestaurantData { get; set; }

		[ProtoMember(16, ValueTypes.Message)]
		[DefaultValue(null)]
		public RetailBusinessDataUpdate RetailData { get; set; }
	}
}
