/*
 * Describes one club criterion as a protocol buffer message. Field 1 is a required category from
 * ClubCriteriaCategory, field 2 repeats the nested values a member may match, and fields 3 and 4
 * are optional, with defaults false and 0.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Clubs
{
	public enum ClubCriteriaCategory
	{
		SKILL = 0,
		TRAIT = 1,
		RELATIONSHIP = 2,
		CAREER = 3,
		HOUSEHOLD_VALUE = 4,
		AGE = 5,
		CLUB_MEMBERSHIP = 6,
		FAME_RANK = 7
	}

	/// <summary>
	/// One criterion of a club: its category and the values a member may match.
	/// </summary>
	public class ClubCriteria : ProtoMessageBaseReduce<ClubCriteria>
	{
		[ProtoMember(1, ValueTypes.Enum, Kind = LabelKinds.Required)]
		public ClubCriteriaCategory Category { get; set; }
		/// <summary>
		/// Repeated, so a criterion may carry any number of nested info messages.
		/// </summary>
		[ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public ClubCriteriaInfo[] CriteriaInfos { get; set; }
		[ProtoMember(3, ValueTypes.Bool), DefaultValue(false)]
		public bool MultiSelect { get; set; }
		[ProtoMember(4, ValueTypes.UInt32), DefaultValue(0)]
		public uint CriteriaId { get; set; }
	}
}
