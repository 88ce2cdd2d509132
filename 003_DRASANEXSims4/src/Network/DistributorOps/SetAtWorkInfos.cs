/*
 * Batches several SetAtWorkInfo messages into repeated field 1, so status for more than one career
 * travels in a single message.
 */
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.ResourceKeys;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetAtWorkInfos : ProtoMessageBaseReduce<SetAtWorkInfos>
	{
		[ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public SetAtWorkInfo[] AtWorkInfos { get; set; }
	}
}
