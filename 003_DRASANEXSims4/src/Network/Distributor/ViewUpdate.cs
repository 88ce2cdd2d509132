/*
 * Batches view changes: ViewUpdate holds a repeated list of ViewUpdateEntry messages, each pairing
 * a required primary OperationChannel with a required OperationList. Entries stays null until
 * assigned.
 */
using DRASANEX.Sims4.Network.Consts;
using DRASANEX.Sims4.Network.DistributorOps;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Distributor
{
	public class ViewUpdateEntry : ProtoMessageBaseReduce<ViewUpdateEntry>
	{
		[ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Required)]
		public OperationChannel PrimaryChannel
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Required)]
		public OperationList OperationList
		{
			get;
			set;
		}
	}
	public class ViewUpdate : ProtoMessageBaseReduce<ViewUpdate>
	{
		[ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public ViewUpdateEntry[] Entries
		{
			get;
			set;
		}
	}
}
