/*
 * Sends a list of career states as repeated SetCareer messages in field 1.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetCareers : ProtoMessageBaseReduce<SetCareers>
	{
		[ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public SetCareer[] Careers { get; set; }
	}
}
