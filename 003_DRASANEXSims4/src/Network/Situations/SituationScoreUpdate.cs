/*
 * Protobuf message reporting a situation's score, with an optional situation id, an optional sim
 * id and an optional nested SituationLevelUpdate.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
	public class SituationScoreUpdate : ProtoMessageBaseReduce<SituationScoreUpdate>
	{
		[ProtoMember(1, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong SituationId { get; set; }

		[ProtoMember(2, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint Score { get; set; }

		/// <summary>
		/// No member uses tag 3; the tag numbers, not the property order, decide how the bytes are
		/// read.
		/// </summary>
		[ProtoMember(4, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong SimId { get; set; }

		[ProtoMember(5, ValueTypes.Message)]
		[DefaultValue(null)]
		public SituationLevelUpdate CurrentLevel { get; set; }
	}
}
