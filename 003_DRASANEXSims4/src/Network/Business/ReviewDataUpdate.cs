/*
 * Carries a review update for one zone as a protobuf message: a fixed 64-bit zone id, a float
 * score, a review count and any number of icon entries.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Business
{
	public class ReviewDataUpdate : ProtoMessageBaseReduce<ReviewDataUpdate>
	{
		[ProtoMember(1, ValueTypes.Fixed64), DefaultValue(0)]
		public ulong ZoneId { get; set; }

		[ProtoMember(2, ValueTypes.Float), DefaultValue(0)]
		public float Score { get; set; }

		[ProtoMember(3, ValueTypes.Int32), DefaultValue(0)]
		public int ReviewCount { get; set; }

		[ProtoMember(4, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public ReviewIconData[] Icons { get; set; }
	}
}
