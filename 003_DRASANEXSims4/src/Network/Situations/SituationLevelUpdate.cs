/*
 * Protobuf message giving the current level, its score range and an optional level icon.
 */
using System;
using System.ComponentModel;
using DRASANEX.Sims4.Network.UI;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
	public class SituationLevelUpdate : ProtoMessageBaseReduce<SituationLevelUpdate>
	{
		/// <summary>
		/// The lower bound is optional with default 0 while the upper bound is required, so an
		/// absent lower bound reads as 0.
		/// </summary>
		[ProtoMember(1, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint ScoreLowerBound { get; set; }

		[ProtoMember(2, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint ScoreUpperBound { get; set; }

		[ProtoMember(3, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint CurrentLevel { get; set; }

		[ProtoMember(4, ValueTypes.Message)]
		[DefaultValue(null)]
		public IconInfo LevelIcon { get; set; }
	}
}
