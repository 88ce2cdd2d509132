/*
 * Nested protobuf messages describing a batch of situations for one session. The batch holds
 * SituationData entries, and each entry holds its level rewards and job descriptions. Every class
 * passes itself to ProtoMessageBaseReduce. The nested arrays are written as repeated embedded
 * messages, not as packed lists.
 */
using System;
using System.ComponentModel;
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.UI;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
	public class SituationDataBatch : ProtoMessageBaseReduce<SituationDataBatch>
	{
		[ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint SituationSessionId { get; set; }

		/// <summary>
		/// Repeated message fields cannot be packed, so each situation is written as its own
		/// length-delimited entry.
		/// </summary>
		[ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public SituationData[] Situations { get; set; }
	}

	public class SituationData : ProtoMessageBaseReduce<SituationData>
	{
		[ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Required)]
		public IconInfo IconInfo { get; set; }

		[ProtoMember(2, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint Cost { get; set; }

		[ProtoMember(3, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint MaxParticipants { get; set; }

		[ProtoMember(4, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public SituationLevelReward[] Rewards { get; set; }

		[ProtoMember(5, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public SituationJobData[] Jobs { get; set; }
	}

	public class SituationJobData : ProtoMessageBaseReduce<SituationJobData>
	{
		[ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
		public ulong JobResourceId { get; set; }

		[ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Required)]
		public IconInfo IconInfo { get; set; }

		[ProtoMember(3, ValueTypes.Bool, Kind = LabelKinds.Required)]
		public bool IsHireable { get; set; }

		/// <summary>
		/// MinRequired and MaxAllowed are not checked against each other here; both are plain
		/// required integers.
		/// </summary>
		[ProtoMember(4, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint MinRequired { get; set; }

		[ProtoMember(5, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint MaxAllowed { get; set; }

		/// <summary>
		/// HireCost is the only optional field of this message, and an absent value is taken as 0.
		/// </summary>
		[ProtoMember(6, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint HireCost { get; set; }
	}

	public class SituationLevelReward : ProtoMessageBaseReduce<SituationLevelReward>
	{
		[ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint Level { get; set; }

		/// <summary>
		/// DisplayName is an array of LocalizedString messages, not a single string.
		/// </summary>
		[ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public LocalizedString[] DisplayName { get; set; }
	}
}
