/*
 * Describes one career's at-work status. It is keyed by a required career uid and has optional
 * attended and left flags, a state enum, panel and tooltip strings, and an end-time override.
 */
using System;
using System.ComponentModel;
using DRASANEX.Sims4.Network.Localization;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetAtWorkInfo : ProtoMessageBaseReduce<SetAtWorkInfo>
	{
		/// <summary>
		/// Members take implicit values 0 through 6 in declaration order, so Over is 0 and
		/// AssignmentLate is 6. Reordering them changes the numbers sent.
		/// </summary>
		public enum AtWorkState
		{
			Over,
			Available,
			Attending,
			Late,
			TimeOff,
			Assignment,
			AssignmentLate
		}

		[ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
		public ulong CareerUid { get; set; }

		[ProtoMember(2, ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool AttendedWork { get; set; }

		[ProtoMember(3, ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool LeftWork { get; set; }

		/// <summary>
		/// DefaultValue(0) corresponds to Over, the first member.
		/// </summary>
		[ProtoMember(4, ValueTypes.Enum)]
		[DefaultValue(0)]
		public AtWorkState WorkState { get; set; }

		[ProtoMember(5, ValueTypes.Message)]
		[DefaultValue(null)]
		public LocalizedString PanelString { get; set; }

		[ProtoMember(6, ValueTypes.Message)]
		[DefaultValue(null)]
		public LocalizedString TooltipString { get; set; }

		[ProtoMember(7, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint EndTimeOverride { get; set; }
	}
}
