using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.ResourceKeys;

namespace DRASANEX.Sims4.Network.Clubs
{
	/// <summary>
	/// Represents an interaction rule that's in effect by a Club
	/// </summary>
	public class ClubConductRule : ProtoMessageBaseReduce<ClubConductRule>
	{
		/// <summary>
		/// Encouraged and InteractionGroup are required. WithWhom may be null, which leaves the
		/// rule without a criteria.
		/// </summary>
		[ProtoMember(1, ValueTypes.Bool, Kind = LabelKinds.Required)]
		public bool Encouraged { get; set; }
		[ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Required)]
		public ResourceKey InteractionGroup { get; set; }
		[ProtoMember(3, ValueTypes.Message), DefaultValue((ClubCriteria)null)]
		public ClubCriteria WithWhom { get; set; }
	}
}
