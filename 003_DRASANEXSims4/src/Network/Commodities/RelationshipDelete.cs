/*
 * Names a relationship to delete by its actor Sim id and target id, both required unsigned 64-bit
 * values.
 */
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Network.Commodities
{
	public class RelationshipDelete : ProtoMessageBaseReduce<RelationshipDelete>
	{
		[ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
		public ulong ActorSimId { get; set; }

		[ProtoMember(2, ValueTypes.UInt64, Kind = LabelKinds.Required)]
		public ulong TargetId { get; set; }
	}
}
