/*
 * Protobuf message that updates a situation's goal list, with an optional completed goal id and a
 * separate major goal; every field is optional or repeated.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
	public class SituationGoalsUpdate : ProtoMessageBaseReduce<SituationGoalsUpdate>
	{
		/// <summary>
		/// Tags start at 2, and no member uses tag 1.
		/// </summary>
		[ProtoMember(2, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong SituationId { get; set; }

		[ProtoMember(3, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public SituationGoal[] Goals { get; set; }

		[ProtoMember(4, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint CompletedGoalId { get; set; }

		[ProtoMember(5, ValueTypes.Message)]
		[DefaultValue(null)]
		public SituationGoal MajorGoal { get; set; }
	}
}
