/*
 * Protobuf message listing situations for one session as separate repeated fields: resource ids,
 * names, category ids, MtxId values, medals, tooltips and goal flags, plus a single scoring
 * switch.
 */
using System;
using System.ComponentModel;
using DRASANEX.Sims4.Network.Localization;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
	public class SituationIDBatch : ProtoMessageBaseReduce<SituationIDBatch>
	{
		[ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint SituationSessionId { get; set; }

		/// <summary>
		/// Each repeated field is its own array, and nothing in this class keeps their lengths
		/// equal or ties an entry in one array to the same index in another.
		/// </summary>
		[ProtoMember(2, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public ulong[] SituationResourceId { get; set; }

		[ProtoMember(3, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public LocalizedString[] SituationName { get; set; }

		[ProtoMember(4, ValueTypes.UInt32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public uint[] CategoryId { get; set; }

		[ProtoMember(5, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public ulong[] MtxId { get; set; }

		/// <summary>
		/// These are signed int32 values; under protobuf encoding a negative value takes a ten-byte
		/// varint.
		/// </summary>
		[ProtoMember(6, ValueTypes.Int32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public int[] HighestMedalEarned { get; set; }

		[ProtoMember(7, ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool ScoringEnabled { get; set; }

		[ProtoMember(8, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public LocalizedString[] Tooltip { get; set; }

		[ProtoMember(9, ValueTypes.Bool, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public bool[] AllowUserFacingGoals { get; set; }
	}
}
