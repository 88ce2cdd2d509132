/*
 * Holds a relationship graph as a flat, repeated list of SimRelationshipNode messages at tag 1.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Persistence.FileSerialization
{
	public class SimRelationshipGraphData : ProtoMessageBaseReduce<SimRelationshipGraphData>
	{
		[ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public SimRelationshipNode[] Nodes
		{
			get;
			set;
		}
	}
}
