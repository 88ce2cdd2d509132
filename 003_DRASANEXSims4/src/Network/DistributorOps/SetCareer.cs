/*
 * Describes a sim's state in one career. The career uid and level are required; performance,
 * company name, flags, track, pay figures, work schedule and active assignments are optional.
 * SetCareers and EndOfWorkdayPromotion nest this message, so changing a field number or type here
 * also changes what those messages carry.
 */
using System;
using System.ComponentModel;
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.S4Common;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetCareer : ProtoMessageBaseReduce<SetCareer>
	{
		[ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
		public ulong CareerUid { get; set; }

		[ProtoMember(2, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint CareerLevel { get; set; }

		/// <summary>
		/// This is the only signed numeric field here, so performance can hold negative values.
		/// </summary>
		[ProtoMember(3, ValueTypes.Int32)]
		[DefaultValue(0)]
		public int Performance { get; set; }

		[ProtoMember(4, ValueTypes.Message)]
		[DefaultValue(null)]
		public LocalizedString Company { get; set; }

		[ProtoMember(5, ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool AutoWork { get; set; }

		[ProtoMember(6, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong CareerTrack { get; set; }

		/// <summary>
		/// Second level value, separate from the required CareerLevel in field 2. It is optional
		/// and defaults to zero.
		/// </summary>
		[ProtoMember(7, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint UserCareerLevel { get; set; }

		[ProtoMember(8, ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool PerformanceComplete { get; set; }

		[ProtoMember(9, ValueTypes.Message)]
		[DefaultValue(null)]
		public LocalizedString PerformanceTooltip { get; set; }

		[ProtoMember(10, ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool SkipNextShift { get; set; }

		[ProtoMember(11, ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool IsRetired { get; set; }

		[ProtoMember(12, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint PaidTimeOffAvailable { get; set; }

		[ProtoMember(13, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint Pay { get; set; }

		[ProtoMember(14, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint PayRaiseCount { get; set; }

		[ProtoMember(15, ValueTypes.Message)]
		[DefaultValue(null)]
		public Schedule WorkSchedule { get; set; }

		/// <summary>
		/// Packed: in protobuf encoding all assignment ids share one length-delimited field instead
		/// of a tag per id. It has no DefaultValue attribute, unlike the other optional fields.
		/// </summary>
		[ProtoMember(16, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public ulong[] ActiveAssignments { get; set; }
	}
}
