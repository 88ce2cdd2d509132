/*
 * Carries one required boolean sleep state in field 1.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetSimSleep : ProtoMessageBaseReduce<SetSimSleep>
	{
		[ProtoMember(1, ValueTypes.Bool, Kind = LabelKinds.Required)]
		public bool Sleep { get; set; }
	}
}
