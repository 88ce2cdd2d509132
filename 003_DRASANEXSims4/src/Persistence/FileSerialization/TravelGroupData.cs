/*
 * Describes one travel group: its fixed 64-bit id, the sims of each household in it, the zone it
 * is in, whether it has been played, and its create and end times.
 */
using DRASANEX.Sims4.S4Common;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;
namespace DRASANEX.Sims4.Persistence.FileSerialization
{
	public class TravelGroupData : ProtoMessageBaseReduce<TravelGroupData>
	{
		[ProtoMember(1, ValueTypes.Fixed64), DefaultValue(0)]
		public ulong TravelGroupId
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public HouseholdSimIds[] HouseholdSimIds
		{
			get;
			set;
		}
		[ProtoMember(3, ValueTypes.Fixed64), DefaultValue(0)]
		public ulong ZoneId
		{
			get;
			set;
		}
		[ProtoMember(4, ValueTypes.Bool), DefaultValue(false)]
		public bool Played
		{
			get;
			set;
		}
		/// <summary>
		/// CreateTime and EndTime are varint UInt64 values at tags 5 and 6, zero when unset; this
		/// class does not fix their unit.
		/// </summary>
		[ProtoMember(5, ValueTypes.UInt64), DefaultValue(0)]
		public ulong CreateTime
		{
			get;
			set;
		}
		[ProtoMember(6, ValueTypes.UInt64), DefaultValue(0)]
		public ulong EndTime
		{
			get;
			set;
		}
	}
}
