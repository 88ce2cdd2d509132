/*
 * Protobuf message updating a situation's end time and stayed-late flag, keyed by situation id;
 * every field is optional and defaults to 0 or false.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
	public class SituationTimeUpdate : ProtoMessageBaseReduce<SituationTimeUpdate>
	{
		[ProtoMember(1, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong SituationId { get; set; }

		[ProtoMember(2, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong EndTime { get; set; }

		[ProtoMember(3, ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool HasStayedLate { get; set; }
	}
}
