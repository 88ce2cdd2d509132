/*
 * Carries a single required rule status: encouraged, discouraged or no effect, with Encouraged as
 * the zero value.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Clubs
{
	public class ClubInteractionRuleUpdate : ProtoMessageBaseReduce<ClubInteractionRuleUpdate>
	{
		public enum ClubInteractionRuleStatus
		{
			Encouraged = 0,
			Discouraged = 1,
			NoEffect = 2,
		}

		[ProtoMember(1, ValueTypes.Enum, Kind = LabelKinds.Required)]
		public ClubInteractionRuleStatus RuleStatus { get; set; }
	}
}
