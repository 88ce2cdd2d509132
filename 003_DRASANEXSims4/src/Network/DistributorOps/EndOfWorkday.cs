/*
 * Describes an end-of-workday report. EndOfWorkday has four required fields (career uid, score
 * text, level icon and money earned), an optional paid-time-off amount and an optional nested
 * EndOfWorkdayPromotion. The promotion message pairs a required localized text with a required
 * SetCareer message.
 */
using System;
using System.ComponentModel;
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class EndOfWorkdayPromotion : ProtoMessageBaseReduce<EndOfWorkdayPromotion>
	{
		[ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Required)]
		public LocalizedString Text { get; set; }

		[ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Required)]
		public SetCareer Career { get; set; }
	}

	public class EndOfWorkday : ProtoMessageBaseReduce<EndOfWorkday>
	{
		[ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
		public ulong CareerUid { get; set; }

		[ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Required)]
		public LocalizedString ScoreText { get; set; }

		[ProtoMember(3, ValueTypes.Message, Kind = LabelKinds.Required)]
		public ResourceKey LevelIcon { get; set; }

		[ProtoMember(4, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint MoneyEarned { get; set; }

		[ProtoMember(5, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint PaidTimeOffEarned { get; set; }

		/// <summary>
		/// Null by default. When it is set, it nests a text and a full SetCareer message.
		/// </summary>
		[ProtoMember(6, ValueTypes.Message)]
		[DefaultValue(null)]
		public EndOfWorkdayPromotion Promotion { get; set; }
	}
}
