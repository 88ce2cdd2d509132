/*
 * Protobuf message carrying the starting state of a situation: the current score, participants as
 * SituationSimScore entries, the icon, per-level data, an optional OperationList, start and end
 * times, ids, job assignments, an audio sting and three flags.
 */
using System;
using System.ComponentModel;
using DRASANEX.Sims4.Network.DistributorOps;
using DRASANEX.Sims4.Network.ResourceKeys;
using DRASANEX.Sims4.Network.UI;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
	public class SituationStart : ProtoMessageBaseReduce<SituationStart>
	{
		[ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint Score { get; set; }

		/// <summary>
		/// Participants, LevelData and SimJobs are repeated messages, so each element is written as
		/// its own entry and cannot be packed.
		/// </summary>
		[ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public SituationSimScore[] Participants { get; set; }

		[ProtoMember(3, ValueTypes.Message, Kind = LabelKinds.Required)]
		public IconInfo IconInfo { get; set; }

		[ProtoMember(4, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public SituationLevelData[] LevelData { get; set; }

		[ProtoMember(5, ValueTypes.Message)]
		[DefaultValue(null)]
		public OperationList OperationList { get; set; }

		/// <summary>
		/// EndTime and StartTime are unsigned varints defaulting to 0, and this class does not fix
		/// their unit.
		/// </summary>
		[ProtoMember(6, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong EndTime { get; set; }

		[ProtoMember(7, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong SituationId { get; set; }

		[ProtoMember(8, ValueTypes.Message)]
		[DefaultValue(null)]
		public SituationLevelUpdate CurrentLevel { get; set; }

		/// <summary>
		/// SimIds is a packed Fixed64 list, eight bytes per id inside one length-delimited block;
		/// it is separate from SimJobs and not kept in step with it.
		/// </summary>
		[ProtoMember(9, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public ulong[] SimIds { get; set; }

		[ProtoMember(10, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public SituationJobAssignment[] SimJobs { get; set; }

		[ProtoMember(11, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong StartTime { get; set; }

		[ProtoMember(12, ValueTypes.Message)]
		[DefaultValue(null)]
		public ResourceKey StartAudioSting { get; set; }

		[ProtoMember(13, ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool ScoringEnabled { get; set; }

		[ProtoMember(14, ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool IsActiveCareer { get; set; }

		[ProtoMember(15, ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool HasStayedLate { get; set; }
	}
}
