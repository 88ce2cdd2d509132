/*
 * Defines the protobuf messages for commodities, moods, gender preference and ranked statistics.
 * CommodityStaticData describes a commodity once, with its name, positive, neutral and negative
 * icons and icons for later states, and CommodityStaticDataList batches these entries. Ongoing
 * changes travel either as CommodityUpdate, a set of packed arrays, or as CommodityListUpdate,
 * which groups CommodityProgressUpdate entries for one Sim. Ranked statistics report progress and
 * one-off changes through their own two messages.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.UI;

namespace DRASANEX.Sims4.Network.Commodities
{
	public class CommodityStaticData : ProtoMessageBaseReduce<CommodityStaticData>
	{
		/// <summary>
		/// Required, so a message without it is incomplete; this id is a 32-bit varint, while
		/// CommodityProgressUpdate uses a fixed 64-bit commodity id.
		/// </summary>
		[ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint CommodityId { get; set; }

		[ProtoMember(2, ValueTypes.Message), DefaultValue((IconInfo)null)]
		public IconInfo PosIconInfo { get; set; }

		[ProtoMember(3, ValueTypes.Message), DefaultValue((IconInfo)null)]
		public IconInfo NeutralIconInfo { get; set; }

		[ProtoMember(4, ValueTypes.Message), DefaultValue((IconInfo)null)]
		public IconInfo NegIconInfo { get; set; }

		[ProtoMember(5, ValueTypes.Message), DefaultValue((LocalizedString)null)]
		public LocalizedString CommodityName { get; set; }

		// The icon information for all the other sub states after initial value
		[ProtoMember(6, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public IconInfo[] CommodityStates { get; set; }

		[ProtoMember(7, ValueTypes.UInt32), DefaultValue(0)]
		public uint ThresholdIndex { get; set; }
	}

	/// <summary>
	/// Wraps any number of static data entries in one repeated field so that they can be sent
	/// together.
	/// </summary>
	public class CommodityStaticDataList : ProtoMessageBaseReduce<CommodityStaticDataList>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public CommodityStaticData[] CommodityData { get; set; }
    }

	public class CommodityUpdate : ProtoMessageBaseReduce<CommodityUpdate>
	{
		/// <summary>
		/// Each of the four arrays is packed, so its values share one length-prefixed field on the
		/// wire; nothing in this message ties the lengths of the arrays to each other.
		/// </summary>
		[ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public uint[] CommodityIds { get; set; }

		[ProtoMember(2, ValueTypes.Float, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public float[] ChangeRate { get; set; }

		[ProtoMember(3, ValueTypes.UInt32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public uint[] CommodityImageIndex { get; set; }

		[ProtoMember(4, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public ulong[] CommodityGuids { get; set; }
	}

	/// <summary>
	/// Message representing a single change in the value of a commodity. This will get passed as part of a CommodityListUpdate
	/// message as a repeated field.
	/// </summary>
	public class CommodityProgressUpdate : ProtoMessageBaseReduce<CommodityProgressUpdate>
	{
		/// <summary>
		/// Sets UpdateType to Update, the value its DefaultValue attribute names, so a new instance
		/// starts as an update rather than a removal.
		/// </summary>
		public CommodityProgressUpdate()
		{
			UpdateType = CommodityProgressUpdateType.Update;
		}

		/// <summary>
		/// Update is zero and Remove is one; a Remove entry still has to carry all four required
		/// fields.
		/// </summary>
		public enum CommodityProgressUpdateType
		{
			Update = 0,
			Remove = 1,
		}

		/// <summary>
		/// Fixed64 always takes eight bytes on the wire, while a varint for a large 64-bit value
		/// would take up to ten.
		/// </summary>
		[ProtoMember(1, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
		public ulong CommodityId { get; set; }

		[ProtoMember(2, ValueTypes.Float, Kind = LabelKinds.Required)]
		public float CurrentValue { get; set; }

		[ProtoMember(3, ValueTypes.Float, Kind = LabelKinds.Required)]
		public float RateOfChange { get; set; }

		[ProtoMember(4, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint CommodityStateIndex { get; set; }

		/// <summary>
		/// Defaults to false, so an entry flags a rate change only when this is set.
		/// </summary>
		[ProtoMember(5, ValueTypes.Bool), DefaultValue(false)]
		public bool IsRateChange { get; set; }

		[ProtoMember(6, ValueTypes.Enum), DefaultValue(CommodityProgressUpdateType.Update)]
		public CommodityProgressUpdateType UpdateType { get; set; }
	}

	/// <summary>
	/// Message to communicate the change list of commodities being tracked by a particular Sim. Batching all of the commodity
	/// changes into this message by setting up a repeating group inside the message.
	/// </summary>
	public class CommodityListUpdate : ProtoMessageBaseReduce<CommodityListUpdate>
	{
		/// <summary>
		/// Zero when unset; every entry in Commodities belongs to this one Sim.
		/// </summary>
		[ProtoMember(1, ValueTypes.UInt64), DefaultValue(0)]
		public ulong SimId { get; set; }

		[ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public CommodityProgressUpdate[] Commodities { get; set; }
	}

	/// <summary>
	/// Its field numbers start at 3, so numbers 1 and 2 are unused by this message.
	/// </summary>
	public class MoodUpdate : ProtoMessageBaseReduce<MoodUpdate>
	{
		[ProtoMember(3, ValueTypes.UInt64), DefaultValue(0)]
		public ulong SimId { get; set; }

		[ProtoMember(4, ValueTypes.UInt64), DefaultValue(0)]
		public ulong MoodKey { get; set; }

		[ProtoMember(5, ValueTypes.UInt32), DefaultValue(0)]
		public uint MoodIntensity { get; set; }
	}

	public class GenderPreferenceUpdate : ProtoMessageBaseReduce<GenderPreferenceUpdate>
	{
		/// <summary>
		/// Neither is the zero value and Both is 3; both fields of the message are required, so a
		/// preference is never sent without its Sim id.
		/// </summary>
		public enum GenderPreferenceUpdateGenderPreference
		{
			Neither = 0,
			Guys = 1,
			Girls = 2,
			Both = 3,
		}

		[ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
		public ulong SimId { get; set; }

		[ProtoMember(2, ValueTypes.Enum, Kind = LabelKinds.Required)]
		public GenderPreferenceUpdateGenderPreference GenderPreference { get; set; }
	}

	/// <summary>
	/// Reports a ranked statistic's progress as a change rate, a rank, the current rank points and
	/// whether the rank changed, keyed by a fixed 64-bit stat id.
	/// </summary>
	public class RankedStatisticProgressUpdate : ProtoMessageBaseReduce<RankedStatisticProgressUpdate>
	{
		[ProtoMember(1, ValueTypes.Fixed64), DefaultValue(0)]
		public ulong StatId { get; set; }

		[ProtoMember(2, ValueTypes.Float), DefaultValue(0)]
		public float ChangeRate { get; set; }

		[ProtoMember(3, ValueTypes.UInt32), DefaultValue(0)]
		public uint Rank { get; set; }

		[ProtoMember(4, ValueTypes.UInt32), DefaultValue(0)]
		public uint CurrRankPoints { get; set; }

		[ProtoMember(5, ValueTypes.Bool), DefaultValue(false)]
		public bool IsRankChange { get; set; }
	}

	/// <summary>
	/// Carries a change of a ranked statistic by a float amount, keyed by the same fixed 64-bit
	/// stat id.
	/// </summary>
	public class RankedStatisticChangeUpdate : ProtoMessageBaseReduce<RankedStatisticChangeUpdate>
	{
		[ProtoMember(1, ValueTypes.Fixed64), DefaultValue(0)]
		public ulong StatId { get; set; }

		[ProtoMember(2, ValueTypes.Float), DefaultValue(0)]
		public float Amount { get; set; }

	}
}
